/*
 * Holds a fixed table from two-letter invoice state codes to their descriptions, filled once by
 * the static constructor; lookups trim the key and return an empty string for codes not in the
 * table.
 */
using GeneXus.Application;
using GeneXus.Utils;
using System;
using System.Collections;
namespace GeneXus.Programs {
   public class gxdomainestadofactura
   {
      private static Hashtable domain = new Hashtable();
      static gxdomainestadofactura ()
      {
         domain["PF"] = "Pendiente de Firma";
         domain["AE"] = "Aceptado";
         domain["CE"] = "Aceptado Observado";
         domain["CT"] = "Pendiente Consulta";
         domain["PS"] = "Pendiente en sobre";
         domain["FS"] = "Pendiente Fuera de Sobre";
         domain["BS"] = "Rechazado El Sobre";
         domain["BE"] = "Rechazado El CFE";
         domain["ER"] = "Error";
         domain["SL"] = "Solucionado";
      }

      public static string getDescription( IGxContext context ,
                                           string key )
      {
         string value ;
         // Trimming lets a padded key such as "AE " find the "AE" entry, and a missing key yields
         // null from the Hashtable.
         value = (string)(domain[StringUtil.Trim( key)]) ;
         return ((value==null) ? "" : value) ;
      }

   }

}
