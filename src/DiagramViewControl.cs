/*
 * Draws a Windows Forms diagram of one batch object (a step, job or operation) with its related
 * schedules, dependencies, parameter groups, alert lists, computers and containing objects, or
 * passes a dependency diagram to DependsDiagramSupport. Each Diagram method clears the view and
 * fetches data through lazily created remoting proxies. It then places iconic nodes using static
 * layout cursors and joins them with labelled links. The constructor stores the view in a static
 * field, so the static helpers AddLink and MakeIconicNode draw into the most recently constructed
 * control. The last drawn object's name and type stay in static fields so the Refresh and Listview
 * buttons can redraw it, and colours chosen in the options dialog reach the shared link pens on
 * the next redraw.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Northwoods.Go;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.DateSupport;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.SbAdmin.Properties;
using AlneNo.SmartBatch.Util;
using Telerik.WinControls.UI;
using Schedules = AlneNo.SmartBatch.Facade.Schedules;


namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// Hosts a command bar docked at the top and a GoViewGradient that fills the rest; toolbar
	/// clicks zoom, print, redraw, toggle the main tab control or open the colour options.
	/// </summary>
	public class DiagramViewControl : UserControl
	{
		/// <summary>
		/// Replaced with a new DependsDiagramSupport on each DiagramDependencies call.
		/// </summary>
		private DependsDiagramSupport dependsDoc;
		private ImageList ilPalette;
		private GoViewGradient goView1;
		private ImageList ilToolbar;
		private HelpProvider hlpDiagramViewHtml;
		private CommandBarRowElement commandBarRowElement1;
		private CommandBarStripElement commandBarStripElement1;
		private CommandBarButton tbPrint;
		private CommandBarSeparator commandBarSeparator1;
		private CommandBarButton tbZoomIn;
		private CommandBarButton tbZoomOut;
		private CommandBarButton tbNormal;
		private CommandBarSeparator commandBarSeparator2;
		private CommandBarButton tbFit;
		private CommandBarSeparator commandBarSeparator3;
		private CommandBarButton tbListView;
		private CommandBarButton tbHideShowStatus;
		private CommandBarButton tbRefresh;
		private CommandBarSeparator commandBarSeparator4;
		private CommandBarButton tbOptions;
		private CommandBarSeparator commandBarSeparator5;
		private CommandBarButton tbHelp;
		private RadCommandBar cmdBar;
		private IContainer components;

		/// <summary>
		/// Layout cursors for the right column (xLoc, yLoc) and the left column (xLocLeft,
		/// yLocLeft). They are static and ResetDiagramView rewinds them, so all instances share one
		/// layout state.
		/// </summary>
		private static float xLoc;
		private static float yLoc;

		private static float xLocLeft;

		private static float yLocLeft;

		/// <summary>
		/// The link currently highlighted by hover. Its own pen is kept in savePen so it can be put
		/// back when the pointer moves on.
		/// </summary>
		internal static GoLink hoverGol = null;
		internal static GoText emptyText = new GoText();

		internal static string sbDependsName = string.Empty;

		/// <summary>
		/// Name and type of the last diagrammed object, which the Refresh and Listview handlers
		/// read to redraw it. objectType is "Dependency" after a dependency diagram.
		/// </summary>
		internal static string objectName = string.Empty;
		internal static string objectType = string.Empty;

		/// <summary>
		/// Shared pens for the links. SetColors overwrites the first four from the options dialog.
		/// savePen instead holds the hovered link's previous pen.
		/// </summary>
		internal static Pen hoverPen = new Pen(new SolidBrush(Color.Green));
		internal static Pen normalPen = new Pen(new SolidBrush(Color.Yellow));
		internal static Pen dependencyLinkPen = new Pen(new SolidBrush(Color.Navy));
		internal static Pen onErrorPen = new Pen(new SolidBrush(Color.Red));
		internal static Pen savePen = new Pen(new SolidBrush(Color.Yellow));

		/// <summary>
		/// Composite format strings for link text, with argument order fixed by the callers. For
		/// example, DependsObjToObjLinkMsg takes the dependent type and name first, then the type
		/// and name it waits for.
		/// </summary>
		internal static string AlertLinkMsg = "Alert list for Operation {0}";
		internal static string OperatorLinkMsg = "Alert list contains Operator {0}";
		internal static string ParamGroupLinkMsg = "Parameter Group for {0} {1}";
		internal static string ParamLinkMsg = "Parameter is in Parameter Group {0} value = {1}";
		internal static string DependsObjToObjLinkMsg = "The {0} {1} is dependent on the completion of {2} {3}";

		internal static string DependsFileWatchLinkMsg =
			"The {0} {1} will execute when the file watch conditions are met";

		internal static string DependsFileExistsLinkMsg = "The {0} {1} is dependent on the file {2}";
		internal static string ScheduleLinkMsg = "{0} {1}Next Run Date/Time: {2}";
		internal static string ObjectInObjectLinkMsg = "{0} {1} contains {2} {3}";
		internal static string OnErrorLinkMsg = "On Error process {0} {1}";
		internal static string ComputerInOperationMsg = "The Operation {0} runs on computer {1}";
		internal static string ComputerGroupInOperationMsg = "The Operation runs on computer group {0}";
		internal static string ComputerInGroupLinkMsg = "Computer is in Computer Group {0}";

		/// <summary>
		/// Layout spacing and origins: each column step moves 250 across or 60 down. The right
		/// column restarts at (450, 150) and the central object sits at (250, 100).
		/// </summary>
		internal static readonly float xIncrement = 250F;

		internal static readonly float yIncrement = 60F;
		internal static readonly float xDefaultStart = 450F;

		internal static readonly float yDefaultStart = 150F;

		internal static readonly float xFirstNode = 250F;

		internal static readonly float yFirstNode = 100F;

		/// <summary>
		/// Tooltip pattern "kind: name", for example "Schedule: Nightly" for a schedule node.
		/// </summary>
		private static string ToolTipMsg = "{0}: {1}";
		/// <summary>
		/// Set from goView1 in the constructor; every static drawing helper adds to this view's
		/// document.
		/// </summary>
		private static GoView goView = null;
		/// <summary>
		/// One options dialog shared by all instances. SetColors reads its button background
		/// colours as the link colour settings.
		/// </summary>
		internal static FrmDiagramColors frmColors = new FrmDiagramColors();
		/// <summary>
		/// True after a step, job or operation diagram and false after a dependency diagram. It
		/// selects the topic that tbHelp_Click opens.
		/// </summary>
		private static bool diagramObject = true;
		/// <summary>
		/// Set only by DiagramInit and cleared by ResetDiagramView. While true, Refresh and
		/// Listview redraw the dependency diagram instead of an object diagram.
		/// </summary>
		private static bool processDependency = false;

		/// <summary>
		/// Cached remoting proxies. Each getter creates its proxy on first use and reuses it
		/// afterwards.
		/// </summary>
		private static ISchedules schedules = null;
		private static IJobs jobs = null;
		private static ISteps steps = null;
		private static IOperations operations = null;
		private static IDependency depends = null;
		private static INotifications notify = null;
		private static IFacade paramGroups = null;
		private static IFacade parameters = null;
		private static IFacade alertLists = null;
		private static IFacade operators = null;
		private static IFacade computerGroup = null;

		/// <summary>
		/// Copies the options dialog's button colours into the hover, normal, dependency and
		/// on-error pens. ResetDiagramView calls it, so new colours show on the next redraw;
		/// savePen is not touched.
		/// </summary>
		internal void SetColors()
		{
			hoverPen.Color = frmColors.btnLinkHilightX.BackColor;
			normalPen.Color = frmColors.btnNormalLinkX.BackColor;
			dependencyLinkPen.Color = frmColors.btnDependsLinkX.BackColor;
			onErrorPen.Color = frmColors.btnErrorLinkX.BackColor;
		}

		/// <summary>
		/// The static goView is overwritten here, so with several instances the static helpers draw
		/// into the last one created.
		/// </summary>
		public DiagramViewControl()
		{
			InitializeComponent();

			goView = goView1;
		}

		/// <summary>
		///     Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		///     Required method for Designer support - do not modify
		///     the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagramViewControl));
			this.ilPalette = new System.Windows.Forms.ImageList(this.components);
			this.ilToolbar = new System.Windows.Forms.ImageList(this.components);
			this.hlpDiagramViewHtml = new System.Windows.Forms.HelpProvider();
			this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
			this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
			this.cmdBar = new Telerik.WinControls.UI.RadCommandBar();
			this.tbPrint = new Telerik.WinControls.UI.CommandBarButton();
			this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
			this.tbZoomIn = new Telerik.WinControls.UI.CommandBarButton();
			this.tbZoomOut = new Telerik.WinControls.UI.CommandBarButton();
			this.tbNormal = new Telerik.WinControls.UI.CommandBarButton();
			this.commandBarSeparator2 = new Telerik.WinControls.UI.CommandBarSeparator();
			this.tbFit = new Telerik.WinControls.UI.CommandBarButton();
			this.commandBarSeparator3 = new Telerik.WinControls.UI.CommandBarSeparator();
			this.tbListView = new Telerik.WinControls.UI.CommandBarButton();
			this.tbHideShowStatus = new Telerik.WinControls.UI.CommandBarButton();
			this.tbRefresh = new Telerik.WinControls.UI.CommandBarButton();
			this.commandBarSeparator4 = new Telerik.WinControls.UI.CommandBarSeparator();
			this.tbOptions = new Telerik.WinControls.UI.CommandBarButton();
			this.commandBarSeparator5 = new Telerik.WinControls.UI.CommandBarSeparator();
			this.tbHelp = new Telerik.WinControls.UI.CommandBarButton();
			this.goView1 = new AlneNo.SmartBatch.SbAdmin.GoViewGradient();
			((System.ComponentModel.ISupportInitialize)(this.cmdBar)).BeginInit();
			this.SuspendLayout();
			// 
			// ilPalette
			// 
			this.ilPalette.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilPalette.ImageStream")));
			this.ilPalette.TransparentColor = System.Drawing.Color.Transparent;
			this.ilPalette.Images.SetKeyName(0, "");
			this.ilPalette.Images.SetKeyName(1, "");
			this.ilPalette.Images.SetKeyName(2, "");
			this.ilPalette.Images.SetKeyName(3, "");
			this.ilPalette.Images.SetKeyName(4, "");
			this.ilPalette.Images.SetKeyName(5, "");
			this.ilPalette.Images.SetKeyName(6, "");
			this.ilPalette.Images.SetKeyName(7, "");
			this.ilPalette.Images.SetKeyName(8, "");
			this.ilPalette.Images.SetKeyName(9, "");
			this.ilPalette.Images.SetKeyName(10, "");
			this.ilPalette.Images.SetKeyName(11, "");
			this.ilPalette.Images.SetKeyName(12, "");
			this.ilPalette.Images.SetKeyName(13, "");
			// 
			// ilToolbar
			// 
			this.ilToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilToolbar.ImageStream")));
			this.ilToolbar.TransparentColor = System.Drawing.Color.Transparent;
			this.ilToolbar.Images.SetKeyName(0, "");
			this.ilToolbar.Images.SetKeyName(1, "");
			this.ilToolbar.Images.SetKeyName(2, "");
			this.ilToolbar.Images.SetKeyName(3, "");
			this.ilToolbar.Images.SetKeyName(4, "");
			this.ilToolbar.Images.SetKeyName(5, "");
			this.ilToolbar.Images.SetKeyName(6, "");
			this.ilToolbar.Images.SetKeyName(7, "");
			this.ilToolbar.Images.SetKeyName(8, "");
			this.ilToolbar.Images.SetKeyName(9, "");
			this.ilToolbar.Images.SetKeyName(10, "");
			// 
			// commandBarRowElement1
			// 
			this.commandBarRowElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
			this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.commandBarStripElement1});
			this.commandBarRowElement1.Text = "";
			this.commandBarRowElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
			// 
			// commandBarStripElement1
			// 
			this.commandBarStripElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.commandBarStripElement1.DisplayName = "commandBarStripElement1";
			this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.tbPrint,
            this.commandBarSeparator1,
            this.tbZoomIn,
            this.tbZoomOut,
            this.tbNormal,
            this.commandBarSeparator2,
            this.tbFit,
            this.commandBarSeparator3,
            this.tbListView,
            this.tbHideShowStatus,
            this.tbRefresh,
            this.commandBarSeparator4,
            this.tbOptions,
            this.commandBarSeparator5,
            this.tbHelp});
			this.commandBarStripElement1.Name = "commandBarStripElement1";
			this.commandBarStripElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
			// 
			// cmdBar
			// 
			this.cmdBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.cmdBar.ImageList = this.ilToolbar;
			this.cmdBar.Location = new System.Drawing.Point(0, 0);
			this.cmdBar.Name = "cmdBar";
			this.cmdBar.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
			this.cmdBar.Size = new System.Drawing.Size(552, 55);
			this.cmdBar.SmallImageList = this.ilToolbar;
			this.cmdBar.TabIndex = 15;
			// 
			// tbPrint
			// 
			this.tbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tbPrint.Image")));
			this.tbPrint.ImageIndex = 0;
			this.tbPrint.Name = "tbPrint";
			this.tbPrint.Text = "commandBarButton1";
			this.tbPrint.ToolTipText = "Print";
			this.tbPrint.Click += new System.EventHandler(this.tbPrint_Click);
			// 
			// commandBarSeparator1
			// 
			this.commandBarSeparator1.DisplayName = "commandBarSeparator1";
			this.commandBarSeparator1.Name = "commandBarSeparator1";
			this.commandBarSeparator1.Text = "";
			this.commandBarSeparator1.VisibleInOverflowMenu = false;
			// 
			// tbZoomIn
			// 
			this.tbZoomIn.DisplayName = "commandBarButton2";
			this.tbZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("tbZoomIn.Image")));
			this.tbZoomIn.ImageIndex = 1;
			this.tbZoomIn.Name = "tbZoomIn";
			this.tbZoomIn.Text = "";
			this.tbZoomIn.ToolTipText = "Zoom in";
			this.tbZoomIn.Click += new System.EventHandler(this.tbZoomIn_Click);
			// 
			// tbZoomOut
			// 
			this.tbZoomOut.DisplayName = "commandBarButton3";
			this.tbZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("tbZoomOut.Image")));
			this.tbZoomOut.ImageIndex = 2;
			this.tbZoomOut.Name = "tbZoomOut";
			this.tbZoomOut.Text = "commandBarButton3";
			this.tbZoomOut.ToolTipText = "Zoom out";
			this.tbZoomOut.Click += new System.EventHandler(this.tbZoomOut_Click);
			// 
			// tbNormal
			// 
			this.tbNormal.DisplayName = "commandBarButton4";
			this.tbNormal.Image = ((System.Drawing.Image)(resources.GetObject("tbNormal.Image")));
			this.tbNormal.ImageIndex = 3;
			this.tbNormal.Name = "tbNormal";
			this.tbNormal.Text = "commandBarButton4";
			this.tbNormal.ToolTipText = "Zoom normal";
			this.tbNormal.Click += new System.EventHandler(this.tbNormal_Click);
			// 
			// commandBarSeparator2
			// 
			this.commandBarSeparator2.DisplayName = "commandBarSeparator2";
			this.commandBarSeparator2.Name = "commandBarSeparator2";
			this.commandBarSeparator2.Text = "";
			this.commandBarSeparator2.VisibleInOverflowMenu = false;
			// 
			// tbFit
			// 
			this.tbFit.DisplayName = "commandBarButton5";
			this.tbFit.Image = ((System.Drawing.Image)(resources.GetObject("tbFit.Image")));
			this.tbFit.ImageIndex = 4;
			this.tbFit.Name = "tbFit";
			this.tbFit.Text = "commandBarButton5";
			this.tbFit.ToolTipText = "Fit";
			this.tbFit.Click += new System.EventHandler(this.tbFit_Click);
			// 
			// commandBarSeparator3
			// 
			this.commandBarSeparator3.DisplayName = "commandBarSeparator3";
			this.commandBarSeparator3.Name = "commandBarSeparator3";
			this.commandBarSeparator3.Text = "";
			this.commandBarSeparator3.VisibleInOverflowMenu = false;
			// 
			// tbListView
			// 
			this.tbListView.DisplayName = "commandBarButton6";
			this.tbListView.Image = ((System.Drawing.Image)(resources.GetObject("tbListView.Image")));
			this.tbListView.ImageIndex = 8;
			this.tbListView.Name = "tbListView";
			this.tbListView.Text = "commandBarButton6";
			this.tbListView.ToolTipText = "Listview";
			this.tbListView.Click += new System.EventHandler(this.tbListview_Click);
			// 
			// tbHideShowStatus
			// 
			this.tbHideShowStatus.DisplayName = "commandBarButton7";
			this.tbHideShowStatus.Image = ((System.Drawing.Image)(resources.GetObject("tbHideShowStatus.Image")));
			this.tbHideShowStatus.ImageIndex = 7;
			this.tbHideShowStatus.Name = "tbHideShowStatus";
			this.tbHideShowStatus.Text = "commandBarButton7";
			this.tbHideShowStatus.ToolTipText = "Hide/Show Status";
			this.tbHideShowStatus.Click += new System.EventHandler(this.tbHideShowStatus_Click);
			// 
			// tbRefresh
			// 
			this.tbRefresh.DisplayName = "commandBarButton8";
			this.tbRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tbRefresh.Image")));
			this.tbRefresh.ImageIndex = 5;
			this.tbRefresh.Name = "tbRefresh";
			this.tbRefresh.Text = "commandBarButton8";
			this.tbRefresh.ToolTipText = "Refresh";
			this.tbRefresh.Click += new System.EventHandler(this.tbRefresh_Click);
			// 
			// commandBarSeparator4
			// 
			this.commandBarSeparator4.DisplayName = "commandBarSeparator4";
			this.commandBarSeparator4.Name = "commandBarSeparator4";
			this.commandBarSeparator4.Text = "";
			this.commandBarSeparator4.VisibleInOverflowMenu = false;
			// 
			// tbOptions
			// 
			this.tbOptions.DisplayName = "commandBarButton9";
			this.tbOptions.Image = ((System.Drawing.Image)(resources.GetObject("tbOptions.Image")));
			this.tbOptions.ImageIndex = 10;
			this.tbOptions.Name = "tbOptions";
			this.tbOptions.Text = "commandBarButton9";
			this.tbOptions.ToolTipText = "Options";
			this.tbOptions.Click += new System.EventHandler(this.tbOptions_Click);
			// 
			// commandBarSeparator5
			// 
			this.commandBarSeparator5.DisplayName = "commandBarSeparator5";
			this.commandBarSeparator5.Name = "commandBarSeparator5";
			this.commandBarSeparator5.Text = "";
			this.commandBarSeparator5.VisibleInOverflowMenu = false;
			// 
			// tbHelp
			// 
			this.tbHelp.DisplayName = "commandBarButton10";
			this.tbHelp.Image = global::AlneNo.SmartBatch.SbAdmin.Properties.Resources.help_icon16;
			this.tbHelp.Name = "tbHelp";
			this.tbHelp.Text = "commandBarButton10";
			this.tbHelp.ToolTipText = "Help";
			this.tbHelp.Click += new System.EventHandler(this.tbHelp_Click);
			// 
			// goView1
			// 
			this.goView1.AllowLink = false;
			this.goView1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.goView1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.goView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.goView1.BoundingHandlePenWidth = 4F;
			this.goView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.goView1.DragsRealtime = true;
			this.goView1.HoverDelay = 10;
			this.goView1.ImageList = this.ilPalette;
			this.goView1.Location = new System.Drawing.Point(0, 0);
			this.goView1.Name = "goView1";
			this.goView1.PrimarySelectionColor = System.Drawing.Color.LawnGreen;
			this.goView1.SecondarySelectionColor = System.Drawing.Color.Khaki;
			this.goView1.Size = new System.Drawing.Size(552, 288);
			this.goView1.TabIndex = 13;
			this.goView1.Text = "goView1";
			this.goView1.ObjectHover += new Northwoods.Go.GoObjectEventHandler(this.goView1_ObjectHover);
			this.goView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.goView1_MouseDown);
			// 
			// DiagramViewControl
			// 
			this.Controls.Add(this.cmdBar);
			this.Controls.Add(this.goView1);
			this.Name = "DiagramViewControl";
			this.Size = new System.Drawing.Size(552, 288);
			((System.ComponentModel.ISupportInitialize)(this.cmdBar)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		/// Pre-increments, then returns the new value: with xLoc at 450 after a reset, GetxLoc
		/// returns 700 and leaves xLoc at 700.
		/// </summary>
		internal static float GetxLoc()
		{
			return xLoc += xIncrement;
		}


		/// <summary>
		/// With yLoc at 150, this returns 210. Callers pass first ? yLoc : GetyLoc(), so the first
		/// node in a column takes the current row and each later node moves down 60.
		/// </summary>
		internal static float GetyLoc()
		{
			return yLoc += yIncrement;
		}

		/// <summary>
		/// Left-column counterparts of GetxLoc and GetyLoc, advancing xLocLeft and yLocLeft by the
		/// same 250 and 60 steps.
		/// </summary>
		internal static float GetxLocLeft()
		{
			return xLocLeft += xIncrement;
		}


		internal static float GetyLocLeft()
		{
			return yLocLeft += yIncrement;
		}

		/// <summary>
		/// Initializes Remote, whose Url method every facade getter below uses to build its
		/// endpoint.
		/// </summary>
		internal void SetupRemoting()
		{
			Remote.Initialize("0");
		}

		/// <summary>
		/// Activator.GetObject returns a transparent proxy without contacting the server, and the
		/// result is cast to the concrete facade class. GetSchedule and GetSchedules share the
		/// schedules field but name their endpoint differently, so whichever runs first decides the
		/// URL of the cached proxy.
		/// </summary>
		internal static Schedules GetSchedule()
		{
			if (schedules == null)
			{
				schedules =
					(ISchedules) Activator.GetObject(typeof (ISchedules), Remote.Url("Schedules"));
			}

			return (Schedules) schedules;
		}


		/// <summary>
		/// Same lazy pattern as the other getters, with the endpoint named after the FacadeUrl enum
		/// member.
		/// </summary>
		internal static Jobs GetJobs()
		{
			if (jobs == null)
			{
				jobs =
					(IJobs) Activator.GetObject(typeof (IJobs), Remote.Url(FacadeUrl.Jobs.ToString()));
			}

			return (Jobs) jobs;
		}

		internal static Steps GetSteps()
		{
			if (steps == null)
			{
				steps =
					(ISteps) Activator.GetObject(typeof (ISteps), Remote.Url(FacadeUrl.Steps.ToString()));
			}

			return (Steps) steps;
		}


		internal static Operations GetOperations()
		{
			if (operations == null)
			{
				operations =
					(IOperations) Activator.GetObject(typeof (IOperations), Remote.Url(FacadeUrl.Operations.ToString()));
			}

			return (Operations) operations;
		}

		internal static Schedules GetSchedules()
		{
			if (schedules == null)
			{
				schedules =
					(ISchedules) Activator.GetObject(typeof (ISchedules), Remote.Url(FacadeUrl.Schedules.ToString()));
			}

			return (Schedules) schedules;
		}

		internal static Facade.Dependency GetDependency()
		{
			if (depends == null)
			{
				depends =
					(IDependency) Activator.GetObject(typeof (IDependency), Remote.Url(FacadeUrl.Dependency.ToString()));
			}

			return (Facade.Dependency) depends;
		}


		/// <summary>
		/// The IFacade getters return the proxy without a cast. Callers cast the result of Item to
		/// the data type they expect.
		/// </summary>
		internal static IFacade GetAlerts()
		{
			if (alertLists == null)
			{
				alertLists =
					(IFacade) Activator.GetObject(typeof (IFacade), Remote.Url(FacadeUrl.Alerts.ToString()));
			}

			return alertLists;
		}

		internal static IFacade GetParamGroups()
		{
			if (paramGroups == null)
			{
				paramGroups =
					(IFacade) Activator.GetObject(typeof (IFacade), Remote.Url(FacadeUrl.ParameterGroups.ToString()));
			}

			return paramGroups;
		}

		internal static IFacade GetComputerGroup()
		{
			if (computerGroup == null)
			{
				computerGroup =
					(IFacade) Activator.GetObject(typeof (IFacade), Remote.Url(FacadeUrl.ComputerGroups.ToString()));
			}

			return computerGroup;
		}


		internal static IFacade GetParam()
		{
			if (parameters == null)
			{
				parameters =
					(IFacade) Activator.GetObject(typeof (IFacade), Remote.Url(FacadeUrl.Parameters.ToString()));
			}

			return parameters;
		}


		/// <summary>
		/// Uses the literal endpoint name "Notification" rather than a FacadeUrl member.
		/// </summary>
		internal static Notifications GetNotification()
		{
			if (notify == null)
			{
				notify =
					(INotifications) Activator.GetObject(typeof (INotifications), Remote.Url("Notification"));
			}
			return (Notifications) notify;
		}


		internal static IFacade GetOperator()
		{
			if (operators == null)
			{
				operators =
					(IFacade) Activator.GetObject(typeof (IFacade), Remote.Url(FacadeUrl.Operators.ToString()));
			}

			return operators;
		}


		/// <summary>
		/// Shorthand for an unlabelled link drawn with normalPen.
		/// </summary>
		internal static void AddLink(IGoPort fromPort, IGoPort toPort, object linkObject, Arrows arrows)
		{
			AddLink(fromPort, toPort, string.Empty, linkObject, normalPen, arrows);
		}


		/// <summary>
		/// Builds a LabeledLink between two ports and adds it to the shared view's document. An
		/// empty labelText leaves ToLabel null; any other text gets an 8-point, bordered,
		/// navy-on-green label at the target end. linkObjects becomes the link's UserObject,
		/// usually a LinkObjects carrying the LinkToText message. Arrows.Both sets both arrowheads,
		/// ToArrow or FromArrow sets one, and any other value, such as None, sets neither.
		/// </summary>
		internal static void AddLink(IGoPort fromPort, IGoPort toPort, string labelText, object linkObjects, Pen linkPen,
			Arrows arrows)
		{
			LabeledLink loop = new LabeledLink();
			loop.FromPort = fromPort;
			loop.ToPort = toPort;
			GoText label = new GoText();
			label.TextColor = Color.Navy;
			label.BackgroundColor = Color.GreenYellow;
			label.Bordered = true;
			if (labelText == string.Empty)
			{
				loop.ToLabel = null;
			}
			else
			{
				label.Text = labelText;
				label.FontSize = 8F;
				loop.ToLabel = label;
			}
			loop.UserObject = linkObjects;
			if (arrows == Arrows.Both || arrows == Arrows.ToArrow)
			{
				loop.ToArrow = true;
			}
			if (arrows == Arrows.Both || arrows == Arrows.FromArrow)
			{
				loop.FromArrow = true;
			}
			loop.Pen = linkPen;
			goView.Document.Add(loop);
		}


		/// <summary>
		/// Initializes the node with palette image idx and label text name, turns off editing,
		/// sizes the icon to 32 by 32 and makes the port cover it so links attach to the icon.
		/// UserObject is the node itself, which is why callers cast iNode.UserObject back to the Dv
		/// class they passed in and call ExpandNode on it. The icon, not the whole node, is placed
		/// at (x, y).
		/// </summary>
		internal static GoIconicNode MakeIconicNode(GoIconicNode n, int idx, string objectName, string name, object nodeObject, float x,
			float y)
		{
			n.Initialize(null, idx, name);
			n.Editable = false;
			n.Label.Editable = false;
			n.Label.Alignment = GoObject.MiddleTop;
			n.Label.Text = name;
			n.Icon.Size = new SizeF(32F, 32F);
			n.Port.Bounds = n.Icon.Bounds;
			n.ToolTipText = string.Format(ToolTipMsg, objectName, name);
			n.Label.Bordered = false;
			n.UserObject = n;
			n.Icon.Position = new PointF(x, y);
			goView.Document.Add(n);
			return n;
		}


		private void DiagramViewControl_Load(object sender, EventArgs e)
		{
			goView1.AllowLink = false;
			goView1.AllowEdit = false;
		}


		private void mnuPrint_Click(object sender, EventArgs e)
		{
			goView1.Print();
		}


		private void mnuPrintPreview_Click(object sender, EventArgs e)
		{
			goView1.PrintPreview();
		}

		/// <summary>
		/// Reapplies the pen colours and empties the document. It then rewinds the right column to
		/// (450, 150) and the left column to (0, 0); the Diagram methods later move the left column
		/// next to the central node.
		/// </summary>
		private void ResetDiagramView()
		{
			SetColors();
			goView1.Document.Clear();
			processDependency = false;
			xLoc = xDefaultStart;
			yLoc = yDefaultStart;
			xLocLeft = 0;
			yLocLeft = 0;
		}


		/// <summary>
		/// Fetches the schedule and places it in the left column at xLocLeft. When firstLeftLoc is
		/// true it uses yLocLeft unchanged; otherwise it moves down 60 first. The link text is the
		/// formatted schedule column, a line break, then the next run date and start time.
		/// firstLeftLoc is always cleared so the next left-column node goes lower.
		/// </summary>
		private void ScheduleNode(string scheduleName, string objectType, string objectName, GoIconicNode fromNode,
			object linkObject, ref bool firstLeftLoc, ref float x, ref float y)
		{
			ScheduleData schedData = (ScheduleData) GetSchedules().Item(FrmMain.CurrentAppName, scheduleName);

			GoIconicNode iNode = MakeIconicNode(new DvSchedule(schedData), (int)Images.Schedule, "Schedule", schedData.SchedName,
				schedData, xLocLeft, firstLeftLoc ? yLocLeft : GetyLocLeft());

			LinkObjects lo = new LinkObjects(
				linkObject, schedData);
			lo.LinkToText =
				string.Format(ScheduleLinkMsg, global::AlneNo.SmartBatch.SbAdmin.ScheduleNode.FormatScheduleColumn(schedData), Environment.NewLine,
					schedData.NextRunDate.ToLongDateString() + " " + schedData.StartTime.ToShortTimeString());

			AddLink(fromNode.Port, iNode.Port, lo, Arrows.None);
			firstLeftLoc = false;
		}

		private void ComputerNode(OperationData od, GoIconicNode fromNode, ref bool first, PointF lastPosition)
		{
			GoIconicNode iNode = null;
			LinkObjects lo = null;

			if (od.ComputerGroup.ToLower() == "<none>" ||
				od.ComputerGroup.Trim().Length == 0
				|| od.ComputerGroup.ToLower() == "local" || od.SpecificComputer)
			{
				// running locally, no computer group or local
				string name = od.SpecificComputer ? od.ComputerGroup : "Local";
				iNode = MakeIconicNode(new DvComputer(od), (int)Images.Computer, "Computer", name, od, xLoc, first ? yLoc : GetyLoc());

				lo = new LinkObjects(od, od);
				lo.LinkToText = string.Format(ComputerInOperationMsg, od.ComputerGroup, "Local");

				AddLink(fromNode.Port, iNode.Port, lo, Arrows.None);
				// This branch clears first itself before it returns.
				first = false;
				return;
			}
			else
			{
				if (od.SpecificComputer == false)
				{
					ComputerGroupData cgd =
						(ComputerGroupData)GetComputerGroup().Item(FrmMain.CurrentAppName, od.ComputerGroup);

					DvComputerGroup dv = new DvComputerGroup(true, cgd, od);
					iNode = MakeIconicNode(dv, (int)Images.ComputerGroup, "Computer Group", cgd.Name, cgd, xLoc,
						first ? yLoc : GetyLoc());

					lo = new LinkObjects(od, cgd);
					lo.LinkToText = string.Format(ComputerGroupInOperationMsg, od.Name);

					AddLink(fromNode.Port, iNode.Port, lo, Arrows.None);
					// expand
					if (iNode != null)
					{
						// The group's members are laid out by ExpandNode, and yLoc moves to the
						// last member's Y so later right-column nodes go below them.
						lastPosition = dv.ExpandNode();
						if (lastPosition != PointF.Empty)
						{
							// Convert.ToInt32 rounds the Y to a whole number before it is stored
							// back into the float cursor.
							yLoc = Convert.ToInt32(lastPosition.Y);
						}
					}
				}
			}
			first = false;
		}


		private void ParamGroupNode(string objectType, string objectName, string paramGroup, GoIconicNode fromNode,
			object linkObject, ref bool first, PointF lastPosition)
		{
			ParamGroupData pg = null;
			if (paramGroup != null && paramGroup.Length != 0 && paramGroup != "<none>")
			{
				GoIconicNode iNode = null;
				if (paramGroup != "<none>" &&
					paramGroup != "<all>")
				{
					pg = (ParamGroupData) GetParamGroups().Item(FrmMain.CurrentAppName, paramGroup);
					iNode = MakeIconicNode(new DvParameterGroup(true, pg, linkObject),
						(int)Images.ParameterGroup, "Parameter Group", pg.Name, pg, xLoc, first ? yLoc : GetyLoc());
				}
				else
				{
					pg = new ParamGroupData();
					pg.AppName = FrmMain.CurrentAppName;
					pg.Name = "<all>";

					iNode = MakeIconicNode(new DvParameterGroup(true, pg, linkObject),
						(int)Images.ParameterGroup, "Parameter Group", pg.Name, pg, xLoc, first ? yLoc : GetyLoc());
				}
				LinkObjects lo = new LinkObjects(linkObject, pg);
				lo.LinkToText = string.Format(ParamGroupLinkMsg, objectType, objectName);

				AddLink(fromNode.Port, iNode.Port, lo, Arrows.None);

				// expand
				if (iNode != null)
				{
					lastPosition = ((DvParameterGroup) iNode.UserObject).ExpandNode();
					if (lastPosition != PointF.Empty)
					{
						yLoc = Convert.ToInt32(lastPosition.Y);
					}
				}
				first = false;
			}
		}


		/// <summary>
		/// Palette image per dependency type: FileExists and any other type use its file image,
		/// DirectoryChange the file watch image, ObjectToObject the object image.
		/// </summary>
		private int GetDependsImageIndex(DependencyData dd)
		{
			if (dd.DependencyType == DependencyTypes.FileExists)
			{
				return (int)Images.DependencyFileExists;
			}

			if (dd.DependencyType == DependencyTypes.DirectoryChange)
			{
				return (int)Images.DependencyFileWatch;
			}

			return dd.DependencyType == DependencyTypes.ObjectToObject ? (int)Images.DependencyObjectToObject : (int)Images.DependencyFileExists;
		}

		/// <summary>
		/// Draws each dependency of the given object in the right column with the dependency pen.
		/// It also recentres linkNode vertically on one dependency row. compareValue starts at 0
		/// when the list's Capacity is 1 and at 1 otherwise, and grows per entry until it equals
		/// Count / 2. Example: four dependencies with Capacity above 1 give midPoint 2, which
		/// matches on the second entry, so linkNode takes that node's Y. If no entry matches,
		/// linkNode stays where it is.
		/// </summary>
		private void DependencyNode(string objectType, string objectName, object linkObject, GoIconicNode linkNode, ref bool first)
		{
			SortedList sl = GetDependency().ObjectList(FrmMain.CurrentAppName, objectType, objectName);
			if (sl != null && sl.Count != 0)
			{
				int midPoint = sl.Count / 2;
				
				int compareValue = GetCompareValue(sl.Capacity);
				PointF lastPos = PointF.Empty;
				foreach (DictionaryEntry de in sl)
				{
					DependencyData dd = (DependencyData) de.Value;

					GoIconicNode iNode = MakeIconicNode(new DvDepends(false, dd), GetDependsImageIndex(dd),
						"Dependency", dd.Name, dd, xLoc, first ? yLoc : GetyLoc());

					LinkObjects lo = new LinkObjects(linkObject, dd);
					// For an object-to-object dependency the text names the dependency's own
					// object and the object it waits for, not the diagrammed object's parameters.
					if (dd.DependencyType == DependencyTypes.FileExists)
					{
						lo.LinkToText = string.Format(DependsFileExistsLinkMsg, objectType, objectName, dd.FileName);
					}
					else if (dd.DependencyType == DependencyTypes.DirectoryChange)
					{
						lo.LinkToText = string.Format(DependsFileWatchLinkMsg, objectType, objectName);
					}
					else if (dd.DependencyType == DependencyTypes.ObjectToObject)
					{
						lo.LinkToText = string.Format(DependsObjToObjLinkMsg, dd.ObjectType, dd.ObjectName, dd.CompObjectType,
							dd.CompObjectName);
					}

					AddLink(linkNode.Port, iNode.Port, string.Empty, lo, dependencyLinkPen, Arrows.None);
					first = false;
					if (midPoint == compareValue)
					{
						lastPos = new PointF(linkNode.Position.X, iNode.Location.Y);
					}
					compareValue++;
				}
				if (lastPos != PointF.Empty)
				{
					linkNode.Position = lastPos;
				}
			}
		}


		/// <summary>
		/// Places the step at (250, 100), selects it and draws its dependencies in the right
		/// column. DvStep then expands its members starting one row further down. The left column
		/// starts 150 left of the step at its Y; the schedule and every job containing the step
		/// stack down that column.
		/// </summary>
		internal void DiagramStep(string name)
		{
			// set help
			AdminHelp.SetHelp(this, hlpDiagramViewHtml, 
				Enum.GetName(typeof(HelpTopics), HelpTopics.StepDiagramBugFixed));

			diagramObject = true;
			objectName = name;
			objectType = ObjectTypes.Step.ToString();
			ResetDiagramView();

			StepData sd = (StepData) GetSteps().Item(FrmMain.CurrentAppName, name);
			bool first = true;
			bool firstLeft = true;

			GoIconicNode stepNode = MakeIconicNode(new DvStep(false, sd), (int)Images.Step, ObjectTypes.Step.ToString(), name, sd, xFirstNode,
				yFirstNode);
			goView.Selection.Add(stepNode);
			DependencyNode(ObjectTypes.Step.ToString(), sd.Name, sd, stepNode, ref first);

			// get last position for Parameter Group
			PointF lastPosition = PointF.Empty;

			lastPosition = ((DvStep) stepNode.UserObject).ExpandNode(xLoc, GetyLoc());
			// Read after DependencyNode, which may have moved the step vertically, so the left
			// column lines up with the step's final row.
			xLocLeft = Convert.ToInt32(stepNode.Position.X) - 150;
			yLocLeft = Convert.ToInt32(stepNode.Position.Y);

			// SCHEDULE NODE
			if (sd.SchedName != null && sd.SchedName.Length != 0 && sd.SchedName != "<none>")
			{
				ScheduleNode(sd.SchedName, ObjectTypes.Step.ToString(), sd.Name, stepNode, sd, ref firstLeft, ref xLocLeft,
					ref yLocLeft);
			}

			// DvParameter GROUP
			ParamGroupNode(ObjectTypes.Step.ToString(), sd.Name, sd.ParamList, stepNode, sd, ref first, lastPosition);

			// display if the file is included in a job
			SortedList jobNodeList = GetJobs().StepContainedInJobs(FrmMain.CurrentAppName, sd.Name);

			if (jobNodeList != null)
			{
				GoIconicNode iNode = null;
				foreach (DictionaryEntry de in jobNodeList)
				{
					JobData jd = (JobData) de.Value;

					iNode = MakeIconicNode(new DvJob(false, jd), (int)Images.Job, ObjectTypes.Job.ToString(), jd.Name, jd, xLocLeft,
						firstLeft ? yLocLeft : GetyLocLeft());

					LinkObjects lo = new LinkObjects(
						sd, jd);
					lo.LinkToText = string.Format(ObjectInObjectLinkMsg, ObjectTypes.Job.ToString(), jd.Name, ObjectTypes.Step.ToString(),
						sd.Name);

					AddLink(stepNode.Port, iNode.Port, string.Empty, lo, normalPen, Arrows.None);
					firstLeft = false;
				}
			}
		}


		/// <summary>
		/// Uses the same layout as DiagramStep but without the list of containing jobs.
		/// </summary>
		internal void DiagramJob(string name)
		{
			// set help
			AdminHelp.SetHelp(this, hlpDiagramViewHtml,
				Enum.GetName(typeof(HelpTopics), HelpTopics.StepDiagramBugFixed));

			diagramObject = true;
			objectName = name;
			objectType = ObjectTypes.Job.ToString();
			ResetDiagramView();

			JobData jd = (JobData) GetJobs().Item(FrmMain.CurrentAppName, name);
			bool first = true;
			bool firstLeft = true;
			PointF lastPosition = PointF.Empty;

			GoIconicNode iNode = MakeIconicNode(new DvJob(false, jd), (int)Images.Job, ObjectTypes.Job.ToString(), name, jd, xFirstNode,
				yFirstNode);
			goView.Selection.Add(iNode);
			DependencyNode(ObjectTypes.Job.ToString(), jd.Name, jd, iNode, ref first);

			// get last position for Parameter Group
			lastPosition = ((DvJob) iNode.UserObject).ExpandNode(xLoc, GetyLoc());
			xLocLeft = Convert.ToInt32(iNode.Position.X) - 150;
			yLocLeft = Convert.ToInt32(iNode.Position.Y);
			// display schedule if present
			if (jd.SchedName != null && jd.SchedName.Length != 0 && jd.SchedName != "<none>")
			{
				ScheduleNode(jd.SchedName, ObjectTypes.Job.ToString(), jd.Name, iNode, jd, ref firstLeft, ref xLocLeft, ref yLocLeft);
			}

			// reset to job locations since the step locations are unknown
			xLoc = lastPosition.X;
			yLoc = lastPosition.Y;

			// display Parameter Group if present
			ParamGroupNode(ObjectTypes.Job.ToString(), jd.Name, jd.ParamList, iNode, jd, ref first, lastPosition);
		}

		/// <summary>
		/// Start value for the midpoint counters: 0 for a count of 1 and 1 otherwise. A single item
		/// therefore matches midpoint 0 on its first pass.
		/// </summary>
		internal static int GetCompareValue(int count)
		{
			return count == 1 ? 0 : 1;
		}

		/// <summary>
		/// In the right column, from top to bottom: dependencies, the alert list with its expanded
		/// members, the computer or computer group, then the parameter group, with an extra 60 gap
		/// after anything already drawn. In the left column: the schedule, the on-error object
		/// drawn with the error pen, and each step that contains the operation. Jobs containing
		/// each of those steps form another column 250 further left.
		/// </summary>
		internal void DiagramOperation(string name)
		{
			// set help
			AdminHelp.SetHelp(this, hlpDiagramViewHtml,
				Enum.GetName(typeof(HelpTopics), HelpTopics.StepDiagramBugFixed));

			diagramObject = true;
			objectName = name;
			objectType = ObjectTypes.Operation.ToString();
			ResetDiagramView();

			OperationData od = (OperationData) GetOperations().Item(FrmMain.CurrentAppName,
				name);
			bool first = true;
			bool firstLeft = true;

			GoIconicNode iNode = MakeIconicNode(new DvOperation(false, od), (int)Images.Operation, ObjectTypes.Operation.ToString(), name, od, xFirstNode,
				yFirstNode);
			goView.Selection.Add(iNode);
			DependencyNode(ObjectTypes.Operation.ToString(), od.Name, od, iNode, ref first);
			// When dependencies were drawn, first is false and one blank row is added before the
			// alert list.
			if (!first) yLoc += yIncrement;

			// get last position for Parameter Group
			PointF lastPosition = PointF.Empty;

			// show alert list
			AlertData al = null;

			// show alert list if present
			if (od.AlertName != null && od.AlertName.Length != 0 && od.AlertName != "<none>")
			{
				GoIconicNode alertNode = null;
				if (od.AlertName != "<none>")
				{
					al = (AlertData) GetAlerts().Item(FrmMain.CurrentAppName, od.AlertName);
					alertNode = MakeIconicNode(new DvAlert(true, al, od), 3, "Alert List", od.AlertName, al, xLoc,
						first ? yLoc : GetyLoc());

					LinkObjects lo = new LinkObjects(od, al);
					lo.LinkToText = string.Format(AlertLinkMsg, od.Name);

					AddLink(iNode.Port, alertNode.Port, lo, Arrows.None);
				}

				// expand
				if (alertNode != null)
				{
					// Expanding the alert list places its members; yLoc moves to the last one so
					// the computer node goes below them.
					lastPosition = ((DvAlert) alertNode.UserObject).ExpandNode();
					if (lastPosition != PointF.Empty)
					{
						yLoc = Convert.ToInt32(lastPosition.Y);
					}
				}
				first = false;
			}

			// show Computer Group if present
			ComputerNode(od, iNode, ref first, lastPosition);

			// Adds another blank row before the parameter group when anything was drawn above it.
			if (! first) yLoc += yIncrement;
			// show Parameter Group if present
			ParamGroupNode(ObjectTypes.Operation.ToString(), od.Name, od.ParamList, iNode, od, ref first, lastPosition);

			// The left column is anchored 150 left of the operation, after any vertical move made
			// by DependencyNode.
			xLocLeft = Convert.ToInt32(iNode.Position.X) - 150;
			yLocLeft = Convert.ToInt32(iNode.Position.Y);
			// display schedule if present
			if (od.SchedName != null && od.SchedName.Length != 0 && od.SchedName != "<none>")
			{
				ScheduleNode(od.SchedName, ObjectTypes.Operation.ToString(), od.Name, iNode, od, ref firstLeft, ref xLocLeft,
					ref yLocLeft);
			}

			// show on error object if present
			if (od.OnErrorObjectName != null && od.OnErrorObjectName.Length != 0 &&
				od.OnErrorObjectName != "<none>"
				&& od.OnErrorObjectType != null && od.OnErrorObjectType.Length != 0
				&& od.OnErrorObjectType != "<none>")
			{
				GoIconicNode level3Node = null;
				object linkObject = null;
				// The on-error target is fetched as an operation, step or job according to
				// OnErrorObjectType and placed next in the left column. linkObject becomes the
				// target of the LinkObjects.
				if (od.OnErrorObjectType == ObjectTypes.Operation.ToString())
				{
					OperationData eod = (OperationData)GetOperations().Item(FrmMain.CurrentAppName, od.OnErrorObjectName);
					level3Node = MakeIconicNode(new DvOperation(false, eod), (int)Images.Operation, ObjectTypes.Operation.ToString(),
						od.OnErrorObjectName, eod, xLocLeft, firstLeft ? yLocLeft : GetyLocLeft());

					linkObject = eod;
					firstLeft = false;
				}
				else if (od.OnErrorObjectType == ObjectTypes.Step.ToString())
				{
					StepData sd = (StepData)GetSteps().Item(FrmMain.CurrentAppName, od.OnErrorObjectName);
					linkObject = sd;

					level3Node = MakeIconicNode(new DvStep(false, sd), (int)Images.Step, ObjectTypes.Step.ToString(), od.OnErrorObjectName,
						sd, xLocLeft, firstLeft ? yLocLeft : GetyLocLeft());
					firstLeft = false;
				}
				else if (od.OnErrorObjectType == ObjectTypes.Job.ToString())
				{
					JobData jd = (JobData)GetJobs().Item(FrmMain.CurrentAppName, od.OnErrorObjectName);
					linkObject = jd;

					level3Node = MakeIconicNode(new DvJob(false, jd), (int)Images.Job, ObjectTypes.Job.ToString(), od.OnErrorObjectName,
						jd, xLocLeft, firstLeft ? yLocLeft : GetyLocLeft());
					firstLeft = false;
				}

				// create link
				LinkObjects lo = new LinkObjects(od, linkObject);
				lo.LinkToText = string.Format(OnErrorLinkMsg, od.OnErrorObjectType, od.OnErrorObjectName);


				AddLink(iNode.Port, level3Node.Port, string.Empty, lo, onErrorPen, Arrows.None);
			}



			// show parent and child objects
			SortedList stepNodeList = GetSteps().ContainedInSteps(FrmMain.CurrentAppName, od.Name);
			GoIconicNode rightNode = null;

			if (stepNodeList != null)
			{
				// These counters recentre the operation. compareValueStep advances only for steps
				// that have containing jobs, and when it equals half the step count the operation
				// moves to that step's row. Example: two steps, both in jobs, give midPointStep 1
				// and a start of 1, so the first step's row is used.
				int midPointStep = stepNodeList.Count/2;
				int compareValueStep = GetCompareValue(stepNodeList.Count);

				foreach (DictionaryEntry de in stepNodeList)
				{
					StepData sd = (StepData) de.Value;

					rightNode = MakeIconicNode(new DvStep(false, sd), (int)Images.Step, ObjectTypes.Step.ToString(), sd.Name, sd, xLocLeft,
						firstLeft ? yLocLeft : GetyLocLeft());

					LinkObjects lo = new LinkObjects(
						od, sd);
					lo.LinkToText = string.Format(ObjectInObjectLinkMsg, ObjectTypes.Step.ToString(), sd.Name, ObjectTypes.Operation.ToString(),
						od.Name);

					AddLink(iNode.Port, rightNode.Port, string.Empty, lo, normalPen, Arrows.None);

					firstLeft = false;
					// display if the file is included in a job
					SortedList jobNodeList = GetJobs().StepContainedInJobs(FrmMain.CurrentAppName, sd.Name);

					if (jobNodeList != null)
					{
						// Jobs for this step start one column further left, level with the step,
						// and stack 60 apart. The step moves to the row of the job whose count,
						// starting at 1, equals half the job count. With four jobs that is the
						// second job at leftY + 60; with one job no move happens.
						float leftX = xLocLeft - xIncrement;
						float leftY = yLocLeft;

						GoIconicNode iNode2 = null;
						int midpoint = jobNodeList.Count / 2;
						int count = 1;

						foreach (DictionaryEntry de2 in jobNodeList)
						{
							JobData jd = (JobData) de2.Value;
							iNode2 = MakeIconicNode(new DvJob(false, jd), (int)Images.Job, ObjectTypes.Job.ToString(), jd.Name, jd,
								leftX, leftY);

							LinkObjects lo2 = new LinkObjects(
								sd, jd);

							lo2.LinkToText = string.Format(ObjectInObjectLinkMsg, ObjectTypes.Job.ToString(), jd.Name, ObjectTypes.Step.ToString(), sd.Name);
							AddLink(rightNode.Port, iNode2.Port, string.Empty, lo2, normalPen, Arrows.None);
							firstLeft = false;
							if (count == midpoint)
							{
								rightNode.Position = new PointF(rightNode.Position.X, leftY);
							}
							count++;
							leftY += yIncrement;
						}
						if (compareValueStep == midPointStep)
						{
							iNode.Position = new PointF(iNode.Position.X, yLocLeft);
						}
						compareValueStep++;
						// Leaves yLocLeft on the last job's row, so the next step's GetyLocLeft
						// lands one row below this job stack.
						yLocLeft = leftY - yIncrement;
						// Scrolls the view horizontally by one page in the negative direction,
						// once for each step that has jobs.
						goView.ScrollPage(-1F, 0);
					}
				}
			}
		}

		private void DiagramInit()
		{
			// set help
			AdminHelp.SetHelp(this, hlpDiagramViewHtml,
				Enum.GetName(typeof(HelpTopics), HelpTopics.DependsDiagramBugFixed));

			// diagramObject false selects the dependency help topic. ResetDiagramView clears
			// processDependency, so it is set again here; Refresh and Listview redraw dependencies
			// until another diagram is drawn.
			diagramObject = false;
			ResetDiagramView();
			processDependency = true;
			objectType = "Dependency";
			processDependency = true;
		}


		/// <summary>
		/// The objectName parameter hides the static field, so the field is written through the
		/// class name. Only name is stored, so Refresh later redraws through the one-argument
		/// overload. The document position is read and assigned back before the nodes are created.
		/// </summary>
		internal void DiagramDependencies(string name, string objectType, string objectName)
		{
			DiagramInit();

			DiagramViewControl.objectName = name;

			// create graph
			dependsDoc = new DependsDiagramSupport(MyGoView);

			// reset scroll position
			PointF pt = goView.DocPosition;
			goView.DocPosition = pt;

			// initialize nodes
			dependsDoc.InitNodes(name, objectType, objectName);
		}

		/// <summary>
		/// Redraws dependencies for name with the parameterless InitNodes. Refresh and Listview
		/// call it after any dependency diagram.
		/// </summary>
		internal void DiagramDependencies(string name)
		{
			DiagramInit();
			objectName = name;
			// create graph
			dependsDoc = new DependsDiagramSupport(MyGoView);

			// reset scroll position
			PointF pt = goView.DocPosition;
			goView.DocPosition = pt;

			// initialize nodes
			dependsDoc.InitNodes();
		}

		/// <summary>
		/// Static access to the shared view, which is handed to DependsDiagramSupport.
		/// </summary>
		internal static GoView MyGoView
		{
			get { return goView; }
		}

		private void mnuExpand_Click(object sender, EventArgs e)
		{
			if (goView1.Selection.First != null)
			{
				GoIconicNode n = (GoIconicNode) goView1.Selection.First;
			}
		}

		private void goView1_MouseDown(object sender, MouseEventArgs e)
		{
			if (goView1.Selection.First != null && goView1.Selection.First is GoIconicNode)
			{
				GoIconicNode n = (GoIconicNode) goView1.Selection.First;
			}
		}

		/// <summary>
		/// Returns a new bitmap the size of rectangle, filled with a top-to-bottom gradient from
		/// colStart to colEnd. The fill uses rectangle's own coordinates, so a rectangle not at (0,
		/// 0) is drawn offset inside the bitmap. The Graphics and brush are disposed here, and the
		/// caller owns the returned image.
		/// </summary>
		internal static Image GradientRect(Rectangle rectangle, Color colStart, Color colEnd)
		{
			Image img = new Bitmap(rectangle.Width, rectangle.Height);
			using (Graphics g = Graphics.FromImage(img))
			{
				using (LinearGradientBrush br = new LinearGradientBrush(rectangle, colStart, colEnd,
					LinearGradientMode.Vertical))
				{
					g.FillRectangle(br, rectangle);
				}
			}
			return img;
		}

		/// <summary>
		/// Restores the previously hovered link's pen. If the hovered object is a link, it
		/// remembers that link and its pen and paints it with hoverPen. Hovering a non-link only
		/// restores; hoverGol keeps pointing at the old link, which gets savePen again on the next
		/// hover.
		/// </summary>
		private void goView1_ObjectHover(object sender, GoObjectEventArgs e)
		{
			if (hoverGol != null)
			{
				hoverGol.Pen = savePen;
			}

			if (e.GoObject is GoLink)
			{
				hoverGol = (GoLink) e.GoObject;
				savePen = hoverGol.Pen;
				hoverGol.Pen = hoverPen;
			}
		}


		private void tbZoomIn_Click(object sender, EventArgs e)
		{
			// Divides the scale by 0.9 and rounds to two decimals: 1.00 becomes 1.11. Zooming out
			// from there gives 0.999, which rounds back to 1.00.
			float f = (float) (Math.Round(goView.DocScale/0.9F*100F)/100);
			goView.DocScale = f;
		}

		/// <summary>
		/// The print button opens a print preview rather than printing directly.
		/// </summary>
		private void tbPrint_Click(object sender, EventArgs e)
		{
			goView.PrintPreview();
		}

		private void tbZoomOut_Click(object sender, EventArgs e)
		{
			// Multiplies the scale by 0.9 with the same rounding: 1.00 becomes 0.90, then 0.81.
			float f = (float) (Math.Round((goView.DocScale*0.9F)*100F)/100);
			goView.DocScale = f;
		}

		private void tbNormal_Click(object sender, EventArgs e)
		{
			goView.DocScale = 1F;
		}

		private void tbFit_Click(object sender, EventArgs e)
		{
			goView.RescaleToFit();
		}

		/// <summary>
		/// Redraws a dependency diagram when processDependency is set. Otherwise it redraws the
		/// object named by objectName according to objectType; any other type does nothing.
		/// </summary>
		private void tbListview_Click(object sender, EventArgs e)
		{
			if (processDependency)
			{
				DiagramDependencies(objectName);
				return;
			}

			if (objectType == ObjectTypes.Operation.ToString())
			{
				DiagramOperation(objectName);
			}
			else if (objectType == ObjectTypes.Step.ToString())
			{
				DiagramStep(objectName);
			}
			else if (objectType == ObjectTypes.Job.ToString())
			{
				DiagramJob(objectName);
			}
		}

		/// <summary>
		/// Toggles the main form's tab control. This control docks to the top while the tabs show
		/// and fills its container when they are hidden.
		/// </summary>
		private void tbHideShowStatus_Click(object sender, EventArgs e)
		{
			FrmMain.MyTabMain.Visible = !FrmMain.MyTabMain.Visible;
			if (FrmMain.MyTabMain.Visible)
			{
				Dock = DockStyle.Top;
			}
			else
			{
				Dock = DockStyle.Fill;
			}
		}

		/// <summary>
		/// Same dispatch as tbListview_Click.
		/// </summary>
		private void tbRefresh_Click(object sender, EventArgs e)
		{
			if (processDependency)
			{
				DiagramDependencies(objectName);
				return;
			}

			if (objectType == ObjectTypes.Operation.ToString())
			{
				DiagramOperation(objectName);
			}
			else if (objectType == ObjectTypes.Step.ToString())
			{
				DiagramStep(objectName);
			}
			else if (objectType == ObjectTypes.Job.ToString())
			{
				DiagramJob(objectName);
			}
		}

		/// <summary>
		/// Opens the shared colour dialog modally; the chosen colours reach the pens through
		/// SetColors on the next redraw.
		/// </summary>
		private void tbOptions_Click(object sender, EventArgs e)
		{
			frmColors.ShowDialog(this);
		}

		/// <summary>
		/// diagramObject picks the object-diagram or the dependency-diagram help topic.
		/// </summary>
		private void tbHelp_Click(object sender, EventArgs e)
		{
			if (diagramObject == true)
			{
				AdminHelp.MyHelp(this, HelpTypes.Topic,
					Enum.GetName(typeof (HelpTopics), HelpTopics.StepDiagramBugFixed));
			}
			else
			{
				AdminHelp.MyHelp(this, HelpTypes.Topic,
					Enum.GetName(typeof (HelpTopics), HelpTopics.DependsDiagramBugFixed));
			}
		}
	}
}
