namespace AlneNo.SmartBatch.SbAdmin.Tests
{
   using System.IO;
   using System.Linq;
   using System.Reflection;
   using System.Security.Principal;
   using System.Windows.Forms;

   /// <summary>
   /// The main window as Program.Main builds it, taken past the logon (whose licence check no
   /// test passes) by the steps that follow a successful one, against the test server. Built once
   /// for the run.
   /// </summary>
   internal static class TestMainWindow
   {
      private static FrmMain frmMain;

      internal static FrmMain Open()
      {
         if (frmMain == null)
         {
            TestServer.Start();
            // The Enterprise edition's parts (computer groups) are in the tree too.
            FrmMain.Enterprise = true;
            frmMain = new FrmMain();
            // Disposed when the run ends: Mono's finalizers would dispose its tool strip hosts after their fonts.
            // The settings file that its exit writes is not left for a later run.
            System.AppDomain.CurrentDomain.ProcessExit += delegate { frmMain.Dispose(); File.Delete(SettingsFile); };
            Run("StartupProcessing");
            Run("SetupNodes");
            Run("LoadSettings");
            Run("RestoreState");
            frmMain.formLoaded = true;
            frmMain.sbEsComputer.Text = (string)typeof(FrmMain).GetMethod("GetEsComputer", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frmMain, null);
            // The tree raises its selection events once it has a window, as it has when shown.
            System.IntPtr handle = frmMain.tvMain.Handle;
         }
         return frmMain;
      }

      /// <summary>The per-user settings file, which the program keeps beside the entry assembly.</summary>
      internal static string SettingsFile
      {
         get { return Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), WindowsIdentity.GetCurrent().Name.Replace("\\", "_") + "_Config.xml"); }
      }

      private static void Run(string method)
      {
         typeof(FrmMain).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frmMain, null);
      }

      /// <summary>
      /// Selects the "Default" group's child node whose Tag is a T, as a click on it does, and
      /// returns that node.
      /// </summary>
      internal static T Select<T>() where T : INode
      {
         TreeNode group = Open().tvMain.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Default");
         TreeNode node = group.Nodes.Cast<TreeNode>().First(n => n.Tag is T);
         // As a user does: the group is clicked (it becomes the current one) and expanded.
         frmMain.tvMain.SelectedNode = group;
         group.Expand();
         frmMain.tvMain.SelectedNode = null;
         frmMain.tvMain.SelectedNode = node;
         return (T)node.Tag;
      }
   }
}
