/*
 * Shows an application's parameters with their values, one row per ParamData, fetched when the
 * table is built.
 */
namespace AlneNo.SmartBatch.Reports
{
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.Facade;

   /// <summary>The application's parameters, as the parameter list shows them.</summary>
   public class ParameterListReport : ListReport<ParamData>
   {
      public ParameterListReport(IFacade parameters, string appName)
         : base("Parameter List", appName, () => parameters.Items(appName), "Parameter Name", "Description", "Value")
      {
      }

      protected override object[] Row(ParamData param)
      {
         // ParamValue fills the Value column as it is, with no formatting.
         return new object[] { param.Name, param.Description, param.ParamValue };
      }
   }
}
