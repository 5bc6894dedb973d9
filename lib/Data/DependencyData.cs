namespace AlneNo.SmartBatch.Data
{
   using System;
   using System.IO;

   /// <summary>
   /// A dependency: an object (ObjectType, ObjectName) waits for a file to exist, for a change
   /// in a folder, for another object to complete, or for a .NET method.
   /// </summary>
   [Serializable]
   public class DependencyData : IData
   {
      public string AppName { get; set; }
      public string Name { get; set; }
      /// <summary>The new name when an update renames the dependency.</summary>
      public string NewName { get; set; }
      public string Description { get; set; }
      public bool Enabled { get; set; }
      public DependencyTypes DependencyType { get; set; }
      public string ObjectType { get; set; }
      public string ObjectName { get; set; }
      public int TimeoutMinutes { get; set; }
      public bool ContinueAfterTimeout { get; set; }

      // ObjectToObject: the object waited for, and within how many minutes it completed.
      public string CompObjectType { get; set; }
      public string CompObjectName { get; set; }
      public int ObjectToObjectCompMinutes { get; set; }

      // FileExists and DirectoryChange.
      public string FileName { get; set; }
      public string DirName { get; set; }
      public NotifyFilters DirFilter { get; set; }
      public bool CheckSubDirs { get; set; }
      public bool FileCreated { get; set; }
      public bool FileDeleted { get; set; }
      public bool FileRenamed { get; set; }
      public bool FileChanged { get; set; }
      public bool FileUseRegEx { get; set; }
      public FileSetting FileAttribute { get; set; }
      public DependencyFileCondition Condition { get; set; }
      /// <summary>Text searched for in the file.</summary>
      public string FileString { get; set; }
      /// <summary>Whether FileString is matched in its letter case.</summary>
      public bool SearchSpec { get; set; }
      /// <summary>The value (or parameter) the file's attribute is compared with.</summary>
      public string ParamName { get; set; }
      public int WaitBefore { get; set; }
      public int WaitAfter { get; set; }

      // CustomDotNet.
      public string DotNetAssembly { get; set; }
      public string DotNetType { get; set; }
      public string DotNetMethod { get; set; }

      public string ModUser { get; set; }
      public DateTime ModDate { get; set; }
   }

   public enum DependencyTypes
   {
      /// <summary>"File Existence".</summary>
      FileExists,
      /// <summary>"File Watch".</summary>
      DirectoryChange,
      /// <summary>"Object to Object".</summary>
      ObjectToObject,
      CustomDotNet
   }

   /// <summary>
   /// How a file's attribute compares with the value, or whether the file must exist.
   /// </summary>
   public enum DependencyFileCondition
   {
      Equals,
      Greater,
      GreaterOrEqual,
      Less,
      LessOrEqual,
      NotEqual,
      FileExists,
      FileDoesNotExist
   }

   /// <summary>
   /// Which of a file's attributes a FileExists dependency tests.
   /// </summary>
   [Flags]
   public enum FileSetting
   {
      FileExists = 1,
      Size = 2,
      CreationTime = 4
   }
}
