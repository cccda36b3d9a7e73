/*
 * Checks the export's rules for each row against invoices seeded by ExportTestBase.Invoice. Credit
 * notes come out negated, status codes read as words and are summed per status and per group,
 * amounts are converted to pesos by currency and rate, and the original document comes from
 * FAIdDocC when that row exists.
 */
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;
using Xunit;

namespace gxcommon.Tests
{
   public class RuleTests : ExportTestBase
   {
      [Fact]
      public void CreditNotesComeOutNegativeInTheRowsAndInTheTotals( )
      {
         // Credit notes get amount 1 and the other types 10, so a sign error on either kind
         // changes the sums.
         short[] creditNotes = { 102, 112, 202, 212 };
         short[] tipos = { 101, 102, 111, 112, 201, 202, 211, 212 };
         for ( int i = 0; i < tipos.Length; i++ )
            Invoice( i + 1, "2024-01-05", tipo: tipos[i], amount: creditNotes.Contains( tipos[i] ) ? 1 : 10 );

         IXLWorksheet sheet = Export( );

         List<IXLRow> rows = InvoiceRows( sheet );
         Assert.Equal( tipos.Length, rows.Count );
         foreach ( IXLRow row in rows )
         {
            // Both the amounts from column 8 and the pesos amounts from column 18 carry the sign;
            // every invoice here is UYU, so the two sets match.
            double amount = creditNotes.Contains( row.Cell( 2 ).GetValue<short>( ) ) ? -1 : 10;
            Assert.Equal( Amounts( amount ), Numbers( row, 8 ) );
            Assert.Equal( Amounts( amount ), Numbers( row, 18 ) );
         }
         // All eight invoices are 'AE' by default: 4 × 10 − 4 × 1 = 36 per step.
         Assert.Equal( Amounts( 36 ), Totals( sheet, "Aceptados" ) );
      }

      [Fact]
      public void EachStatusReadsInWordsAndCountsInItsOwnAndItsGroupedTotals( )
      {
         string[] estados = { "'PF'", "NULL", "''", "'AE'", "'CE'", "'CT'", "'PS'", "'FS'", "'BS'", "'BE'", "'ER'", "'SL'" };
         string[] words = { "Pendiente de Firma", "Pendiente de Firma", "Pendiente de Firma", "Aceptado", "Aceptado Observado",
                            "Pendiente Consulta", "Pendiente en sobre", "Pendiente Fuera de Sobre", "Rechazado El Sobre",
                            "Rechazado El CFE", "Error", "Solucionado" };
         // Invoice i + 1 gets amount 2 to the power i, so each total shows exactly which invoices
         // went into it.
         for ( int i = 0; i < estados.Length; i++ )
            Invoice( i + 1, "2024-01-05", estado: estados[i], amount: 1 << i );

         IXLWorksheet sheet = Export( );

         foreach ( IXLRow row in InvoiceRows( sheet ) )
            Assert.Equal( words[row.Cell( 1 ).GetValue<int>( ) - 1], row.Cell( 7 ).GetString( ) );
         // 1 + 2 + 4 shows that a NULL or empty status counts as 'PF'.
         Assert.Equal( Amounts( 1 + 2 + 4 ), Totals( sheet, "Pendiente de Firma" ) );
         Assert.Equal( Amounts( 8 ), Totals( sheet, "Aceptados" ) );
         Assert.Equal( Amounts( 16 ), Totals( sheet, "Aceptado Observado" ) );
         Assert.Equal( Amounts( 32 ), Totals( sheet, "Pendiente Consulta" ) );
         Assert.Equal( Amounts( 64 ), Totals( sheet, "Pendiente en sobre" ) );
         Assert.Equal( Amounts( 128 ), Totals( sheet, "Pendiente Fuera de Sobre" ) );
         Assert.Equal( Amounts( 256 ), Totals( sheet, "Rechazado El Sobre" ) );
         Assert.Equal( Amounts( 512 ), Totals( sheet, "Rechazado El CFE" ) );
         Assert.Equal( Amounts( 1024 ), Totals( sheet, "Error" ) );
         Assert.Equal( Amounts( 2048 ), Totals( sheet, "Solucionado" ) );
         // In the grouped rows, 'AE' and 'CE' give 8 + 16, 'Pendiente' takes 'PF', NULL, '', 'CT',
         // 'PS', 'FS' and 'BS', and 'BE' and 'ER' give 512 + 1024.
         Assert.Equal( Amounts( 8 + 16 ), Totals( sheet, "Aceptados y Observados" ) );
         Assert.Equal( Amounts( 1 + 2 + 4 + 32 + 64 + 128 + 256 ), Totals( sheet, "Pendiente" ) );
         Assert.Equal( Amounts( 512 + 1024 ), Totals( sheet, "Error y Rechazados" ) );
         // Two rows carry the label 'Solucionado', its own and its group's; match 1 picks the
         // second, which again holds only 2048.
         Assert.Equal( Amounts( 2048 ), Totals( sheet, "Solucionado", 1 ) );
      }

      [Fact]
      public void PesosCountUyuAndRatesOfZeroOrNoneAtOneAndOtherCurrenciesAtTheirRate( )
      {
         // A UYU invoice ignores its rate of 40, and a foreign currency with a rate of 0 or none
         // counts at 1.
         Invoice( 1, "2024-01-05", moneda: "'UYU'", cambio: "40", amount: 1 );
         Invoice( 2, "2024-01-05", moneda: "'USD'", cambio: "0", amount: 2 );
         Invoice( 3, "2024-01-05", moneda: "'USD'", cambio: "NULL", amount: 4 );
         Invoice( 4, "2024-01-05", moneda: "'USD'", cambio: "40", amount: 8 );

         IXLWorksheet sheet = Export( );

         var rows = InvoiceRows( sheet ).ToDictionary( row => row.Cell( 1 ).GetValue<int>( ) );
         Assert.Equal( "UYU", rows[1].Cell( 16 ).GetString( ) );
         // A peso invoice leaves the rate cell blank, while a rate of zero or none shows as 1.
         Assert.True( rows[1].Cell( 17 ).IsEmpty( ) );
         Assert.Equal( Amounts( 1 ), Numbers( rows[1], 18 ) );
         Assert.Equal( "USD", rows[2].Cell( 16 ).GetString( ) );
         Assert.Equal( 1, rows[2].Cell( 17 ).GetValue<double>( ) );
         Assert.Equal( Amounts( 2 ), Numbers( rows[2], 18 ) );
         Assert.Equal( 1, rows[3].Cell( 17 ).GetValue<double>( ) );
         Assert.Equal( Amounts( 4 ), Numbers( rows[3], 18 ) );
         Assert.Equal( 40, rows[4].Cell( 17 ).GetValue<double>( ) );
         Assert.Equal( Amounts( 8 ), Numbers( rows[4], 8 ) );
         // Column 8 keeps the dollar amounts 8 × i, and column 18 converts them at 8 × 40 = 320
         // per step.
         Assert.Equal( Amounts( 320 ), Numbers( rows[4], 18 ) );
         // The total adds the pesos amounts 1 + 2 + 4 + 320 = 327 per step, not the 15 of the
         // amounts as written.
         Assert.Equal( Amounts( 1 + 2 + 4 + 320 ), Totals( sheet, "Aceptados" ) );
      }

      [Fact]
      public void TheOriginalDocumentComesFromFAIdDocCAndAnInvoiceWithoutItStillComesOut( )
      {
         // Invoice 1 is a credit note whose FAIdDocC row names original type 101, serie 'B' and
         // number 40007; invoice 2 has no such row.
         Invoice( 1, "2024-01-05", tipo: 102, original: "101, 'B', 40007" );
         Invoice( 2, "2024-01-05", idDoc: false, emision: "2024-01-04" );

         IXLWorksheet sheet = Export( );

         // Invoice 2 comes after invoice 1 because it was emitted on 4 January and invoice 1 on 5
         // January; the missing FAIdDocC row does not drop it.
         Assert.Equal( new long[] { 1, 2 }, InvoiceIds( sheet ) );
         IXLRow row = sheet.Row( 2 );
         Assert.Equal( 102, row.Cell( 2 ).GetValue<int>( ) );
         Assert.Equal( 1, row.Cell( 3 ).GetValue<int>( ) );
         Assert.Equal( "A", row.Cell( 4 ).GetString( ) );
         Assert.Equal( 101, row.Cell( 31 ).GetValue<int>( ) );
         Assert.Equal( 40007, row.Cell( 32 ).GetValue<int>( ) );
         Assert.Equal( "B", row.Cell( 33 ).GetString( ) );
         // Without a FAIdDocC row the original serie stays blank, and type 101 keeps its amounts
         // positive.
         Assert.Equal( "", sheet.Row( 3 ).Cell( 33 ).GetString( ) );
         Assert.Equal( Amounts( 1 ), Numbers( sheet.Row( 3 ), 8 ) );
      }
   }
}
