/*
 * Carries out the code editor's menu actions, switches its syntax language, refreshes the outline
 * and error views, and reads and writes the open file and its reference list on a server.
 * ExecuteAppAction handles each menu action, mostly by forwarding it to the editor's selected view
 * or document. File open, save and the reference methods all work on the file named in
 * startFileName, which FileOpen sets from FrmFileBrowser and which is written through the remote
 * IFileData object. LoadLanguageDefinition swaps the document language and keeps menu checks, the
 * build tab, outlining and parsing flags in step, carrying plain-text and auto-case state between
 * calls in two fields. UpdateSemanticUI rebuilds the outline tree and error list from the
 * document's semantic parse data.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;

using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.CSharp;
using ActiproSoftware.SyntaxEditor.Addons.DotNet;
using ActiproSoftware.SyntaxEditor.Addons.Simple;
using ActiproSoftware.SyntaxEditor.Addons.VB;
using ActiproSoftware.SyntaxEditor.Commands;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;


#endregion

namespace AlneNo.SmartBatch.SbAdmin
{
	public partial class FrmCodeEditor : System.Windows.Forms.Form
	{

		/// <summary>
		/// Executes an action from the main menu.
		/// </summary>
		/// <param name="action">The action to execute.</param>
		private void ExecuteAppAction(AppAction action)
		{
			// Each case maps one action to editor calls; an action with no case here does nothing,
			// as the switch has no default.
			switch (action)
			{
				// Capitalizing is requested with CharacterCasing.Normal, while the lowercase and
				// uppercase actions below pass Lower and Upper.
				case AppAction.EditCapitalize:
					editor.SelectedView.ChangeCharacterCasing(CharacterCasing.Normal);
					break;
				case AppAction.EditClearBookmarks:
					// Clears bookmarks on every line of the document, while the toggle action
					// works only on the caret's line.
					editor.Document.LineIndicators.Clear(BookmarkLineIndicator.DefaultName);
					break;
				case AppAction.EditCommentSelection:
					editor.SelectedView.CommentLines();
					break;
				case AppAction.EditCompleteWord:
					// The language for the caret's context is asked, and its support flag is
					// checked first so a language without member lists ignores the request; the
					// other IntelliPrompt actions follow the same pattern.
					if (editor.SelectedView.GetCurrentLanguageForContext().IntelliPromptMemberListSupported)
						editor.SelectedView.GetCurrentLanguageForContext().IntelliPromptCompleteWord(editor);
					break;
				case AppAction.EditConvertSpacesToTabs:
					editor.SelectedView.ConvertSpacesToTabs();
					break;
				case AppAction.EditConvertTabsToSpaces:
					editor.SelectedView.ConvertTabsToSpaces();
					break;
				case AppAction.EditCopy:
					editor.SelectedView.CopyToClipboard();
					break;
				case AppAction.EditCopyAndAppend:
					editor.SelectedView.CopyAndAppendToClipboard();
					break;
				case AppAction.EditCut:
					editor.SelectedView.CutToClipboard();
					break;
				case AppAction.EditCutAndAppend:
					editor.SelectedView.CutAndAppendToClipboard();
					break;
				case AppAction.EditDelete:
					editor.SelectedView.Delete();
					break;
				case AppAction.EditDeleteBlankLines:
					editor.SelectedView.DeleteBlankLines();
					break;
				case AppAction.EditDeleteHorizontalWhitespace:
					editor.SelectedView.DeleteHorizontalWhitespace();
					break;
				case AppAction.EditDeleteLine:
					editor.SelectedView.DeleteLine();
					break;
				case AppAction.EditDuplicateLine:
					editor.SelectedView.DuplicateLine();
					break;
				case AppAction.EditEnableBookmark:
					{
						// IndexOf gives -1 when the current line has no bookmark, so this only
						// flips CanNavigateTo on an existing bookmark and never creates one;
						// Invalidate makes the control redraw the changed indicator.
						int   index = editor.SelectedView.CurrentDocumentLine.LineIndicators.IndexOf(BookmarkLineIndicator.DefaultName);
						if (index != -1)
						{
							((BookmarkLineIndicator)editor.SelectedView.CurrentDocumentLine.LineIndicators[index]).CanNavigateTo = !((BookmarkLineIndicator)editor.SelectedView.CurrentDocumentLine.LineIndicators[index]).CanNavigateTo;
							editor.Invalidate();
						}
					}
					break;
				case AppAction.EditIndent:
					editor.SelectedView.Indent();
					break;
				case AppAction.EditInsertFile:
					// The filter is set on each use because openFileDialog is shared with the
					// language loaders, which set their own filters.
					openFileDialog.Filter = "Text Documents (*.txt)|*.txt|All Documents (*.*)|*.*";
					// Any result other than Cancel inserts the chosen file at the selected view.
					if (openFileDialog.ShowDialog() != DialogResult.Cancel)
						editor.SelectedView.InsertFile(openFileDialog.FileName);
					break;
				case AppAction.EditListMembers:
					if (editor.SelectedView.GetCurrentLanguageForContext().IntelliPromptMemberListSupported)
						editor.SelectedView.GetCurrentLanguageForContext().ShowIntelliPromptMemberList(editor);
					break;
				case AppAction.EditMakeLowercase:
					editor.SelectedView.ChangeCharacterCasing(CharacterCasing.Lower);
					break;
				case AppAction.EditMakeUppercase:
					editor.SelectedView.ChangeCharacterCasing(CharacterCasing.Upper);
					break;
				case AppAction.EditNextBookmark:
					editor.SelectedView.GotoNextLineIndicator(BookmarkLineIndicator.DefaultName);
					break;
				case AppAction.EditOutdent:
					editor.SelectedView.Outdent();
					break;
				case AppAction.EditParameterInfo:
					if (editor.SelectedView.GetCurrentLanguageForContext().IntelliPromptParameterInfoSupported)
						editor.SelectedView.GetCurrentLanguageForContext().ShowIntelliPromptParameterInfo(editor);
					break;
				case AppAction.EditPaste:
					editor.SelectedView.PasteFromClipboard();
					break;
				case AppAction.EditPreviousBookmark:
					editor.SelectedView.GotoPreviousLineIndicator(BookmarkLineIndicator.DefaultName);
					break;
				case AppAction.EditQuickInfo:
					if (editor.SelectedView.GetCurrentLanguageForContext().IntelliPromptQuickInfoSupported)
						editor.SelectedView.GetCurrentLanguageForContext().ShowIntelliPromptQuickInfo(editor);
					break;
				case AppAction.EditRedo:
					editor.Document.UndoRedo.Redo();
					break;
				case AppAction.EditTabifySelectedLines:
					editor.SelectedView.TabifySelectedLines();
					break;
				case AppAction.EditToggleBookmark:
					// Removes the bookmark from the caret's line if it has one, otherwise adds a
					// new one at the caret's line through the document's indicator collection.
					if (editor.SelectedView.CurrentDocumentLine.LineIndicators.Contains(BookmarkLineIndicator.DefaultName))
						editor.SelectedView.CurrentDocumentLine.LineIndicators.Clear(BookmarkLineIndicator.DefaultName);
					else
						editor.Document.LineIndicators.Add(new BookmarkLineIndicator(), editor.Caret.DocumentPosition.Line);
					break;
				case AppAction.EditToggleCase:
					editor.SelectedView.ToggleCharacterCasing();
					break;
				case AppAction.EditTransposeCharacters:
					editor.SelectedView.TransposeCharacters();
					break;
				case AppAction.EditTransposeLines:
					editor.SelectedView.TransposeLines();
					break;
				case AppAction.EditTransposeWords:
					editor.SelectedView.TransposeWords();
					break;
				case AppAction.EditTrimTrailingWhitespace:
					editor.SelectedView.TrimTrailingWhitespace();
					break;
				case AppAction.EditUncommentSelection:
					editor.SelectedView.UncommentLines();
					break;
				case AppAction.EditUndo:
					editor.Document.UndoRedo.Undo();
					break;
				case AppAction.EditUntabifySelectedLines:
					editor.SelectedView.UntabifySelectedLines();
					break;
				case AppAction.FileNew:
					// Only the editor text is cleared; startFileName keeps its value, so a later
					// FileSave writes to the last opened file.
					editor.Text = "";
					break;
				case AppAction.FileOpen:
					// The browser reports its choice through the static
					// FrmFileBrowser.SelectedItem, which becomes startFileName for SaveFile and
					// both reference methods; on cancel the method returns and the current file
					// stays loaded.
					FrmFileBrowser frmFileBrowser = new FrmFileBrowser(il);
					if (frmFileBrowser.ShowDialog(this) == DialogResult.OK)
						startFileName = FrmFileBrowser.SelectedItem;
					else
						return;
					OpenFileFromServer(startFileName);
					break;
				case AppAction.FilePageSetup:
					editor.ShowPageSetupForm(this);
					break;
				case AppAction.FilePrint:
					editor.Print(true);
					break;
				case AppAction.FilePrintPreview:
					editor.PrintPreview();
					break;
				case AppAction.FileSave:
					SaveFile();
					break;
				case AppAction.FileSaveAsHtml:
					// The export goes next to the executable under a fixed name, replacing any
					// earlier export, and Process.Start opens it with the program the shell
					// associates with the extension.
					string fileName = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\export.html";
					editor.Document.SaveFileAsHtml(fileName, HtmlExportType.Styles, LineTerminator.CarriageReturnLineFeed);
					Process.Start(fileName);
					break;
				case AppAction.FileSaveAsRtf:
					// C# switch sections share one scope, so this reuses the fileName variable
					// declared in the HTML case.
					fileName = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\export.rtf";
					editor.Document.SaveFileAsRtf(fileName, editor.Font, LineTerminator.CarriageReturnLineFeed);
					Process.Start(fileName);
					break;
				case AppAction.OutliningHideSelection:
					// Moving the selection start to the node's end before collapsing it means the
					// selection no longer begins inside the text being hidden; a null node leaves
					// everything unchanged.
					OutliningNode node = editor.SelectedView.CreateOutliningNodeFromSelection(null);
					if (node != null)
					{
						editor.SelectedView.Selection.StartOffset = node.EndOffset;
						node.Expanded = false;
					}
					break;
				case AppAction.OutliningStartAutomaticOutlining:
					editor.Document.Outlining.Mode = OutliningMode.Automatic;
					break;
				case AppAction.OutliningStopOutlining:
					// Nodes are cleared and the mode set to Manual, so automatic outlining does
					// not rebuild them, then the view is refreshed.
					editor.Document.Outlining.Clear();
					editor.Document.Outlining.Mode = OutliningMode.Manual;
					editor.RefreshOutlining();
					break;
				case AppAction.OutliningStopHidingCurrent:
					{
						// The node's range is copied before Remove so the area it covered can
						// still be refreshed after it leaves the tree.
						OutliningNode node2 = editor.Document.Outlining.RootNode.FindNodeRecursive(editor.Caret.Offset);
						if (node2 != null)
						{
							TextRange range = new TextRange(node2.StartOffset, node2.EndOffset);
							editor.Document.Outlining.Remove(node2, false);
							editor.RefreshOutlining(range);
						}
					}
					break;
				case AppAction.OutliningToggleAllOutlining:
					{
						// Collapse is the default when there are no nodes; otherwise the first
						// top-level node's state decides, and a node at the caret overrides it. An
						// expanded deciding node collapses everything, a collapsed one expands
						// everything.
						bool isExpanded = true;
						if (editor.Document.Outlining.RootNode.Count > 0)
							isExpanded = editor.Document.Outlining.RootNode[0].Expanded;
						OutliningNode node3 = editor.Document.Outlining.RootNode.FindNodeRecursive(editor.Caret.Offset);
						if (node3 != null)
							isExpanded = node3.Expanded;
						else if (editor.Caret.Offset > 0)
						{
							// The retry at Caret.Offset - 1 finds a node whose last character sits
							// just before the caret; at offset 0 it is skipped, since the offset
							// would be -1.
							node3 = editor.Document.Outlining.RootNode.FindNodeRecursive(editor.Caret.Offset - 1);
							if (node3 != null)
								isExpanded = node3.Expanded;
						}
						if (isExpanded)
							editor.Document.Outlining.RootNode.CollapseDescendants();
						else
							editor.Document.Outlining.RootNode.ExpandDescendants();
					}
					break;
				case AppAction.OutliningToggleOutliningExpansion:
					{
						// Uses the same caret, then caret-minus-one lookup as the toggle-all
						// action, but changes only the one node found.
						OutliningNode node4 = editor.Document.Outlining.RootNode.FindNodeRecursive(editor.Caret.Offset);
						if (node4 != null)
							node4.ToggleExpansion();
						else if (editor.Caret.Offset > 0)
						{
							node4 = editor.Document.Outlining.RootNode.FindNodeRecursive(editor.Caret.Offset - 1);
							if (node4 != null)
								node4.ToggleExpansion();
						}
					}
					break;
				case AppAction.SearchFindReplace:
					// The find dialog is created once and reused, and StatusChanged is attached
					// only at creation, so the handler is never subscribed twice; Owner is set on
					// every call.
					if (findReplaceForm == null)
					{
						findReplaceForm = new FindReplaceForm(editor, findReplaceOptions);
						findReplaceForm.StatusChanged += new FindReplaceStatusChangeEventHandler(findReplaceForm_StatusChanged);
					}
					findReplaceForm.Owner = this;
					if (findReplaceForm.Visible)
						findReplaceForm.Activate();
					else
						findReplaceForm.Show();
					break;
				case AppAction.ToolsMacrosCancel:
					// Macro actions are sent as edit commands to the selected view rather than
					// called directly.
					editor.SelectedView.RaiseEditCommand(new CancelMacroRecordingCommand());
					break;
				case AppAction.ToolsMacrosPause:
					editor.SelectedView.RaiseEditCommand(new PauseResumeMacroRecordingCommand());
					break;
				case AppAction.ToolsMacrosRecord:
					editor.SelectedView.RaiseEditCommand(new ToggleMacroRecordingCommand());
					break;
				case AppAction.ToolsMacrosRun:
					editor.SelectedView.RaiseEditCommand(new RunMacroCommand());
					break;
				case AppAction.ToolsTextStatistics:
					// Statistics cover the selection when it is non-empty, and the whole document
					// otherwise.
					if (editor.SelectedView.Selection.Length > 0)
						editor.SelectedView.GetTextStatisticsForSelectedText().Show(this, "Selected Text Statistics");
					else
						editor.Document.GetTextStatistics().Show(this, "Document Statistics");
					break;
				case AppAction.WindowNoSplits:
				case AppAction.WindowSplitFourWay:
				case AppAction.WindowSplitHorizontally:
				case AppAction.WindowSplitVertically:
					// All four split actions set SplitType first, then the inner switch picks the
					// flags; for example, WindowSplitFourWay turns on both the horizontal and the
					// vertical split.
					editor.SplitType = SyntaxEditorSplitType.BottomRight;
					switch (action)
					{
						case AppAction.WindowNoSplits:
							editor.HasHorizontalSplit = false;
							editor.HasVerticalSplit = false;
							break;
						case AppAction.WindowSplitFourWay:
							editor.HasHorizontalSplit = true;
							editor.HasVerticalSplit = true;
							break;
						case AppAction.WindowSplitHorizontally:
							editor.HasHorizontalSplit = true;
							editor.HasVerticalSplit = false;
							break;
						case AppAction.WindowSplitVertically:
							editor.HasHorizontalSplit = false;
							editor.HasVerticalSplit = true;
							break;
					}
					break;
			}
		}

		/// <summary>
		/// Loads an encrypted XML language definition.
		/// </summary>
		private void LoadEncryptedXmlLanguageDefinition()
		{
			// Every language menu item is unchecked first, because a language loaded from a chosen
			// file matches none of them.
			foreach (MenuItem item in languageMenuItem.MenuItems)
				item.Checked = false;
			try
			{
				openFileDialog.Filter = "Encrypted XML Language Definitions (*.*)|*.*";
				if (openFileDialog.ShowDialog() == DialogResult.Cancel)
					return;
        		
				System.Diagnostics.Trace.WriteLine("Load from encrypted XML: " + openFileDialog.FileName);
				DateTime startTime = DateTime.Now;
				editor.Document.LoadLanguageFromXml(openFileDialog.FileName, EncryptionKey);
				System.Diagnostics.Trace.WriteLine("Load complete: " + (DateTime.Now - startTime));
				if (editor.Document.Language.Properties["Copyright"] != null)
					System.Diagnostics.Trace.WriteLine(editor.Document.Language.Properties["Copyright"].Value);
			}
			catch (Exception ex)
			{
				// On failure the stack trace is traced only for exceptions other than
				// InvalidLanguageDefinitionException, and the document falls back to its reset
				// language.
				System.Diagnostics.Trace.WriteLine("AN EXCEPTION OCCURRED WHILE LOADING A LANGUAGE DEFINITION:");
				System.Diagnostics.Trace.WriteLine(ex.Message);
				if (!(ex is InvalidLanguageDefinitionException))
					System.Diagnostics.Trace.WriteLine(ex.StackTrace);
				editor.Document.ResetLanguage();
			}
		}

		/// <summary>
		/// Ends with a backslash so a file name can be appended directly, as the built-in language
		/// case does.
		/// </summary>
		internal static string DynamicLexersPath {
			get { return Path.Combine(ProjectPath, "Languages\\Dynamic\\Lexers\\"); }
		}

		internal static string ProjectPath {
			get {
				// Walks up from the executable's folder: for C:\App\bin\Debug it tries C:\App\bin
				// and returns it if it has a languages folder, otherwise it returns C:\App.
				string path = Path.GetFullPath(Path.GetDirectoryName(Application.ExecutablePath));
				path = path.Substring(0, path.LastIndexOf("\\"));
				if (Directory.Exists(Path.Combine(path, "languages")))
					return path;
				path = path.Substring(0, path.LastIndexOf("\\"));
				return path;
			}
		}

		/// <summary>
		/// Loads a specified demo language definition into the editor.
		/// </summary>
		/// <param name="editor">The <see cref="SyntaxEditor"/> instance.</param>
		/// <param name="language">The demo language to use.</param>
		private void LoadLanguageDefinition(SyntaxEditor editor, Language language)
		{
			// The build tab is shown only for the C# and VB add-on languages, and then only when
			// FrmOperation.buildTabVisible is set; every other language hides it.
			if ((language == Language.CSharpAddon) || (language == Language.VBAddon)) {
				if (FrmOperation.buildTabVisible)
					this.buildTab.Visible = true;
			}
			else {
				this.buildTab.Visible = false; 
			}

			// Uncheck and re-check the menu item (Popup event does not fire if a
			//   shortcut key was used
			languageNoneMenuItem.Checked = (language == Language.None);
			languageBatchFileMenuItem.Checked = (language == Language.BatchFile);
			languageCSharpMenuItem.Checked = (language == Language.CSharpAddon);
			languageJavaMenuItem.Checked = (language == Language.Java);
			languageJScriptMenuItem.Checked = (language == Language.JScript);
			languagePerlMenuItem.Checked = (language == Language.Perl);
			languagePHPMenuItem.Checked = (language == Language.PHP);
			languagePowerShellMenuItem.Checked = (language == Language.PowerShell);
			languagePythonMenuItem.Checked = (language == Language.Python);
			languageVBDotNetMenuItem.Checked = (language == Language.VBAddon);
			languageVBScriptMenuItem.Checked = (language == Language.VBScript);
			languageXMLMenuItem.Checked = (language == Language.XML);

			// This runs before the language changes, so it sees the outgoing language: leaving VB
			// restores the saved auto-case setting, undoing the forced true below, and leaving any
			// other language saves the user's current setting.
			if (editor.Document.Language is VBSyntaxLanguage)
				editor.Document.AutoCaseCorrectEnabled = lastLanguageUsedAutoCaseCorrection;
			else
				lastLanguageUsedAutoCaseCorrection = editor.Document.AutoCaseCorrectEnabled;

			try
			{
				switch (language)
				{
					case Language.CSharpAddon:
						// The add-on languages are created as objects; the other named languages
						// are loaded from XML definition files.
						editor.Document.Language = new CSharpSyntaxLanguage();
						break;
					case Language.SimpleAddon:
						editor.Document.Language = new SimpleSyntaxLanguage();
						break;
					case Language.VBAddon:
						editor.Document.Language = new VBSyntaxLanguage();
						editor.Document.AutoCaseCorrectEnabled = true;
						break;
					case Language.Assembly:
					case Language.BatchFile:
					case Language.CSharp:
					case Language.CSS:
					case Language.HTML:
					case Language.INIFile:
					case Language.Java:
					case Language.JScript:
					case Language.Lua:
					case Language.MSIL:
					case Language.Pascal:
					case Language.Perl:
					case Language.PHP:
					case Language.PowerShell:
					case Language.Python:
					case Language.SQL:
					case Language.VBDotNet:
					case Language.VBScript:
					case Language.XAML:
					case Language.XML:
					case Language.CustomDynamic:
						string fileName;
						// Cancelling the dialog breaks out of the switch without loading, but the
						// outlining and parsing steps after the switch still run.
						if (language == Language.CustomDynamic)
						{
							openFileDialog.Filter = "XML Language Definitions (*.xml)|*.xml";
							if (openFileDialog.ShowDialog() == DialogResult.Cancel)
								break;
							// The last four characters are dropped because .xml is appended again
							// when loading; for example, C:\x\my.xml becomes C:\x\my and then
							// loads C:\x\my.xml.
							fileName = openFileDialog.FileName.Substring(0, openFileDialog.FileName.Length - 4);
						}
						else
							fileName = DynamicLexersPath + "ActiProSoftware." + language;

						System.Diagnostics.Trace.WriteLine("Load from XML: " + fileName + ".xml");

						// We want to time this
						DateTime startTime = DateTime.Now;
						editor.Document.LoadLanguageFromXml(fileName + ".xml", 0);
						System.Diagnostics.Trace.WriteLine("Load complete: " + (DateTime.Now - startTime));
						if (editor.Document.Language.Properties["Copyright"] != null)
							System.Diagnostics.Trace.WriteLine(editor.Document.Language.Properties["Copyright"].Value);
						break;
					// XMLAddon leaves the current language as it is.
					case Language.XMLAddon:
						break;
					default:
						// Reached by Language.None and any value not listed above.
						editor.Document.ResetLanguage();
						break;
				}

				// Outlining is disabled for plain text and turned back to Automatic only when the
				// previous language was plain text, so a Manual mode set by the stop-outlining
				// action is otherwise kept.
				if (language == Language.None)
					editor.Document.Outlining.Mode = OutliningMode.Disabled;
				else if (lastLanguageWasPlainText)
					editor.Document.Outlining.Mode = OutliningMode.Automatic;
				editor.Document.SemanticParsingEnabled = (language != Language.None);
				editor.Document.LexicalParsingEnabled = (language != Language.None);

				// Recorded last, so the next call can see whether it is leaving plain text.
				lastLanguageWasPlainText = (language == Language.None);
			}
			catch (Exception ex)
			{
				// Same handling as the encrypted loader: trace the failure and fall back to the
				// reset language.
				System.Diagnostics.Trace.WriteLine("AN EXCEPTION OCCURRED WHILE LOADING A LANGUAGE DEFINITION:");
				System.Diagnostics.Trace.WriteLine(ex.Message);
				if (!(ex is InvalidLanguageDefinitionException))
					System.Diagnostics.Trace.WriteLine(ex.StackTrace);
				editor.Document.ResetLanguage();
			}
		}

		/// <summary>
		/// Saves the current document langauge as an encrypted XML langauge definition.
		/// </summary>
		private void SaveEncryptedXmlLanguageDefinition()
		{
			try
			{
				saveFileDialog.Filter = "Encrypted XML Language Definitions (*.*)|*.*";
				if (saveFileDialog.ShowDialog() == DialogResult.Cancel)
					return;

				System.Diagnostics.Trace.WriteLine("Save to encrypted XML: " + saveFileDialog.FileName);
				DateTime startTime = DateTime.Now;
				// Writes the current document language with EncryptionKey; failures go to trace
				// output only and are not shown to the user.
				editor.Document.SaveLanguageToXml(saveFileDialog.FileName, EncryptionKey);
				System.Diagnostics.Trace.WriteLine("Save complete: " + (DateTime.Now - startTime));
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("AN EXCEPTION OCCURRED WHILE SAVING A LANGUAGE DEFINITION:");
				System.Diagnostics.Trace.WriteLine(ex.Message);
				System.Diagnostics.Trace.WriteLine(ex.StackTrace);
			}
		}

		#region  Group: Public Members of FrmCodeEditor 
		#region  Section: Methods 

		/// <summary>
		/// Sets the message panel.
		/// </summary>
		/// <param name="text"></param>
		public void SetStatusMessage(string text)
		{
			messagePanel.Text = text;
		}
		/// <summary>
		/// Updates the document outline.
		/// </summary>
		public void UpdateDocumentOutline()
		{
			// The tree is rebuilt only when the outline checkbox is on and the parse data is an
			// ICompilationUnit; in every other case it is emptied.
			if (documentOutlineEnabledCheckBox.Checked && editor.Document.SemanticParseData is ICompilationUnit)
			{
				ICompilationUnit compilationUnit = (ICompilationUnit)editor.Document.SemanticParseData;

				// The updater gets the document's Guid together with the tree view it fills.
				DocumentOutlineUpdater updater = new DocumentOutlineUpdater(editor.Document.Guid, documentOutlineTreeView);
				updater.Process(compilationUnit);
			}
			else
				documentOutlineTreeView.Nodes.Clear();
		}
		/// <summary>
		/// Updates the errors list.
		/// </summary>
		public void UpdateErrorsList()
		{
			// syntaxErrors stays null when there is no compilation unit, and the list is then
			// simply emptied.
			IList syntaxErrors = null;
			if (editor.Document.SemanticParseData is ICompilationUnit)
				syntaxErrors = ((ICompilationUnit)editor.Document.SemanticParseData).SyntaxErrors;

			if (syntaxErrors != null)
			{
				// BeginUpdate and EndUpdate stop the list from redrawing on every added row.
				errorsListView.BeginUpdate();
				errorsListView.Items.Clear();

				// At most 100 errors are listed, however many the parser reports.
				int maxToShow = 100;
				for (int i=0; (i < maxToShow) && (i < syntaxErrors.Count); i++)
				{
					SyntaxError error = (SyntaxError)syntaxErrors[i];

					DocumentPosition position = editor.Document.OffsetToPosition(error.TextRange.StartOffset);
					ListViewItem item = new ListViewItem(new string[] {(position.Line + 1).ToString(), (position.Character + 1).ToString(), error.Message});
					// Each row keeps its error's TextRange in Tag.
					item.Tag = error.TextRange;
					errorsListView.Items.Add(item);
				}

				errorsListView.EndUpdate();
			}
			else
				errorsListView.Items.Clear();
		}
		/// <summary>
		/// Updates any UI that depends on semantic parsing.
		/// </summary>
		public void UpdateSemanticUI()
		{
			// Both views read the same semantic parse data, so one call refreshes them together.
			UpdateDocumentOutline();
			UpdateErrorsList();
		}

		public void WriteLine(string text)
		{
		}
		#endregion
		#endregion

		private void btnLoadDefaultRefs_Click(object sender, EventArgs e)
		{
			// The reference list is cleared only after a Yes, so the defaults replace it instead
			// of being added to it.
			if (RadMessageBox.Show("Are you sure you want to reset to the default references?", Application.ProductName, MessageBoxButtons.YesNo, Telerik.WinControls.RadMessageIcon.Question) == DialogResult.Yes)
			{
				this.lbCodeRefs.Items.Clear();
				this.LoadCommonRefsDefault();
			}
		}
		/// <summary>
		/// Retrofit file save
		/// </summary>
		private void SaveFile()
		{
			try
			{
				IFileData fileData = null;

				// Computer names are compared without regard to case; a match uses the default
				// FileData URL, any other computer gets a URL built from its name and the port
				// from FrmMain.GetRaPort.
				if (this.cbComputers.Text.ToLower() == FrmMain.MyFrmMain.sbEsComputer.Text.ToLower())
					fileData = (IFileData)Activator.GetObject(typeof(IFileData), Remote.Url(FacadeUrl.FileData.ToString()));
				else
					fileData = (IFileData)Activator.GetObject(typeof(IFileData), Remote.Url(FacadeUrl.FileData.ToString(), this.cbComputers.Text, FrmMain.GetRaPort()));

				// Activator.GetObject only builds a remoting proxy, so connection errors show up
				// at this call, inside the try.
				fileData.SaveFile(startFileName, editor.Document.Text);
				// changeEditor is cleared only after the remote save returns.
				this.changeEditor = false;
			}
			catch (Exception ex)
			{
        // The early return keeps the success message from showing after a failure; {0} inserts
        // line breaks.
        RadMessageBox.Show(string.Format("The file could not be saved.{0}{0}File name: {1}, {0}on computer: {2}{0}{0}Error: {3}", Environment.NewLine, this.startFileName, this.cbComputers.Text, ex.Message), Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);

				return;
			}

      RadMessageBox.Show(string.Format("The file has been saved.{0}{0}File name: {1}, {0}on computer: {2}", Environment.NewLine, this.startFileName, this.cbComputers.Text), Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
		}

		/// <summary>
		/// Load user references saved for this file.
		/// </summary>
		private void LoadSavedRefs()
		{
			// Entries are split on semicolons and empty ones skipped, so "a;;b;" adds a and b;
			// items are added to whatever the list already holds.
			string[] values = this.GetFileData().GetReferenceFile(startFileName).Contents.Split(';');
			for (int i = 0; i < values.Length; i++)
			{
				if (values[i].Length > 0)
					lbCodeRefs.Items.Add(values[i]);
			}
		}

		/// <summary>
		/// Save the XML reference file for this branch
		/// </summary>
		private void SaveXmlReferenceFile()
		{
			try
			{
				IFileData fd = GetFileData();

				string[] RefString = null;

				// An empty list is sent as an empty array, not null; otherwise each item's
				// ToString is sent in list order.
				if (lbCodeRefs.Items.Count < 1)
				{
					RefString = new string[0];
				}
				else
				{
					RefString = new string[lbCodeRefs.Items.Count];
					for (int i = 0; i < lbCodeRefs.Items.Count; i++)
					{
						RefString[i] = lbCodeRefs.Items[i].ToString();
					}
				}

				fd.SaveReferenceFile(startFileName, RefString);
			}
			catch (Exception ex)
			{
        // Any failure, including the remote call, is shown in a message box and not thrown
        // further.
        RadMessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
			}
		}

		private void btnSaveReferences_Click(object sender, EventArgs e)
		{
			// Saves the reference list for the file named in startFileName.
			SaveXmlReferenceFile();
		}
	}
}
