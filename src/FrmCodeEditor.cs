/*
 * Hosts a SyntaxEditor-based code editor for a file that belongs to an OperationData, with a build
 * pane that lists references and errors. The constructor runs the designer setup, registers help,
 * points the .NET resolver at a cache folder, stores its arguments and configures toolbar images.
 * It then calls ProcessStartupParams, LoadRefs and LoadSavedRefs in that order.
 * ProcessStartupParams restores window geometry and build-pane state from FrmOperation, fills the
 * computer list from the operation's computer group, and opens the start file. The
 * dotNetProjectResolver lives as long as the form: it is created with it, configured in the
 * constructor and LoadRefs, and released in Dispose.
 */
namespace AlneNo.SmartBatch.SbAdmin
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.IO;
	using System.Threading;
	using System.Windows.Forms;

	using ActiproSoftware.SyntaxEditor;
	using ActiproSoftware.SyntaxEditor.Addons.DotNet.Dom;
	using ActiproSoftware.WinUICore;

	using Telerik.WinControls;

	using AlneNo.SmartBatch.Facade;
	using AlneNo.SmartBatch.Data;
	using AlneNo.SmartBatch.Util;
	using AlneNo.SmartBatch.DateSupport;

	/// <summary>
	/// This form is responsible for editing text.
	/// </summary>
	public partial class FrmCodeEditor : System.Windows.Forms.Form
	{
		#region Member Variables

		private System.Windows.Forms.ImageList il;

		/// <summary>
		/// ProcessStartupParams reads AppName and ComputerGroup from this to choose the computers
		/// listed in cbComputers. If ComputerGroup is null, the three comparisons fail and the
		/// Length check throws. The catch there then shows an error box, and the start file is not
		/// opened.
		/// </summary>
		private OperationData operationData;

		private const int EncryptionKey = 5800141;
		
		/// <summary>
		/// The <see cref="FindReplaceOptions"/> instance associated with the form.
		/// </summary>
		private FindReplaceOptions findReplaceOptions = new FindReplaceOptions();
		
		/// <summary>
		/// The <see cref="FindReplaceForm"/> being used by the form.
		/// </summary>
		private FindReplaceForm findReplaceForm;

		/// <summary>
		/// Created when the form is constructed. The constructor sets its CachePath, LoadRefs adds
		/// its external references, and Dispose releases it when disposing is true.
		/// </summary>
		private DotNetProjectResolver dotNetProjectResolver = new DotNetProjectResolver();

		/// <summary>
		/// An empty value means no file is opened at startup, because ProcessStartupParams opens a
		/// file only when the length is greater than zero.
		/// </summary>
		private	string	startFileName = string.Empty;
		/// <summary>
		/// In the code shown, this is read only to build the startup error message.
		/// </summary>
		private string	startLanguage = string.Empty;
		private bool	changeEditor;
		private bool	lastLanguageWasPlainText = false;
		private bool	lastLanguageUsedAutoCaseCorrection = false;
		private bool	formSizeChanged;

		/// <summary>
		/// Designer container. Dispose releases it only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		#endregion
		#region Controls

		private System.Windows.Forms.StatusBarPanel positionPanel;
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.StatusBarPanel messagePanel;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private ActiproSoftware.WinUICore.OwnerDrawMainMenu mainMenu;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem fileMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editSeparatorMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem fileOpenMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageCSharpMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem fileSeparatorMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem fileNewMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem fileSaveMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem fileExitMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageNoneMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageXMLMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editRedoMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editNextBookmarkMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editClearBookmarksMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editDeleteMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editCopyMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editPasteMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editUndoMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editCutMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editToggleBookmarkMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editPreviousBookmarkMenuItem;
		private System.Windows.Forms.ContextMenu undoNames;
		private System.Windows.Forms.ContextMenu redoNames;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem redoName1MenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem redoName2MenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem redoName3MenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem redoName4MenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem redoName5MenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem undoName1MenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem undoName2MenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem undoName3MenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem undoName4MenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem undoName5MenuItem;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem fileSaveAsHtmlMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem fileSaveAsRtfMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageJScriptMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageVBScriptMenuItem;
		
        private System.Windows.Forms.PropertyGrid propertyGrid;
		private System.Windows.Forms.StatusBarPanel languagePanel;
		private System.Windows.Forms.StatusBarPanel statePanel;
		private System.Windows.Forms.StatusBarPanel tokenPanel;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem searchMenu;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem searchFindMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem searchBar1MenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem searchGoToLineMenuItem;
		private System.Windows.Forms.StatusBarPanel hierarchyLevelPanel;
		private System.Windows.Forms.Panel controlContainerPanel;
		private System.Windows.Forms.ToolStrip toolBar;
		private System.Windows.Forms.ToolStripButton fileNewButton;
		private System.Windows.Forms.ToolStripButton fileOpenButton;
		private System.Windows.Forms.ToolStripButton fileSaveButton;
		private System.Windows.Forms.ToolStripButton editCutButton;
		private System.Windows.Forms.ToolStripButton editCopyButton;
		private System.Windows.Forms.ToolStripButton editPasteButton;
		private System.Windows.Forms.ToolStripButton editDeleteButton;
		private System.Windows.Forms.ToolStripButton editUndoButton;
		private System.Windows.Forms.ToolStripButton editRedoButton;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem searchIncrementalSearchMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem searchBar2MenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem searchReverseIncrementalSearchMenuItem;
		private System.Windows.Forms.ToolStripButton editToggleBookmarkButton;
		private System.Windows.Forms.ToolStripButton editNextBookmarkButton;
		private System.Windows.Forms.ToolStripButton editPreviousBookmarkButton;
		private System.Windows.Forms.ToolStripButton editClearBookmarksButton;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem filePrintPreviewMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem menuItem2;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem filePageSetupMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem filePrintMenuItem;
		private System.Windows.Forms.ToolStripButton filePrintButton;
		private System.Windows.Forms.ToolStripButton filePrintPreviewButton;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsHighlightingStyleEditorMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editMakeUppercaseMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editMakeLowercaseMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editIndentMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editOutdentMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editSeparator3MenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageLoadFromEncryptedXmlMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageBar1MenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem helpMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem helpAboutMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem helpContentsMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem helpSeparatorMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editCommentSelectionMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editUncommentSelectionMenuItem;
		private System.Windows.Forms.ToolStripButton editIndentButton;
		private System.Windows.Forms.ToolStripButton editOutdentButton;
		private System.Windows.Forms.ToolStripButton editCommentSelectionButton;
		private System.Windows.Forms.ToolStripButton editUncommentSelectionButton;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editDeleteHorizontalWhitespaceMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem windowMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem windowSplitHorizontallyMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem windowSplitVerticallyMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem windowSplitFourWayMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem windowNoSplitsMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editSeparator4MenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editMarkLineModificationsMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editBookmarksMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem outliningMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem outliningToggleAllOutliningMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageSaveToEncryptedXmlMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem menuItem4;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageDynamicallyCreateMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem menuItem5;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageReparseDocumentMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem outliningStopOutliningMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem outliningHideSelectionMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem outliningToggleOutliningExpansionMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem outliningStopHidingCurrentMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem outliningStartAutomaticOutliningMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsTextStatisticsMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsBarMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem languagePowerShellMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem languagePythonMenuItem;
		private System.Windows.Forms.ToolStripButton toolsMacrosRunButton;
		private System.Windows.Forms.ToolStripButton toolsMacrosRecordButton;
		private System.Windows.Forms.ToolStripButton toolsMacrosPauseButton;
		private System.Windows.Forms.ToolStripButton toolsMacrosCancelButton;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsMacrosMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsBar2MenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsMacrosRunMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsMacrosRecordMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsMacrosPauseMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsMacrosCancelMenuItem;
		private System.Windows.Forms.ToolStripButton toolsSpellCheckButton;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem toolsSpellCheckMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editHighlightCurrentLineMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem languagePHPMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageBatchFileMenuItem;
		private System.Windows.Forms.ToolStripButton searchFindReplaceButton;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editEnableBookmarkMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem languagePerlMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageJavaMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editInsertCodeSnippetMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editSeparator5MenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editShowColumnGuideMenuItem;
		private System.Windows.Forms.TabControl rightTabControl;
		private System.Windows.Forms.TabPage propertiesTabPage;
		private System.Windows.Forms.TabPage documentOutlineTabPage;
		private System.Windows.Forms.TreeView documentOutlineTreeView;
		private System.Windows.Forms.RadioButton rendererPropertiesRadioButton;
		private System.Windows.Forms.RadioButton syntaxEditorPropertiesRadioButton;
		private System.Windows.Forms.Splitter verticalSplitter;
		private System.Windows.Forms.Splitter horizontalSplitter;
        private ActiproSoftware.SyntaxEditor.Addons.DotNet.Dom.TypeMemberDropDownList typeMemberDropDownList;
		/// <summary>
		/// Toolbar buttons pick their icons from this list by position, using indexes 2, 31 and 32
		/// set in the constructor.
		/// </summary>
		private System.Windows.Forms.ImageList imageList;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editInsertFileAsTextMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editCutAndAppendMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editCopyAndAppendMenuItem;
		private System.Windows.Forms.ToolStripButton editListMembersButton;
		private System.Windows.Forms.ToolStripButton editCompleteWordButton;
		private System.Windows.Forms.CheckBox documentOutlineEnabledCheckBox;
		private System.Windows.Forms.ToolStripButton editParameterInfoButton;
		private System.Windows.Forms.ToolStripButton editQuickInfoButton;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editTrimTrailingWhitespaceMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editAdvancedMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editDuplicateLineMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editToggleCaseMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem menuItem6;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem menuItem8;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem menuItem7;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editCapitalizeMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem menuItem9;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editDeleteLineMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem menuItem10;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editTransposeLinesMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editTransposeWordsMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editTransposeCharactersMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editDeleteBlankLinesMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem menuItem13;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editConvertTabsToSpacesMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editConvertSpacesToTabsMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editTabifySelectedLinesMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem editUntabifySelectedLinesMenuItem;
		private ActiproSoftware.WinUICore.OwnerDrawMenuItem languageVBDotNetMenuItem;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem mnuBuild;
		/// <summary>
		/// Its visibility is restored from FrmOperation at startup. SetLanguage hides it and shows
		/// it again only for C# and VB.
		/// </summary>
		private System.Windows.Forms.TabControl buildTab;
		private System.Windows.Forms.TabPage errorsTabPage;
		private System.Windows.Forms.TabPage referencesTabPage;
		private System.Windows.Forms.ToolStrip tsLowerReferences;
		private System.Windows.Forms.ToolStripButton btnSaveReferences;
		private System.Windows.Forms.ListView errorsListView;
		private System.Windows.Forms.ColumnHeader lineColumnHeader;
		private System.Windows.Forms.ColumnHeader columnColumnHeader;
		private System.Windows.Forms.ColumnHeader messageColumnHeader;
		private System.Windows.Forms.ToolStrip tsLowerBuild;
		private System.Windows.Forms.ToolStripButton btnBuild;
		private System.Windows.Forms.ToolStripButton btnLoadDefaultRefs;
		private System.Windows.Forms.ToolStripLabel tsLblFileName;
		private System.Windows.Forms.ToolStripSeparator separator1;
		private System.Windows.Forms.ToolStripSeparator separator2;
		private System.Windows.Forms.ToolStripSeparator separator3;
		private System.Windows.Forms.ToolStripSeparator separator4;
		private System.Windows.Forms.ToolStripSeparator separator5;
		private System.Windows.Forms.ToolStripSeparator separator6;
		private System.Windows.Forms.ToolStripSeparator separator7;
		private System.Windows.Forms.ToolStripSeparator separator8;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		/// <summary>
		/// Filled once in ProcessStartupParams with either the local machine name or the members of
		/// the operation's computer group. The first item is selected when any exist.
		/// </summary>
		private System.Windows.Forms.ToolStripComboBox cbComputers;
		/// <summary>
		/// This same instance is the propertyGrid's SelectedObject, so property changes made in the
		/// grid apply directly to the live editor.
		/// </summary>
		private ActiproSoftware.SyntaxEditor.SyntaxEditor editor;
		private System.Windows.Forms.HelpProvider hlpCodeEditorHtml;
		private Telerik.WinControls.UI.RadPanel radPanel1;
		private Telerik.WinControls.UI.RadLabel radPanel2;
		private Telerik.WinControls.UI.RadLabel radLabel1;
		private Telerik.WinControls.UI.RadButton btnRemove;
		private Telerik.WinControls.UI.RadButton btnAdd;
		private Telerik.WinControls.UI.RadTextBox txtAddRef;
		/// <summary>
		/// LoadCommonRefsDefault appends to this list. LoadRefs fills lbCommonRefs instead.
		/// </summary>
		private Telerik.WinControls.UI.RadListControl lbCodeRefs;
		private Telerik.WinControls.UI.RadListControl lbCommonRefs;
		private Telerik.WinControls.UI.RadLabel radLabel3;
		private MenuItem mnuShowBuildPane;
		private ToolStripButton bntHideBuildPane;
		private Panel uiToolBarDockAreaPanel;

		#endregion
		#region Constructors and Destructors

		/// <summary>
		/// Initializes an instance of the <see cref="FrmCodeEditor"/> class.
		/// </summary>
		public FrmCodeEditor(OperationData operationData, string startFileName, string startLanguage, ImageList il)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Enum.GetName yields the member name "EditingCode" as a string, and that string is
			// the topic key passed to AdminHelp.SetHelp.
			AdminHelp.SetHelp(this, this.hlpCodeEditorHtml, Enum.GetName(typeof(HelpTopics), HelpTopics.EditingCode));

			// The cache path is one folder above the executable's folder. For example, with the
			// executable in C:\App\bin, Combine gives C:\App\bin\..\, GetFullPath normalises it to
			// C:\App\, and appending "Cache\\" gives C:\App\Cache\.
			dotNetProjectResolver.CachePath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "..\\")) + "Cache\\";

			// These fields must be assigned before ProcessStartupParams runs, because it reads
			// operationData, startFileName and startLanguage.
			this.operationData	= operationData;
			this.startFileName	= startFileName;
			this.startLanguage	= startLanguage;

			this.il = il;

			// The ImageIndex values are positions in imageList. Reordering the images in that list
			// changes which icon each button shows.
			this.tsLowerReferences.ImageList = this.imageList;
			this.btnSaveReferences.ImageIndex = 2;
			this.tsLowerBuild.ImageList = this.imageList;
			this.btnBuild.ImageIndex = 31;
			this.btnLoadDefaultRefs.ImageIndex = 32;
			this.tsLblFileName.Text = string.Empty;

			// A thread's Name can be set only once; a second assignment throws
			// InvalidOperationException. The null check therefore keeps any name given earlier.
			if (Thread.CurrentThread.Name == null)
				Thread.CurrentThread.Name = "User Interface";

			// Integrate the SyntaxEditor with the propertyGrid control.
			this.propertyGrid.SelectedObject = this.editor;

			// Bind treeviews to the built in reflection image lists
			this.documentOutlineTreeView.ImageList = SyntaxEditor.ReflectionImageList;

			// Startup runs first, so window state, the computer list and the start file are
			// handled before any references reach the resolver. LoadSavedRefs follows LoadRefs, so
			// it runs after the default references are in place.
			ProcessStartupParams();
			LoadRefs();
			LoadSavedRefs();
		}

		/// <summary>
		/// Appends the same four names that LoadRefs shows, but into lbCodeRefs, and without
		/// clearing first. Each call therefore adds another set of four entries.
		/// </summary>
		private void LoadCommonRefsDefault()
		{
            this.lbCodeRefs.Items.Add("System");
            this.lbCodeRefs.Items.Add("AlneNo.SmartBatch.Facade");
            this.lbCodeRefs.Items.Add("AlneNo.SmartBatch.Data");
            this.lbCodeRefs.Items.Add("AlneNo.SmartBatch.Util");
		}

		/// <summary>
		/// lbCommonRefs shows four names, while the resolver gets mscorlib, System, System.Data and
		/// the three AlneNo.SmartBatch assemblies. System.Data is resolvable for the editor but is
		/// not listed. Items are appended without clearing.
		/// </summary>
		private void LoadRefs()
		{
			this.lbCommonRefs.Items.Add("System");
			this.lbCommonRefs.Items.Add("AlneNo.SmartBatch.Facade");
			this.lbCommonRefs.Items.Add("AlneNo.SmartBatch.Data");
			this.lbCommonRefs.Items.Add("AlneNo.SmartBatch.Util");

			// mscorlib and the named system assemblies are added by identity rather than by file
			// path. Only the AlneNo.SmartBatch assemblies below are located by path.
			this.dotNetProjectResolver.AddExternalReferenceForMSCorLib();
			this.dotNetProjectResolver.AddExternalReferenceForSystemAssembly("System");
			this.dotNetProjectResolver.AddExternalReferenceForSystemAssembly("System.Data");

            // The three AlneNo.SmartBatch assemblies are loaded from the executable's own
            // directory, not from the cache path.
            string s = Path.GetDirectoryName(Application.ExecutablePath);
			this.dotNetProjectResolver.AddExternalReference(Path.Combine(s, "AlneNo.SmartBatch.Facade.dll"));
			this.dotNetProjectResolver.AddExternalReference(Path.Combine(s, "AlneNo.SmartBatch.Data.dll"));
			this.dotNetProjectResolver.AddExternalReference(Path.Combine(s, "AlneNo.SmartBatch.Util.dll"));
		}

		private void UpdateReferencesList()
		{
		}

		/// <summary>
		/// Expects the extension without its dot and matches it exactly, including case. "cs"
		/// switches to C#, but ".cs" or "CS" matches no case and leaves the current language
		/// loaded. The build tab is hidden during the switch.
		/// </summary>
		private void SetLanguage(string extention)
		{
			bool wasShown = this.buildTab.Visible;
			this.buildTab.Visible = false;

			switch (extention)
			{
				case "cs":
					LoadLanguageDefinition(this.editor, Language.CSharpAddon);
					break;
				case "vb":
					LoadLanguageDefinition(this.editor, Language.VBAddon);
					break;
				case "vbs":
					LoadLanguageDefinition(this.editor, Language.VBScript);
					break;
				case "php":
					LoadLanguageDefinition(this.editor, Language.PHP);
					break;
				// cmd and bat both map to the batch file language.
				case "cmd":
					LoadLanguageDefinition(this.editor, Language.BatchFile);
					break;
				case "bat":
					LoadLanguageDefinition(this.editor, Language.BatchFile);
					break;
				case "ini":
					LoadLanguageDefinition(this.editor, Language.INIFile);
					break;
				case "xml":
					LoadLanguageDefinition(this.editor, Language.XML);
					break;
				case "pl":
					LoadLanguageDefinition(this.editor, Language.Perl);
					break;
				case "js":
					LoadLanguageDefinition(this.editor, Language.JScript);
					break;
				case "java":
					LoadLanguageDefinition(this.editor, Language.Java);
					break;
			}

			// The build tab comes back only if it was visible before the call and the new language
			// is C# or VB. For example, a visible tab followed by "xml" stays hidden, and a hidden
			// tab followed by "cs" also stays hidden.
			if (wasShown)
			{
				if (extention == "vb" || extention == "cs")
				{
					this.buildTab.Visible = true;
				}
			}
		}

		/// <summary>
		/// Every step runs inside one try block. The first exception skips the remaining steps,
		/// such as filling the computer list or opening the file. The exception is shown to the
		/// user and not rethrown, so the constructor goes on to LoadRefs.
		/// </summary>
		private void ProcessStartupParams()
		{
			try 
			{
				// These values are read through the FrmOperation type name, so they are static
				// members of that class rather than settings of this instance.
				this.Size = FrmOperation.editorSize;
				this.Location = FrmOperation.editorLocation;
				this.WindowState = FrmOperation.editorWindowState;
				this.buildTab.Visible = FrmOperation.buildTabVisible;
				this.mnuShowBuildPane.Checked = FrmOperation.buildTabVisible;
				this.buildTab.Size = FrmOperation.buildTabSize;
				
				
				if(this.operationData.ComputerGroup == "<none>" || this.operationData.ComputerGroup == "<local>" || this.operationData.ComputerGroup == string.Empty || this.operationData.ComputerGroup.Length == 0)
					this.cbComputers.Items.Add(Environment.MachineName);
				else
				{
					// Looks up the group by application name and group name through the
					// ComputerGroups facade. The result is cast to ComputerGroupData, so a result
					// of any other type throws and ends up in the catch below.
					ComputerGroupData cgd = (ComputerGroupData)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.ComputerGroups.ToString()).Item(this.operationData.AppName, this.operationData.ComputerGroup);
			
					// Computers are added in the group's own order, so the first member of the
					// group becomes the default selection.
					for(int i = 0; i < cgd.Computers.Count; i++)
						this.cbComputers.Items.Add(cgd.Computers[i]);
				}

				// An empty group leaves the combo box with no selection. Setting SelectedIndex to
				// 0 on an empty list would throw.
				if (this.cbComputers.Items.Count > 0)
				{
					this.cbComputers.SelectedIndex = 0;
				}

				//  open up file on open params
				if ( this.startFileName.Length > 0 )
				{
					// The elapsed load time is written through Trace, so it appears only where a
					// trace listener is attached.
					System.DateTime startTime = System.DateTime.Now;

					OpenFileFromServer(this.startFileName);

					Trace.WriteLine("Document loaded in "+(DateTime.Now-startTime));

					
					// TitleText is formatted with the product name as argument 0 and the start
					// file name as argument 1. The title is set only when a start file was given.
					this.Text = String.Format(TitleText, Application.ProductName, this.startFileName);

				}

			} 
			
			catch ( Exception ex ) 
			{
				// The message combines the start file name, the start language and the exception
				// text. The dialog is owned by this form.
				string error = string.Format("An error occurred:\n\rFilename: {0}\n\rLanguage: {1}\n\rError: {2}", this.startFileName, this.startLanguage, ex.Message);
				RadMessageBox.Show(this, error, Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
			} 

		}

		#endregion

		/// <summary>
		/// Releases the resources used by the <see cref="Control"/>; optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">
		/// <b>true</b> to release both managed and unmanaged resources; <b>false</b> to release only unmanaged resources.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// Managed objects are released only on an explicit Dispose, not during finalization.
			// The resolver is disposed before the designer components, and base.Dispose runs in
			// both cases.
			if (disposing)
			{
                this.dotNetProjectResolver.Dispose();

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
