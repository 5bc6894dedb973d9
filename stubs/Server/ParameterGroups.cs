// Stand-in for the server's parameter groups facade, which also puts parameter values into text.
namespace AlneNo.SmartBatch.Facade
{
   using System.Collections;
   using System.Linq;
   using AlneNo.SmartBatch.Data;

   public class ParameterGroups : KeyedFacade<ParamGroupData>
   {
      protected override string AppOf(ParamGroupData data)
      {
         return data.AppName;
      }

      protected override string NameOf(ParamGroupData data)
      {
         return data.Name;
      }

      /// <summary>
      /// Replaces each parameter name in text by the parameter's value: the parameters of the
      /// group, or all of the application's for "&lt;all&gt;" (none for "&lt;none&gt;"). Longer
      /// names go first, so a name that begins another does not cut into it.
      /// </summary>
      public void Apply(string appName, string groupName, ref string text)
      {
         lock (Store.Sync)
         {
            ParamGroupData group = (ParamGroupData)Item(appName, groupName);
            ArrayList names = new ArrayList();
            if (group != null && group.ParamGroupParams != null)
            {
               foreach (ParamGroupParamData p in group.ParamGroupParams.Values)
               {
                  names.Add(p.ParamName);
               }
            }
            foreach (ParamData p in Store.Rows<ParamData>(appName).Where(p => groupName == "<all>" || names.Contains(p.Name))
               .OrderByDescending(p => p.Name.Length))
            {
               text = text.Replace(p.Name, p.ParamValue);
            }
         }
      }

      /// <summary>The methods a parameter's value can be formatted with: the stand-in has none.</summary>
      public SortedList GetFormatMethods()
      {
         return new SortedList();
      }

      /// <summary>The methods a parameter's value can be checked with: the stand-in has none.</summary>
      public SortedList GetValidateMethods()
      {
         return new SortedList();
      }
   }
}
