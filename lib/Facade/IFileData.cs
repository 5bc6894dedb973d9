namespace AlneNo.SmartBatch.Facade
{
   using AlneNo.SmartBatch.Data;

   /// <summary>
   /// Files on the server's computer (or a remote agent's).
   /// </summary>
   public interface IFileData
   {
      /// <summary>The files in location whose names match the regular expression match.</summary>
      FileReference[] GetMatchingFiles(string location, string match);

      /// <summary>The application log file named by historyData.OutputFile.</summary>
      FileInfoData GetApplicationLogFile(HistoryData historyData);

      /// <summary>The file fileName, its text in Contents.</summary>
      FileInfoData GetFile(string fileName);

      void SaveFile(string fileName, string text);

      /// <summary>The references kept for a source file, ';'-separated in Contents.</summary>
      FileInfoData GetReferenceFile(string fileName);

      void SaveReferenceFile(string fileName, string[] references);
   }
}
