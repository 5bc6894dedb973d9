// Stand-in for the event delegates and event data of the vendor's code editor (ActiproSoftware.SyntaxEditor) that
// FrmCodeEditor's designer wires. Each class carries only the data that the stand-in editor has to give.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor {
	public delegate void AutoReplaceEventHandler(object sender, AutoReplaceEventArgs e);
	public delegate void CodeSnippetEventHandler(object sender, CodeSnippetEventArgs e);
	public delegate void CodeSnippetFieldEventHandler(object sender, CodeSnippetFieldEventArgs e);
	public delegate void ContextMenuRequestEventHandler(object sender, ContextMenuRequestEventArgs e);
	public delegate void CutCopyDragEventHandler(object sender, CutCopyDragEventArgs e);
	public delegate void IndicatorEventHandler(object sender, IndicatorEventArgs e);
	public delegate void SyntaxLanguageEventHandler(object sender, SyntaxLanguageEventArgs e);
	public delegate void DocumentModificationEventHandler(object sender, DocumentModificationEventArgs e);
	public delegate void UndoRedoStateChangedEventHandler(object sender, UndoRedoStateChangedEventArgs e);
	public delegate void IncrementalSearchEventHandler(object sender, IncrementalSearchEventArgs e);
	public delegate void KeyTypedEventHandler(object sender, KeyTypedEventArgs e);
	public delegate void KeyTypingEventHandler(object sender, KeyTypingEventArgs e);
	public delegate void PasteDragDropEventHandler(object sender, PasteDragDropEventArgs e);
	public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);
	public delegate void SmartIndentEventHandler(object sender, SmartIndentEventArgs e);
	public delegate void EditorViewMouseEventHandler(object sender, EditorViewMouseEventArgs e);
	public delegate void TriggerEventHandler(object sender, TriggerEventArgs e);
	public delegate void SyntaxEditorSplitEventHandler(object sender, SyntaxEditorSplitEventArgs e);

	// The plain editor has no auto-replace, snippets, smart indent or triggers, so these are never raised.
	public class AutoReplaceEventArgs : EventArgs { }
	public class CodeSnippetEventArgs : EventArgs { }
	public class CodeSnippetFieldEventArgs : EventArgs { }
	public class SmartIndentEventArgs : EventArgs { }
	public class TriggerEventArgs : EventArgs { }
	public class ContextMenuRequestEventArgs : EventArgs { }
	public class SelectionEventArgs : EventArgs { }
	public class SyntaxEditorSplitEventArgs : EventArgs { }
	public class UndoRedoStateChangedEventArgs : EventArgs { }

	public class CutCopyDragEventArgs : EventArgs {
		public CutCopyDragEventArgs(string text) { Text = text; }
		public string Text { get; }
	}

	public class PasteDragDropEventArgs : EventArgs {
		public PasteDragDropEventArgs(string text) { Text = text; }
		/// <summary>The text to paste; a handler may change it.</summary>
		public string Text { get; set; }
	}

	public class IndicatorEventArgs : EventArgs {
		public IndicatorEventArgs(LineIndicator indicator) { Indicator = indicator; }
		public LineIndicator Indicator { get; }
	}

	public class SyntaxLanguageEventArgs : EventArgs {
		public SyntaxLanguageEventArgs(SyntaxLanguage language) { Language = language; }
		public SyntaxLanguage Language { get; }
	}

	public class DocumentModificationEventArgs : EventArgs {
		public DocumentModificationEventArgs(int offset, string deletedText, string insertedText) { Offset = offset; DeletedText = deletedText; InsertedText = insertedText; }
		public int Offset { get; }
		public string DeletedText { get; }
		public string InsertedText { get; }
	}

	public class IncrementalSearchEventArgs : EventArgs {
		public IncrementalSearchEventArgs(bool active, string findText) { Active = active; FindText = findText; }
		public bool Active { get; }
		public string FindText { get; }
	}

	public class KeyTypingEventArgs : CancelEventArgs {
		public KeyTypingEventArgs(char keyChar) { KeyChar = keyChar; }
		public char KeyChar { get; }
	}

	public class KeyTypedEventArgs : EventArgs {
		public KeyTypedEventArgs(char keyChar) { KeyChar = keyChar; }
		public char KeyChar { get; }
	}

	public class EditorViewMouseEventArgs : MouseEventArgs {
		public EditorViewMouseEventArgs(EditorView view, MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { View = view; }
		public EditorView View { get; }
	}
}
