/*
 * Exposes the design-time folder browser as a toolbox component that has one bool property for
 * each browse style. The flags are kept in fields and combined into a style mask only inside
 * ShowDialog, so any change applies to the next showing. Description and StartLocation pass
 * straight through to the inner browser, and DirectoryPath returns the chosen folder after the
 * dialog closes. Dispose only raises the Disposed event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace AlneNo.SmartBatch.SbAdmin
{
	[DesignTimeVisible(true),ToolboxItem(true)]
	public class FolderDialog : FolderNameEditor, System.ComponentModel.IComponent, System.IDisposable
	{
		/// <summary>
		/// These flags are not pushed to dlg as they change; ConvertStyle reads them when a dialog
		/// is shown.
		/// </summary>
		bool FBrowseForComputer;
		bool FBrowseForEverything;
		bool FBrowseForPrinter;
		bool FDontTranslateTarget;
		bool FNewUI;
		bool FNoNewFolderButton;
		bool FRestrictToDomain;
		bool FRestrictToFilesystem;
		bool FRestrictToSubfolders;
		bool FShowHint;
		bool FShowShareable;
		bool FShowStatusText;
		bool FShowTextBox;
		bool FValidResultsOnly;

		System.Windows.Forms.Design.FolderNameEditor.FolderBrowser dlg =
			new  System.Windows.Forms.Design.FolderNameEditor.FolderBrowser();
		public event EventHandler Disposed;

		/// <summary>
		/// Only NewUI starts true, so with the defaults ConvertStyle returns 0x40.
		/// </summary>
		public FolderDialog()
		{
			Description = "Select a folder";
			FBrowseForComputer = false;
			FBrowseForEverything = false;
			FBrowseForPrinter = false;
			FDontTranslateTarget = false;
			FNewUI = true;
			FNoNewFolderButton = false;
			FRestrictToDomain = false;
			FRestrictToFilesystem = false;
			FRestrictToSubfolders = false;
			FShowHint = false;
			FShowShareable = false;
			FShowTextBox = false;
			FValidResultsOnly = false;
		}

		/// <summary>
		/// Lists the same values that ConvertStyle adds, but ConvertStyle uses literals rather than
		/// this enum, so editing one does not change the other.
		/// </summary>
		public enum FolderNameStyles 
		{
			BrowseForComputer = 0x1000, 
			BrowseForAll = 0x4000,
			BrowseForPrinter = 0x2000,  
			DontTranslateTarget = 0x0400,  
			NewUI = 0x40,  
			NoNewFolderButton = 0x0200,  
			RestrictToDomain = 0x0002, 	
			RestrictToFilesystem = 0x0001, 
			RestrictToSubfolders = 0x0008, 
			ShowHint = 0x100,
			ShowShareable = 0x8000,  
			ShowStatusText = 0x0004,  
			ShowTextBox = 0x0010,  
			ValidResultsOnly = 0x0020,  
			}
		
		public System.Windows.Forms.DialogResult ShowDialog()
			{
				// The style is rebuilt on every call, so property changes made after construction
				// are applied.
				dlg.Style = (System.Windows.Forms.Design.FolderNameEditor.FolderBrowserStyles)ConvertStyle();
				return dlg.ShowDialog();
			}


			public System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.IWin32Window owner)
			{
		dlg.Style = (System.Windows.Forms.Design.FolderNameEditor.FolderBrowserStyles)ConvertStyle();
				return dlg.ShowDialog(owner);
			}

			public string Description
			{
				get { return dlg.Description; }
				set { dlg.Description = value; }
			}

			/// <summary>
			/// Read-only; it holds the folder picked in the last dialog.
			/// </summary>
			public string DirectoryPath
			{
				get	{ return dlg.DirectoryPath; }
			}

			[Category("Misc")]
			public bool BrowseForComputer 
			{
				get	{ return FBrowseForComputer; }
				set { FBrowseForComputer = value; }

			}
				
			[Category("Misc")]
			public bool BrowseForEverything
			{
				get	{ return FBrowseForEverything; }
				set { FBrowseForEverything = value; }
			}
				
			[Category("Misc")]
			public bool BrowseForPrinter
			{
				get	{ return FBrowseForPrinter; }
				set { FBrowseForPrinter = value; }
			}

			[Category("Misc")]
			public bool DontTranslateTarget
			{
				get	{ return FDontTranslateTarget; }
				set { FDontTranslateTarget = value; }
			}
				
			[Category("Misc")]
			public bool NewUI
			{
				get	{ return FNewUI; }
				set { FNewUI = value; }
			}

			[Category("Misc")]
			public bool NoNewFolderButton
			{
				get	{ return FNoNewFolderButton; }
				set { FNoNewFolderButton = value; }
			}
			[Category("Misc")]
			public bool RestrictToDomain
			{
				get	{ return FRestrictToDomain; }
				set { FRestrictToDomain = value; }
			}

			[Category("Misc")]
			public bool RestrictToFilesystem
			{
				get	{ return FRestrictToFilesystem; }
				set { FRestrictToFilesystem = value; }
			}

			[Category("Misc")]
			public bool RestrictToSubfolders
			{
				get	{ return FRestrictToSubfolders; }
				set { FRestrictToSubfolders = value; }
			}
			[Category("Misc")]
			public bool ShowHint
			{
				get	{ return FShowHint; }
				set { FShowHint = value; }
			}
			[Category("Misc")]
			public bool ShowShareable
			{
				get	{ return FShowShareable; }
				set { FShowShareable = value; }
			}
			[Category("Misc")]
			public bool ShowStatusText
			{
				get	{ return FShowStatusText; }
				set { FShowStatusText = value; }
			}
			[Category("Misc")]
			public bool ShowTextBox
			{
				get	{ return FShowTextBox; }
				set { FShowTextBox = value; }
			}
			[Category("Misc")]
			public bool ValidResultsOnly
			{
				get	{ return FValidResultsOnly; }
				set { FValidResultsOnly = value; }
			}

			/// <summary>
			/// Each flag is a distinct single bit, so adding them gives the same result as a
			/// bitwise OR. For example, NewUI plus NoNewFolderButton gives 0x40 + 0x200 = 0x240.
			/// </summary>
			private int ConvertStyle()
			{ 
				int style;
				style = 0;
				if (this.BrowseForComputer) style = style + 0x1000;
				if (this.BrowseForEverything) style = style + 0x4000;
				if (this.BrowseForPrinter) style = style + 0x2000;
				if (this.DontTranslateTarget) style = style + 0x0400;
				if (this.NewUI) style = style + 0x0040;
				if (this.NoNewFolderButton) style = style + 0x0200;
				if (this.RestrictToDomain) style = style + 0x0002;
				if (this.RestrictToFilesystem) style = style + 0x0001;
				if (this.RestrictToSubfolders) style = style + 0x0008;
				if (this.ShowHint) style = style + 0x0100;
				if (this.ShowShareable) style = style + 0x8000;
				if (this.ShowStatusText) style = style + 0x0004;
				if (this.ShowTextBox) style = style + 0x0010;
				if (this.ValidResultsOnly) style = style + 0x0020;
				return style;
			}

		/// <summary>
		/// StartLocation casts these values straight to FolderBrowserFolder, so each number must
		/// match that enum's value for the same folder.
		/// </summary>
		public enum FolderNameFolder
		{
			Desktop = 0,
			Favorites = 6,
			MyComputer = 17,
			MyDocuments= 5,
			MyPictures = 39,
			NetAndDialUpConnections = 49,
			NetworkNeighborhood = 18,
			Printers = 4,
			Recent = 8,
			SendTo = 9,
			StartMenu = 11,
			Templates = 21,
		}
        public FolderNameFolder StartLocation
        {
            get 
            {
                return (FolderNameFolder) dlg.StartLocation;  
            }
            set 
            {
                dlg.StartLocation =  (System.Windows.Forms.Design.FolderNameEditor.FolderBrowserFolder)value;   
            }
        }
        private System.ComponentModel.ISite CurSite;

    /// <summary>
    /// Only notifies subscribers through Disposed, and does nothing when there are none.
    /// </summary>
    public virtual void Dispose()
    {
        if (Disposed!=null)
        {
        Disposed(this, System.EventArgs.Empty);
        }
    }

    public virtual System.ComponentModel.ISite Site 
    { 
        get {return CurSite;} 
        set {CurSite = value;}
    }

	}
}
