using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Microsoft.Data.Sqlite;
using Xunit;

// The procedure writes to the current directory and reads GX_CONNECTION_DEFAULT: no two tests run at once.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace gxcommon.Tests
{
   // Each test gets a database made from schema.sql in a directory of its own, which is also the current directory.
   public abstract class ExportTestBase : IDisposable
   {
      /// <summary>
      /// Both ends are inside the range: Invoice dates of 2023-12-31 and 2024-02-01 fall one day
      /// outside it.
      /// </summary>
      protected static readonly DateTime From = new DateTime( 2024, 1, 1 );
      protected static readonly DateTime To = new DateTime( 2024, 1, 31 );
      /// <summary>
      /// xUnit makes a new instance for each test, so each test gets a fresh temporary directory
      /// and database.
      /// </summary>
      protected readonly string Dir = Directory.CreateTempSubdirectory( "export" ).FullName;
      protected readonly string ConnectionString;
      /// <summary>
      /// Kept so that Dispose can undo the tests' changes to the current directory and culture.
      /// </summary>
      readonly string previousDir = Directory.GetCurrentDirectory( );
      readonly CultureInfo previousCulture = CultureInfo.CurrentCulture;

      protected ExportTestBase( )
      {
         ConnectionString = "Data Source=" + Path.Combine( Dir, "facturas.db" );
         // The export reads this variable, so it must be set before any export runs.
         Environment.SetEnvironmentVariable( "GX_CONNECTION_DEFAULT", ConnectionString );
         // The export writes its spreadsheet to a relative name, so the file lands in Dir and is
         // deleted with it.
         Directory.SetCurrentDirectory( Dir );
         // schema.sql must be copied next to the test assembly.
         Sql( File.ReadAllText( Path.Combine( AppContext.BaseDirectory, "schema.sql" ) ) );
      }

      public void Dispose( )
      {
         // Dir is left before it is deleted.
         Directory.SetCurrentDirectory( previousDir );
         CultureInfo.CurrentCulture = previousCulture;
         // Pooled SQLite connections can keep facturas.db open, which would make the delete below
         // fail.
         SqliteConnection.ClearAllPools( );
         Directory.Delete( Dir, true );
      }

      protected void Sql( string sql )
      {
         using var connection = new SqliteConnection( ConnectionString );
         connection.Open( );
         using var command = connection.CreateCommand( );
         command.CommandText = sql;
         command.ExecuteNonQuery( );
      }

      // An invoice whose eight amounts are amount times 1 to 8 (the total is 8 times amount),
      // with its FAIdDocC row (type, serie "A", number id) unless idDoc is false.
      protected void Invoice( long id , string alta , short tipo = 101 , string estado = "'AE'" , decimal amount = 1 ,
                              string moneda = "'UYU'" , string cambio = "NULL" , string emision = null ,
                              bool idDoc = true , string original = "NULL, NULL, NULL" )
      {
         // Invariant culture keeps the decimal point a dot in the SQL. For example, amount 10
         // gives "10, 20, 30, 40, 50, 60, 70, 80".
         string amounts = string.Join( ", ", Enumerable.Range( 1, 8 ).Select( i => ( amount * i ).ToString( CultureInfo.InvariantCulture ) ) );
         // estado, moneda, cambio and original go into the SQL as written, so callers pass quoted
         // literals or NULL. emision defaults to alta.
         Sql( $"INSERT INTO FACabC VALUES ({id}, {id}, '{alta}', {tipo}, 'A', {id}, '{emision ?? alta}', {estado}, {amounts}, " +
              $"{moneda}, {cambio}, 'Receptor {id}', '2100{id}', 'Emisor SA', 210000000018, 3)" );
         if ( idDoc )
            Sql( $"INSERT INTO FAIdDocC VALUES ({tipo}, 'A', {id}, {original})" );
      }

      protected static IXLWorksheet Read( string file ) => new XLWorkbook( file ).Worksheet( 1 );

      // The invoice rows, from row 2 to the first empty one.
      protected static List<IXLRow> InvoiceRows( IXLWorksheet sheet ) =>
         Enumerable.Range( 2, 1000 ).Select( r => sheet.Row( r ) ).TakeWhile( row => !row.Cell( 1 ).IsEmpty( ) ).ToList( );

      protected static long[] InvoiceIds( IXLWorksheet sheet ) =>
         InvoiceRows( sheet ).Select( row => row.Cell( 1 ).GetValue<long>( ) ).ToArray( );

      protected static IXLWorksheet Export( )
      {
         new GeneXus.Programs.exportwwfacturaelectronicacontradocumentos( ).execute( From, To, out string file, out string error );
         Assert.Equal( "", error );
         return Read( file );
      }

      // The eight amounts of the totals row with that label (the second such row where match is 1).
      protected static double[] Totals( IXLWorksheet sheet , string label , int match = 0 )
      {
         // ElementAt throws if fewer than match + 1 rows carry the label.
         return Numbers( sheet.RowsUsed( ).Where( r => r.Cell( 1 ).GetString( ) == label ).ElementAt( match ), 2 );
      }

      // The eight numbers of a row from that column on.
      protected static double[] Numbers( IXLRow row , int column )
      {
         return Enumerable.Range( column, 8 ).Select( c => row.Cell( c ).GetValue<double>( ) ).ToArray( );
      }

      protected static double[] Amounts( double amount ) => Enumerable.Range( 1, 8 ).Select( i => amount * i ).ToArray( );
   }
}
