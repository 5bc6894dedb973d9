namespace AlneNo.SmartBatch.Facade
{
   using System;
   using System.Collections;
   using AlneNo.SmartBatch.Data;

   /// <summary>
   /// The server itself: the session, its settings, the computers and services it sees, and
   /// the dashboard's counts.
   /// </summary>
   public interface IServerSettings
   {
      /// <summary>Opens the client's session; false when the server refuses it.</summary>
      bool Connect();

      void Disconnect();

      void Ping();

      ServerData Item();

      DateTime GetServerDateTime();

      /// <summary>The computers of a domain (values are their names).</summary>
      SortedList DomainComputers(string domain);

      void DeleteESResponseQueue();

      /// <summary>StatusServerData of the remote agents of an application group.</summary>
      SortedList StatusServerList(string appName, bool checkService, int timeout, bool checkPing, string user, string password, string domain);

      void StartService(string computer, ref string message);

      void StopService(string computer, ref string message);

      void PauseService(string computer, ref string message);

      void ContinueService(string computer, ref string message);

      DashboardData DashboardInfo(DateTime from, DateTime to);

      /// <summary>History entries per month (keys: the months' first days).</summary>
      SortedList HistoryCountsByMonth();

      /// <summary>Audit entries per month (keys: the months' first days).</summary>
      SortedList AuditInfoCountsByMonth();
   }
}
