namespace AlneNo.SmartBatch.Facade
{
   /// <summary>
   /// The server's facades; a member's name is the facade's URL (Remote.Url(name)).
   /// </summary>
   public enum FacadeUrl
   {
      /// <summary>Application groups (IFacade of ApplicationData).</summary>
      SmartBatch,
      Jobs,
      Steps,
      Operations,
      Schedules,
      Dependency,
      /// <summary>Alert lists.</summary>
      Alerts,
      Operators,
      Parameters,
      ParameterGroups,
      ComputerGroups,
      Runbooks,
      Status,
      History,
      Notification,
      ServerSettings,
      /// <summary>Files (IFileData), also served by each remote agent.</summary>
      FileData,
      Security,
      UserRoles,
      UserObjectAccess,
      /// <summary>The processes of the computer (IProcessManager).</summary>
      ProcessManager
   }
}
