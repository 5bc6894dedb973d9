namespace AlneNo.SmartBatch.SbAdmin.Tests
{
   using System.Collections;
   using System.Collections.Generic;
   using System.Linq;
   using System.Windows.Forms;
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.Facade;
   using Telerik.WinControls.UI;
   using Xunit;

   /// <summary>
   /// The main window's views (status, history, chart, processes, remote agents, dashboard,
   /// reports) and its commands, driven from the window as a user does.
   /// </summary>
   public class ViewsTests
   {
      private static IStatus Status
      {
         get { return (IStatus)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Status.ToString()); }
      }

      private static StatusData StatusRow(string name)
      {
         return Status.Items("Default").Values.Cast<StatusData>().FirstOrDefault(s => s.ObjectName == name);
      }

      private static void Execute(string name)
      {
         IFacade operations = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Operations.ToString());
         if (operations.Item("Default", name) == null)
         {
            operations.Add(new OperationData { AppName = "Default", Name = name, Description = "Views" });
         }
         Status.Execute(new StatusData { AppName = "Default", ObjectType = "Operation", ObjectName = name, ModUser = "views" });
      }

      /// <summary>
      /// Answers the modal dialogs that open next, in turn, by clicking the button of each text.
      /// </summary>
      internal static void Answer(params string[] buttons)
      {
         Queue<string> answers = new Queue<string>(buttons);
         Timer timer = new Timer { Interval = 100 };
         timer.Tick += delegate
         {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
            if (dialog == null)
            {
               return;
            }
            string text = answers.Dequeue();
            Button button = Controls(dialog).OfType<Button>().FirstOrDefault(b => b.Text == text);
            if (button != null)
            {
               button.PerformClick();
            }
            else
            {
               dialog.Close();
            }
            if (answers.Count == 0)
            {
               timer.Dispose();
            }
         };
         timer.Start();
      }

      private static IEnumerable<Control> Controls(Control parent)
      {
         return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
      }

      private static void Click(ContextMenuStrip menu, string text)
      {
         menu.Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
      }

      private static ListViewDataItem SelectRow(RadListView lv, string column, string value)
      {
         ListViewDataItem row = lv.Items.First(i => (string)i[column] == value);
         lv.SelectedItem = row;
         return row;
      }

      [Fact]
      public void StatusPageListsWhatRunsAfterAnExecute()
      {
         FrmMain frmMain = TestMainWindow.Open();
         Execute("ViewsStatusOp");

         TestMainWindow.Select<StatusNode>();

         ListViewDataItem row = frmMain.cntlStatus.LvStatus.Items.First(i => (string)i["Object Name"] == "ViewsStatusOp");
         Assert.Equal("Started", row["Status"]);
         Assert.Equal("Operation", row["Object Type"]);
      }

      [Theory]
      [InlineData("Hold", false, StatusCodeValue.Hold)]
      [InlineData("Resume from Hold", false, StatusCodeValue.Started)]
      [InlineData("Execute", true, StatusCodeValue.Waiting)]
      [InlineData("Execute Ignore Dependencies", true, StatusCodeValue.Started)]
      public void StatusMenuActsOnTheSelectedRow(string item, bool depends, StatusCodeValue expected)
      {
         FrmMain frmMain = TestMainWindow.Open();
         string name = "ViewsMenu" + item.Replace(" ", "");
         Execute(name);
         Status.Hold(new StatusData { AppName = "Default", ObjectType = "Operation", ObjectName = name, ModUser = "views" });
         if (depends)
         {
            RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Dependency.ToString()).Add(new DependencyData
            {
               AppName = "Default", Name = name + "Dep", Enabled = true, ObjectType = "Operation", ObjectName = name
            });
         }
         TestMainWindow.Select<StatusNode>();
         SelectRow(frmMain.cntlStatus.LvStatus, "Object Name", name);

         Answer("Yes");
         Click(frmMain.cmSv, item);

         Assert.Equal(expected, StatusRow(name).StatusCode);
      }

      [Fact]
      public void StatusRemoveTakesTheRowOffTheList()
      {
         FrmMain frmMain = TestMainWindow.Open();
         Execute("ViewsRemoveOp");
         TestMainWindow.Select<StatusNode>();
         SelectRow(frmMain.cntlStatus.LvStatus, "Object Name", "ViewsRemoveOp");

         Answer("Yes");
         Click(frmMain.cmSv, "Remove");
         Click(frmMain.cmSv, "Refresh");

         Assert.Null(StatusRow("ViewsRemoveOp"));
         Assert.DoesNotContain(frmMain.cntlStatus.LvStatus.Items, i => (string)i["Object Name"] == "ViewsRemoveOp");
      }

      [Theory]
      [InlineData("Object Name", "viewsfilter.*a$")]
      [InlineData("Status", "^hold$")]
      public void StatusFilterShowsOnlyMatchingRows(string filterOn, string filter)
      {
         FrmMain frmMain = TestMainWindow.Open();
         Execute("ViewsFilterA");
         Execute("ViewsFilterB");
         Status.Hold(new StatusData { AppName = "Default", ObjectType = "Operation", ObjectName = "ViewsFilterA", ModUser = "views" });
         TestMainWindow.Select<StatusNode>();

         frmMain.cntlStatus.SetFilterOn(filterOn);
         frmMain.cntlStatus.TxtFilter.Text = filter;
         try
         {
            frmMain.cntlStatus.Controls.Find("tsStatus", true).Cast<ToolStrip>().First().Items["btnList"].PerformClick();
            List<string> names = frmMain.cntlStatus.LvStatus.Items.Select(i => (string)i["Object Name"]).ToList();
            Assert.Contains("ViewsFilterA", names);
            Assert.DoesNotContain("ViewsFilterB", names);
         }
         finally
         {
            frmMain.cntlStatus.TxtFilter.Text = "";
         }
      }
   }
}
