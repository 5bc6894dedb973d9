/*
 * Names the help file's topics; AdminHelp adds ".htm" to a topic name to open its page.
 */
namespace AlneNo.SmartBatch.Util
{
   /// <summary>
   /// The help file's topics; a member's name is its page ("Operations" is Operations.htm).
   /// </summary>
   public enum HelpTopics
   {
      /// <summary>
      /// A member's name is the page name exactly as written, as with "JOBS" and "monitor", so
      /// renaming a member changes the page it names.
      /// </summary>
      AlertsProperties,
      APITutorial,
      ApplicationGroups,
      AppSetupRunbooks,
      ChartHistoryHtml,
      CmHeusrconvVal,
      ComputerGroups,
      Dependency,
      DependsDiagramBugFixed,
      EditingCode,
      FrmRecurOptions,
      HelpStatusSchedule,
      History,
      HtmlHelp,
      JOBS,
      LANRef,
      LoginHtml,
      monitor,
      Operations,
      Operators,
      ParameterSelect,
      Parameters,
      Processes,
      Roles,
      SBAdminParamGroupDefinition,
      Schedule,
      ScheduleList,
      Security,
      ServiceSettings,
      StatusListHelp,
      StatusServer,
      StepDiagramBugFixed,
      Steps
   }
}
