// Stand-in for the HtmlEditor library's HtmlEditorControl: an editor of an HTML body. The body's
// HTML is edited as text in a text box; the toolbar's buttons wrap the selected text in bold,
// italic or underline tags.
using System.Drawing;
using System.Windows.Forms;
using HTMLEditorControl;

namespace Microsoft.ConsultingServices.HtmlEditor
{
   public class HtmlEditorControl : UserControl
   {
      private readonly TextBox editor = new TextBox();
      private readonly ToolStrip toolbar = new ToolStrip();

      public HtmlEditorControl()
      {
         editor.Multiline = true;
         editor.AcceptsReturn = true;
         editor.AcceptsTab = true;
         editor.ScrollBars = ScrollBars.Both;
         editor.Dock = DockStyle.Fill;
         AddTag("B", "b", FontStyle.Bold);
         AddTag("I", "i", FontStyle.Italic);
         AddTag("U", "u", FontStyle.Underline);
         Controls.Add(editor);
         Controls.Add(toolbar);
      }

      /// <summary>The HTML inside the body.</summary>
      public string BodyHtml
      {
         get { return editor.Text; }
         set { editor.Text = value; }
      }

      /// <summary>The body as plain text; setting it makes the body that text.</summary>
      public string InnerText
      {
         get { return HtmlText.ToText(editor.Text); }
         set { editor.Text = HtmlText.FromText(value); }
      }

      public DockStyle ToolbarDock
      {
         get { return toolbar.Dock; }
         set { toolbar.Dock = value; }
      }

      public bool ToolbarVisible
      {
         get { return toolbar.Visible; }
         set { toolbar.Visible = value; }
      }

      private void AddTag(string text, string tag, FontStyle style)
      {
         ToolStripButton b = new ToolStripButton(text) { ToolTipText = "<" + tag + ">" };
         b.Font = new Font(b.Font, style);
         b.Click += (sender, e) => editor.SelectedText = "<" + tag + ">" + editor.SelectedText + "</" + tag + ">";
         toolbar.Items.Add(b);
      }
   }
}
