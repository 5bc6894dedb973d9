namespace AlneNo.SmartBatch.Util
{
   using System;

   /// <summary>
   /// Reads "name=value" command-line arguments.
   /// </summary>
   public static class ParameterParser
   {
      /// <summary>
      /// The text after the first argument that starts with prefix (in any letter case);
      /// String.Empty when no argument does.
      /// </summary>
      public static string GetPostfixText(string prefix, string[] args)
      {
         foreach (string arg in args)
         {
            if (arg != null && arg.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
               return arg.Substring(prefix.Length);
            }
         }
         return String.Empty;
      }
   }
}
