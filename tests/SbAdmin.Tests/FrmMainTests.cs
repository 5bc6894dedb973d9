namespace AlneNo.SmartBatch.SbAdmin.Tests
{
   using System.Linq;
   using System.Reflection;
   using System.Windows.Forms;
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.Facade;
   using Xunit;

   public class FrmMainTests
   {
      private static void Run(FrmMain frmMain, string method)
      {
         typeof(FrmMain).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frmMain, null);
      }

      /// <summary>
      /// Behind the licence check: the main window as Main builds it, then the steps that follow a
      /// successful logon.
      /// </summary>
      [Fact]
      public void TreeHoldsDefaultGroupAndJobsNodeListsTheFacadesJobs()
      {
         TestServer.Start();
         RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Jobs.ToString()).Add(
            new JobData { AppName = "Default", Name = "TreeJob", Description = "Listed by the Jobs node" });

         FrmMain frmMain = new FrmMain();
         Run(frmMain, "StartupProcessing");
         Run(frmMain, "SetupNodes");
         Run(frmMain, "LoadSettings");
         frmMain.formLoaded = true;

         TreeNode group = frmMain.tvMain.Nodes[0].Nodes[0];
         Assert.IsType<ApplicationNode>(group.Tag);
         Assert.Equal("Default", ((INode)group.Tag).AppName);
         TreeNode jobsNode = group.Nodes.Cast<TreeNode>().Single(n => n.Tag is JobNode);
         Assert.Contains(group.Nodes.Cast<TreeNode>(), n => n.Tag is StepNode);
         Assert.Contains(group.Nodes.Cast<TreeNode>(), n => n.Tag is StatusNode);

         // The tree raises its selection events once it has a window, as it has when shown.
         System.IntPtr handle = frmMain.tvMain.Handle;
         frmMain.tvMain.SelectedNode = jobsNode;

         Assert.Contains(frmMain.lvMain.Items, i => i.Text == "TreeJob");
         Assert.True(frmMain.rtbnJobs.Enabled);
      }
   }
}
