namespace AlneNo.SmartBatch.Data
{
   using System;
   using System.Diagnostics;

   /// <summary>
   /// An operation: a command run on a computer (or one of a computer group), with what to do
   /// on its exit and on an error, what to log, and whom to notify.
   /// </summary>
   [Serializable]
   public class OperationData : ObjectData
   {
      public string OperationText { get; set; }
      public string SourceFile { get; set; }
      public string WorkingDir { get; set; }
      /// <summary>A computer group's name, or a computer's when SpecificComputer is set.</summary>
      public string ComputerGroup { get; set; }
      public bool SpecificComputer { get; set; }
      public string UserId { get; set; }
      /// <summary>Encrypted (Crypto.Encrypt).</summary>
      public string Password { get; set; }
      public string ConfirmPassword { get; set; }
      /// <summary>Set when Password and ConfirmPassword carry a new password.</summary>
      public bool PasswordChange { get; set; }
      public ProcessPriorityClass Priority { get; set; }
      public bool Interact { get; set; }

      // Run time thresholds.
      public int LessThan { get; set; }
      public OperationRunTimeUnit LessThanUnit { get; set; }
      public int MoreThan { get; set; }
      public OperationRunTimeUnit MoreThanUnit { get; set; }
      public bool Terminate { get; set; }

      // Exit: exit-code and output-keyword tests, then the action.
      public string ExitCodeExpression { get; set; }
      public ExitCondition ExitCodeCondition { get; set; }
      public int ExitCodeMatchCount { get; set; }
      public string KeywordExpression { get; set; }
      public ExitCondition KeywordCondition { get; set; }
      public int KeywordMatchCount { get; set; }
      public bool KeywordMatchCase { get; set; }
      public OnExit OnExitAction { get; set; }
      public string OutputLogFile { get; set; }
      public string OutputAppFile { get; set; }
      public DateTime Retension { get; set; }

      // Error: retries, then the object run on an error.
      public int Retries { get; set; }
      public int DelayTime { get; set; }
      public string OnErrorObjectType { get; set; }
      public string OnErrorObjectName { get; set; }

      // Logging and notification.
      public LogOption Logging { get; set; }
      public LogLocation LogTo { get; set; }
      public NotifyOption NotifyOn { get; set; }
      public string AlertName { get; set; }
      public string AlertNameStart { get; set; }
      public string AlertNameSuccess { get; set; }
      public string AlertNameFailure { get; set; }
      public string MsgStart { get; set; }
      public string MsgSuccess { get; set; }
      public string MsgFailure { get; set; }
      public string AttachFileStart { get; set; }
      public string AttachFileSuccess { get; set; }
      public string AttachFileFailure { get; set; }
      public bool AttachLogFileStart { get; set; }
      public bool AttachLogFileSuccess { get; set; }
      public bool AttachLogFileFailure { get; set; }
   }

   /// <summary>
   /// The test on an exit code or an output keyword count. The values are the indexes of the
   /// condition lists in FrmOperation.
   /// </summary>
   public enum ExitCondition
   {
      Equal = 1,
      NotEqual = 2
   }

   /// <summary>
   /// What follows an operation's exit.
   /// </summary>
   [Flags]
   public enum OnExit
   {
      Continue = 1,
      StopAndReschedule = 2,
      Stop = 4,
      NextStep = 8
   }

   /// <summary>
   /// When a run is logged.
   /// </summary>
   [Flags]
   public enum LogOption
   {
      None = 0,
      Start = 1,
      Success = 2,
      Failure = 4
   }

   /// <summary>
   /// Where a run is logged.
   /// </summary>
   [Flags]
   public enum LogLocation
   {
      None = 0,
      History = 1,
      WindowsEventLog = 2,
      CustomLog = 4
   }

   /// <summary>
   /// When the alert lists are notified.
   /// </summary>
   [Flags]
   public enum NotifyOption
   {
      None = 0,
      Start = 1,
      Success = 2,
      Failure = 4
   }

   public enum OperationRunTimeUnit
   {
      Seconds,
      Minutes
   }
}
