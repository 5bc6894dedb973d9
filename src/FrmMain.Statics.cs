namespace AlneNo.SmartBatch.SbAdmin
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Resources;
    using System.Windows.Forms;
    using Colors = AlneNo.SmartBatch.Util.Colors;
    using UtilTools = AlneNo.SmartBatch.Util.Tools;

    using AlneNo.SmartBatch.DateSupport;
    using AlneNo.SmartBatch.Facade;
    using AlneNo.SmartBatch.Util;
    using Telerik.WinControls.Data;
    using Telerik.WinControls.Themes;
    using Telerik.WinControls.UI;

    public partial class FrmMain : Telerik.WinControls.UI.RadRibbonForm
    {
        /// <summary>
        /// This stays null until assigned, so any read before then gets null.
        /// </summary>
        public static FrmMain myFrmMain = null;

        /// <summary>
        /// The table is non-generic and static, so one set of entries is shared by every form
        /// instance. Keys and values come back as object and must be cast.
        /// </summary>
        internal static Hashtable appGroupNodes = new Hashtable();

        internal static int RoundingValue = 4;
        /// <summary>
        /// The edition flags are separate booleans that all start false. Nothing here stops more
        /// than one being true at once.
        /// </summary>
        internal static bool Enterprise = false;
        internal static bool Lite = false;
        internal static bool Free = false;
        internal static bool Standard = false;
        internal static string selectedComputer = "local";
        /// <summary>
        /// These colours hold default(Color), which equals Color.Empty, until they are assigned.
        /// </summary>
        private static Color backAltColor;
        private static Color backColor;
        private static Color foreColor;

        private static string currentAppName = "Default";
        private static ResourceManager myResource = null;

        private static IServerSettings server = null;

        internal static FrmLvParams frmLvParams = null;

        internal static RadPageView myTabMain = null;

		private static FrmMsgBox msgBox = null;

		private static string raPort = null;

        /// <summary>
        /// The sort objects are null until created.
        /// </summary>
        internal static LvSort lvSort = null;
        internal static LvSort lvScheduledSort = null;
        internal static LvSort lvStatusServerSort = null;

        /// <summary>
        /// Built once, when the type's static fields are first initialised, so it keeps the
        /// Application.ProductName read at that moment. The field is not readonly, so any code in
        /// the assembly can replace the text.
        /// </summary>
        internal static string Msg_Valid_License = "A valid product license could not be found.  Make sure you have registered the product.  You use the Register button to obtain a demo, free or owners' license." + System.Environment.NewLine + System.Environment.NewLine + "If you are evaluating " + Application.ProductName + ", make sure you register using the Register button and use the default Support Id and Password provided." + System.Environment.NewLine + System.Environment.NewLine + "If you just purchased " + Application.ProductName + ", you must use the Register button and you enter the Support Id and Password provided to you." + System.Environment.NewLine + System.Environment.NewLine + "Please contact your vendor for more specific licensing information.";

        /// <summary>
        /// Each member has an explicit value, so casts to and from int keep their meaning even if
        /// members are reordered. Changing a number changes what a stored or cast int maps to.
        /// </summary>
        private enum StatusPages
        {
            Status = 0,

            History = 1,

            HistoryChart = 2,

            ScheduleResource = 3,

            ScheduleList = 4,

            Process = 5,

            StatusServer = 6
        }
    }

    /// <summary>
    /// A reference to a specific instance of a Node.
    /// </summary>
    class NodeReference
    {
        /// <summary>
        /// An alert node instance
        /// </summary>
        internal AlertNode alertNode;

        /// <summary>
        /// A computer group node instance
        /// </summary>
        internal ComputerGroupNode computerGroupNode;

        /// <summary>
        /// A dependency node instance
        /// </summary>
        internal DependencyNode dependencyNode;

        /// <summary>
        /// A job node instance
        /// </summary>
        internal JobNode jobNode;

        /// <summary>
        /// An operation node instance
        /// </summary>
        internal OperationNode operationNode;

        /// <summary>
        /// An operator node instance
        /// </summary>
        internal OperatorNode operatorNode;

        /// <summary>
        /// A parameter group node instance
        /// </summary>
        internal ParameterGroupNode parameterGroupNode;

        /// <summary>
        /// A parameter node instance
        /// </summary>
        internal ParameterNode parameterNode;

        /// <summary>
        /// A schedule node instance
        /// </summary>
        internal ScheduleNode scheduleNode;

        /// <summary>
        /// A step node instance
        /// </summary>
        internal StepNode stepNode;

        /// <summary>
        /// A status node instance
        /// </summary>
        internal StatusNode statusNode;

        /// <summary>
        /// A history node instance
        /// </summary>
        internal HistoryNode historyNode;

        /// <summary>
        /// A status server node instance
        /// </summary>
        internal StatusServerNode statusServerNode;

        /// <summary>
        /// A tree node (i.e. Node)
        /// </summary>
        internal INode tvNode;

        /// <summary>
        /// The application name
        /// </summary>
        internal string appName = string.Empty;
    }
}
