// Stand-in for the vendor code editor's find and replace (ActiproSoftware.SyntaxEditor: FindReplaceOptions,
// FindReplaceForm, incremental search) and its go-to-line dialog: plain WinForms dialogs over the selected view.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor {
	public enum FindReplaceStatusChangeType { Ready, Find, Replace, PastDocumentEnd }

	public delegate void FindReplaceStatusChangeEventHandler(object sender, FindReplaceStatusChangeEventArgs e);

	public class FindReplaceStatusChangeEventArgs : EventArgs {
		public FindReplaceStatusChangeEventArgs(FindReplaceStatusChangeType changeType, FindReplaceOptions options) { ChangeType = changeType; Options = options; }
		public FindReplaceStatusChangeType ChangeType { get; }
		public FindReplaceOptions Options { get; }
	}

	public class FindReplaceOptions {
		public string FindText { get; set; } = "";
		public string ReplaceText { get; set; } = "";
		public bool MatchCase { get; set; }
		public bool MatchWholeWord { get; set; }
		public bool SearchUp { get; set; }

		/// <summary>
		/// The find text is always escaped, so it matches only as literal text, with \b on both
		/// sides for whole words; this stub has no regular-expression or wildcard search type,
		/// which the library's FindReplaceOptions offers.
		/// </summary>
		internal Regex CreateRegex(bool rightToLeft) {
			string pattern = MatchWholeWord ? @"\b" + Regex.Escape(FindText) + @"\b" : Regex.Escape(FindText);
			return new Regex(pattern, (MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase) | (rightToLeft ? RegexOptions.RightToLeft : RegexOptions.None));
		}
	}

	public class FindReplaceManager {
		readonly EditorView view;
		internal FindReplaceManager(EditorView view) { this.view = view; IncrementalSearch = new IncrementalSearch(view); }
		public IncrementalSearch IncrementalSearch { get; }

		/// <summary>Selects the next match after (or before) the selection, wrapping past the document end.</summary>
		internal bool FindNext(FindReplaceOptions options, out bool wrapped) {
			string text = view.Editor.Document.Text;
			Regex regex = options.CreateRegex(options.SearchUp);
			Match match = options.SearchUp ? regex.Match(text, 0, view.Selection.StartOffset) : regex.Match(text, view.Selection.StartOffset + view.Selection.Length);
			wrapped = !match.Success;
			if (wrapped) match = regex.Match(text);
			if (match.Success) view.Selection.SelectRange(new TextRange(match.Index, match.Index + match.Length));
			return match.Success;
		}

		/// <summary>Replaces the selection when it is a match, then finds the next one.</summary>
		internal bool Replace(FindReplaceOptions options, out bool wrapped) {
			string selected = view.Editor.Document.Text.Substring(view.Selection.StartOffset, view.Selection.Length);
			Match match = options.CreateRegex(false).Match(selected);
			if ((selected.Length > 0) && match.Success && (match.Length == selected.Length))
				view.ReplaceSelection(options.ReplaceText, "Replace");
			return FindNext(options, out wrapped);
		}

		internal int ReplaceAll(FindReplaceOptions options) {
			string text = view.Editor.Document.Text;
			int count = 0;
			string result = options.CreateRegex(false).Replace(text, m => { count++; return options.ReplaceText; });
			if (count > 0) view.Replace(0, text.Length, result, "Replace All", false);
			return count;
		}
	}

	/// <summary>While active, typed characters build the text to find and select its next match; other control keys end it.</summary>
	public class IncrementalSearch {
		readonly EditorView view;
		string findText = "";
		bool active, searchUp;
		internal IncrementalSearch(EditorView view) { this.view = view; }

		/// <summary>Starts a search, or finds the next match when one is running.</summary>
		public void PerformSearch(bool searchUp) {
			this.searchUp = searchUp;
			if (active)
				Find(searchUp ? view.Selection.StartOffset + findText.Length - 1 : view.Selection.StartOffset + 1);
			active = true;
			view.Editor.OnIncrementalSearch(new IncrementalSearchEventArgs(true, findText));
		}

		internal bool ProcessKey(char key) {
			if (!active) return false;
			if ((key != '\b') && char.IsControl(key)) {
				active = false;
				findText = "";
				view.Editor.OnIncrementalSearch(new IncrementalSearchEventArgs(false, findText));
				return key == '\u001b';
			}
			findText = key == '\b' ? findText.Substring(0, Math.Max(0, findText.Length - 1)) : findText + key;
			Find(searchUp ? view.Selection.StartOffset + findText.Length : view.Selection.StartOffset);
			view.Editor.OnIncrementalSearch(new IncrementalSearchEventArgs(true, findText));
			return true;
		}

		/// <summary>Selects the first match at or after the offset, or (searching up) the last that ends by it.</summary>
		void Find(int offset) {
			string text = view.Editor.Document.Text;
			offset = Math.Min(offset, text.Length);
			if ((findText.Length == 0) || (searchUp && (offset < 1))) return;
			int index = searchUp ? text.LastIndexOf(findText, offset - 1, StringComparison.CurrentCultureIgnoreCase) : text.IndexOf(findText, offset, StringComparison.CurrentCultureIgnoreCase);
			if (index >= 0) view.Selection.SelectRange(new TextRange(index, index + findText.Length));
		}
	}

	public class FindReplaceForm : Form {
		readonly SyntaxEditor editor;
		readonly FindReplaceOptions options;
		readonly TextBox findTextBox = new TextBox { Bounds = new Rectangle(95, 10, 210, 20) };
		readonly TextBox replaceTextBox = new TextBox { Bounds = new Rectangle(95, 38, 210, 20) };
		readonly CheckBox matchCaseCheckBox = new CheckBox { Text = "Match &case", Bounds = new Rectangle(10, 68, 140, 20) };
		readonly CheckBox matchWholeWordCheckBox = new CheckBox { Text = "Match &whole word", Bounds = new Rectangle(10, 90, 140, 20) };
		readonly CheckBox searchUpCheckBox = new CheckBox { Text = "Search &up", Bounds = new Rectangle(10, 112, 140, 20) };

		public event FindReplaceStatusChangeEventHandler StatusChanged;

		public FindReplaceForm(SyntaxEditor editor, FindReplaceOptions options) {
			this.editor = editor;
			this.options = options;
			Text = "Find and Replace";
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ShowInTaskbar = false;
			ClientSize = new Size(420, 142);
			Controls.AddRange(new Control[] {
				new Label { Text = "Fi&nd what:", Bounds = new Rectangle(10, 13, 85, 20) }, findTextBox,
				new Label { Text = "Re&place with:", Bounds = new Rectangle(10, 41, 85, 20) }, replaceTextBox,
				matchCaseCheckBox, matchWholeWordCheckBox, searchUpCheckBox });
			Button findButton = AddButton("&Find Next", 8, (s, e) => Run(FindReplaceStatusChangeType.Find));
			AddButton("&Replace", 38, (s, e) => Run(FindReplaceStatusChangeType.Replace));
			AddButton("Replace &All", 68, (s, e) => ReplaceAll());
			CancelButton = AddButton("Close", 108, (s, e) => Hide());
			AcceptButton = findButton;
		}

		Button AddButton(string text, int top, EventHandler click) {
			Button button = new Button { Text = text, Bounds = new Rectangle(318, top, 92, 24) };
			button.Click += click;
			Controls.Add(button);
			return button;
		}

		void OnStatusChanged(FindReplaceStatusChangeType changeType) { StatusChanged?.Invoke(this, new FindReplaceStatusChangeEventArgs(changeType, options)); }

		bool ReadOptions() {
			options.FindText = findTextBox.Text;
			options.ReplaceText = replaceTextBox.Text;
			options.MatchCase = matchCaseCheckBox.Checked;
			options.MatchWholeWord = matchWholeWordCheckBox.Checked;
			options.SearchUp = searchUpCheckBox.Checked;
			return options.FindText.Length > 0;
		}

		void Run(FindReplaceStatusChangeType changeType) {
			if (!ReadOptions()) return;
			OnStatusChanged(changeType);
			FindReplaceManager findReplace = editor.SelectedView.FindReplace;
			bool wrapped;
			bool found = changeType == FindReplaceStatusChangeType.Find ? findReplace.FindNext(options, out wrapped) : findReplace.Replace(options, out wrapped);
			if (!found)
				MessageBox.Show(this, "The text \"" + options.FindText + "\" was not found.", Text);
			else if (wrapped)
				OnStatusChanged(FindReplaceStatusChangeType.PastDocumentEnd);
		}

		void ReplaceAll() {
			if (!ReadOptions()) return;
			OnStatusChanged(FindReplaceStatusChangeType.Replace);
			MessageBox.Show(this, editor.SelectedView.FindReplace.ReplaceAll(options) + " occurrence(s) replaced.", Text);
		}

		/// <summary>Shows the options each time the form appears.</summary>
		protected override void OnVisibleChanged(EventArgs e) {
			base.OnVisibleChanged(e);
			if (!Visible) return;
			findTextBox.Text = options.FindText;
			replaceTextBox.Text = options.ReplaceText;
			matchCaseCheckBox.Checked = options.MatchCase;
			matchWholeWordCheckBox.Checked = options.MatchWholeWord;
			searchUpCheckBox.Checked = options.SearchUp;
			OnStatusChanged(FindReplaceStatusChangeType.Ready);
		}

		/// <summary>Closing only hides the form, so that it can be shown again.</summary>
		protected override void OnFormClosing(FormClosingEventArgs e) {
			base.OnFormClosing(e);
			if (e.CloseReason == CloseReason.UserClosing) {
				e.Cancel = true;
				Hide();
			}
		}
	}

	public class GoToLineForm : Form {
		readonly SyntaxEditor editor;
		readonly NumericUpDown lineNumber = new NumericUpDown { Minimum = 1, Bounds = new Rectangle(10, 32, 210, 20) };

		public GoToLineForm(SyntaxEditor editor) {
			this.editor = editor;
			Text = "Go To Line";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(230, 96);
			lineNumber.Maximum = editor.Document.LineCount;
			lineNumber.Value = editor.Caret.DocumentPosition.Line + 1;
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(64, 64, 75, 24) };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(145, 64, 75, 24) };
			Controls.AddRange(new Control[] { new Label { Text = "&Line number (1 - " + editor.Document.LineCount + "):", Bounds = new Rectangle(10, 10, 210, 20) }, lineNumber, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		protected override void OnClosed(EventArgs e) {
			if (DialogResult == DialogResult.OK)
				editor.Caret.Offset = editor.Document.LineStartOffset((int)lineNumber.Value - 1);
			base.OnClosed(e);
		}
	}
}
