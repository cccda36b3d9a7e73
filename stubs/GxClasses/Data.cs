// Stand-in for the GeneXus .NET runtime (GeneXus.Data, GeneXus.Data.ADO), which no registry here serves.
// The data stores are SQLite databases, in place of SQL Server.
using System;
using System.Data.Common;
using GeneXus.Application;
using Microsoft.Data.Sqlite;

namespace GeneXus.Data
{
   public interface IGxDataStore
   {
      DbConnection Connection { get; }
   }

   public static class DataStoreUtil
   {
      // The store "Default" takes its ADO.NET connection string from GX_CONNECTION_DEFAULT.
      public static void LoadDataStores(IGxContext context)
      {
         context.DataStores["Default"] = new ADO.GxDataStore(Environment.GetEnvironmentVariable("GX_CONNECTION_DEFAULT"));
      }
   }
}

namespace GeneXus.Data.ADO
{
   public class GxDataStore : IGxDataStore
   {
      public GxDataStore(string connectionString)
      {
         Connection = new SqliteConnection(connectionString);
      }

      public DbConnection Connection { get; }
   }
}
