/*
 * Checks the admin main window end to end through the window that TestMainWindow.Open returns. The
 * first test adds a job through the remote Jobs facade, then checks the tree's default group and
 * that selecting the Jobs node lists that job. The second test deletes the settings file and
 * reloads the settings, then clicks the Overview and Dashboard views and checks that the list and
 * the status pages still get height. The third test creates the ribbon's window so its tabs fill,
 * then checks that each File and Help button lies inside its strip.
 */
namespace AlneNo.SmartBatch.SbAdmin.Tests
{
   using System;
   using System.IO;
   using System.Linq;
   using System.Reflection;
   using System.Windows.Forms;
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.Facade;
   using Telerik.WinControls;
   using Xunit;

   public class FrmMainTests
   {
      [Fact]
      public void TreeHoldsDefaultGroupAndJobsNodeListsTheFacadesJobs()
      {
         FrmMain frmMain = TestMainWindow.Open();
         RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Jobs.ToString()).Add(
            new JobData { AppName = "Default", Name = "TreeJob", Description = "Listed by the Jobs node" });

         // The first child of the tree's root is taken to be the default application group.
         TreeNode group = frmMain.tvMain.Nodes[0].Nodes[0];
         Assert.IsType<ApplicationNode>(group.Tag);
         Assert.Equal("Default", ((INode)group.Tag).AppName);
         Assert.Contains(group.Nodes.Cast<TreeNode>(), n => n.Tag is StepNode);
         Assert.Contains(group.Nodes.Cast<TreeNode>(), n => n.Tag is StatusNode);

         // Selecting the Jobs node fills lvMain from the facade, so the job added above must
         // appear there.
         TestMainWindow.Select<JobNode>();

         Assert.Contains(frmMain.lvMain.Items, i => i.Text == "TreeJob");
         Assert.True(frmMain.rtbnJobs.Enabled);
      }

      /// <summary>Calls the object's non-public method, or reads its non-public property.</summary>
      private static object Internal(object o, string name, params object[] args)
      {
         // Only non-public instance members match, so a public member of that name is not found; a
         // name that is neither a method nor a property makes GetProperty return null and the read
         // throw NullReferenceException.
         const BindingFlags any = BindingFlags.Instance | BindingFlags.NonPublic;
         MethodInfo m = o.GetType().GetMethod(name, any);
         return m != null ? m.Invoke(o, args) : o.GetType().GetProperty(name, any).GetValue(o, null);
      }

      [Fact]
      public void FirstStartShowsTheListAndThePagesUnderItAfterTheOverviewAndTheDashboard()
      {
         FrmMain frmMain = TestMainWindow.Open();
         // A first start: no settings file (SplitMainTop and SplitMainBottom read as 0).
         File.Delete(TestMainWindow.SettingsFile);
         Internal(frmMain, "LoadSettings");

         foreach (RadItem view in new RadItem[] { frmMain.rbOverview, frmMain.rbDashBoard })
         {
            // OnClick is protected on RadItem, so it is called by reflection, which runs the
            // view's click handlers as a user's click would.
            typeof(RadItem).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { EventArgs.Empty });
            TestMainWindow.Select<JobNode>();

            Assert.True(frmMain.lvMain.Height > 0, "the list after " + view.Text);
            Assert.True(frmMain.splitListStatus.Height > 0, "the pages after " + view.Text);
         }
      }

      [Fact]
      public void FileAndHelpTabsLayOutTheirButtonsInsideTheirStrip()
      {
         FrmMain frmMain = TestMainWindow.Open();
         // The ribbon fills its tabs once it has a window, as it has when shown.
         IntPtr handle = frmMain.rbnMain.Handle;

         foreach (Telerik.WinControls.UI.RibbonTab tab in new[] { frmMain.rbnFile, frmMain.rbnHelp })
         {
            tab.IsSelected = true;
            foreach (RadItem button in tab.Items.SelectMany(g => g.Items))
            {
               // ToolItem is a non-public property, so Internal finds no method by that name and
               // falls back to reading the property.
               ToolStripItem shown = (ToolStripItem)Internal(button, "ToolItem");
               // Main placement means the strip shows the button itself rather than moving it to
               // its overflow menu.
               Assert.Equal(ToolStripItemPlacement.Main, shown.Placement);
               Assert.True(shown.Owner.DisplayRectangle.Contains(shown.Bounds), button.Text + " " + shown.Bounds + " in " + shown.Owner.DisplayRectangle);
            }
         }
         frmMain.rbnHome.IsSelected = true;
      }
   }
}
