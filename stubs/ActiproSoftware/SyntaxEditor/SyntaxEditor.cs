// Stand-in for the vendor's code editor control (ActiproSoftware.SyntaxEditor.SyntaxEditor): a plain editor whose views
// are WinForms text boxes over one shared Document (split into up to four views), with the caret, selection, edit
// commands, printing and typed-text macros that FrmCodeEditor calls. It draws no colouring, margins, guides or folds.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor.Commands;

namespace ActiproSoftware.SyntaxEditor {
	public enum SyntaxEditorSplitType { BottomRight }
	public enum ColumnGuideValueType { Column }
	public enum MacroRecordingState { Stopped, Recording, Paused }

	public class ColumnGuide {
		public ColumnGuide(ColumnGuideValueType valueType, int value, Color color) { ValueType = valueType; Value = value; Color = color; }
		public ColumnGuideValueType ValueType { get; }
		public int Value { get; }
		public Color Color { get; }
	}

	public class IntelliPromptSettings {
		public bool DropShadowEnabled { get; set; }
		public SmartTagSettings SmartTag { get; } = new SmartTagSettings();
	}

	public class SmartTagSettings {
		public bool ClearOnDocumentModification { get; set; }
		public bool MultipleSmartTagsEnabled { get; set; }
	}

	/// <summary>The colours that the views draw text with.</summary>
	public class EditorRenderer {
		readonly List<EditorView> views;
		Color textBackColor = SystemColors.Window, textForeColor = SystemColors.WindowText;
		internal EditorRenderer(List<EditorView> views) { this.views = views; }
		public Color TextBackColor { get { return textBackColor; } set { textBackColor = value; views.ForEach(Apply); } }
		public Color TextForeColor { get { return textForeColor; } set { textForeColor = value; views.ForEach(Apply); } }
		internal void Apply(EditorView view) { view.TextBox.BackColor = textBackColor; view.TextBox.ForeColor = textForeColor; }
	}

	/// <summary>Records typed text while recording; running the macro types it again.</summary>
	public class MacroRecording {
		readonly SyntaxEditor editor;
		readonly StringBuilder recorded = new StringBuilder();
		internal string LastMacro = "";
		internal MacroRecording(SyntaxEditor editor) { this.editor = editor; }
		public MacroRecordingState State { get; private set; }

		internal void SetState(MacroRecordingState state, bool keep) {
			if (state == MacroRecordingState.Stopped) {
				if (keep) LastMacro = recorded.ToString();
				recorded.Clear();
			}
			State = state;
			editor.OnMacroRecordingStateChanged();
		}

		/// <summary>
		/// Only typed characters arrive here: printable ones, Tab, Enter (kept as
		/// Environment.NewLine) and Backspace, which drops the last recorded character. Caret
		/// moves, Delete, pastes and commands go unrecorded, and RunMacroCommand inserts the kept
		/// text once in place of the selection, whereas the library's macros record and replay
		/// editor actions.
		/// </summary>
		internal void Record(char key) {
			if (State != MacroRecordingState.Recording) return;
			if (key == '\b') { if (recorded.Length > 0) recorded.Length--; }
			else if ((key == '\r') || (key == '\t') || !char.IsControl(key)) recorded.Append(key == '\r' ? Environment.NewLine : key.ToString());
		}
	}

	public class SyntaxEditor : Control {
		static ImageList reflectionImageList;
		readonly List<EditorView> views = new List<EditorView>();
		readonly EditorRenderer renderer;
		Document document;
		EditorView typingView;
		bool updatingViews, hasHorizontalSplit, hasVerticalSplit;
		PageSettings pageSettings;

		public SyntaxEditor() {
			Font = new Font(FontFamily.GenericMonospace, 10f);
			Caret = new Caret(this);
			MacroRecording = new MacroRecording(this);
			renderer = new EditorRenderer(views);
			SelectedView = AddView();
			Document = new Document();
		}

		/// <summary>
		/// This stub never raises AutoReplacePerformed, the CodeSnippet events,
		/// ContextMenuRequested, DocumentIndicatorResized, the IntelliPrompt events,
		/// OverwriteModeChanged, SmartIndent, TokenMouseEnter, TokenMouseLeave, TriggerActivated or
		/// ViewSplitMoved, so their handlers never run; the library raises each when its feature is
		/// used.
		/// </summary>
		public event AutoReplaceEventHandler AutoReplacePerformed;
		public event CodeSnippetEventHandler CodeSnippetActivating;
		public event CodeSnippetEventHandler CodeSnippetDeactivated;
		public event CodeSnippetFieldEventHandler CodeSnippetFieldActivated;
		public event CodeSnippetFieldEventHandler CodeSnippetFieldDeactivating;
		public event CodeSnippetFieldEventHandler CodeSnippetFieldModified;
		public event ContextMenuRequestEventHandler ContextMenuRequested;
		/// <summary>
		/// Raised only by the copy and cut commands of EditorView; a Ctrl+C or Ctrl+X handled by a
		/// view's own text box skips it, unlike the library, which raises it for every cut, copy
		/// and drag.
		/// </summary>
		public event CutCopyDragEventHandler CutCopyDrag;
		public event IndicatorEventHandler DocumentIndicatorAdded;
		public event IndicatorEventHandler DocumentIndicatorRemoved;
		public event IndicatorEventHandler DocumentIndicatorResized;
		public event EventHandler DocumentModifiedChanged;
		public event SyntaxLanguageEventHandler DocumentSyntaxLanguageLoaded;
		public event DocumentModificationEventHandler DocumentTextChanged;
		public event UndoRedoStateChangedEventHandler DocumentUndoRedoStateChanged;
		public event IncrementalSearchEventHandler IncrementalSearch;
		public event CancelEventHandler IntelliPromptMemberListClosing;
		public event EventHandler IntelliPromptMemberListSelectedItemChanged;
		public event EventHandler IntelliPromptSmartTagClicked;
		public event KeyTypedEventHandler KeyTyped;
		public event KeyTypingEventHandler KeyTyping;
		public event EventHandler MacroRecordingStateChanged;
		public event EventHandler OverwriteModeChanged;
		/// <summary>
		/// Raised only by PasteFromClipboard, which inserts the handler's Text; a Ctrl+V handled by
		/// the text box itself reaches the document as typing without this event, whereas the
		/// library raises it for each paste and drop.
		/// </summary>
		public event PasteDragDropEventHandler PasteDragDrop;
		public event EventHandler SelectedViewChanged;
		public event SelectionEventHandler SelectionChanged;
		public event SmartIndentEventHandler SmartIndent;
		public event EditorViewMouseEventHandler TokenMouseEnter;
		public event EditorViewMouseEventHandler TokenMouseLeave;
		public event TriggerEventHandler TriggerActivated;
		/// <summary>Raised after each parse, when UI that shows parse data should be refreshed.</summary>
		public event EventHandler UserInterfaceUpdate;
		public event EditorViewMouseEventHandler ViewMouseDown;
		public event EditorViewMouseEventHandler ViewMouseHover;
		public event SyntaxEditorSplitEventHandler ViewSplitAdded;
		public event SyntaxEditorSplitEventHandler ViewSplitMoved;
		public event SyntaxEditorSplitEventHandler ViewSplitRemoved;

		/// <summary>Images for the kinds of syntax nodes; blank placeholders, since no art ships for them.</summary>
		public static ImageList ReflectionImageList {
			get {
				if (reflectionImageList == null) {
					reflectionImageList = new ImageList();
					for (int i = 0; i < 23; i++)
						reflectionImageList.Images.Add(new Bitmap(16, 16));
				}
				return reflectionImageList;
			}
		}

		public Caret Caret { get; }
		public MacroRecording MacroRecording { get; }
		public EditorView SelectedView { get; private set; }
		public IntelliPromptSettings IntelliPrompt { get; } = new IntelliPromptSettings();
		public List<ColumnGuide> ColumnGuides { get; } = new List<ColumnGuide>();
		/// <summary>
		/// CurrentLineHighlightingVisible and BracketHighlightingVisible are only stored here; no
		/// view draws either highlight, as the library does when they are true.
		/// </summary>
		public bool CurrentLineHighlightingVisible { get; set; }
		public bool BracketHighlightingVisible { get; set; }
		public bool LineNumberMarginVisible { get; set; }
		public SyntaxEditorSplitType SplitType { get; set; }
		public object RendererResolved => renderer;

		public Document Document {
			get { return document; }
			set {
				document = value;
				document.TextChanged += (s, e) => { if (s == document) OnDocumentTextChanged(e); };
				document.ModifiedChanged += (s, e) => { if (s == document) DocumentModifiedChanged?.Invoke(this, e); };
				document.SyntaxLanguageLoaded += (s, e) => { if (s == document) DocumentSyntaxLanguageLoaded?.Invoke(this, e); };
				document.UndoRedoStateChanged += (s, e) => { if (s == document) DocumentUndoRedoStateChanged?.Invoke(this, e); };
				document.IndicatorAdded += (s, e) => { if (s == document) DocumentIndicatorAdded?.Invoke(this, e); };
				document.IndicatorRemoved += (s, e) => { if (s == document) DocumentIndicatorRemoved?.Invoke(this, e); };
				document.SemanticParseDataChanged += (s, e) => { if (s == document) UserInterfaceUpdate?.Invoke(this, e); };
				RefreshViews(0);
			}
		}

		public override string Text {
			get { return document == null ? "" : document.Text; }
			set { document.Text = value; }
		}

		void RefreshViews(int caretOffset) {
			updatingViews = true;
			foreach (EditorView view in views)
				if (view != typingView) {
					// Each other view's text is reset and its caret put after the edit, dropping
					// its selection, whereas split views in the library keep their own caret and
					// selection through edits.
					view.TextBox.Text = document.Text;
					view.TextBox.Select(caretOffset, 0);
				}
			updatingViews = false;
		}

		void OnDocumentTextChanged(DocumentModificationEventArgs e) {
			RefreshViews(e.Offset + e.InsertedText.Length);
			DocumentTextChanged?.Invoke(this, e);
			OnTextChanged(EventArgs.Empty);
		}

		/// <summary>Turns what was typed into a view into an undoable edit of the document.</summary>
		internal void OnViewTextChanged(EditorView view) {
			if (updatingViews) return;
			string oldText = document.Text, newText = view.TextBox.Text;
			int start = 0, end = 0, max = Math.Min(oldText.Length, newText.Length);
			while ((start < max) && (oldText[start] == newText[start])) start++;
			while ((end < max - start) && (oldText[oldText.Length - 1 - end] == newText[newText.Length - 1 - end])) end++;
			typingView = view;
			document.ReplaceText(start, oldText.Length - start - end, newText.Substring(start, newText.Length - start - end), "Typing");
			typingView = null;
		}

		EditorView AddView() {
			EditorView view = new EditorView(this);
			renderer.Apply(view);
			views.Add(view);
			Controls.Add(view.TextBox);
			if (document != null) {
				updatingViews = true;
				view.TextBox.Text = document.Text;
				updatingViews = false;
			}
			return view;
		}

		internal void SelectView(EditorView view) {
			if (SelectedView == view) return;
			SelectedView = view;
			SelectedViewChanged?.Invoke(this, EventArgs.Empty);
		}

		public bool HasHorizontalSplit {
			get { return hasHorizontalSplit; }
			set { if (hasHorizontalSplit != value) { hasHorizontalSplit = value; UpdateSplits(value); } }
		}

		public bool HasVerticalSplit {
			get { return hasVerticalSplit; }
			set { if (hasVerticalSplit != value) { hasVerticalSplit = value; UpdateSplits(value); } }
		}

		/// <summary>The height of the top views, or 0 without a horizontal split.</summary>
		public int HorizontalSplitPosition => hasHorizontalSplit ? Height / 2 : 0;
		/// <summary>The width of the left views, or 0 without a vertical split.</summary>
		public int VerticalSplitPosition => hasVerticalSplit ? Width / 2 : 0;

		void UpdateSplits(bool added) {
			int count = (hasHorizontalSplit ? 2 : 1) * (hasVerticalSplit ? 2 : 1);
			while (views.Count < count)
				AddView();
			while (views.Count > count) {
				EditorView view = views[views.Count - 1];
				views.Remove(view);
				Controls.Remove(view.TextBox);
				view.TextBox.Dispose();
			}
			if (!views.Contains(SelectedView))
				SelectView(views[0]);
			PerformLayout();
			(added ? ViewSplitAdded : ViewSplitRemoved)?.Invoke(this, new SyntaxEditorSplitEventArgs());
		}

		/// <summary>
		/// Each split halves the space evenly; the split positions can be neither set nor dragged,
		/// as they can in the library.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e) {
			base.OnLayout(e);
			int columns = hasVerticalSplit ? 2 : 1, rows = hasHorizontalSplit ? 2 : 1;
			for (int i = 0; i < views.Count; i++)
				views[i].TextBox.SetBounds(i % columns * Width / columns, i / columns * Height / rows, Width / columns, Height / rows);
		}

		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);
			SelectedView.TextBox.Focus();
		}

		/// <summary>Repaints the views after outlining changed.</summary>
		public void RefreshOutlining() { Invalidate(true); }
		/// <summary>
		/// The range is ignored and all views are repainted.
		/// </summary>
		public void RefreshOutlining(TextRange range) { Invalidate(true); }

		PrintDocument CreatePrintDocument() {
			PrintDocument printDocument = new PrintDocument { DocumentName = "Document" };
			if (pageSettings != null)
				printDocument.DefaultPageSettings = pageSettings;
			string[] lines = null;
			int next = 0;
			printDocument.BeginPrint += (s, e) => { lines = document.Text.Replace("\r\n", "\n").Split('\n'); next = 0; };
			printDocument.PrintPage += (s, e) => {
				float y = e.MarginBounds.Top, height = Font.GetHeight(e.Graphics);
				for (; (next < lines.Length) && (y + height <= e.MarginBounds.Bottom); y += height)
					e.Graphics.DrawString(lines[next++].Replace("\t", "    "), Font, Brushes.Black, e.MarginBounds.Left, y);
				e.HasMorePages = next < lines.Length;
			};
			return printDocument;
		}

		public void Print(bool showDialog) {
			using (PrintDocument printDocument = CreatePrintDocument()) {
				if (showDialog)
					using (PrintDialog dialog = new PrintDialog { Document = printDocument, UseEXDialog = true })
						if (dialog.ShowDialog(this) != DialogResult.OK) return;
				printDocument.Print();
			}
		}

		public void PrintPreview() {
			using (PrintDocument printDocument = CreatePrintDocument())
			using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = printDocument })
				dialog.ShowDialog(this);
		}

		public void ShowPageSetupForm(IWin32Window owner) {
			if (pageSettings == null)
				pageSettings = new PageSettings();
			using (PageSetupDialog dialog = new PageSetupDialog { PageSettings = pageSettings })
				dialog.ShowDialog(owner);
		}

		internal void OnMacroRecordingStateChanged() { MacroRecordingStateChanged?.Invoke(this, EventArgs.Empty); }
		internal void OnSelectionChanged() { SelectionChanged?.Invoke(this, new SelectionEventArgs()); }
		internal void OnKeyTyping(KeyTypingEventArgs e) { KeyTyping?.Invoke(this, e); }
		internal void OnKeyTyped(KeyTypedEventArgs e) { KeyTyped?.Invoke(this, e); }
		internal void OnCutCopy(string text) { CutCopyDrag?.Invoke(this, new CutCopyDragEventArgs(text)); }
		internal void OnIncrementalSearch(IncrementalSearchEventArgs e) { IncrementalSearch?.Invoke(this, e); }
		internal string OnPaste(string text) {
			PasteDragDropEventArgs e = new PasteDragDropEventArgs(text);
			PasteDragDrop?.Invoke(this, e);
			return e.Text;
		}
		internal void OnViewMouse(EditorView view, MouseEventArgs e, bool hover) { (hover ? ViewMouseHover : ViewMouseDown)?.Invoke(this, new EditorViewMouseEventArgs(view, e)); }
	}

	public class Caret {
		readonly SyntaxEditor editor;
		internal Caret(SyntaxEditor editor) { this.editor = editor; }
		public int Offset {
			get { return editor.SelectedView.Selection.StartOffset; }
			set { editor.SelectedView.Selection.StartOffset = value; }
		}
		public DocumentPosition DocumentPosition => editor.Document.OffsetToPosition(Offset);
	}

	public class Selection {
		readonly EditorView view;
		internal Selection(EditorView view) { this.view = view; }
		/// <summary>Setting it moves the caret there and empties the selection.</summary>
		public int StartOffset {
			get { return view.TextBox.SelectionStart; }
			set { SelectRange(new TextRange(value, value)); }
		}
		/// <summary>Read from the selected text: Mono's text box miscounts SelectionLength across line breaks.</summary>
		public int Length => view.TextBox.SelectedText.Length;

		public void SelectRange(TextRange range) {
			view.TextBox.Select(range.StartOffset, range.Length);
			view.TextBox.ScrollToCaret();
			view.Editor.OnSelectionChanged();
		}
	}

	/// <summary>One view of the document: a text box with the edit commands of the editor.</summary>
	public class EditorView {
		internal readonly TextBox TextBox = new TextBox { Multiline = true, AcceptsTab = true, AcceptsReturn = true, WordWrap = false, ScrollBars = ScrollBars.Both, HideSelection = false, BorderStyle = BorderStyle.None };

		internal EditorView(SyntaxEditor editor) {
			Editor = editor;
			Selection = new Selection(this);
			FindReplace = new FindReplaceManager(this);
			TextBox.TextChanged += (s, e) => editor.OnViewTextChanged(this);
			TextBox.Enter += (s, e) => editor.SelectView(this);
			TextBox.KeyPress += OnKeyPress;
			TextBox.KeyUp += (s, e) => editor.OnSelectionChanged();
			TextBox.MouseUp += (s, e) => editor.OnSelectionChanged();
			TextBox.MouseDown += (s, e) => editor.OnViewMouse(this, e, false);
			TextBox.MouseHover += (s, e) => editor.OnViewMouse(this, new MouseEventArgs(MouseButtons.None, 0, TextBox.PointToClient(Cursor.Position).X, TextBox.PointToClient(Cursor.Position).Y, 0), true);
		}

		public SyntaxEditor Editor { get; }
		public Selection Selection { get; }
		public FindReplaceManager FindReplace { get; }
		Document Document => Editor.Document;
		int Start => TextBox.SelectionStart;
		int Length => Selection.Length;
		string SelectedText => Document.Text.Substring(Start, Length);
		string NewLine => Document.Text.Contains("\r\n") ? "\r\n" : "\n";

		void OnKeyPress(object sender, KeyPressEventArgs e) {
			if (FindReplace.IncrementalSearch.ProcessKey(e.KeyChar)) {
				e.Handled = true;
				return;
			}
			KeyTypingEventArgs typing = new KeyTypingEventArgs(e.KeyChar);
			Editor.OnKeyTyping(typing);
			e.Handled = typing.Cancel;
			if (typing.Cancel) return;
			Editor.MacroRecording.Record(e.KeyChar);
			// Raised while the text box is still handling KeyPress, before it inserts the
			// character, so a KeyTyped handler finds the document without it; the library raises
			// KeyTyped after the typed text is in the document.
			Editor.OnKeyTyped(new KeyTypedEventArgs(e.KeyChar));
		}

		/// <summary>An undoable edit; the new text is selected or the caret goes after it.</summary>
		internal void Replace(int offset, int length, string text, string undoName, bool selectText) {
			Document.ReplaceText(offset, length, text, undoName);
			Selection.SelectRange(new TextRange(selectText ? offset : offset + text.Length, offset + text.Length));
		}

		internal void ReplaceSelection(string text, string undoName) { Replace(Start, Length, text, undoName, false); }

		void ChangeSelection(Func<string, string> change, string undoName) {
			if (Length > 0) Replace(Start, Length, change(SelectedText), undoName, true);
		}

		/// <summary>Changes each selected line (the caret line when nothing is selected); null deletes the line.</summary>
		void ChangeLines(Func<string, string> change, string undoName) {
			string text = Document.Text;
			int start = Start, end = Start + Length;
			if ((end > start) && (text[end - 1] == '\n')) end--;
			start = start == 0 ? 0 : text.LastIndexOf('\n', start - 1) + 1;
			end = text.IndexOf('\n', end) < 0 ? text.Length : text.IndexOf('\n', end) + 1;
			StringBuilder result = new StringBuilder();
			for (int i = start; i < end; ) {
				int stop = text.IndexOf('\n', i, end - i) < 0 ? end : text.IndexOf('\n', i, end - i) + 1;
				string line = text.Substring(i, stop - i);
				string terminator = line.EndsWith("\r\n") ? "\r\n" : line.EndsWith("\n") ? "\n" : "";
				string changed = change(line.Substring(0, line.Length - terminator.Length));
				if (changed != null) result.Append(changed).Append(terminator);
				i = stop;
			}
			Replace(start, end - start, result.ToString(), undoName, true);
		}

		static string ExpandTabs(string line) {
			StringBuilder result = new StringBuilder();
			foreach (char ch in line)
				if (ch == '\t') result.Append(' ', Document.TabSize - result.Length % Document.TabSize);
				else result.Append(ch);
			return result.ToString();
		}

		/// <summary>Rewrites a line's leading whitespace with tabs (and spaces for the rest) or with spaces only.</summary>
		static string Leading(string line, bool tabs) {
			string rest = line.TrimStart(' ', '\t');
			int columns = ExpandTabs(line.Substring(0, line.Length - rest.Length)).Length;
			return (tabs ? new string('\t', columns / Document.TabSize) + new string(' ', columns % Document.TabSize) : new string(' ', columns)) + rest;
		}

		static string SpacesToTabs(string line) {
			string expanded = ExpandTabs(line);
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < expanded.Length; i += Document.TabSize) {
				string chunk = expanded.Substring(i, Math.Min(Document.TabSize, expanded.Length - i)), trimmed = chunk.TrimEnd(' ');
				result.Append((chunk.Length == Document.TabSize) && (chunk.Length - trimmed.Length > 1) ? trimmed + "\t" : chunk);
			}
			return result.ToString();
		}

		public void CopyToClipboard() {
			if (Length == 0) return;
			Clipboard.SetText(SelectedText);
			Editor.OnCutCopy(SelectedText);
		}

		public void CopyAndAppendToClipboard() {
			if (Length == 0) return;
			Clipboard.SetText((Clipboard.ContainsText() ? Clipboard.GetText() : "") + SelectedText);
			Editor.OnCutCopy(SelectedText);
		}

		public void CutToClipboard() { if (Length > 0) { CopyToClipboard(); ReplaceSelection("", "Cut"); } }
		public void CutAndAppendToClipboard() { if (Length > 0) { CopyAndAppendToClipboard(); ReplaceSelection("", "Cut"); } }
		public void PasteFromClipboard() { if (Clipboard.ContainsText()) ReplaceSelection(Editor.OnPaste(Clipboard.GetText()), "Paste"); }
		public void InsertFile(string path) { ReplaceSelection(File.ReadAllText(path), "Insert File"); }

		/// <summary>Deletes the selection, or the character (or line break) after the caret.</summary>
		public void Delete() {
			int length = Length;
			if ((length == 0) && (Start < Document.Text.Length))
				length = string.CompareOrdinal(Document.Text, Start, "\r\n", 0, 2) == 0 ? 2 : 1;
			if (length > 0) Replace(Start, length, "", "Delete", false);
		}

		public void ChangeCharacterCasing(CharacterCasing casing) {
			ChangeSelection(s => casing == CharacterCasing.Upper ? s.ToUpper() : casing == CharacterCasing.Lower ? s.ToLower() : CultureInfo.CurrentCulture.TextInfo.ToTitleCase(s.ToLower()), "Change Case");
		}

		public void ToggleCharacterCasing() { ChangeSelection(s => new string(s.Select(c => char.IsUpper(c) ? char.ToLower(c) : char.ToUpper(c)).ToArray()), "Toggle Case"); }

		public void CommentLines() {
			string delimiter = Document.Language.LineCommentDelimiter;
			if (delimiter != null) ChangeLines(line => delimiter + line, "Comment Lines");
		}

		public void UncommentLines() {
			string delimiter = Document.Language.LineCommentDelimiter;
			if (delimiter != null)
				ChangeLines(line => line.TrimStart().StartsWith(delimiter) ? line.Remove(line.IndexOf(delimiter), delimiter.Length) : line, "Uncomment Lines");
		}

		public void Indent() { ChangeLines(line => "\t" + line, "Indent"); }
		public void Outdent() { ChangeLines(line => line.StartsWith("\t") ? line.Substring(1) : line.Substring(Math.Min(Document.TabSize, line.Length - line.TrimStart(' ').Length)), "Outdent"); }
		public void TabifySelectedLines() { ChangeLines(line => Leading(line, true), "Tabify"); }
		public void UntabifySelectedLines() { ChangeLines(line => Leading(line, false), "Untabify"); }
		public void ConvertTabsToSpaces() { ChangeLines(ExpandTabs, "Convert Tabs to Spaces"); }
		public void ConvertSpacesToTabs() { ChangeLines(SpacesToTabs, "Convert Spaces to Tabs"); }
		public void TrimTrailingWhitespace() { ChangeLines(line => line.TrimEnd(' ', '\t'), "Trim Trailing Whitespace"); }
		public void DeleteBlankLines() { ChangeLines(line => line.Trim().Length == 0 ? null : line, "Delete Blank Lines"); }
		public void DeleteLine() { ChangeLines(line => null, "Delete Line"); }
		public void DuplicateLine() { ChangeLines(line => line + NewLine + line, "Duplicate Line"); }

		/// <summary>Deletes the spaces and tabs in the selection, or those around the caret.</summary>
		public void DeleteHorizontalWhitespace() {
			if (Length > 0) {
				ChangeSelection(s => Regex.Replace(s, "[ \t]", ""), "Delete Horizontal Whitespace");
				return;
			}
			string text = Document.Text;
			int start = Start, end = Start;
			while ((start > 0) && ((text[start - 1] == ' ') || (text[start - 1] == '\t'))) start--;
			while ((end < text.Length) && ((text[end] == ' ') || (text[end] == '\t'))) end++;
			if (end > start) Replace(start, end - start, "", "Delete Horizontal Whitespace", false);
		}

		/// <summary>Swaps the characters on both sides of the caret (the two before it at the end of a line).</summary>
		public void TransposeCharacters() {
			string text = Document.Text;
			int offset = Start;
			if ((offset >= text.Length) || (text[offset] == '\r') || (text[offset] == '\n')) offset--;
			if ((offset < 1) || (offset >= text.Length)) return;
			Replace(offset - 1, 2, text[offset].ToString() + text[offset - 1], "Transpose Characters", false);
		}

		/// <summary>Swaps the word at (or before) the caret with the next word.</summary>
		public void TransposeWords() {
			MatchCollection words = Regex.Matches(Document.Text, @"\w+");
			if (words.Count < 2) return;
			int i = 0;
			while ((i < words.Count - 2) && (words[i + 1].Index <= Start)) i++;
			Match first = words[i], second = words[i + 1];
			string between = Document.Text.Substring(first.Index + first.Length, second.Index - first.Index - first.Length);
			Replace(first.Index, second.Index + second.Length - first.Index, second.Value + between + first.Value, "Transpose Words", false);
		}

		/// <summary>Swaps the caret line with the line below it.</summary>
		public void TransposeLines() {
			string text = Document.Text;
			int start = Start == 0 ? 0 : text.LastIndexOf('\n', Start - 1) + 1, middle = text.IndexOf('\n', start);
			if (middle < 0) return;
			int end = text.IndexOf('\n', middle + 1) < 0 ? text.Length : text.IndexOf('\n', middle + 1);
			string first = text.Substring(start, middle + 1 - start), second = text.Substring(middle + 1, end - middle - 1);
			string terminator = first.EndsWith("\r\n") ? "\r\n" : "\n", secondContent = second.TrimEnd('\r');
			Replace(start, end - start, secondContent + terminator + first.Substring(0, first.Length - terminator.Length) + second.Substring(secondContent.Length), "Transpose Lines", false);
		}

		public void GotoNextLineIndicator(string name) { GotoLineIndicator(name, 1); }
		public void GotoPreviousLineIndicator(string name) { GotoLineIndicator(name, -1); }

		/// <summary>Moves the caret to the next (or previous) line with the indicator, wrapping around.</summary>
		void GotoLineIndicator(string name, int direction) {
			int current = Document.OffsetToPosition(Start).Line;
			List<int> lines = Document.Indicators.Where(i => (i.Name == name) && !((i is BookmarkLineIndicator bookmark) && !bookmark.CanNavigateTo))
				.Select(i => i.Line).OrderBy(line => line * direction).ToList();
			if (lines.Count > 0)
				Selection.StartOffset = Document.LineStartOffset(lines.Where(line => (line - current) * direction > 0).DefaultIfEmpty(lines[0]).First());
		}

		/// <summary>
		/// parseData is ignored, so the node added over the selection carries none, while the
		/// library attaches it to the new node; null comes back when nothing is selected or
		/// outlining is not manual.
		/// </summary>
		public OutliningNode CreateOutliningNodeFromSelection(IOutliningNodeParseData parseData) {
			if ((Length == 0) || (Document.Outlining.Mode != OutliningMode.Manual)) return null;
			return Document.Outlining.Add(Start, Start + Length);
		}

		public DocumentLine CurrentDocumentLine => new DocumentLine(Document, Document.OffsetToPosition(Start).Line);
		public TextStatistics GetTextStatisticsForSelectedText() => new TextStatistics(SelectedText);
		/// <summary>
		/// Always the document's own language; the library gives the language at the caret, which
		/// can be a child language merged into the document.
		/// </summary>
		public SyntaxLanguage GetCurrentLanguageForContext() => Document.Language;
		public void RaiseEditCommand(EditCommand command) { command.Execute(this); }
	}
}

namespace ActiproSoftware.SyntaxEditor.Commands {
	public abstract class EditCommand {
		internal abstract void Execute(EditorView view);
	}

	public class ToggleMacroRecordingCommand : EditCommand {
		internal override void Execute(EditorView view) {
			MacroRecording macro = view.Editor.MacroRecording;
			macro.SetState(macro.State == MacroRecordingState.Stopped ? MacroRecordingState.Recording : MacroRecordingState.Stopped, true);
		}
	}

	public class PauseResumeMacroRecordingCommand : EditCommand {
		internal override void Execute(EditorView view) {
			MacroRecording macro = view.Editor.MacroRecording;
			if (macro.State != MacroRecordingState.Stopped)
				macro.SetState(macro.State == MacroRecordingState.Recording ? MacroRecordingState.Paused : MacroRecordingState.Recording, false);
		}
	}

	public class CancelMacroRecordingCommand : EditCommand {
		internal override void Execute(EditorView view) { view.Editor.MacroRecording.SetState(MacroRecordingState.Stopped, false); }
	}

	public class RunMacroCommand : EditCommand {
		internal override void Execute(EditorView view) {
			MacroRecording macro = view.Editor.MacroRecording;
			if ((macro.State == MacroRecordingState.Stopped) && (macro.LastMacro.Length > 0))
				view.ReplaceSelection(macro.LastMacro, "Run Macro");
		}
	}
}
