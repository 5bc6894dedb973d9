namespace AlneNo.SmartBatch.Util
{
   using System.Collections.Specialized;
   using System.IO;
   using System.Xml;

   /// <summary>
   /// A settings file in the layout of a .config file: a &lt;configuration&gt; root with one element
   /// per named section, each holding &lt;add key="..." value="..."/&gt; entries. Changes stay in
   /// memory until Save writes the file named by OutputFilename.
   /// </summary>
   public class ConfigFileManager
   {
      private readonly XmlDocument doc = new XmlDocument();

      /// <summary>
      /// Reads fileName when it exists; otherwise starts with no sections, and writes that
      /// empty file at once when createIfMissing is true. OutputFilename starts as fileName.
      /// </summary>
      public ConfigFileManager(string fileName, bool createIfMissing)
      {
         OutputFilename = fileName;
         if (File.Exists(fileName))
         {
            doc.Load(fileName);
            return;
         }
         doc.AppendChild(doc.CreateElement("configuration"));
         if (createIfMissing)
         {
            Save();
         }
      }

      /// <summary>
      /// The file that Save writes.
      /// </summary>
      public string OutputFilename { get; set; }

      /// <summary>
      /// The value of key in section; null when either is missing.
      /// </summary>
      public string GetConfigValue(string section, string key)
      {
         return GetConfigValue(section, key, null);
      }

      public string GetConfigValue(string section, string key, string defaultValue)
      {
         XmlElement entry = FindEntry(section, key);
         return entry == null ? defaultValue : entry.GetAttribute("value");
      }

      /// <summary>
      /// Sets key in section to value, adding the section and the key when missing.
      /// </summary>
      public void SetConfigValue(string section, string key, string value)
      {
         XmlElement entry = FindEntry(section, key);
         if (entry == null)
         {
            entry = doc.CreateElement("add");
            entry.SetAttribute("key", key);
            GetSection(section).AppendChild(entry);
         }
         entry.SetAttribute("value", value);
      }

      /// <summary>
      /// Declares section in the file's &lt;configSections&gt; with the given type, once.
      /// </summary>
      public void SetConfigSection(string section, string type)
      {
         XmlElement sections = doc.DocumentElement["configSections"];
         if (sections == null)
         {
            sections = doc.CreateElement("configSections");
            doc.DocumentElement.PrependChild(sections);
         }
         foreach (XmlElement declared in sections.GetElementsByTagName("section"))
         {
            if (declared.GetAttribute("name") == section)
            {
               declared.SetAttribute("type", type);
               return;
            }
         }
         XmlElement declaration = doc.CreateElement("section");
         declaration.SetAttribute("name", section);
         declaration.SetAttribute("type", type);
         sections.AppendChild(declaration);
      }

      /// <summary>
      /// Puts comments, one XML comment each, just before section (added when missing), in
      /// place of the comments that stood there.
      /// </summary>
      public void SetConfigComments(string section, StringCollection comments)
      {
         XmlElement element = GetSection(section);
         while (element.PreviousSibling is XmlComment)
         {
            doc.DocumentElement.RemoveChild(element.PreviousSibling);
         }
         foreach (string comment in comments)
         {
            doc.DocumentElement.InsertBefore(doc.CreateComment(" " + comment + " "), element);
         }
      }

      /// <summary>
      /// Writes the settings to OutputFilename.
      /// </summary>
      public void Save()
      {
         doc.Save(OutputFilename);
      }

      private XmlElement GetSection(string section)
      {
         XmlElement element = doc.DocumentElement[section];
         if (element == null)
         {
            element = doc.CreateElement(section);
            doc.DocumentElement.AppendChild(element);
         }
         return element;
      }

      private XmlElement FindEntry(string section, string key)
      {
         XmlElement element = doc.DocumentElement[section];
         if (element != null)
         {
            foreach (XmlElement entry in element.GetElementsByTagName("add"))
            {
               if (entry.GetAttribute("key") == key)
               {
                  return entry;
               }
            }
         }
         return null;
      }
   }
}
