namespace AlneNo.SmartBatch.Facade
{
   using System.Collections;

   /// <summary>
   /// The processes of a computer.
   /// </summary>
   public interface IProcessManager
   {
      /// <summary>ProcessInfoData of the running processes.</summary>
      ArrayList GetProcessList();

      void Terminate(int processId);
   }
}
