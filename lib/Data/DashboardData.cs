/*
 * Carries the dashboard's figures as one serializable object of plain integer counts, exchanged
 * through IData. It has no logic: each value is what its sender set, and any count left unset
 * reads 0, which a reader cannot tell from a true zero.
 */
namespace AlneNo.SmartBatch.Data
{
   using System;

   /// <summary>
   /// The dashboard's counts: objects of each kind, dependencies of each type, and statuses
   /// of operations, steps and jobs.
   /// </summary>
   [Serializable]
   public class DashboardData : IData
   {
      /// <summary>
      /// Counts of defined objects, one property per kind.
      /// </summary>
      public int CountAlertLists { get; set; }
      public int CountJobs { get; set; }
      public int CountOperations { get; set; }
      public int CountOperators { get; set; }
      public int CountParameterGroups { get; set; }
      public int CountParameters { get; set; }
      public int CountSchedules { get; set; }
      public int CountSteps { get; set; }
      /// <summary>
      /// Dependency counts by type: file existence, file watch and object to object.
      /// </summary>
      public int DependencyCountFileExistence { get; set; }
      public int DependencyCountFileWatch { get; set; }
      public int DependencyCountObjectToObject { get; set; }
      /// <summary>
      /// Totals per kind of object; nothing here keeps them equal to the sums of the per-status
      /// counts below.
      /// </summary>
      public int StatusCountJobs { get; set; }
      public int StatusCountOperations { get; set; }
      public int StatusCountSteps { get; set; }
      public int StatusErrorCount { get; set; }
      public int StatusErrorJobCount { get; set; }
      public int StatusErrorOperCount { get; set; }
      public int StatusErrorStepCount { get; set; }
      /// <summary>
      /// From here each status has three counts, in the order jobs, operations, steps.
      /// </summary>
      public int StatusHoldJobCount { get; set; }
      public int StatusHoldOperCount { get; set; }
      public int StatusHoldStepCount { get; set; }
      public int StatusPendingJobCount { get; set; }
      public int StatusPendingOperCount { get; set; }
      public int StatusPendingStepCount { get; set; }
      public int StatusQueuedJobCount { get; set; }
      public int StatusQueuedOperCount { get; set; }
      public int StatusQueuedStepCount { get; set; }
      public int StatusRetryJobCount { get; set; }
      public int StatusRetryOperCount { get; set; }
      public int StatusRetryStepCount { get; set; }
      public int StatusRunningJobCount { get; set; }
      public int StatusRunningOperCount { get; set; }
      public int StatusRunningStepCount { get; set; }
      public int StatusWaitDependsJobCount { get; set; }
      public int StatusWaitDependsOperCount { get; set; }
      public int StatusWaitDependsStepCount { get; set; }
      public int StatusWaitingJobCount { get; set; }
      public int StatusWaitingOperCount { get; set; }
      public int StatusWaitingStepCount { get; set; }
   }
}
