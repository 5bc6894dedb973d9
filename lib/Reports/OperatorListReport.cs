/*
 * Shows an application's operators, one row per OperatorData, with the three email addresses each
 * one keeps.
 */
namespace AlneNo.SmartBatch.Reports
{
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.Facade;

   /// <summary>The application's operators, as the operator list shows them.</summary>
   public class OperatorListReport : ListReport<OperatorData>
   {
      public OperatorListReport(IFacade operators, string appName)
         : base("Operator List", appName, () => operators.Items(appName),
            "Operator Name", "Email Address", "Alternate Email Address", "Pager Email Address")
      {
      }

      protected override object[] Row(OperatorData op)
      {
         // The cells follow the caption order: name, then the main, alternate and pager addresses.
         return new object[] { op.Name, op.EmailAddress, op.AlternateEmailAddress, op.PagerEmailAddress };
      }
   }
}
