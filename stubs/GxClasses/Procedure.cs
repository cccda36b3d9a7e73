// Stand-in for the GeneXus .NET runtime (GeneXus.Procedure), which no registry here serves.
using GeneXus.Application;

namespace GeneXus.Procedure
{
   public abstract class GXProcedure
   {
      protected IGxContext context;
      protected bool IsMain;

      public virtual void initialize()
      {
      }

      // The connections are closed by the procedure's cleanup; this stand-in holds nothing else to release.
      protected void exitApplication()
      {
      }
   }
}
