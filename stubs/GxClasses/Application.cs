// Stand-in for the GeneXus .NET runtime (GeneXus.Application), which no registry here serves.
using System.Collections.Generic;
using GeneXus.Data;
using GeneXus.Data.ADO;

namespace GeneXus.Application
{
   public interface IGxContext
   {
      Dictionary<string, IGxDataStore> DataStores { get; }
      short Gx_err { get; set; }
      IGxDataStore GetDataStore(string name);
      void SetDefaultTheme(string theme);
      void SetSubmitInitialConfig(IGxContext callerContext);
      void CloseConnections();
   }

   public class GxContext : IGxContext
   {
      public Dictionary<string, IGxDataStore> DataStores { get; } = new Dictionary<string, IGxDataStore>();
      public short Gx_err { get; set; }
      public string Theme { get; private set; }

      public IGxDataStore GetDataStore(string name) => DataStores[name];

      public void SetDefaultTheme(string theme) => Theme = theme;

      // A submitted procedure works on its own connections, made with the caller's settings.
      public void SetSubmitInitialConfig(IGxContext callerContext)
      {
         foreach (var store in callerContext.DataStores)
            DataStores[store.Key] = new GxDataStore(store.Value.Connection.ConnectionString);
      }

      public void CloseConnections()
      {
         foreach (var store in DataStores.Values)
            store.Connection.Close();
      }
   }
}
