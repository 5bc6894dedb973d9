// Stand-in for the vendor code editor's document (ActiproSoftware.SyntaxEditor.Document): the text, its language and
// parse data, undo and redo, line indicators (bookmarks), outlining nodes, statistics, HTML/RTF export, and language
// definitions read from and written to XML (XOR-scrambled with a key when the key is not 0).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ActiproSoftware.SyntaxEditor {
	public enum HtmlExportType { Styles }
	public enum LineTerminator { CarriageReturnLineFeed }
	public enum OutliningMode { None, Disabled, Manual, Automatic }

	public struct DocumentPosition {
		public DocumentPosition(int line, int character) { Line = line; Character = character; }
		public int Line { get; }
		public int Character { get; }
	}

	public class Document {
		internal const int TabSize = 4;
		string text = "";
		SyntaxLanguage language = new SyntaxLanguage("PlainText");
		bool modified, semanticParsingEnabled = true;
		internal readonly List<LineIndicator> Indicators = new List<LineIndicator>();

		public Document() {
			UndoRedo = new UndoRedoManager(this);
			Outlining = new OutliningManager(this);
			LineIndicators = new LineIndicatorCollection(this, -1);
		}

		public event DocumentModificationEventHandler TextChanged;
		public event EventHandler ModifiedChanged;
		public event SyntaxLanguageEventHandler SyntaxLanguageLoaded;
		public event UndoRedoStateChangedEventHandler UndoRedoStateChanged;
		public event IndicatorEventHandler IndicatorAdded;
		public event IndicatorEventHandler IndicatorRemoved;
		public event EventHandler SemanticParseDataChanged;

		public Guid Guid { get; } = Guid.NewGuid();
		public UndoRedoManager UndoRedo { get; }
		public OutliningManager Outlining { get; }
		public LineIndicatorCollection LineIndicators { get; }
		public bool AutoCaseCorrectEnabled { get; set; }
		public bool LineModificationMarkingEnabled { get; set; }
		public bool LexicalParsingEnabled { get; set; } = true;
		public object SemanticParseData { get; private set; }

		public bool SemanticParsingEnabled {
			get { return semanticParsingEnabled; }
			set { semanticParsingEnabled = value; Reparse(); }
		}

		public bool Modified {
			get { return modified; }
			set { if (modified != value) { modified = value; ModifiedChanged?.Invoke(this, EventArgs.Empty); } }
		}

		/// <summary>Replaces the whole text as a fresh, unmodified document with no undo history.</summary>
		public string Text {
			get { return text; }
			set {
				UndoRedo.Clear();
				Apply(0, text.Length, value ?? "");
				Modified = false;
			}
		}

		public SyntaxLanguage Language {
			get { return language; }
			set {
				language = value ?? new SyntaxLanguage("PlainText");
				Reparse();
				SyntaxLanguageLoaded?.Invoke(this, new SyntaxLanguageEventArgs(language));
			}
		}

		public void ResetLanguage() { Language = null; }

		/// <summary>Parses the text again with the language and rebuilds automatic outlining.</summary>
		public void Reparse() {
			SemanticParseData = semanticParsingEnabled ? language.PerformSemanticParse(text) : null;
			if (Outlining.Mode == OutliningMode.Automatic)
				Outlining.Update(SemanticParseData as ICompilationUnit);
			SemanticParseDataChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>An undoable edit.</summary>
		internal void ReplaceText(int offset, int length, string insertedText, string undoName) {
			UndoRedo.Record(new UndoRedoManager.Entry(undoName, offset, text.Substring(offset, length), insertedText));
			Apply(offset, length, insertedText);
			Modified = true;
		}

		internal void Apply(int offset, int length, string insertedText) {
			string deletedText = text.Substring(offset, length);
			int line = OffsetToPosition(offset).Line, lineDelta = Count(insertedText, '\n') - Count(deletedText, '\n');
			// Lines inserted at the very start of a line push that line down too.
			bool atLineStart = (offset == 0) || (text[offset - 1] == '\n');
			text = text.Remove(offset, length).Insert(offset, insertedText);
			foreach (LineIndicator indicator in Indicators)
				if ((indicator.Line > line) || (atLineStart && (lineDelta > 0) && (indicator.Line == line)))
					indicator.Line = Math.Max(line, indicator.Line + lineDelta);
			Outlining.Shift(offset, length, insertedText.Length);
			Reparse();
			TextChanged?.Invoke(this, new DocumentModificationEventArgs(offset, deletedText, insertedText));
		}

		/// <summary>Takes the text as a view normalized it, without an edit.</summary>
		internal void AdoptText(string viewText) { text = viewText; Reparse(); }

		internal void OnUndoRedoStateChanged() { UndoRedoStateChanged?.Invoke(this, new UndoRedoStateChangedEventArgs()); }
		internal void OnIndicator(LineIndicator indicator, bool added) { (added ? IndicatorAdded : IndicatorRemoved)?.Invoke(this, new IndicatorEventArgs(indicator)); }

		static int Count(string s, char c) { int n = 0; foreach (char ch in s) if (ch == c) n++; return n; }

		public DocumentPosition OffsetToPosition(int offset) {
			offset = Math.Min(offset, text.Length);
			int lineStart = offset == 0 ? 0 : text.LastIndexOf('\n', offset - 1) + 1;
			return new DocumentPosition(Count(text.Substring(0, lineStart), '\n'), offset - lineStart);
		}

		internal int LineStartOffset(int line) {
			int offset = 0;
			for (int i = 0; i < line; i++) {
				int next = text.IndexOf('\n', offset);
				if (next < 0) return text.Length;
				offset = next + 1;
			}
			return offset;
		}

		public int PositionToOffset(DocumentPosition position) => Math.Min(LineStartOffset(position.Line) + position.Character, text.Length);

		internal int LineCount => Count(text, '\n') + 1;

		public TextStatistics GetTextStatistics() => new TextStatistics(text);

		static string Lines(string s, LineTerminator terminator) => s.Replace("\r\n", "\n").Replace("\n", "\r\n");

		/// <summary>
		/// In this stub the HTML holds the text with no syntax highlighting, inside one pre
		/// element, and exportType is ignored; SyntaxEditor's HTML export instead carries the
		/// highlighting that the document's language gives the text.
		/// </summary>
		public void SaveFileAsHtml(string fileName, HtmlExportType exportType, LineTerminator lineTerminator) {
			File.WriteAllText(fileName, "<html>\r\n<head><style>pre { font-family: Courier New, monospace; }</style></head>\r\n<body><pre>"
				+ WebUtility.HtmlEncode(Lines(text, lineTerminator)) + "</pre></body>\r\n</html>\r\n");
		}

		/// <summary>
		/// The RTF here is likewise plain text in the one given font, with no colors or styles,
		/// unlike SyntaxEditor's RTF export, which keeps the syntax highlighting.
		/// </summary>
		public void SaveFileAsRtf(string fileName, Font font, LineTerminator lineTerminator) {
			StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0\\fmodern " + font.Name + ";}}\\f0\\fs" + (int)(font.SizeInPoints * 2) + " ");
			foreach (char ch in Lines(text, lineTerminator)) {
				if (ch == '\n') rtf.Append("\\par\r\n");
				else if (ch == '\t') rtf.Append("\\tab ");
				else if ((ch == '\\') || (ch == '{') || (ch == '}')) rtf.Append('\\').Append(ch);
				else if (ch > 127) rtf.Append("\\u" + (short)ch + "?");
				else if (ch != '\r') rtf.Append(ch);
			}
			File.WriteAllText(fileName, rtf.Append('}').ToString());
		}

		// A language definition: <SyntaxLanguage Key="..." LineCommentDelimiter="..."><Property Key="..." Value="..."/></SyntaxLanguage>.
		public void LoadLanguageFromXml(string path, int encryptionKey) {
			XElement root;
			try {
				root = XDocument.Parse(Encoding.UTF8.GetString(Scramble(File.ReadAllBytes(path), encryptionKey))).Root;
			} catch (System.Xml.XmlException ex) {
				throw new InvalidLanguageDefinitionException("The language definition " + path + " is not valid XML: " + ex.Message);
			}
			if ((root.Name != "SyntaxLanguage") || (root.Attribute("Key") == null))
				throw new InvalidLanguageDefinitionException("The language definition " + path + " has no SyntaxLanguage element with a Key.");
			// Only the Key, the LineCommentDelimiter and the Property elements are read in this
			// stub; SyntaxEditor's language definition loader also builds the lexical states,
			// patterns and highlighting styles from the XML, so no highlighting comes from a
			// definition loaded here.
			SyntaxLanguage loaded = new SyntaxLanguage((string)root.Attribute("Key")) { LineCommentDelimiter = (string)root.Attribute("LineCommentDelimiter") };
			foreach (XElement property in root.Elements("Property"))
				loaded.Properties.Add((string)property.Attribute("Key"), (string)property.Attribute("Value"));
			Language = loaded;
		}

		public void SaveLanguageToXml(string path, int encryptionKey) {
			XElement root = new XElement("SyntaxLanguage", new XAttribute("Key", language.Key),
				language.LineCommentDelimiter == null ? null : new XAttribute("LineCommentDelimiter", language.LineCommentDelimiter),
				language.Properties.Items.Values.Select(p => new XElement("Property", new XAttribute("Key", p.Key), new XAttribute("Value", p.Value ?? ""))));
			File.WriteAllBytes(path, Scramble(Encoding.UTF8.GetBytes(root.ToString()), encryptionKey));
		}

		static byte[] Scramble(byte[] data, int key) {
			byte[] keyBytes = BitConverter.GetBytes(key);
			if (key != 0)
				for (int i = 0; i < data.Length; i++)
					data[i] ^= keyBytes[i % 4];
			return data;
		}
	}

	public class UndoRedoManager {
		internal class Entry {
			public Entry(string name, int offset, string deletedText, string insertedText) { Name = name; Offset = offset; DeletedText = deletedText; InsertedText = insertedText; }
			public readonly string Name, DeletedText, InsertedText;
			public readonly int Offset;
		}

		readonly Document document;
		internal UndoRedoManager(Document document) { this.document = document; }
		public UndoRedoStack UndoStack { get; } = new UndoRedoStack();
		public UndoRedoStack RedoStack { get; } = new UndoRedoStack();
		public bool CanUndo => UndoStack.Count > 0;
		public bool CanRedo => RedoStack.Count > 0;

		public void Undo() {
			if (!CanUndo) return;
			Entry entry = UndoStack.Pop();
			document.Apply(entry.Offset, entry.InsertedText.Length, entry.DeletedText);
			RedoStack.Items.Add(entry);
			document.Modified = true;
			document.OnUndoRedoStateChanged();
		}

		public void Redo() {
			if (!CanRedo) return;
			Entry entry = RedoStack.Pop();
			document.Apply(entry.Offset, entry.DeletedText.Length, entry.InsertedText);
			UndoStack.Items.Add(entry);
			document.Modified = true;
			document.OnUndoRedoStateChanged();
		}

		internal void Record(Entry entry) { UndoStack.Items.Add(entry); RedoStack.Items.Clear(); document.OnUndoRedoStateChanged(); }
		internal void Clear() { UndoStack.Items.Clear(); RedoStack.Items.Clear(); document.OnUndoRedoStateChanged(); }
	}

	/// <summary>Undo or redo entries; the most recent is at index Count - 1.</summary>
	public class UndoRedoStack {
		internal readonly List<UndoRedoManager.Entry> Items = new List<UndoRedoManager.Entry>();
		public int Count => Items.Count;
		public string GetName(int index) => Items[index].Name;
		internal UndoRedoManager.Entry Pop() { UndoRedoManager.Entry entry = Items[Items.Count - 1]; Items.RemoveAt(Items.Count - 1); return entry; }
	}

	public class LineIndicator {
		public LineIndicator(string name) { Name = name; }
		public string Name { get; }
		/// <summary>The 0-based line that the indicator marks; it moves with inserted and deleted lines.</summary>
		public int Line { get; internal set; }
	}

	public class BookmarkLineIndicator : LineIndicator {
		public const string DefaultName = "Bookmark";
		public BookmarkLineIndicator() : base(DefaultName) { }
		/// <summary>Whether next/previous bookmark navigation stops at this bookmark.</summary>
		public bool CanNavigateTo { get; set; } = true;
	}

	/// <summary>The indicators of one line, or of the whole document when the line is -1.</summary>
	public class LineIndicatorCollection {
		readonly Document document;
		readonly int line;
		internal LineIndicatorCollection(Document document, int line) { this.document = document; this.line = line; }
		List<LineIndicator> Items => document.Indicators.FindAll(i => (line < 0) || (i.Line == line));
		public LineIndicator this[int index] => Items[index];
		public int IndexOf(string name) => Items.FindIndex(i => i.Name == name);
		public bool Contains(string name) => IndexOf(name) >= 0;

		public void Add(LineIndicator indicator, int line) {
			indicator.Line = line;
			document.Indicators.Add(indicator);
			document.OnIndicator(indicator, true);
		}

		public void Clear(string name) {
			foreach (LineIndicator indicator in Items.FindAll(i => i.Name == name)) {
				document.Indicators.Remove(indicator);
				document.OnIndicator(indicator, false);
			}
		}
	}

	public class DocumentLine {
		internal DocumentLine(Document document, int index) { LineIndicators = new LineIndicatorCollection(document, index); }
		public LineIndicatorCollection LineIndicators { get; }
	}

	/// <summary>A foldable range; the root node spans the document and holds the top-level nodes.</summary>
	public class OutliningNode {
		internal readonly List<OutliningNode> Children = new List<OutliningNode>();
		internal OutliningNode Parent;
		internal OutliningNode(int startOffset, int endOffset) { StartOffset = startOffset; EndOffset = endOffset; }
		public int StartOffset { get; internal set; }
		public int EndOffset { get; internal set; }
		public bool Expanded { get; set; } = true;
		public int Count => Children.Count;
		public OutliningNode this[int index] => Children[index];
		public void ToggleExpansion() { Expanded = !Expanded; }

		/// <summary>Finds the innermost descendant that contains the offset, or null.</summary>
		public OutliningNode FindNodeRecursive(int offset) {
			foreach (OutliningNode child in Children)
				if ((child.StartOffset <= offset) && (offset < child.EndOffset))
					return child.FindNodeRecursive(offset) ?? child;
			return null;
		}

		public void CollapseDescendants() { foreach (OutliningNode child in Children) { child.Expanded = false; child.CollapseDescendants(); } }
		public void ExpandDescendants() { foreach (OutliningNode child in Children) { child.Expanded = true; child.ExpandDescendants(); } }
	}

	public class OutliningManager {
		readonly Document document;
		OutliningMode mode = OutliningMode.Automatic;
		internal OutliningManager(Document document) { this.document = document; }
		public OutliningNode RootNode { get; private set; } = new OutliningNode(0, int.MaxValue);

		/// <summary>Automatic builds the nodes from the parse data; Manual keeps nodes made from selections; other modes have none.</summary>
		public OutliningMode Mode {
			get { return mode; }
			set {
				mode = value;
				if (mode == OutliningMode.Automatic) document.Reparse();
				else if (mode != OutliningMode.Manual) Clear();
			}
		}

		public void Clear() { RootNode = new OutliningNode(0, int.MaxValue); }

		/// <summary>Removes the node; its children move up to its parent unless they go with it.</summary>
		public void Remove(OutliningNode node, bool removeChildren) {
			int index = node.Parent.Children.IndexOf(node);
			node.Parent.Children.RemoveAt(index);
			if (!removeChildren) {
				node.Parent.Children.InsertRange(index, node.Children);
				node.Children.ForEach(c => c.Parent = node.Parent);
			}
		}

		/// <summary>Adds a node under the innermost node that holds the range; nodes inside the range move under it.</summary>
		internal OutliningNode Add(int startOffset, int endOffset) {
			OutliningNode parent = RootNode, node = new OutliningNode(startOffset, endOffset);
			for (OutliningNode inner; (inner = parent.Children.Find(c => c.StartOffset <= startOffset && endOffset <= c.EndOffset)) != null; )
				parent = inner;
			node.Children.AddRange(parent.Children.FindAll(c => startOffset <= c.StartOffset && c.EndOffset <= endOffset));
			parent.Children.RemoveAll(c => node.Children.Contains(c));
			node.Children.ForEach(c => c.Parent = node);
			int index = parent.Children.FindIndex(c => c.StartOffset > startOffset);
			parent.Children.Insert(index < 0 ? parent.Children.Count : index, node);
			node.Parent = parent;
			return node;
		}

		internal void Update(ICompilationUnit compilationUnit) {
			Clear();
			if (compilationUnit == null)
				return;
			CollapsibleNodeOutliningParser parser = new CollapsibleNodeOutliningParser(compilationUnit);
			compilationUnit.Accept(parser);
			compilationUnit.UpdateOutliningParser(parser);
			foreach (ICollapsibleNode node in parser.Nodes)
				Add(node.StartOffset, node.EndOffset == -1 ? document.Text.Length : node.EndOffset);
		}

		/// <summary>Moves manual nodes with an edit at the offset.</summary>
		internal void Shift(int offset, int deletedLength, int insertedLength) {
			Shift(RootNode, offset + deletedLength, insertedLength - deletedLength);
		}

		static void Shift(OutliningNode node, int editEnd, int delta) {
			foreach (OutliningNode child in node.Children) {
				if (child.StartOffset >= editEnd) child.StartOffset += delta;
				if (child.EndOffset >= editEnd) child.EndOffset += delta;
				Shift(child, editEnd, delta);
			}
		}
	}

	public class TextStatistics {
		readonly string text;
		internal TextStatistics(string text) { this.text = text; }

		public void Show(IWin32Window owner, string title) {
			int whitespace = text.Count(char.IsWhiteSpace);
			int words = text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Length;
			int lines = text.Length == 0 ? 0 : text.Count(c => c == '\n') + 1;
			MessageBox.Show(owner, string.Format("Lines: {0}\r\nWords: {1}\r\nCharacters: {2}\r\nWhitespace characters: {3}\r\nOther characters: {4}",
				lines, words, text.Length, whitespace, text.Length - whitespace), title);
		}
	}
}
