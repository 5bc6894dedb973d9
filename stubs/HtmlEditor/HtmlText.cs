// Stand-in for the HtmlEditor library's text conversions, which HtmlEditorControl uses for its
// InnerText: HTML to plain text and back.
using System.Net;
using System.Text.RegularExpressions;

namespace HTMLEditorControl
{
   internal static class HtmlText
   {
      /// <summary>Line breaks and paragraph ends become new lines, other tags go, entities are decoded.</summary>
      internal static string ToText(string html)
      {
         string text = Regex.Replace(html ?? "", @"<\s*br\s*/?>|<\s*/\s*(p|div|li)\s*>", "\r\n", RegexOptions.IgnoreCase);
         return WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
      }

      internal static string FromText(string text)
      {
         return WebUtility.HtmlEncode(text ?? "").Replace("\r\n", "<br>").Replace("\n", "<br>");
      }
   }
}
