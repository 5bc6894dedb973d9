namespace AlneNo.SmartBatch.Reports
{
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.Facade;

   /// <summary>The application's parameter groups, as the parameter group list shows them.</summary>
   public class ParameterGroupListReport : ListReport<ParamGroupData>
   {
      /// <summary>The list shows no parameter, so parameters is not read.</summary>
      public ParameterGroupListReport(IFacade parameterGroups, IFacade parameters, string appName)
         : base("Parameter Group List", appName, () => parameterGroups.Items(appName),
            "Parameter Group Name", "Description")
      {
      }

      protected override object[] Row(ParamGroupData group)
      {
         return new object[] { group.Name, group.Description };
      }
   }
}
