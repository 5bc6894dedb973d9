// Stand-in for the server's file facade: the files of this machine.
namespace AlneNo.SmartBatch.Facade
{
   using System;
   using System.IO;
   using System.Linq;
   using System.Text.RegularExpressions;
   using AlneNo.SmartBatch.Data;

   public class FileData : FacadeBase, IFileData
   {
      public FileReference[] GetMatchingFiles(string location, string match)
      {
         Regex regex = new Regex(match, RegexOptions.IgnoreCase);
         return Directory.GetFiles(location).Where(f => regex.IsMatch(Path.GetFileName(f)))
            .Select(f => new FileReference { Path = f }).ToArray();
      }

      public FileInfoData GetApplicationLogFile(HistoryData historyData)
      {
         return GetFile(historyData.OutputFile);
      }

      /// <summary>A file's text and details.</summary>
      public FileInfoData GetFile(string fileName)
      {
         FileInfo fi = new FileInfo(fileName);
         return new FileInfoData
         {
            Contents = File.ReadAllText(fileName), Size = fi.Length, CreationTime = fi.CreationTime,
            LastWriteTime = fi.LastWriteTime, Attributes = fi.Attributes
         };
      }

      public void SaveFile(string fileName, string text)
      {
         File.WriteAllText(fileName, text);
      }

      /// <summary>
      /// The references kept for a source file, ';'-separated. They are kept in the store's
      /// FileReference table, as string[] keyed by the file's name.
      /// </summary>
      public FileInfoData GetReferenceFile(string fileName)
      {
         lock (Store.Sync)
         {
            string[] references = (string[])Store.Table(typeof(FileReference))[fileName];
            return new FileInfoData { Contents = references == null ? String.Empty : String.Join(";", references) };
         }
      }

      public void SaveReferenceFile(string fileName, string[] references)
      {
         lock (Store.Sync)
         {
            Store.Table(typeof(FileReference))[fileName] = references;
         }
      }
   }
}
