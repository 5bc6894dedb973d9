namespace AlneNo.SmartBatch.Util
{
   using System;
   using System.Configuration;

   /// <summary>
   /// Application settings (appSettings of the program's .config file), each read with the
   /// caller's default for a key that is missing or empty.
   /// </summary>
   public static class Configuration
   {
      public static string GetStringAppSetting(string key, string defaultValue)
      {
         string value = ConfigurationManager.AppSettings[key];
         return String.IsNullOrEmpty(value) ? defaultValue : value;
      }

      public static int GetIntAppSetting(string key, int defaultValue)
      {
         int value;
         return Int32.TryParse(ConfigurationManager.AppSettings[key], out value) ? value : defaultValue;
      }
   }
}
