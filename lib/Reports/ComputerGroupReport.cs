/*
 * Shows an application's computer groups, one row per ComputerGroupData, with the group's type
 * turned into text.
 */
namespace AlneNo.SmartBatch.Reports
{
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.Facade;

   /// <summary>The application's computer groups, as the computer group list shows them.</summary>
   public class ComputerGroupReport : ListReport<ComputerGroupData>
   {
      public ComputerGroupReport(IFacade computerGroups, string appName)
         : base("Computer Group List", appName, () => computerGroups.Items(appName),
            "Computer Group Name", "Description", "Type")
      {
      }

      protected override object[] Row(ComputerGroupData group)
      {
         // All and Grid_Application_Affinity have their own text; any other type shows as Round
         // Robin.
         string type = group.Type == ComputerGroupType.All ? "All"
            : group.Type == ComputerGroupType.Grid_Application_Affinity ? "Application Grid" : "Round Robin";
         // The cells follow the caption order: name, description, then type text.
         return new object[] { group.Name, group.Description, type };
      }
   }
}
