#region Using Directives

using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Windows.Forms;

using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.CSharp;
using ActiproSoftware.SyntaxEditor.Addons.VB;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Facade;

#endregion

namespace AlneNo.SmartBatch.SbAdmin
{
	public partial class FrmCodeEditor : System.Windows.Forms.Form
	{
		/// <summary>
		/// The window title: {0} is the product name, {1} the open file.
		/// </summary>
		private const string TitleText = "{0} Code Editor - {1}";

		private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageSimpleAddonMenuItem;

		/// <summary>
		/// The actions of the menus and toolbar buttons that ExecuteAppAction carries out. The toolbar buttons
		/// carry these names in their Tag.
		/// </summary>
		private enum AppAction
		{
			EditCapitalize,
			EditClearBookmarks,
			EditCommentSelection,
			EditCompleteWord,
			EditConvertSpacesToTabs,
			EditConvertTabsToSpaces,
			EditCopy,
			EditCopyAndAppend,
			EditCut,
			EditCutAndAppend,
			EditDelete,
			EditDeleteBlankLines,
			EditDeleteHorizontalWhitespace,
			EditDeleteLine,
			EditDuplicateLine,
			EditEnableBookmark,
			EditIndent,
			EditInsertFile,
			EditListMembers,
			EditMakeLowercase,
			EditMakeUppercase,
			EditNextBookmark,
			EditOutdent,
			EditParameterInfo,
			EditPaste,
			EditPreviousBookmark,
			EditQuickInfo,
			EditRedo,
			EditTabifySelectedLines,
			EditToggleBookmark,
			EditToggleCase,
			EditTransposeCharacters,
			EditTransposeLines,
			EditTransposeWords,
			EditTrimTrailingWhitespace,
			EditUncommentSelection,
			EditUndo,
			EditUntabifySelectedLines,
			FileNew,
			FileOpen,
			FilePageSetup,
			FilePrint,
			FilePrintPreview,
			FileSave,
			FileSaveAsHtml,
			FileSaveAsRtf,
			OutliningHideSelection,
			OutliningStartAutomaticOutlining,
			OutliningStopHidingCurrent,
			OutliningStopOutlining,
			OutliningToggleAllOutlining,
			OutliningToggleOutliningExpansion,
			SearchFindReplace,
			ToolsHighlightingStyleEditor,
			ToolsMacrosCancel,
			ToolsMacrosPause,
			ToolsMacrosRecord,
			ToolsMacrosRun,
			ToolsSpellCheck,
			ToolsTextStatistics,
			WindowNoSplits,
			WindowSplitFourWay,
			WindowSplitHorizontally,
			WindowSplitVertically
		}

		/// <summary>
		/// The languages of the Language menu; the dynamic ones load the definition file
		/// "ActiProSoftware.&lt;name&gt;.xml" from DynamicLexersPath.
		/// </summary>
		private enum Language
		{
			None,
			Assembly,
			BatchFile,
			CSharp,
			CSharpAddon,
			CSS,
			CustomAddon,
			CustomDynamic,
			HTML,
			INIFile,
			Java,
			JScript,
			Lua,
			MSIL,
			Pascal,
			Perl,
			PHP,
			PowerShell,
			Python,
			SimpleAddon,
			SQL,
			VBAddon,
			VBDotNet,
			VBScript,
			XAML,
			XML,
			XMLAddon
		}

		/// <summary>
		/// Gets the file service of the computer selected in cbComputers: the default service for the main form's
		/// computer, or the service on that computer at the port from FrmMain.GetRaPort.
		/// </summary>
		private IFileData GetFileData()
		{
			if (this.cbComputers.Text.ToLower() == FrmMain.MyFrmMain.sbEsComputer.Text.ToLower())
				return (IFileData)Activator.GetObject(typeof(IFileData), Remote.Url(FacadeUrl.FileData.ToString()));
			return (IFileData)Activator.GetObject(typeof(IFileData), Remote.Url(FacadeUrl.FileData.ToString(), this.cbComputers.Text, FrmMain.GetRaPort()));
		}

		/// <summary>
		/// Reads the file from the selected computer into the editor and picks the language from its extension. The
		/// freshly read text counts as unchanged.
		/// </summary>
		private void OpenFileFromServer(string fileName)
		{
			editor.Document.Text = GetFileData().GetFile(fileName).Contents;
			SetLanguage(Path.GetExtension(fileName).TrimStart('.').ToLower());
			this.tsLblFileName.Text = fileName;
			this.Text = String.Format(TitleText, Application.ProductName, fileName);
			this.changeEditor = false;
		}

		/// <summary>
		/// Builds a language in code instead of loading a definition file: a plain language whose line comments
		/// start with "//".
		/// </summary>
		private void DynamicallyCreateLanguageDefinition()
		{
			foreach (MenuItem item in languageMenuItem.MenuItems)
				item.Checked = false;
			SyntaxLanguage language = new SyntaxLanguage("Dynamic");
			language.LineCommentDelimiter = "//";
			editor.Document.Language = language;
		}

		/// <summary>
		/// Compiles the document as C# (or VB when the VB language is loaded) against the common and the code
		/// references, and lists the errors and warnings in the build pane. A reference is taken from the
		/// executable's folder when it is there.
		/// </summary>
		private void BuildCode()
		{
			CompilerParameters parameters = new CompilerParameters();
			parameters.GenerateInMemory = true;
			string exePath = Path.GetDirectoryName(Application.ExecutablePath);
			foreach (RadListControl list in new RadListControl[] { this.lbCommonRefs, this.lbCodeRefs })
			{
				for (int i = 0; i < list.Items.Count; i++)
				{
					string reference = list.Items[i].ToString() + ".dll";
					parameters.ReferencedAssemblies.Add(File.Exists(Path.Combine(exePath, reference)) ? Path.Combine(exePath, reference) : reference);
				}
			}

			CompilerResults results;
			using (CodeDomProvider provider = CodeDomProvider.CreateProvider(editor.Document.Language is VBSyntaxLanguage ? "VisualBasic" : "CSharp"))
				results = provider.CompileAssemblyFromSource(parameters, editor.Document.Text);

			errorsListView.BeginUpdate();
			errorsListView.Items.Clear();
			int errors = 0;
			foreach (CompilerError error in results.Errors)
			{
				if (!error.IsWarning)
					errors++;
				// Compiler lines and columns are 1-based; an error without a place points at the start.
				int offset = editor.Document.PositionToOffset(new DocumentPosition(Math.Max(error.Line - 1, 0), Math.Max(error.Column - 1, 0)));
				ListViewItem item = new ListViewItem(new string[] {error.Line.ToString(), error.Column.ToString(), (error.IsWarning ? "Warning " : "Error ") + error.ErrorNumber + ": " + error.ErrorText});
				item.Tag = new TextRange(offset, offset);
				errorsListView.Items.Add(item);
			}
			errorsListView.EndUpdate();

			this.buildTab.Visible = true;
			this.buildTab.SelectedTab = this.errorsTabPage;
			SetStatusMessage(errors == 0 ? "Build succeeded" : String.Format("Build failed: {0} error(s)", errors));
		}

		/// <summary>
		/// Tells whether lbCodeRefs already lists the reference.
		/// </summary>
		private bool HasCodeReference(string reference)
		{
			for (int i = 0; i < this.lbCodeRefs.Items.Count; i++)
			{
				if (this.lbCodeRefs.Items[i].ToString() == reference)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Offers to save a changed file, then keeps the window layout in FrmOperation's statics for the next
		/// editor window. Cancel keeps the editor open.
		/// </summary>
		private void FrmCodeEditor_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.changeEditor)
			{
				DialogResult result = RadMessageBox.Show(this, "The file has been changed. Do you want to save it?", Application.ProductName, MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
				if (result == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
				if (result == DialogResult.Yes)
					SaveFile();
			}

			FrmOperation.editorWindowState = this.WindowState;
			if (this.formSizeChanged && (this.WindowState == FormWindowState.Normal))
			{
				FrmOperation.editorSize = this.Size;
				FrmOperation.editorLocation = this.Location;
			}
			FrmOperation.buildTabSize = this.buildTab.Size;
		}

		/// <summary>
		/// Notes that the window was resized, so that its size is kept when it closes.
		/// </summary>
		private void FrmCodeEditor_Resize(object sender, EventArgs e)
		{
			this.formSizeChanged = true;
		}

		private void btnBuild_Click(object sender, EventArgs e)
		{
			BuildCode();
		}

		private void mnuBuild_Click(object sender, EventArgs e)
		{
			BuildCode();
		}

		/// <summary>
		/// Hides the build pane; the choice is kept for the next editor window.
		/// </summary>
		private void bntHideBuildPane_Click(object sender, EventArgs e)
		{
			this.buildTab.Visible = false;
			this.mnuShowBuildPane.Checked = false;
			FrmOperation.buildTabVisible = false;
		}

		/// <summary>
		/// Shows or hides the build pane; the choice is kept for the next editor window.
		/// </summary>
		private void mnuShowBuildPane_Click(object sender, EventArgs e)
		{
			this.mnuShowBuildPane.Checked = !this.mnuShowBuildPane.Checked;
			this.buildTab.Visible = this.mnuShowBuildPane.Checked;
			FrmOperation.buildTabVisible = this.mnuShowBuildPane.Checked;
		}

		/// <summary>
		/// Adds the typed external reference to the code references, once.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			string reference = this.txtAddRef.Text.Trim();
			if ((reference.Length > 0) && !HasCodeReference(reference))
				this.lbCodeRefs.Items.Add(reference);
			this.txtAddRef.Text = string.Empty;
		}

		/// <summary>
		/// Removes the selected code reference.
		/// </summary>
		private void btnRemove_Click(object sender, EventArgs e)
		{
			if (this.lbCodeRefs.SelectedIndex >= 0)
				this.lbCodeRefs.Items.RemoveAt(this.lbCodeRefs.SelectedIndex);
		}

		/// <summary>
		/// A double-clicked code reference is removed.
		/// </summary>
		private void lbCodeRefs_DoubleClick(object sender, EventArgs e)
		{
			btnRemove_Click(sender, e);
		}

		/// <summary>
		/// A double-clicked common reference is added to the code references, once.
		/// </summary>
		private void lbCommonRefs_DoubleClick(object sender, EventArgs e)
		{
			if ((this.lbCommonRefs.SelectedIndex >= 0) && !HasCodeReference(this.lbCommonRefs.Items[this.lbCommonRefs.SelectedIndex].ToString()))
				this.lbCodeRefs.Items.Add(this.lbCommonRefs.Items[this.lbCommonRefs.SelectedIndex].ToString());
		}

		private void errorsListView_DoubleClick_1(object sender, EventArgs e)
		{
			errorsListView_DoubleClick(sender, e);
		}

		private void fileNewButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.FileNew);
		}

		private void fileOpenButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.FileOpen);
		}

		private void fileSaveButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.FileSave);
		}

		private void filePrintButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.FilePrint);
		}

		private void filePrintPreviewButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.FilePrintPreview);
		}

		private void editCutButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditCut);
		}

		private void editCopyButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditCopy);
		}

		private void editPasteButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditPaste);
		}

		private void editDeleteButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditDelete);
		}

		private void editUndoButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditUndo);
		}

		private void editRedoButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditRedo);
		}

		private void searchFindReplaceButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.SearchFindReplace);
		}

		private void toolsSpellCheckButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.ToolsSpellCheck);
		}

		private void editOutdentButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditOutdent);
		}

		private void editIndentButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditIndent);
		}

		private void editCommentSelectionButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditCommentSelection);
		}

		private void editUncommentSelectionButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditUncommentSelection);
		}

		private void editToggleBookmarkButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditToggleBookmark);
		}

		private void editPreviousBookmarkButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditPreviousBookmark);
		}

		private void editNextBookmarkButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditNextBookmark);
		}

		private void editClearBookmarksButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditClearBookmarks);
		}

		private void toolsMacrosRunButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.ToolsMacrosRun);
		}

		private void toolsMacrosRecordButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.ToolsMacrosRecord);
		}

		private void toolsMacrosPauseButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.ToolsMacrosPause);
		}

		private void toolsMacrosCancelButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.ToolsMacrosCancel);
		}

		private void editListMembersButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditListMembers);
		}

		private void editParameterInfoButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditParameterInfo);
		}

		private void editQuickInfoButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditQuickInfo);
		}

		private void editCompleteWordButton_Click(object sender, EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditCompleteWord);
		}

		/// <summary>
		/// Any change of the text marks the file as changed.
		/// </summary>
		private void editor_DocumentTextChanged(object sender, DocumentModificationEventArgs e)
		{
			this.changeEditor = true;
		}

		/// <summary>
		/// Shows the caret's line and column (1-based) in the status bar.
		/// </summary>
		private void editor_SelectionChanged(object sender, SelectionEventArgs e)
		{
			DocumentPosition position = editor.Caret.DocumentPosition;
			this.positionPanel.Text = String.Format("Ln {0}  Col {1}", position.Line + 1, position.Character + 1);
		}

		/// <summary>
		/// Shows the loaded language in the status bar.
		/// </summary>
		private void editor_DocumentSyntaxLanguageLoaded(object sender, SyntaxLanguageEventArgs e)
		{
			this.languagePanel.Text = e.Language.Key;
		}

		/// <summary>
		/// Undo and redo are enabled only while there is something to undo or redo.
		/// </summary>
		private void editor_DocumentUndoRedoStateChanged(object sender, UndoRedoStateChangedEventArgs e)
		{
			this.editUndoMenuItem.Enabled = this.editUndoButton.Enabled = editor.Document.UndoRedo.CanUndo;
			this.editRedoMenuItem.Enabled = this.editRedoButton.Enabled = editor.Document.UndoRedo.CanRedo;
		}

		/// <summary>
		/// A new parse refreshes the document outline and the errors list.
		/// </summary>
		private void editor_UserInterfaceUpdate(object sender, EventArgs e)
		{
			UpdateSemanticUI();
		}

		/// <summary>
		/// A macro runs only while none is recorded; pause and cancel only while one is.
		/// </summary>
		private void editor_MacroRecordingStateChanged(object sender, EventArgs e)
		{
			MacroRecordingState state = editor.MacroRecording.State;
			this.toolsMacrosRunMenuItem.Enabled = this.toolsMacrosRunButton.Enabled = (state == MacroRecordingState.Stopped);
			this.toolsMacrosPauseMenuItem.Enabled = this.toolsMacrosPauseButton.Enabled = (state != MacroRecordingState.Stopped);
			this.toolsMacrosCancelMenuItem.Enabled = this.toolsMacrosCancelButton.Enabled = (state != MacroRecordingState.Stopped);
			this.statePanel.Text = (state == MacroRecordingState.Stopped) ? string.Empty : "Macro " + state;
		}

		/// <summary>
		/// Shows the text of a running incremental search in the status bar.
		/// </summary>
		private void editor_IncrementalSearch(object sender, IncrementalSearchEventArgs e)
		{
			SetStatusMessage(e.Active ? "Incremental Search: \"" + e.FindText + "\"" : "Ready");
		}

		// The other editor events are only logged through WriteLine, like editor_AutoReplacePerformed.

		private void editor_CodeSnippetDeactivated(object sender, CodeSnippetEventArgs e)
		{
			WriteLine("CodeSnippetDeactivated: " + e.ToString());
		}

		private void editor_CodeSnippetFieldActivated(object sender, CodeSnippetFieldEventArgs e)
		{
			WriteLine("CodeSnippetFieldActivated: " + e.ToString());
		}

		private void editor_CodeSnippetFieldDeactivating(object sender, CodeSnippetFieldEventArgs e)
		{
			WriteLine("CodeSnippetFieldDeactivating: " + e.ToString());
		}

		private void editor_CodeSnippetFieldModified(object sender, CodeSnippetFieldEventArgs e)
		{
			WriteLine("CodeSnippetFieldModified: " + e.ToString());
		}

		private void editor_ContextMenuRequested(object sender, ContextMenuRequestEventArgs e)
		{
			WriteLine("ContextMenuRequested: " + e.ToString());
		}

		private void editor_CutCopyDrag(object sender, CutCopyDragEventArgs e)
		{
			WriteLine("CutCopyDrag: " + e.ToString());
		}

		private void editor_DocumentIndicatorAdded(object sender, IndicatorEventArgs e)
		{
			WriteLine("DocumentIndicatorAdded: " + e.ToString());
		}

		private void editor_DocumentIndicatorRemoved(object sender, IndicatorEventArgs e)
		{
			WriteLine("DocumentIndicatorRemoved: " + e.ToString());
		}

		private void editor_DocumentIndicatorResized(object sender, IndicatorEventArgs e)
		{
			WriteLine("DocumentIndicatorResized: " + e.ToString());
		}

		private void editor_DocumentModifiedChanged(object sender, System.EventArgs e)
		{
			WriteLine("DocumentModifiedChanged: " + e.ToString());
		}

		private void editor_IntelliPromptMemberListClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			WriteLine("IntelliPromptMemberListClosing: " + e.ToString());
		}

		private void editor_IntelliPromptMemberListSelectedItemChanged(object sender, System.EventArgs e)
		{
			WriteLine("IntelliPromptMemberListSelectedItemChanged: " + e.ToString());
		}

		private void editor_IntelliPromptSmartTagClicked(object sender, System.EventArgs e)
		{
			WriteLine("IntelliPromptSmartTagClicked: " + e.ToString());
		}

		private void editor_KeyTyped(object sender, KeyTypedEventArgs e)
		{
			WriteLine("KeyTyped: " + e.ToString());
		}

		private void editor_KeyTyping(object sender, KeyTypingEventArgs e)
		{
			WriteLine("KeyTyping: " + e.ToString());
		}

		private void editor_OverwriteModeChanged(object sender, System.EventArgs e)
		{
			WriteLine("OverwriteModeChanged: " + e.ToString());
		}

		private void editor_PasteDragDrop(object sender, PasteDragDropEventArgs e)
		{
			WriteLine("PasteDragDrop: " + e.ToString());
		}

		private void editor_SelectedViewChanged(object sender, System.EventArgs e)
		{
			WriteLine("SelectedViewChanged: " + e.ToString());
		}

		private void editor_SmartIndent(object sender, SmartIndentEventArgs e)
		{
			WriteLine("SmartIndent: " + e.ToString());
		}

		private void editor_TextChanged(object sender, System.EventArgs e)
		{
			WriteLine("TextChanged: " + e.ToString());
		}

		private void editor_TokenMouseEnter(object sender, EditorViewMouseEventArgs e)
		{
			WriteLine("TokenMouseEnter: " + e.ToString());
		}

		private void editor_TokenMouseLeave(object sender, EditorViewMouseEventArgs e)
		{
			WriteLine("TokenMouseLeave: " + e.ToString());
		}

		private void editor_TriggerActivated(object sender, TriggerEventArgs e)
		{
			WriteLine("TriggerActivated: " + e.ToString());
		}

		private void editor_ViewMouseDown(object sender, EditorViewMouseEventArgs e)
		{
			WriteLine("ViewMouseDown: " + e.ToString());
		}

		private void editor_ViewMouseHover(object sender, EditorViewMouseEventArgs e)
		{
			WriteLine("ViewMouseHover: " + e.ToString());
		}

		private void editor_ViewSplitAdded(object sender, SyntaxEditorSplitEventArgs e)
		{
			WriteLine("ViewSplitAdded: " + e.ToString());
		}

		private void editor_ViewSplitMoved(object sender, SyntaxEditorSplitEventArgs e)
		{
			WriteLine("ViewSplitMoved: " + e.ToString());
		}

		private void editor_ViewSplitRemoved(object sender, SyntaxEditorSplitEventArgs e)
		{
			WriteLine("ViewSplitRemoved: " + e.ToString());
		}
	}
}
