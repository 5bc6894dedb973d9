using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.WinUICore;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.UI;

using AlneNo.SmartBatch.Util;

namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// A form that implements a coding environment with a lot of features.
	/// </summary>
	public partial class FrmCodeEditor : Form
	{
		/// <summary>
		/// Handles the CheckedChanged event for the documentOutlineEnabledCheckBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void documentOutlineEnabledCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both checking and unchecking arrive here, and UpdateDocumentOutline is called for
			// either state.
			UpdateDocumentOutline();
		}
		
		/// <summary>
		/// Handles the DoubleClick event to control navigation to the selected node.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void documentOutlineTreeView_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-clicking the tree can leave no node selected. Without this check,
			// SelectedNode would be dereferenced as null.
			if (documentOutlineTreeView.SelectedNode != null)
			{
				// The node is both expanded and navigated to, so one double-click opens it in the
				// tree and moves the caret.
				documentOutlineTreeView.SelectedNode.Expand();
				
				// The node's Tag is cast directly to IAstNode, so every node put into the outline
				// tree must carry its AST node in Tag. Any other Tag type throws
				// InvalidCastException here, and a null Tag throws on the next line.
				IAstNode  astNode = (IAstNode)documentOutlineTreeView.SelectedNode.Tag;
				// NavigationOffset is a character offset into the document, not a line number, and
				// it is assigned to the caret offset as is.
				editor.Caret.Offset = astNode.NavigationOffset;
				
				// Focus goes back to the editor so that typing continues at the new caret position
				// instead of going to the tree.
				editor.Focus();
			}
		}
		
		/// <summary>
		/// Handles the Click event for the capitalize selection menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editCapitalizeMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditCapitalize);
		}
		
		/// <summary>
		/// Handles the Click event for the clear bookmarks menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editClearBookmarksMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditClearBookmarks);
		}
		
		/// <summary>
		/// Handles the Click event for the comment selection menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editCommentSelectionMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditCommentSelection);
		}
		
		/// <summary>
		/// Handles the Click event for the convert spaces to tabs menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editConvertSpacesToTabsMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditConvertSpacesToTabs);
		}
		
		/// <summary>
		/// Handles the Click event for the convert tabs to spaces menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editConvertTabsToSpacesMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditConvertTabsToSpaces);
		}
		
		/// <summary>
		/// Handles the Click event for the copy with append menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editCopyAndAppendMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditCopyAndAppend);
		}
		
		/// <summary>
		/// Handles the Click event for the copy menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editCopyMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditCopy);
		}
		
		/// <summary>
		/// Handles the Click event for the cut with append menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editCutAndAppendMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditCutAndAppend);
		}
		
		/// <summary>
		/// Handles the Click event for the cut menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editCutMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditCut);
		}
		
		/// <summary>
		/// Handles the Click event for the delete blank lines menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editDeleteBlankLinesMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditDeleteBlankLines);
		}
		
		/// <summary>
		/// Handles the Click event for the delete horizontal whitespace menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editDeleteHorizontalWhitespaceMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditDeleteHorizontalWhitespace);
		}
		
		/// <summary>
		/// Handles the Click event for the delete line menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editDeleteLineMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditDeleteLine);
		}
		
		/// <summary>
		/// Handles the Click event for the delete menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editDeleteMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditDelete);
		}
		
		/// <summary>
		/// Handles the Click event for the duplicate line menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editDuplicateLineMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditDuplicateLine);
		}
		
		/// <summary>
		/// Handles the Click event for the enable bookmark menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editEnableBookmarkMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditEnableBookmark);
		}
		
		/// <summary>
		/// Handles the Click event for the highlight current line menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editHighlightCurrentLineMenuItem_Click(object sender, System.EventArgs e)
		{
			// Only the editor setting is flipped here. The menu check mark is read back from the
			// editor each time the Edit menu opens, so it cannot drift out of step with the
			// setting.
			editor.CurrentLineHighlightingVisible = !editor.CurrentLineHighlightingVisible;
		}
		
		/// <summary>
		/// Handles the Click event for the indent selection menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editIndentMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditIndent);
		}
		
		/// <summary>
		/// Handles the Click event for the insert code snippet menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editInsertCodeSnippetMenuItem_Click(object sender, System.EventArgs e)
		{
			// The && short-circuits, so the snippet popup is only attempted when the language for
			// the current context supports snippets. The message below appears when snippets are
			// unsupported or when the popup call returns false. The language is looked up twice,
			// once for each test.
			if ((editor.SelectedView.GetCurrentLanguageForContext().IntelliPromptCodeSnippetsSupported) &&
				(editor.SelectedView.GetCurrentLanguageForContext().ShowIntelliPromptInsertSnippetPopup(editor, "Insert Snippet:", CodeSnippetTypes.Expansion)))
			{
				// Nothing else to do
			}
			else
			{
				// This is informational only and leaves the document unchanged.
				RadMessageBox.Show(this, "There are no snippets currently loaded for the current language.", "Insert Snippet", MessageBoxButtons.OK, RadMessageIcon.Info);
			}
		}
		
		/// <summary>
		/// Handles the Click event for the insert file menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editInsertFileAsTextMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditInsertFile);
		}
		
		/// <summary>
		/// Handles the Click event for the make lowercase menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editMakeLowercaseMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditMakeLowercase);
		}
		
		/// <summary>
		/// Handles the Click event for the make uppercase menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editMakeUppercaseMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditMakeUppercase);
		}
		
		/// <summary>
		/// Handles the Click event for the highlight line modifications menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editMarkLineModificationsMenuItem_Click(object sender, System.EventArgs e)
		{
			// Same toggle pattern, but this setting belongs to the document rather than to the
			// editor. The Edit menu popup refreshes its check mark from the document.
			editor.Document.LineModificationMarkingEnabled = !editor.Document.LineModificationMarkingEnabled;
		}
		
		/// <summary>
		/// Handles the Popup event for the editMenu control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editMenuItem_Popup(object sender, System.EventArgs e)
		{
			((OwnerDrawMenuItem)editHighlightCurrentLineMenuItem).Checked				= editor.CurrentLineHighlightingVisible;
			((OwnerDrawMenuItem)editMarkLineModificationsMenuItem).Checked				= editor.Document.LineModificationMarkingEnabled;
		}
		
		/// <summary>
		/// Handles the Click event for the next bookmark menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editNextBookmarkMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditNextBookmark);
		}
		
		/// <summary>
		/// Handles the Click event for the outdent selection menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editOutdentMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditOutdent);
		}
		
		/// <summary>
		/// Handles the Click event for the paste menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editPasteMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditPaste);
		}
		
		/// <summary>
		/// Handles the Click event for the previous bookmark menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editPreviousBookmarkMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditPreviousBookmark);
		}
		
		/// <summary>
		/// Handles the Click event for the redo menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editRedoMenuItem_Click(object sender, System.EventArgs e)
		{
			// A single redo step. The named redo items below redo several steps at once.
			ExecuteAppAction(FrmCodeEditor.AppAction.EditRedo);
		}
		
		/// <summary>
		/// Handles the Click event for the display column guide menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editShowColumnGuideMenuItem_Click(object sender, System.EventArgs e)
		{
			((OwnerDrawMenuItem)editShowColumnGuideMenuItem).Checked = !((OwnerDrawMenuItem)editShowColumnGuideMenuItem).Checked;
			
			// Clear any existing column guides
			editor.ColumnGuides.Clear();
			// The check mark is flipped first, and the guide list is cleared on every click. As a
			// result, the list holds at most one guide no matter how often the item is clicked,
			// and unchecking leaves none. The guide sits at column 80 in the system's dark control
			// colour, and the Invalidate that follows makes the change visible at once.
			if (((OwnerDrawMenuItem)editShowColumnGuideMenuItem).Checked)
			{
				// Add a new column guide
				editor.ColumnGuides.Add(new ColumnGuide(ColumnGuideValueType.Column, 80, SystemColors.ControlDark));
			}
			
			// Trigger a repaint
			editor.Invalidate();
		}
		
		/// <summary>
		/// Handles the Click event for the tabify menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editTabifySelectedLinesMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditTabifySelectedLines);
		}
		
		/// <summary>
		/// Handles the Click event for the toggle bookmark menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editToggleBookmarkMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditToggleBookmark);
		}
		
		/// <summary>
		/// Handles the Click event for the toggle case menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editToggleCaseMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditToggleCase);
		}
		
		/// <summary>
		/// Handles the Click event for the transpose characters menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editTransposeCharactersMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditTransposeCharacters);
		}
		
		/// <summary>
		/// Handles the Click event for the transpose lines menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editTransposeLinesMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditTransposeLines);
		}
		
		/// <summary>
		/// Handles the Click event for the transpose words menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editTransposeWordsMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditTransposeWords);
		}
		
		/// <summary>
		/// Handles the Click event for the trim trailing whitespace menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editTrimTrailingWhitespaceMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditTrimTrailingWhitespace);
		}
		
		/// <summary>
		/// Handles the Click event for the uncomment selection menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editUncommentSelectionMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditUncommentSelection);
		}
		
		/// <summary>
		/// Handles the Click event for the undo menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editUndoMenuItem_Click(object sender, System.EventArgs e)
		{
			// A single undo step. The named undo items below undo several steps at once.
			ExecuteAppAction(FrmCodeEditor.AppAction.EditUndo);
		}
		
		/// <summary>
		/// Handles the Click event for the untabify menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void editUntabifySelectedLinesMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.EditUntabifySelectedLines);
		}
		
		/// <summary>
		/// Handles the DoubleClick event for the errorsListView control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void errorsListView_DoubleClick(object sender, System.EventArgs e)
		{
			// Bail if there is no selection
			if (errorsListView.SelectedItems.Count == 0)
				return;
			
			// Select the range
			TextRange  textRange = (TextRange)errorsListView.SelectedItems[0].Tag;
			// Each error item's Tag must hold a TextRange. When several items are selected, only
			// the first one is used.
			editor.SelectedView.Selection.SelectRange(textRange);
			
			// Move focus to SyntaxEditor
			editor.Focus();
		}
		
		/// <summary>
		/// Handles the Click event for the exit menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void fileExitMenuItem_Click(object sender, System.EventArgs e)
		{
			// Close the form
			Close();
		}
		
		/// <summary>
		/// Handles the Click event for the auto load language example text menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void fileAutoLoadLanguageExampleTextMenuItem_Click(object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// Handles the Click event for the new menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void fileNewMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.FileNew);
		}
		
		/// <summary>
		/// Handles the Click event for the open menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void fileOpenMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.FileOpen);
		}
		
		/// <summary>
		/// Handles the Click event for the page setup menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void filePageSetupMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.FilePageSetup);
		}
		
		/// <summary>
		/// Handles the Click event for the print menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void filePrintMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.FilePrint);
		}
		
		/// <summary>
		/// Handles the Click event for the print preview menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void filePrintPreviewMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.FilePrintPreview);
		}
		
		/// <summary>
		/// Handles the Click event for the save menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void fileSaveMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.FileSave);
		}
		
		/// <summary>
		/// Handles the Click event for the save as html menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void fileSaveAsHtmlMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.FileSaveAsHtml);
		}
		
		/// <summary>
		/// Handles the Click event for the save as rtf menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void fileSaveAsRtfMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.FileSaveAsRtf);
		}
		
		/// <summary>
		/// Handles the StatusChanged event for the findReplaceForm control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A ActiproSoftware.SyntaxEditor.FindReplaceStatusChangeEventArgs that contains the event data.</param>
		private void findReplaceForm_StatusChanged(object sender, ActiproSoftware.SyntaxEditor.FindReplaceStatusChangeEventArgs e)
		{
			// Change types not listed here leave the status bar as it was, because there is no
			// default branch.
			switch (e.ChangeType)
			{
				case FindReplaceStatusChangeType.Find :
					// The search text is wrapped in double quotes so that leading or trailing
					// spaces in it stay visible in the status bar.
					SetStatusMessage("Find: \"" + e.Options.FindText + "\"");
					break;
					
				case FindReplaceStatusChangeType.PastDocumentEnd :
					SetStatusMessage("Past the end of the document");
					break;
					
				case FindReplaceStatusChangeType.Ready :
					SetStatusMessage("Ready");
					break;
					
				case FindReplaceStatusChangeType.Replace :
					// Both the search text and the replacement text are quoted. An empty
					// replacement shows as two adjacent quote marks.
					SetStatusMessage("Replace: \"" + e.Options.FindText + "\", with: \"" + e.Options.ReplaceText + "\"");
					break;
			}
		}
		
		/// <summary>
		/// Handles the Click event for the about menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void helpAboutMenuItem_Click(object sender, System.EventArgs e)
		{
			// Show is modeless, so this form stays usable, and each click opens another About
			// window.
			FrmAbout newFrmAbout = new FrmAbout();
			newFrmAbout.Show();
		}
		
		/// <summary>
		/// Handles the Click event for the contents menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void helpContentsMenuItem_Click(object sender, System.EventArgs e)
		{
			// Help is opened by topic id, and the topic value is passed in its string form.
			AdminHelp.MyHelp(this, HelpTypes.Topic, HelpTopics.CmHeusrconvVal.ToString());
		}

		/// <summary>
		/// Handles the Click event for the assembly menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageAssemblyMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.Assembly);
		}
		
		/// <summary>
		/// Handles the Click event for the batch file menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageBatchFileMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.BatchFile);
		}

		/// <summary>
		/// Handles the Click event for the cSharpAddon menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageCSharpAddonMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.CSharpAddon);
		}
		
		/// <summary>
		/// Handles the Click event for the cSharp menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageCSharpMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.CSharpAddon);
		}
		
		/// <summary>
		/// Handles the Click event for the cSS menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageCSSMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.CSS);
		}

		/// <summary>
		/// Handles the Click event for the customAddon menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageCustomAddonMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.CustomAddon);
		}

		/// <summary>
		/// Handles the Click event for the customDynamic menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageCustomDynamicMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.CustomDynamic);
		}

		/// <summary>
		/// Handles the Click event for the dynamicallyCreate menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageDynamicallyCreateMenuItem_Click(object sender, System.EventArgs e)
		{
			// Builds a language in code instead of going through LoadLanguageDefinition like the
			// other language items.
			DynamicallyCreateLanguageDefinition();
		}

		/// <summary>
		/// Handles the Click event for the hTML menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageHTMLMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.HTML);
		}

		/// <summary>
		/// Handles the Click event for the iNIFile menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageINIFileMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.INIFile);
		}
		
		/// <summary>
		/// Handles the Click event for the java menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageJavaMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.Java);
		}

		/// <summary>
		/// Handles the Click event for the jScript menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageJScriptMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.JScript);
		}

		/// <summary>
		/// Handles the Click event for the lua menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageLuaMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.Lua);
		}

		/// <summary>
		/// Handles the Click event for the loadFromEncryptedXmlMenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageLoadFromEncryptedXmlMenuItem_Click(object sender, System.EventArgs e)
		{
			// Loads a language definition through its own encrypted-XML path rather than through
			// LoadLanguageDefinition.
			LoadEncryptedXmlLanguageDefinition();
		}
		
		/// <summary>
		/// Handles the Click event for the mSIL menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageMsilMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.MSIL);
		}
		
		/// <summary>
		/// Handles the Click event for the none menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageNoneMenuItem_Click(object sender, System.EventArgs e)
		{
			// None goes through the same loading call as every other language rather than clearing
			// the language separately.
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.None);
		}
		
		/// <summary>
		/// Handles the Click event for the pascal menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languagePascalMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.Pascal);
		}
		
		/// <summary>
		/// Handles the Click event for the perl menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languagePerlMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.Perl);
		}

		/// <summary>
		/// Handles the Click event for the pHP menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languagePHPMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.PHP);
		}

		/// <summary>
		/// Handles the Click event for the powerShell menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languagePowerShellMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.PowerShell);
		}
		
		/// <summary>
		/// Handles the Click event for the python menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languagePythonMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.Python);
		}

		/// <summary>
		/// Handles the Click event for the reparseDocumentMenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageReparseDocumentMenuItem_Click(object sender, System.EventArgs e)
		{
			// Asks the document to be parsed again without changing its text.
			editor.Document.Reparse();
		}

		/// <summary>
		/// Handles the Click event for the saveToEncryptedXmlMenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageSaveToEncryptedXmlMenuItem_Click(object sender, System.EventArgs e)
		{
			// Saves the language definition through the encrypted-XML path that the load item
			// above reads.
			SaveEncryptedXmlLanguageDefinition();
		}
		
		/// <summary>
		/// Handles the Click event for the simpleAddon menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageSimpleAddonMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.SimpleAddon);
		}
		
		/// <summary>
		/// Handles the Click event for the sQL menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageSQLMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.SQL);
		}
		
		/// <summary>
		/// Handles the Click event for the vBAddon menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageVBAddonMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.VBAddon);
		}
		
		/// <summary>
		/// Handles the Click event for the vBDotNet menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageVBDotNetMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.VBAddon);
		}
		
		/// <summary>
		/// Handles the Click event for the vBScript menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageVBScriptMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.VBScript);
		}

		/// <summary>
		/// Handles the Click event for the xAML menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageXAMLMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.XAML);
		}

		/// <summary>
		/// Handles the Click event for the xML menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageXMLMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.XML);
		}
		
		/// <summary>
		/// Handles the Click event for the xMLAddon menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void languageXMLAddonMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadLanguageDefinition(editor, FrmCodeEditor.Language.XMLAddon);
		}
		
		/// <summary>
		/// Handles the Click event for the hide selection menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void outliningHideSelectionMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.OutliningHideSelection);
		}
		
		/// <summary>
		/// Handles the Popup event for the outliningMenu control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void outliningMenuItem_Popup(object sender, System.EventArgs e)
		{
			((MenuItem)outliningHideSelectionMenuItem).Visible			= (editor.Document.Outlining.Mode == OutliningMode.Manual);
			((MenuItem)outliningStartAutomaticOutliningMenuItem).Visible= (editor.Document.Outlining.Mode != OutliningMode.Automatic);
			((MenuItem)outliningStopHidingCurrentMenuItem).Visible		= (editor.Document.Outlining.Mode == OutliningMode.Manual);
			((MenuItem)outliningStopOutliningMenuItem).Visible			= true;
			((MenuItem)outliningToggleAllOutliningMenuItem).Visible		= (editor.Document.Outlining.Mode != OutliningMode.None);
			((MenuItem)outliningToggleOutliningExpansionMenuItem).Visible	= (editor.Document.Outlining.Mode != OutliningMode.None);
		}
		
		/// <summary>
		/// Handles the Click event for the start automatic outlining menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void outliningStartAutomaticOutliningMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.OutliningStartAutomaticOutlining);
		}
		
		/// <summary>
		/// Handles the Click event for the stop hiding current menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void outliningStopHidingCurrentMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.OutliningStopHidingCurrent);
		}
		
		/// <summary>
		/// Handles the Click event for the stop outlining menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void outliningStopOutliningMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.OutliningStopOutlining);
		}
		
		/// <summary>
		/// Handles the Click event for the toggle all outlining menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void outliningToggleAllOutliningMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.OutliningToggleAllOutlining);
		}
		
		/// <summary>
		/// Handles the Click event for the toggle outlining expansion menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void outliningToggleOutliningExpansionMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.OutliningToggleOutliningExpansion);
		}
		
		/// <summary>
		/// Handles the Popup event for the redoMenu control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void redoNamesMenuItem_Popup(object sender, System.EventArgs e)
		{
			// The redo stack keeps its most recent entry at index Count - 1, so menu item N shows
			// the name at Count - N. With a count of 7, item 1 reads index 6 and item 5 reads
			// index 2.
			int		stackCount = editor.Document.UndoRedo.RedoStack.Count;

			// With nothing to redo, item 1 becomes a disabled "(No Actions)" placeholder and items
			// 2 to 5 are hidden, so the submenu never opens empty. Because this branch disables
			// item 1, the path below sets it enabled again on every popup that finds entries;
			// otherwise it would stay greyed out after the stack refills.
			if (stackCount == 0)
			{
				((MenuItem)redoName1MenuItem).Visible = true;
				((MenuItem)redoName1MenuItem).Enabled = false;
				((MenuItem)redoName1MenuItem).Text = "(No Actions)";

				((MenuItem)redoName2MenuItem).Visible =
					((MenuItem)redoName3MenuItem).Visible =
					((MenuItem)redoName4MenuItem).Visible =
					((MenuItem)redoName5MenuItem).Visible = false;

				// Returning here skips the name lookups below, which would otherwise index an
				// empty stack.
				return;
			}

			((MenuItem)redoName1MenuItem).Visible = (stackCount >= 1);
			((MenuItem)redoName1MenuItem).Enabled = true;
			((MenuItem)redoName2MenuItem).Visible = (stackCount >= 2);
			((MenuItem)redoName3MenuItem).Visible = (stackCount >= 3);
			((MenuItem)redoName4MenuItem).Visible = (stackCount >= 4);
			((MenuItem)redoName5MenuItem).Visible = (stackCount >= 5);

			// Each guard keeps the index Count - N at zero or above. With a count of 3, items 4
			// and 5 are hidden and their text is not refreshed, which does not matter because they
			// are not shown.
			if (stackCount >= 1)
				((MenuItem)redoName1MenuItem).Text = editor.Document.UndoRedo.RedoStack.GetName(stackCount - 1);
			if (stackCount >= 2)
				((MenuItem)redoName2MenuItem).Text = editor.Document.UndoRedo.RedoStack.GetName(stackCount - 2);
			if (stackCount >= 3)
				((MenuItem)redoName3MenuItem).Text = editor.Document.UndoRedo.RedoStack.GetName(stackCount - 3);
			if (stackCount >= 4)
				((MenuItem)redoName4MenuItem).Text = editor.Document.UndoRedo.RedoStack.GetName(stackCount - 4);
			if (stackCount >= 5)
				((MenuItem)redoName5MenuItem).Text = editor.Document.UndoRedo.RedoStack.GetName(stackCount - 5);
		}
		
		/// <summary>
		/// Handles the Click event for the redoName1MenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void redoName1MenuItem_Click(object sender, System.EventArgs e)
		{
			// Item N redoes N steps in a row, reapplying the action named on item N and every more
			// recent action listed above it. The loop bound must equal the N used for that item's
			// name in the popup, or the menu would name one action and redo a different number.
			for (int actionIndex = 0; actionIndex < 1; actionIndex++)
				editor.Document.UndoRedo.Redo();
		}

		/// <summary>
		/// Handles the Click event for the redoName2MenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void redoName2MenuItem_Click(object sender, System.EventArgs e)
		{
			// Two redo steps, matching the names at Count - 1 and Count - 2 in the popup.
			for (int actionIndex = 0; actionIndex < 2; actionIndex++)
				editor.Document.UndoRedo.Redo();
		}

		/// <summary>
		/// Handles the Click event for the redoName3MenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void redoName3MenuItem_Click(object sender, System.EventArgs e)
		{
			// Three redo steps, matching the names at Count - 1 through Count - 3 in the popup.
			for (int actionIndex = 0; actionIndex < 3; actionIndex++)
				editor.Document.UndoRedo.Redo();
		}

		/// <summary>
		/// Handles the Click event for the redoName4MenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void redoName4MenuItem_Click(object sender, System.EventArgs e)
		{
			// Four redo steps, matching the names at Count - 1 through Count - 4 in the popup.
			for (int actionIndex = 0; actionIndex < 4; actionIndex++)
				editor.Document.UndoRedo.Redo();
		}

		/// <summary>
		/// Handles the Click event for the redoName5MenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void redoName5MenuItem_Click(object sender, System.EventArgs e)
		{
			// Five redo steps, the largest number the submenu offers, matching the names at Count
			// - 1 through Count - 5.
			for (int actionIndex = 0; actionIndex < 5; actionIndex++)
				editor.Document.UndoRedo.Redo();
		}
		
		/// <summary>
		/// Handles the CheckedChanged event for the rendererPropertiesRadioButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void rendererPropertiesRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only care about it when checked
			if (rendererPropertiesRadioButton.Checked)
				propertyGrid.SelectedObject = editor.RendererResolved;
		}
		
		/// <summary>
		/// Handles the Click event for the find menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void searchFindMenuItem_Click(object sender, System.EventArgs e)
		{
			// Find and replace share one action, so this item opens the combined search.
			ExecuteAppAction(FrmCodeEditor.AppAction.SearchFindReplace);
		}
		
		/// <summary>
		/// Handles the Click event for the go to line menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void searchGoToLineMenuItem_Click(object sender, System.EventArgs e)
		{
			// Create the goto form and show it
			GoToLineForm gotoForm = new GoToLineForm(editor);
			// ShowDialog makes the go-to form modal, so this form cannot be used until the go-to
			// form closes. The go-to form is given the editor it works on through its constructor.
			gotoForm.ShowDialog(this);
		}
		
		/// <summary>
		/// Handles the Click event for the incremental search menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void searchIncrementalSearchMenuItem_Click(object sender, System.EventArgs e)
		{
			// Passing false runs the incremental search forwards.
			editor.SelectedView.FindReplace.IncrementalSearch.PerformSearch(false);
		}
		
		/// <summary>
		/// Handles the Click event for the reverse incremental search menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void searchReverseIncrementalSearchMenuItem_Click(object sender, System.EventArgs e)
		{
			// Passing true runs the same incremental search backwards.
			editor.SelectedView.FindReplace.IncrementalSearch.PerformSearch(true);
		}
		
		/// <summary>
		/// Handles the Click event for the smartTagMenuItem context menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void smartTagContextMenuItem_Click(object sender, System.EventArgs e)
		{
			// Only smart tag items whose text begins with "Undo" do anything here; every other
			// item is ignored. This StartsWith overload is case-sensitive and culture-sensitive,
			// so the item text must keep exactly this capitalisation.
			if (((MenuItem)sender).Text.StartsWith("Undo"))
				editor.Document.UndoRedo.Undo();
		}
		
		/// <summary>
		/// Handles the CheckedChanged event for the syntaxEditorPropertiesRadioButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void syntaxEditorPropertiesRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only care about it when checked
			if (syntaxEditorPropertiesRadioButton.Checked)
				propertyGrid.SelectedObject = editor;
		}
		
		/// <summary>
		/// Handles the Click event for the cancel macro menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void toolsMacrosCancelMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.ToolsMacrosCancel);
		}
		
		/// <summary>
		/// Handles the Click event for the pause macro menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void toolsMacrosPauseMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.ToolsMacrosPause);
		}
		
		/// <summary>
		/// Handles the Click event for the record macro menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void toolsMacrosRecordMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.ToolsMacrosRecord);
		}
		
		/// <summary>
		/// Handles the Click event for the run macro menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void toolsMacrosRunMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.ToolsMacrosRun);
		}
		
		/// <summary>
		/// Handles the Click event for the highlighting style editor menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void toolsHighlightingStyleEditorMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.ToolsHighlightingStyleEditor);
		}
		
		/// <summary>
		/// Handles the Click event for the spell check menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void toolsSpellCheckMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.ToolsSpellCheck);
		}
		
		/// <summary>
		/// Handles the Click event for the text statistics menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void toolsTextStatisticsMenuItem_Click(object sender, System.EventArgs e)
		{
			ExecuteAppAction(FrmCodeEditor.AppAction.ToolsTextStatistics);
		}
		
		/// <summary>
		/// Handles the Popup event for the undoMenu control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void undoNamesMenuItem_Popup(object sender, System.EventArgs e)
		{
			// Same layout as the redo list: the most recent undo entry is at index Count - 1 and
			// item N shows Count - N. With a count of 2, item 1 shows index 1, item 2 shows index
			// 0, and items 3 to 5 are hidden.
			int		stackCount = editor.Document.UndoRedo.UndoStack.Count;

			// With nothing to undo, item 1 becomes a disabled "(No Actions)" placeholder and the
			// rest are hidden. The non-empty path below must re-enable item 1, because this branch
			// leaves it disabled.
			if (stackCount == 0)
			{
				((MenuItem)undoName1MenuItem).Visible = true;
				((MenuItem)undoName1MenuItem).Enabled = false;
				((MenuItem)undoName1MenuItem).Text = "(No Actions)";

				((MenuItem)undoName2MenuItem).Visible =
					((MenuItem)undoName3MenuItem).Visible =
					((MenuItem)undoName4MenuItem).Visible =
					((MenuItem)undoName5MenuItem).Visible = false;

				// Returning here keeps the name lookups below from reading an empty stack.
				return;
			}

			((MenuItem)undoName1MenuItem).Visible = (stackCount >= 1);
			((MenuItem)undoName1MenuItem).Enabled = true;
			((MenuItem)undoName2MenuItem).Visible = (stackCount >= 2);
			((MenuItem)undoName3MenuItem).Visible = (stackCount >= 3);
			((MenuItem)undoName4MenuItem).Visible = (stackCount >= 4);
			((MenuItem)undoName5MenuItem).Visible = (stackCount >= 5);

			// Each guard keeps the index Count - N at zero or above, so only existing entries are
			// read.
			if (stackCount >= 1)
				((MenuItem)undoName1MenuItem).Text = editor.Document.UndoRedo.UndoStack.GetName(stackCount - 1);
			if (stackCount >= 2)
				((MenuItem)undoName2MenuItem).Text = editor.Document.UndoRedo.UndoStack.GetName(stackCount - 2);
			if (stackCount >= 3)
				((MenuItem)undoName3MenuItem).Text = editor.Document.UndoRedo.UndoStack.GetName(stackCount - 3);
			if (stackCount >= 4)
				((MenuItem)undoName4MenuItem).Text = editor.Document.UndoRedo.UndoStack.GetName(stackCount - 4);
			if (stackCount >= 5)
				((MenuItem)undoName5MenuItem).Text = editor.Document.UndoRedo.UndoStack.GetName(stackCount - 5);
		}
		
		/// <summary>
		/// Handles the Click event for the undoName1MenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void undoName1MenuItem_Click(object sender, System.EventArgs e)
		{
			// Item N undoes N steps, because reaching the Nth most recent action means first
			// undoing every action recorded after it. The loop bound must stay equal to the item's
			// number in the popup.
			for (int actionIndex = 0; actionIndex < 1; actionIndex++)
				editor.Document.UndoRedo.Undo();
		}

		/// <summary>
		/// Handles the Click event for the undoName2MenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void undoName2MenuItem_Click(object sender, System.EventArgs e)
		{
			// Two undo steps, matching the names at Count - 1 and Count - 2 in the popup.
			for (int actionIndex = 0; actionIndex < 2; actionIndex++)
				editor.Document.UndoRedo.Undo();
		}

		/// <summary>
		/// Handles the Click event for the undoName3MenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void undoName3MenuItem_Click(object sender, System.EventArgs e)
		{
			// Three undo steps, matching the names at Count - 1 through Count - 3 in the popup.
			for (int actionIndex = 0; actionIndex < 3; actionIndex++)
				editor.Document.UndoRedo.Undo();
		}

		/// <summary>
		/// Handles the Click event for the undoName4MenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void undoName4MenuItem_Click(object sender, System.EventArgs e)
		{
			// Four undo steps, matching the names at Count - 1 through Count - 4 in the popup.
			for (int actionIndex = 0; actionIndex < 4; actionIndex++)
				editor.Document.UndoRedo.Undo();
		}

		/// <summary>
		/// Handles the Click event for the undoName5MenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void undoName5MenuItem_Click(object sender, System.EventArgs e)
		{
			// Five undo steps, the largest number the submenu offers, matching the names at Count
			// - 1 through Count - 5.
			for (int actionIndex = 0; actionIndex < 5; actionIndex++)
				editor.Document.UndoRedo.Undo();
		}
		
		/// <summary>
		/// Handles the Popup event for the windowMenu control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void windowMenuItem_Popup(object sender, System.EventArgs e)
		{
			((MenuItem)windowNoSplitsMenuItem).Checked		= ((editor.HorizontalSplitPosition == 0) && (editor.VerticalSplitPosition == 0));
			((MenuItem)windowSplitFourWayMenuItem).Checked	= ((editor.HorizontalSplitPosition > 0) && (editor.VerticalSplitPosition > 0));
			((MenuItem)windowSplitHorizontallyMenuItem).Checked = ((editor.HorizontalSplitPosition > 0) && (editor.VerticalSplitPosition == 0));
			((MenuItem)windowSplitVerticallyMenuItem).Checked = ((editor.HorizontalSplitPosition == 0) && (editor.VerticalSplitPosition > 0));
		}
		
		/// <summary>
		/// Handles the Click event for the noSplits menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void windowNoSplitsMenuItem_Click(object sender, System.EventArgs e)
		{
			// The Window menu works out its check marks from the split positions each time it
			// opens, so these actions keep no check state of their own. A position of 0 means no
			// split on that axis.
			ExecuteAppAction(FrmCodeEditor.AppAction.WindowNoSplits);
		}
		
		/// <summary>
		/// Handles the Click event for the splitFourWay menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void windowSplitFourWayMenuItem_Click(object sender, System.EventArgs e)
		{
			// Four-way split shows as checked when both split positions are above 0.
			ExecuteAppAction(FrmCodeEditor.AppAction.WindowSplitFourWay);
		}
		
		/// <summary>
		/// Handles the Click event for the splitHorizontally menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void windowSplitHorizontallyMenuItem_Click(object sender, System.EventArgs e)
		{
			// Shows as checked when only the horizontal split position is above 0.
			ExecuteAppAction(FrmCodeEditor.AppAction.WindowSplitHorizontally);
		}
		
		/// <summary>
		/// Handles the Click event for the splitVertically menu item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void windowSplitVerticallyMenuItem_Click(object sender, System.EventArgs e)
		{
			// Shows as checked when only the vertical split position is above 0.
			ExecuteAppAction(FrmCodeEditor.AppAction.WindowSplitVertically);
		}
		
		/// <summary>
		/// Handles the AutoReplacePerformed event for the editor control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A ActiproSoftware.SyntaxEditor.AutoReplaceEventArgs that contains the event data.</param>
		private void editor_AutoReplacePerformed(object sender, ActiproSoftware.SyntaxEditor.AutoReplaceEventArgs e)
		{
			// The event args are logged through their ToString, so the logged text depends on that
			// type's string form.
			WriteLine("AutoReplacePerformed: " + e.ToString());
		}
		
		/// <summary>
		/// Handles the CodeSnippetActivating event for the editor control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A ActiproSoftware.SyntaxEditor.CodeSnippetEventArgs that contains the event data.</param>
		private void editor_CodeSnippetActivating(object sender, ActiproSoftware.SyntaxEditor.CodeSnippetEventArgs e)
		{
			// Logged before the snippet is activated, using the event args' ToString.
			WriteLine("CodeSnippetActivating: " + e.ToString());
		}
	}
}
