/*
 * Runs the export procedure through each entry point against the SQLite database and current
 * directory that ExportTestBase sets up for each test, then reads back the spreadsheet it names.
 * The tests cover the range filter and row order, column contents and formats, the totals by
 * status, the udp and submit forms, which run closes the caller's connections, and how a failed
 * write is reported.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using ClosedXML.Excel;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Programs;
using Xunit;

namespace gxcommon.Tests
{
   public class ExportTests : ExportTestBase
   {
      [Fact]
      public void ExecuteWritesTheInvoicesOfTheRangeAndTheTotalsByStatus( )
      {
         // Invoices 4 and 5 sit one day before and one day after the 2024-01-01 to 2024-01-31
         // range, and their amount of 1000 would swell every checked total if either got in.
         Invoice( 1, "2024-01-01", estado: "'AE'", amount: 10, emision: "2024-01-01" );
         Invoice( 2, "2024-01-15", estado: "'CE'", amount: 20, emision: "2024-01-20" );
         Invoice( 3, "2024-01-31", estado: "'ER'", amount: 30, emision: "2024-01-10" );
         Invoice( 4, "2023-12-31", amount: 1000 );
         Invoice( 5, "2024-02-01", amount: 1000 );
         // A culture whose calendar is not the Gregorian one must not move the range.
         CultureInfo.CurrentCulture = new CultureInfo( "th-TH" );

         new exportwwfacturaelectronicacontradocumentos( ).execute( From, To, out string file, out string error );

         Assert.Equal( "", error );
         Assert.Matches( @"^ExportWWFacturaElectronica-\d+\.xlsx$", file );
         IXLWorksheet sheet = Read( file );
         Assert.Equal( "Nro Interno", sheet.Cell( 1, 1 ).GetString( ) );
         Assert.True( sheet.Cell( 1, 1 ).Style.Font.Bold );
         Assert.Equal( "ORIGINAL Serie", sheet.Cell( 1, 33 ).GetString( ) );
         // The order 2, 3, 1 follows the emission dates of 20, 10 and 1 January, latest first, and
         // not the ids or the registration dates.
         Assert.Equal( new long[] { 2, 3, 1 }, InvoiceIds( sheet ) );
         IXLRow row = sheet.Row( 2 );
         Assert.Equal( new DateTime( 2024, 1, 20 ), row.Cell( 5 ).GetDateTime( ) );
         // ExcelDocumentI.SetDateFormat builds this pattern for an eight-character date with a
         // five-character time.
         Assert.Equal( "dd/mm/yy hh:mm", row.Cell( 5 ).Style.NumberFormat.Format );
         Assert.Equal( "Aceptado Observado", row.Cell( 7 ).GetString( ) );
         // Column 15 holds the eighth amount, which ExportTestBase.Invoice makes 8 times the
         // amount: 8 × 20 = 160 for invoice 2.
         Assert.Equal( 160, row.Cell( 15 ).GetValue<double>( ) );
         Assert.Equal( "Receptor 2", row.Cell( 26 ).GetString( ) );
         Assert.Equal( "210000000018", row.Cell( 29 ).GetString( ) );
         // Each status row holds one invoice's eight amounts, and the grouped rows add them:
         // accepted and observed is 10 + 20 = 30, and error and rejected is invoice 3's 30.
         Assert.Equal( Amounts( 10 ), Totals( sheet, "Aceptados" ) );
         Assert.Equal( Amounts( 20 ), Totals( sheet, "Aceptado Observado" ) );
         Assert.Equal( Amounts( 30 ), Totals( sheet, "Aceptados y Observados" ) );
         Assert.Equal( Amounts( 30 ), Totals( sheet, "Error y Rechazados" ) );
      }

      [Fact]
      public void ExecuteUdpReturnsNoErrorAndGivesTheFile( )
      {
         Invoice( 1, "2024-01-05" );
         Invoice( 2, "2024-03-05" );

         // executeUdp returns the error message and passes the file out; the March invoice falls
         // outside the range.
         string error = new exportwwfacturaelectronicacontradocumentos( ).executeUdp( From, To, out string file );

         Assert.Equal( "", error );
         Assert.Equal( new long[] { 1 }, InvoiceIds( Read( file ) ) );
      }

      [Fact]
      public void ExecuteSubmitExportsInTheBackgroundWithTheCallersSettingsOnItsOwnConnection( )
      {
         Invoice( 1, "2024-01-05" );
         var context = new GxContext( );
         DataStoreUtil.LoadDataStores( context );
         // The variable points at another database once the context has loaded its store, so
         // invoice 1 can only be found through the caller's connection string.
         Environment.SetEnvironmentVariable( "GX_CONNECTION_DEFAULT", "Data Source=" + Path.Combine( Dir, "other.db" ) );

         new exportwwfacturaelectronicacontradocumentos( context ).executeSubmit( From, To, out string file, out string error );

         // executeSubmit can return before the file exists, so the spreadsheet is polled for.
         Assert.Equal( new long[] { 1 }, InvoiceIds( WaitForSpreadsheet( ) ) );
         // The caller's connection, never opened here, stays closed, so the submitted run read
         // through connections of its own.
         Assert.Equal( ConnectionState.Closed, context.GetDataStore( "Default" ).Connection.State );
      }

      [Fact]
      public void ExecuteFromTheCallersContextLeavesItsConnectionsOpen( )
      {
         Invoice( 1, "2024-01-05" );
         var context = new GxContext( );
         DataStoreUtil.LoadDataStores( context );

         new exportwwfacturaelectronicacontradocumentos( context ).execute( From, To, out string file, out string error );

         Assert.Equal( "", error );
         Assert.Equal( new long[] { 1 }, InvoiceIds( Read( file ) ) );
         // Reading opens the caller's connection, and a run on a caller's context leaves it open.
         Assert.Equal( ConnectionState.Open, context.GetDataStore( "Default" ).Connection.State );
      }

      [Fact]
      public void ExecuteReportsTheSpreadsheetsErrorWhereItCannotBeWritten( )
      {
         Invoice( 1, "2024-01-05" );
         // Deleting the directory after making it current leaves no place where a relative file
         // name can be saved.
         string gone = Directory.CreateDirectory( Path.Combine( Dir, "gone" ) ).FullName;
         Directory.SetCurrentDirectory( gone );
         Directory.Delete( gone );
         // A document opened in the same place gives the message that the export must pass on
         // unchanged as its error.
         var document = new GeneXus.Office.ExcelDocumentI( );
         document.Open( "any.xlsx" );

         new exportwwfacturaelectronicacontradocumentos( ).execute( From, To, out string file, out string error );

         Assert.Equal( "", file );
         Assert.NotEqual( "", error );
         Assert.Equal( document.ErrDescription, error );
      }

      IXLWorksheet WaitForSpreadsheet( )
      {
         // Up to 300 tries 100 ms apart, about 30 seconds; Single throws while no file or more
         // than one matches, and any exception only waits for the next try.
         for ( int i = 0; i < 300; i++ )
         {
            try
            {
               return Read( Directory.GetFiles( Dir, "ExportWWFacturaElectronica-*.xlsx" ).Single( ) );
            }
            catch ( Exception )
            {
               Thread.Sleep( 100 );
            }
         }
         throw new TimeoutException( "the submitted export wrote no spreadsheet" );
      }
   }
}
