namespace AlneNo.SmartBatch.SbAdmin.Tests
{
   using System.Linq;
   using System.Windows.Forms;
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.Facade;
   using Xunit;

   public class FrmMainTests
   {
      [Fact]
      public void TreeHoldsDefaultGroupAndJobsNodeListsTheFacadesJobs()
      {
         FrmMain frmMain = TestMainWindow.Open();
         RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Jobs.ToString()).Add(
            new JobData { AppName = "Default", Name = "TreeJob", Description = "Listed by the Jobs node" });

         TreeNode group = frmMain.tvMain.Nodes[0].Nodes[0];
         Assert.IsType<ApplicationNode>(group.Tag);
         Assert.Equal("Default", ((INode)group.Tag).AppName);
         Assert.Contains(group.Nodes.Cast<TreeNode>(), n => n.Tag is StepNode);
         Assert.Contains(group.Nodes.Cast<TreeNode>(), n => n.Tag is StatusNode);

         TestMainWindow.Select<JobNode>();

         Assert.Contains(frmMain.lvMain.Items, i => i.Text == "TreeJob");
         Assert.True(frmMain.rtbnJobs.Enabled);
      }
   }
}
