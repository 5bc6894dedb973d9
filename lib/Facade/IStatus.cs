namespace AlneNo.SmartBatch.Facade
{
   using System;
   using System.Collections;
   using AlneNo.SmartBatch.Data;

   /// <summary>
   /// The status facade: the objects running or waiting to run, and what can be done to them.
   /// </summary>
   public interface IStatus
   {
      /// <summary>When any status last changed.</summary>
      DateTime LastStatusChange { get; }

      /// <summary>The application's StatusData.</summary>
      SortedList Items(string appName);

      void Execute(StatusData statusData);

      void ExecuteIgnoreDependencies(StatusData statusData);

      void Hold(StatusData statusData);

      void Resume(StatusData statusData);

      void Remove(StatusData statusData);
   }
}
