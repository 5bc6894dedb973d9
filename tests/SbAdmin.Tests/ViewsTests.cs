/*
 * Drives the administration main window the way a user does, through its tree, pages, context menu
 * and ribbon, and checks the lists, dialogs and stored data that result. Each test opens the
 * window with Open and sets up records through the remote facades (Execute, Run, Status). It then
 * selects a node or page, queues the dialog answers it expects with Answer, and clicks. A
 * timer-driven AnswerDialog presses the queued button of each modal dialog and records the
 * dialog's text in Shown for the asserts. Private members and handlers are reached by reflection.
 * The answer queue and Shown are static and shared across tests, and tests that change shared
 * state put it back in finally blocks.
 */
namespace AlneNo.SmartBatch.SbAdmin.Tests
{
   using System.Collections;
   using System.Collections.Generic;
   using System.Drawing;
   using System.IO;
   using System.Linq;
   using System.Reflection;
   using System.Windows.Forms;
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.Facade;
   using Telerik.Charting;
   using Telerik.WinControls.UI;
   using Xunit;

   /// <summary>
   /// The main window's views (status, history, chart, processes, remote agents, dashboard,
   /// reports) and its commands, driven from the window as a user does.
   /// </summary>
   public class ViewsTests : System.IDisposable
   {
      /// <summary>
      /// Taken when xUnit creates this instance, which it does for each test, so Dispose checks
      /// only the unexpected lines added during this test. For example, with 2 such lines already
      /// in Shown, Dispose skips those 2.
      /// </summary>
      private readonly int unexpected = Unexpected().Count();

      /// <summary>
      /// Lines that AnswerDialog marked because a dialog opened with no answer queued for it.
      /// </summary>
      private static IEnumerable<string> Unexpected()
      {
         return Shown.Where(s => s.StartsWith("Unexpected: "));
      }

      /// <summary>A dialog that no step of the test waited for (an error shown) fails the test.</summary>
      public void Dispose()
      {
         // Skipping the lines counted at construction keeps an earlier test's stray dialog from
         // failing this one.
         Assert.Empty(Unexpected().Skip(unexpected));
      }

      /// <summary>The main window, with dialogs that a fault opens closed in time.</summary>
      private static FrmMain Open()
      {
         // With no buttons, Answer only starts the answer timer, and only on its first call. A
         // dialog raised while the window opens is therefore closed after the wait rather than
         // blocking the test.
         Answer();
         return TestMainWindow.Open();
      }

      private static IStatus Status
      {
         // Fetched anew through RemoteRequest on each access and cast to IStatus; the cast throws
         // if the facade is of another type.
         get { return (IStatus)RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Status.ToString()); }
      }

      private static StatusData StatusRow(string name)
      {
         // Returns null when no status row of group Default has that object name, which removal
         // tests rely on. With several rows of the same name, it returns the first.
         return Status.Items("Default").Values.Cast<StatusData>().FirstOrDefault(s => s.ObjectName == name);
      }

      /// <summary>
      /// Adds the operation only when the facade has none of that name, so a rerun reuses the
      /// definition. It then starts the operation through the status facade, which gives the status
      /// and history pages a row to show.
      /// </summary>
      private static void Execute(string name)
      {
         IFacade operations = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Operations.ToString());
         if (operations.Item("Default", name) == null)
         {
            operations.Add(new OperationData { AppName = "Default", Name = name, Description = "Views", ComputerGroup = "" });
         }
         Status.Execute(new StatusData { AppName = "Default", ObjectType = "Operation", ObjectName = name, ModUser = "views" });
      }

      /// <summary>The completion event of the object's run, once the server stand-in has ended it.</summary>
      private static HistoryData Ended(string name)
      {
         // Polls up to 51 times, i = 0 to 50, with 100 ms sleeps, which is about 5 s. If no
         // Completed event has appeared by i == 50, it returns null. History is read under
         // Store.Sync, and the sleep runs outside the lock so the lock is not held while waiting.
         for (int i = 0; ; i++)
         {
            lock (AlneNo.SmartBatch.Facade.Store.Sync)
            {
               // LastOrDefault picks the latest completion when the name has run more than once.
               AlneNo.SmartBatch.Facade.Store.LogEntry end = AlneNo.SmartBatch.Facade.Store.History.LastOrDefault(e => e.Data.ObjectName == name && e.Data.LogEvent == "Completed");
               if (end != null || i == 50)
               {
                  return end?.Data;
               }
            }
            System.Threading.Thread.Sleep(100);
         }
      }

      /// <summary>
      /// Button texts queued by Answer, consumed one per modal dialog in first-in, first-out order.
      /// They belong to whichever dialogs open next, not to a named dialog.
      /// </summary>
      private static readonly Queue<string> answers = new Queue<string>();
      /// <summary>
      /// A Windows Forms timer ticks on the UI thread, and only while a message loop runs, such as
      /// a modal dialog's own loop or Application.DoEvents.
      /// </summary>
      private static Timer answerer;
      /// <summary>
      /// Set between a tick choosing a dialog and the posted press running, so the next tick cannot
      /// act on the same dialog a second time.
      /// </summary>
      private static bool pending;
      /// <summary>
      /// Ticks counted while a dialog is open and no answer is queued; at 30 ticks of 100 ms, about
      /// 3 s, the dialog is closed as unexpected.
      /// </summary>
      private static int waited;
      /// <summary>
      /// Every dialog handled, kept so that the process-exit handler can dispose it.
      /// </summary>
      private static readonly List<Form> answered = new List<Form>();

      /// <summary>
      /// Answers the modal dialogs that open next, in turn, by pressing the button of each text
      /// (or closing the dialog). A dialog that no answer waits for is closed after 3 s, so that
      /// a fault shows as a failed test, not a hang.
      /// </summary>
      internal static void Answer(params string[] buttons)
      {
         // Queued in argument order, so Answer("Reset", "OK") answers the first dialog with Reset
         // and the next with OK.
         foreach (string button in buttons)
         {
            answers.Enqueue(button);
         }
         // The exit handler and timer are set up once, on the first call, and stay for the whole
         // run.
         if (answerer == null)
         {
            // The dialogs are disposed when the run ends: Mono's finalizers would dispose them after their fonts.
            System.AppDomain.CurrentDomain.ProcessExit += delegate { answered.ForEach(f => f.Dispose()); };
            answerer = new Timer { Interval = 100 };
            answerer.Tick += AnswerDialog;
            answerer.Start();
         }
      }

      private static void AnswerDialog(object sender, System.EventArgs e)
      {
         // The last visible modal form in OpenForms, so a dialog opened from another dialog is
         // answered before its parent.
         Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
         // Nothing is done when no dialog is open or a press is still pending. With an empty
         // queue, the tick only counts toward the 30-tick wait. Because of short-circuiting,
         // waited grows only when a dialog is open, no press is pending and the queue is empty.
         if (dialog == null || pending || (answers.Count == 0 && ++waited < 30))
         {
            return;
         }
         // The count restarts so that the next dialog gets its own full wait.
         waited = 0;
         answered.Add(dialog);
         // A null text marks the dialog as unexpected: its line gets the "Unexpected: " prefix,
         // and the dialog is closed rather than pressed.
         string text = answers.Count == 0 ? null : answers.Dequeue();
         // Mono's message box draws its text, which it keeps in a field.
         FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
         // Recorded as the title, "|", the message box text when that field exists, and then every
         // nested control's text joined by "|". Disabled buttons get " (off)", which is why
         // asserts can look for "|Connect (off)|".
         Shown.Add((text == null ? "Unexpected: " : "") + dialog.Text + "|" + message?.GetValue(dialog)
            + string.Join("|", Controls(dialog).Select(c => c.Text + (c is Button && !c.Enabled ? " (off)" : ""))));
         // Searched among all nested controls by exact text; this is null when the text is null or
         // no button matches, and then the dialog is closed instead.
         Button button = Controls(dialog).OfType<Button>().FirstOrDefault(b => b.Text == text);
         // Pressed after the tick, which a dialog that the press opens would hold up.
         pending = true;
         // BeginInvoke queues the press to run after this tick returns. pending is cleared as the
         // press starts, so a dialog that the press opens can be answered by later ticks.
         dialog.BeginInvoke((MethodInvoker)delegate
         {
            pending = false;
            if (button != null)
            {
               button.PerformClick();
            }
            else
            {
               dialog.Close();
            }
         });
      }

      /// <summary>The texts of the dialogs that Answer closed, a line a dialog.</summary>
      internal static readonly List<string> Shown = new List<string>();

      /// <summary>
      /// Yields every descendant, depth first, each parent before its children.
      /// </summary>
      private static IEnumerable<Control> Controls(Control parent)
      {
         return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
      }

      /// <summary>A private member of the owner, e.g. a control's tool strip item.</summary>
      private static T Field<T>(object owner, string name)
      {
         // Searches public and non-public instance fields. A missing name makes GetField return
         // null, so this throws; a field of another type fails the cast.
         return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
      }

      private static void DoubleClick(Control control)
      {
         // Calls the protected OnDoubleClick so that the control's DoubleClick handlers run
         // without mouse input.
         typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { System.EventArgs.Empty });
      }

      /// <summary>Shows a page of the status pages as a click on its tab does.</summary>
      private static void ShowPage(RadPageViewPage page)
      {
         // This calls TestMainWindow.Open directly, not the local Open, so it does not touch the
         // answer timer.
         FrmMain frmMain = TestMainWindow.Open();
         // Another page is selected first so that selecting the wanted page is always a change and
         // its selection handlers run. For tbStatus, the detour goes through tbHistoryChart.
         frmMain.knMain.SelectedPage = page == frmMain.tbStatus ? frmMain.tbHistoryChart : frmMain.tbStatus;
         frmMain.knMain.SelectedPage = page;
      }

      /// <summary>Runs an object of the type through its own facade, or adds it (the audit).</summary>
      private static void Run(string type, string name)
      {
         // Steps and jobs are added if missing and run through their own facades. Any other type,
         // including Audit, goes through Execute as an operation of that name.
         RemoteRequest rr = RemoteRequest.Instance();
         if (type == "Step")
         {
            ISteps steps = (ISteps)rr.GetFacadeObject(FacadeUrl.Steps.ToString());
            if (steps.Item("Default", name) == null)
            {
               steps.Add(new StepData { AppName = "Default", Name = name });
            }
            steps.Execute(new StepData { AppName = "Default", Name = name }, false);
         }
         else if (type == "Job")
         {
            IJobs jobs = (IJobs)rr.GetFacadeObject(FacadeUrl.Jobs.ToString());
            if (jobs.Item("Default", name) == null)
            {
               jobs.Add(new JobData { AppName = "Default", Name = name });
            }
            jobs.Execute(new JobData { AppName = "Default", Name = name }, false);
         }
         else
         {
            Execute(name);
         }
      }

      /// <summary>
      /// Runs the action with the main window shown, as the dashboard needs (its Load, which
      /// opens the logon, left out).
      /// </summary>
      private static void WhileShown(FrmMain frmMain, System.Action action)
      {
         // A delegate built for the same instance and private method equals the one subscribed, so
         // -= removes it; when it is not subscribed, nothing changes.
         frmMain.Load -= (System.EventHandler)System.Delegate.CreateDelegate(typeof(System.EventHandler), frmMain, "FrmMain_Load");
         frmMain.Show();
         // Lets the shown window handle its pending messages before the action runs against it.
         Application.DoEvents();
         try
         {
            action();
         }
         finally
         {
            // Hiding in finally leaves the window hidden even when an assert in the action throws.
            frmMain.Hide();
         }
      }

      /// <summary>Presses a ribbon button.</summary>
      private static void Press(Telerik.WinControls.RadItem button)
      {
         // Invokes the protected RadItem.OnClick, which raises the item's Click as a press would.
         typeof(Telerik.WinControls.RadItem).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { System.EventArgs.Empty });
      }

      private static void Click(ContextMenuStrip menu, string text)
      {
         // Searches only the menu's top-level items; First throws when no item has the text.
         menu.Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
      }

      private static ListViewDataItem SelectRow(RadListView lv, string column, string value)
      {
         // Compares the column value as a string, and First throws when no row matches. Setting
         // SelectedItem leaves that one row selected.
         ListViewDataItem row = lv.Items.First(i => (string)i[column] == value);
         lv.SelectedItem = row;
         return row;
      }

      [Fact]
      public void StatusPageListsWhatRunsAfterAnExecute()
      {
         FrmMain frmMain = Open();
         Execute("ViewsStatusOp");

         // Selecting the status node fills the status list with the run just started.
         TestMainWindow.Select<StatusNode>();

         ListViewDataItem row = frmMain.cntlStatus.LvStatus.Items.First(i => (string)i["Object Name"] == "ViewsStatusOp");
         Assert.Equal("Started", row["Status"]);
         Assert.Equal("Operation", row["Object Type"]);
      }

      /// <summary>
      /// Each case names the menu item, whether the operation gets a dependency, and the status
      /// expected afterwards. The row is held first, so Resume gives Started. Execute on an
      /// operation with a dependency gives Waiting, while Ignore Dependencies gives Started despite
      /// the dependency.
      /// </summary>
      [Theory]
      [InlineData("Hold", false, StatusCodeValue.Hold)]
      [InlineData("Resume from Hold", false, StatusCodeValue.Started)]
      [InlineData("Execute", true, StatusCodeValue.Waiting)]
      [InlineData("Execute Ignore Dependencies", true, StatusCodeValue.Started)]
      public void StatusMenuActsOnTheSelectedRow(string item, bool depends, StatusCodeValue expected)
      {
         FrmMain frmMain = Open();
         // A distinct name per case, with spaces removed: "Resume from Hold" gives
         // "ViewsMenuResumefromHold".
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

         // Yes answers the confirmation that the item shows; an answer left unused stays queued
         // for the next dialog.
         Answer("Yes");
         Click(frmMain.cmSv, item);

         // Read from the facade, so it checks the server's status and not the list.
         Assert.Equal(expected, StatusRow(name).StatusCode);
      }

      [Fact]
      public void ExecuteIgnoreDependenciesStartsEachSelectedOperation()
      {
         FrmMain frmMain = Open();
         string[] names = { "ViewsIgnoreFirst", "ViewsIgnoreSecond" };
         foreach (string name in names)
         {
            Execute(name);
            Status.Hold(new StatusData { AppName = "Default", ObjectType = "Operation", ObjectName = name, ModUser = "views" });
            RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Dependency.ToString()).Add(new DependencyData
            {
               AppName = "Default", Name = name + "Dep", Enabled = true, ObjectType = "Operation", ObjectName = name
            });
         }
         TestMainWindow.Select<StatusNode>();
         // Selects both rows at once, so the menu item acts on a multiple selection.
         frmMain.cntlStatus.LvStatus.Select(frmMain.cntlStatus.LvStatus.Items.Where(i => names.Contains((string)i["Object Name"])).ToArray());

         // One "Yes to All" answers the confirmation for every selected operation.
         Answer("Yes to All");
         Click(frmMain.cmSv, "Execute Ignore Dependencies");

         Assert.All(names, name => Assert.Equal(StatusCodeValue.Started, StatusRow(name).StatusCode));
      }

      [Fact]
      public void StatusDetailShowsTheRowsDetail()
      {
         FrmMain frmMain = Open();
         Execute("ViewsStatusDetail");
         TestMainWindow.Select<StatusNode>();
         SelectRow(frmMain.cntlStatus.LvStatus, "Object Name", "ViewsStatusDetail");

         Answer("Close");
         DoubleClick(frmMain.cntlStatus.LvStatus);

         // The recorded line holds the object name and its status detail among the dialog's
         // control texts.
         Assert.StartsWith("Status Detail|", Shown.Last());
         Assert.Contains("|ViewsStatusDetail|", Shown.Last());
         Assert.Contains("|" + StatusRow("ViewsStatusDetail").StatusDetail, Shown.Last());
      }

      [Fact]
      public void StatusListRefreshesItselfWhileShown()
      {
         FrmMain frmMain = Open();
         WhileShown(frmMain, delegate
         {
            TestMainWindow.Select<StatusNode>();
            // Invokes the tree's private click handler as a click on the selected node would.
            typeof(FrmMain).GetMethod("tvMain_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frmMain, new object[] { frmMain.tvMain, System.EventArgs.Empty });
            ShowPage(frmMain.tbStatus);
            Execute("ViewsStatusRefresh");

            // Waits up to 100 × 100 ms, about 10 s, pumping messages with DoEvents so the window's
            // own refresh can run, and stops as soon as the row appears.
            for (int i = 0; i < 100 && !frmMain.cntlStatus.LvStatus.Items.Any(r => (string)r["Object Name"] == "ViewsStatusRefresh"); i++)
            {
               Application.DoEvents();
               System.Threading.Thread.Sleep(100);
            }

            Assert.Contains(frmMain.cntlStatus.LvStatus.Items, r => (string)r["Object Name"] == "ViewsStatusRefresh");
         });
      }

      [Fact]
      public void StatusRefillKeepsTheSelectedRow()
      {
         FrmMain frmMain = Open();
         Execute("ViewsStatusKept");
         StatusNode node = TestMainWindow.Select<StatusNode>();
         SelectRow(frmMain.cntlStatus.LvStatus, "Object Name", "ViewsStatusKept");

         // Refills the list directly; the selected row is expected to be selected again
         // afterwards.
         node.FillList();

         Assert.Equal("ViewsStatusKept", frmMain.cntlStatus.LvStatus.SelectedItems.Single()["Object Name"]);
      }

      [Fact]
      public void StatusRemoveTakesTheRowOffTheList()
      {
         FrmMain frmMain = Open();
         Execute("ViewsRemoveOp");
         TestMainWindow.Select<StatusNode>();
         SelectRow(frmMain.cntlStatus.LvStatus, "Object Name", "ViewsRemoveOp");

         Answer("Yes");
         Click(frmMain.cmSv, "Remove");
         // The list is refreshed after Remove so that it shows the facade's current rows.
         Click(frmMain.cmSv, "Refresh");

         Assert.Null(StatusRow("ViewsRemoveOp"));
         Assert.DoesNotContain(frmMain.cntlStatus.LvStatus.Items, i => (string)i["Object Name"] == "ViewsRemoveOp");
      }

      /// <summary>
      /// The lowercase patterns must match the mixed-case names. "viewsfilter.*a$" matches only
      /// ViewsFilterA by name, and "^hold$" matches only the held ViewsFilterA by status.
      /// </summary>
      [Theory]
      [InlineData("Object Name", "viewsfilter.*a$")]
      [InlineData("Status", "^hold$")]
      public void StatusFilterShowsOnlyMatchingRows(string filterOn, string filter)
      {
         FrmMain frmMain = Open();
         Execute("ViewsFilterA");
         Execute("ViewsFilterB");
         Status.Hold(new StatusData { AppName = "Default", ObjectType = "Operation", ObjectName = "ViewsFilterA", ModUser = "views" });
         TestMainWindow.Select<StatusNode>();

         frmMain.cntlStatus.SetFilterOn(filterOn);
         frmMain.cntlStatus.TxtFilter.Text = filter;
         try
         {
            // Finds the status tool strip by name among all nested controls and clicks its btnList
            // item, which lists with the filter applied.
            frmMain.cntlStatus.Controls.Find("tsStatus", true).Cast<ToolStrip>().First().Items["btnList"].PerformClick();
            List<string> names = frmMain.cntlStatus.LvStatus.Items.Select(i => (string)i["Object Name"]).ToList();
            Assert.Contains("ViewsFilterA", names);
            Assert.DoesNotContain("ViewsFilterB", names);
         }
         finally
         {
            // The filter text is cleared even on failure, so later tests see the full status list.
            frmMain.cntlStatus.TxtFilter.Text = "";
         }
      }
   
      [Fact]
      public void HistoryPageListsTheRunsOfTheGroup()
      {
         FrmMain frmMain = Open();
         Execute("ViewsHistoryOp");
         TestMainWindow.Select<StatusNode>();
         // The status page is shown before the ribbon's history button is pressed.
         frmMain.knMain.SelectedPage = frmMain.tbStatus;

         Press(frmMain.rtbnHistory);

         Assert.Contains(frmMain.cntlHistory.LvHistory.Items,
            i => (string)i["Operation"] == "ViewsHistoryOp" && (string)i["Event"] == "Started");
      }

      /// <summary>
      /// Each case gives the menu item, the object type to run, and the column that must hold the
      /// name. Audit entries are matched in Description, and a null cell counts as an empty string.
      /// </summary>
      [Theory]
      [InlineData("mnuListOperations", "Operation", "Operation")]
      [InlineData("mnuListSteps", "Step", "Step")]
      [InlineData("mnuListJobs", "Job", "Job")]
      [InlineData("mnuListAuditInfo", "Audit", "Description")]
      public void HistoryListsEachKindOfObject(string item, string type, string column)
      {
         FrmMain frmMain = Open();
         string name = "ViewsHistoryList" + type;
         Run(type, name);
         TestMainWindow.Select<StatusNode>();
         ShowPage(frmMain.tbHistory);

         Field<ToolStripItem>(frmMain.cntlHistory, item).PerformClick();

         Assert.Contains(frmMain.cntlHistory.LvHistory.Items, i => ((string)i[column] ?? "").Contains(name));
      }

      /// <summary>
      /// Cases: a regular expression and a SQL LIKE pattern that each match only ViewsHistoryFB
      /// under mnuSelectNone; tbOne with no filter, which lists both; and mnuSelectExact with the
      /// start date yesterday, which lists neither run made today.
      /// </summary>
      [Theory]
      [InlineData("viewshistoryf.*b$", false, "mnuSelectNone", true)]
      [InlineData("%HistoryFB", true, "mnuSelectNone", true)]
      [InlineData("", false, "tbOne", true)]
      [InlineData("", false, "mnuSelectExact", false)]
      public void HistoryFiltersOnNameAndDate(string filter, bool sqlLike, string dateItem, bool listed)
      {
         FrmMain frmMain = Open();
         Execute("ViewsHistoryFA");
         Execute("ViewsHistoryFB");
         TestMainWindow.Select<StatusNode>();
         ShowPage(frmMain.tbHistory);
         HistoryControl history = frmMain.cntlHistory;
         Field<ToolStripItem>(history, "mnuListOperations").PerformClick();

         history.TxtFilter.Text = filter;
         history.tsUseSQLLike.MyCheckBox.Checked = sqlLike;
         // Both runs are dated today, so with this start date an exact date match lists neither,
         // while mnuSelectNone ignores the date.
         history.StartDate = System.DateTime.Today.AddDays(-1);
         try
         {
            Field<ToolStripItem>(history, dateItem).PerformClick();
            Field<ToolStripItem>(history, "btnList").PerformClick();
            List<string> names = history.LvHistory.Items.Select(i => (string)i["Operation"]).ToList();
            Assert.Equal(listed, names.Contains("ViewsHistoryFB"));
            // ViewsHistoryFA is expected only when no name filter is set and the date choice lists
            // today's runs.
            Assert.Equal(filter == "" && listed, names.Contains("ViewsHistoryFA"));
         }
         finally
         {
            history.TxtFilter.Text = "";
            history.tsUseSQLLike.MyCheckBox.Checked = false;
            // Restores the date choice to mnuSelectStartsWith, as the other tests expect.
            Field<ToolStripItem>(history, "mnuSelectStartsWith").PerformClick();
         }
      }

      [Fact]
      public void HistoryListedForAllDatesKeepsTheShownDateForTheNextList()
      {
         FrmMain frmMain = Open();
         Execute("ViewsHistoryAllDates");
         TestMainWindow.Select<StatusNode>();
         ShowPage(frmMain.tbHistory);
         HistoryControl history = frmMain.cntlHistory;
         Field<ToolStripItem>(history, "mnuListOperations").PerformClick();
         history.StartDate = System.DateTime.Today;
         try
         {
            // Lists once for all dates and then for the exact date shown; the run made today must
            // still be found with the date kept at today.
            Field<ToolStripItem>(history, "mnuSelectNone").PerformClick();
            Field<ToolStripItem>(history, "btnList").PerformClick();
            Field<ToolStripItem>(history, "mnuSelectExact").PerformClick();
            Field<ToolStripItem>(history, "btnList").PerformClick();

            Assert.Contains("ViewsHistoryAllDates", history.LvHistory.Items.Select(i => (string)i["Operation"]));
         }
         finally
         {
            Field<ToolStripItem>(history, "mnuSelectStartsWith").PerformClick();
         }
      }

      [Fact]
      public void HistoryDetailShowsTheRowsDescription()
      {
         FrmMain frmMain = Open();
         Execute("ViewsHistoryDetail");
         TestMainWindow.Select<StatusNode>();
         ShowPage(frmMain.tbHistory);
         Field<ToolStripItem>(frmMain.cntlHistory, "mnuListOperations").PerformClick();
         ListViewDataItem row = SelectRow(frmMain.cntlHistory.LvHistory, "Operation", "ViewsHistoryDetail");

         Answer("Close");
         DoubleClick(frmMain.cntlHistory.LvHistory);

         // The recorded line has the row's description right after the operation name.
         Assert.Contains("ViewsHistoryDetail|" + row["Description"], Shown.Last());
      }

      [Theory]
      [InlineData("mnuListOperations", "Operation", "Operation")]
      [InlineData("mnuListJobs", "Job", "Job")]
      public void HistoryDeleteSelectedDeletesTheRow(string item, string type, string column)
      {
         FrmMain frmMain = Open();
         string name = "ViewsHistoryDelete" + type;
         Run(type, name);
         TestMainWindow.Select<StatusNode>();
         ShowPage(frmMain.tbHistory);
         Field<ToolStripItem>(frmMain.cntlHistory, item).PerformClick();
         // The ID of the selected row. After Delete Selected, no stored entry has that id, while
         // entries of the same name with other ids remain.
         int id = System.Convert.ToInt32(SelectRow(frmMain.cntlHistory.LvHistory, column, name)["ID"]);

         // Answers the one dialog that Delete Selected opens.
         Answer("OK");
         Click(frmMain.cmSv, "Delete Selected");

         Assert.DoesNotContain(AlneNo.SmartBatch.Facade.Store.History, e => e.Data.InstanceId == id);
         Assert.Contains(AlneNo.SmartBatch.Facade.Store.History, e => e.Data.ObjectName == name);
      }

      [Fact]
      public void HistoryDeleteRemovesWhatIsDatedBeforeTheChosenDay()
      {
         FrmMain frmMain = Open();
         Execute("ViewsHistoryOld");
         Execute("ViewsHistoryNew");
         // Waits for the old run to complete so that all its entries exist, and then dates every
         // one of them three days back.
         Ended("ViewsHistoryOld");
         lock (AlneNo.SmartBatch.Facade.Store.Sync)
         {
            foreach (AlneNo.SmartBatch.Facade.Store.LogEntry e in AlneNo.SmartBatch.Facade.Store.History.Where(e => e.Data.ObjectName == "ViewsHistoryOld"))
            {
               e.Data.EntryDate = System.DateTime.Today.AddDays(-3);
            }
         }
         TestMainWindow.Select<StatusNode>();
         ShowPage(frmMain.tbHistory);

         // Answers the two dialogs that Delete opens in turn.
         Answer("OK", "OK");
         Click(frmMain.cmSv, "Delete");

         // Checks only entries of type Operation, since entries of other types may share the name.
         Assert.DoesNotContain(AlneNo.SmartBatch.Facade.Store.History, e => e.Data.ObjectName == "ViewsHistoryOld" && e.ObjectType == "Operation");
         Assert.Contains(AlneNo.SmartBatch.Facade.Store.History, e => e.Data.ObjectName == "ViewsHistoryNew" && e.ObjectType == "Operation");

         // Chosen in another group, Delete offers that group's history.
         FrmMain.CurrentAppName = "ViewsOtherGroup";
         // The group and page are put back in finally so that the other tests see group Default.
         try
         {
            ShowPage(frmMain.tbHistory);
            Answer("Cancel");
            Click(frmMain.cmSv, "Delete");
            Assert.StartsWith("Delete History - ViewsOtherGroup|", Shown.Last());
         }
         finally
         {
            FrmMain.CurrentAppName = "Default";
            ShowPage(frmMain.tbHistory);
         }
      }

      [Fact]
      public void HistoryViewsTheApplicationLogFileOfTheRow()
      {
         FrmMain frmMain = Open();
         Execute("ViewsHistoryLog");
         // The completion event's OutputFile is the value matched in the list's Application Log
         // File column.
         string log = Ended("ViewsHistoryLog").OutputFile;
         // The status bar names the server's computer once logged on.
         frmMain.sbEsComputer.Text = (string)typeof(FrmMain).GetMethod("GetEsComputer", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frmMain, null);
         TestMainWindow.Select<StatusNode>();
         ShowPage(frmMain.tbHistory);
         Field<ToolStripItem>(frmMain.cntlHistory, "mnuListOperations").PerformClick();
         SelectRow(frmMain.cntlHistory.LvHistory, "Application Log File", log);

         Answer("Close");
         Click(frmMain.cmSv, "View Application Log File");

         // The viewer titles itself with the log path, and its text names the operation and its
         // group.
         Assert.StartsWith("File Viewer - " + log + "|", Shown.Last());
         Assert.Contains("Operation ViewsHistoryLog of Default", Shown.Last());
      }
   
      /// <summary>
      /// Each case gives the tree node type, the facade and the data type name. Status and History
      /// have no data type, so they get an executed run instead of an added record.
      /// </summary>
      [Theory]
      [InlineData("StatusNode", "Status", null)]
      [InlineData("HistoryNode", "History", null)]
      [InlineData("OperationNode", "Operations", "OperationData")]
      [InlineData("StepNode", "Steps", "StepData")]
      [InlineData("JobNode", "Jobs", "JobData")]
      [InlineData("ScheduleNode", "Schedules", "ScheduleData")]
      [InlineData("ParameterNode", "Parameters", "ParamData")]
      [InlineData("ParameterGroupNode", "ParameterGroups", "ParamGroupData")]
      [InlineData("OperatorNode", "Operators", "OperatorData")]
      [InlineData("AlertNode", "Alerts", "AlertData")]
      [InlineData("ComputerGroupNode", "ComputerGroups", "ComputerGroupData")]
      public void ReportViewShowsTheSelectedNodesReport(string node, string facade, string dataType)
      {
         FrmMain frmMain = Open();
         string name = "ViewsReport" + facade;
         if (dataType == null)
         {
            Execute(name);
            // The report is of the history list last shown.
            TestMainWindow.Select<StatusNode>();
            ShowPage(frmMain.tbHistory);
            Field<ToolStripItem>(frmMain.cntlHistory, "mnuListOperations").PerformClick();
            // As Delete Selected leaves it: the next history call makes the proxy anew.
            HistoryNode.history = null;
         }
         else
         {
            // Creates the data object by type name from the Data assembly. ComputerGroup is set
            // only when the type has that property, and schedules take their name through
            // SchedName instead of Name.
            IData data = (IData)System.Activator.CreateInstance(typeof(JobData).Assembly.GetType("AlneNo.SmartBatch.Data." + dataType));
            data.GetType().GetProperty("AppName").SetValue(data, "Default");
            data.GetType().GetProperty("ComputerGroup")?.SetValue(data, "");
            data.GetType().GetProperty(dataType == "ScheduleData" ? "SchedName" : "Name").SetValue(data, name);
            RemoteRequest.Instance().GetFacadeObject(facade).Add(data);
         }
         // The first child of the tree's first root is the group. It is expanded before its child
         // nodes are searched by the type name of their Tag.
         TreeNode group = frmMain.tvMain.Nodes[0].Nodes[0];
         group.Expand();
         frmMain.tvMain.SelectedNode = group.Nodes.Cast<TreeNode>().First(n => n.Tag.GetType().Name == node);

         Press(frmMain.rtbnReportView);

         // Index 0 in splitPanelTv means that the report viewer is the panel's front control.
         Assert.Equal(0, frmMain.splitPanelTv.Controls.GetChildIndex(frmMain.reportViewer1));
         System.Data.DataTable table = frmMain.reportViewer1.ReportSource.ReportDocument.GetTable();
         // The report's table must have a row that holds the name just added or run.
         Assert.Contains(table.Rows.Cast<System.Data.DataRow>(), r => r.ItemArray.Contains(name));
      }

      [Theory]
      [InlineData("Status", "StatusListReport")]
      [InlineData("History", "HistoryListReport")]
      public void ReportViewOfAPagesListMenuShowsThatPagesReport(string page, string report)
      {
         FrmMain frmMain = Open();
         string name = "ViewsPageReport" + page;
         Execute(name);
         // The tree stands on Jobs, whose report is another.
         TestMainWindow.Select<JobNode>();
         ShowPage(page == "Status" ? frmMain.tbStatus : frmMain.tbHistory);
         if (page == "History")
         {
            Field<ToolStripItem>(frmMain.cntlHistory, "mnuListOperations").PerformClick();
         }

         Click(frmMain.cmSv, "Report View");

         Telerik.Reporting.Report document = frmMain.reportViewer1.ReportSource.ReportDocument;
         Assert.Equal(report, document.GetType().Name);
         Assert.Contains(document.GetTable().Rows.Cast<System.Data.DataRow>(), r => r.ItemArray.Contains(name));
      }
   
      [Fact]
      public void ProcessesPageListsThisMachinesProcessesAndEndsTheSelectedOne()
      {
         FrmMain frmMain = Open();
         // Python allocates 2200 << 20 = 2,306,867,200 bytes, above int.MaxValue of 2,147,483,647,
         // and sleeps 60 s. The sleep process is the one that End Process must end.
         using (System.Diagnostics.Process big = System.Diagnostics.Process.Start("python3", "-c \"import time; b = b'x' * (2200 << 20); time.sleep(60)\""))
         using (System.Diagnostics.Process sleep = System.Diagnostics.Process.Start("sleep", "60"))
         {
            // Waits until the working set passes int.MaxValue, or until the process has exited;
            // Refresh is needed because Process caches the values it has read.
            while (!big.HasExited && big.WorkingSet64 <= int.MaxValue)
            {
               System.Threading.Thread.Sleep(100);
               big.Refresh();
            }
            TestMainWindow.Select<StatusNode>();
            ShowPage(frmMain.tbProcesses);
            // A process above 2 GB is listed with its memory.
            string memory = (string)frmMain.lvProcess.Items.Single(i => (string)i["PID"] == big.Id.ToString())["Mem Usage"];
            big.Kill();
            // The memory cell reads as "N K"; its lower bound, int.MaxValue / 1000 = 2,147,483, is
            // above any size that wrapped to a negative 32-bit value.
            Assert.InRange(long.Parse(memory.Replace(" K", "")), int.MaxValue / 1000, long.MaxValue);
            SelectRow(frmMain.lvProcess, "PID", sleep.Id.ToString());

            Click(frmMain.cmSv, "End Process");

            // Allows up to 5 s for the ended process to exit.
            Assert.True(sleep.WaitForExit(5000));
            Assert.DoesNotContain(frmMain.lvProcess.Items, i => (string)i["PID"] == sleep.Id.ToString());
         }
      }

      [Theory]
      [InlineData("localhost", true)]
      [InlineData("ViewsNoSuchComputer", false)]
      public void ProcessesUseComputerListsTheProcessesAtItsRemoteAgent(string name, bool listed)
      {
         FrmMain frmMain = Open();
         // The private static field that holds the computer last chosen, set before the prompt and
         // cleared afterwards.
         FieldInfo computer = typeof(ProcessNode).GetField("computer", BindingFlags.Static | BindingFlags.NonPublic);
         TestMainWindow.Select<StatusNode>();
         ShowPage(frmMain.tbProcesses);
         // The prompt offers the computer last chosen.
         computer.SetValue(null, name);
         try
         {
            Answer("OK");
            Click(frmMain.cmSv, "Use Computer ()");

            // The test process's own id is listed when the agent on localhost lists this machine's
            // processes; an unknown computer lists none.
            Assert.Equal(listed, frmMain.lvProcess.Items.Any(i => (string)i["PID"] == System.Diagnostics.Process.GetCurrentProcess().Id.ToString()));
         }
         finally
         {
            computer.SetValue(null, null);
         }
      }
   
      [Theory]
      [InlineData(true, "Success")]
      [InlineData(false, null)]
      public void RemoteAgentPagePingsTheComputersOfTheGroups(bool checkPing, string pingStatus)
      {
         FrmMain frmMain = Open();
         IFacade groups = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.ComputerGroups.ToString());
         // The group is added only once and reused on later runs.
         if (groups.Item("Default", "ViewsAgents") == null)
         {
            groups.Add(new ComputerGroupData
            {
               AppName = "Default", Name = "ViewsAgents",
               Computers = new ArrayList { new ComputerGroupComputerData { AppName = "Default", GroupName = "ViewsAgents", ComputerName = "localhost", Enabled = true } }
            });
         }
         TestMainWindow.Select<StatusNode>();
         // With the ping check on, localhost shows Success; with it off, the Ping Status cell
         // stays null.
         frmMain.statusServer.mnuCheckPing.Checked = checkPing;
         try
         {
            ShowPage(frmMain.tbRemoteAgent);

            ListViewDataItem row = frmMain.statusServer.lv.Items.First(i => (string)i["Computer"] == "localhost");
            Assert.Equal(pingStatus, row["Ping Status"]);
         }
         finally
         {
            // The ping check is turned back on for the other tests.
            frmMain.statusServer.mnuCheckPing.Checked = true;
         }
      }
   
      /// <summary>
      /// Each case gives the object radio button, the object type, the LogEventCd expected for that
      /// type's completion, the date choice, the day offset picked, and a culture, or null to keep
      /// the current one.
      /// </summary>
      [Theory]
      [InlineData("rbOperations", "Operation", 20, "mnuNoneA", 1, null)]
      [InlineData("rbSteps", "Step", 21, "tbOne", 1, null)]
      [InlineData("rbJobs", "Job", 22, "mnuExactA", 0, null)]
      // A culture without AM and PM, and a run from just before one in the afternoon to just after.
      [InlineData("rbOperations", "Operation", 20, "mnuNoneA", 1, "xh-ZA")]
      public void HistoryChartChartsTheRunTimesOfTheObject(string objects, string type, int completed, string dateItem, int pickedDay, string culture)
      {
         FrmMain frmMain = Open();
         // Appending the culture keeps the culture case's run separate; a null culture appends
         // nothing.
         string name = "ViewsChart" + type + culture;
         Run(type, name);
         Assert.Equal(completed, Ended(name).LogEventCd);
         System.Globalization.CultureInfo shown = System.Threading.Thread.CurrentThread.CurrentCulture;
         if (culture != null)
         {
            lock (AlneNo.SmartBatch.Facade.Store.Sync)
            {
               foreach (AlneNo.SmartBatch.Facade.Store.LogEntry e in AlneNo.SmartBatch.Facade.Store.History.Where(e => e.Data.ObjectName == name))
               {
                  // Entries are dated today at 13:00:01 for the completion and 12:59:59 for the
                  // rest, so the run crosses one o'clock and still spans 2 s.
                  e.Data.EntryDate = System.DateTime.Today.AddHours(13).AddSeconds(e.Data.LogEventCd == completed ? 1 : -1);
               }
            }
            // The original culture is restored in finally, even when charting throws.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(culture);
         }
         HistoryChartControl chart = frmMain.cntlHistoryChart;
         try
         {
            TestMainWindow.Select<StatusNode>();
            ShowPage(frmMain.tbHistoryChart);
            // Diamond must appear as the symbol of the charted curve.
            HistoryChartControl.frmChartOptions.cbSymbols.SelectedIndex = HistoryChartControl.frmChartOptions.cbSymbols.FindStringExact("Diamond");

            Field<RadRadioButton>(chart, "rbSeconds").IsChecked = true;
            chart.dtpStartDate.Value = System.DateTime.Today.AddDays(pickedDay);
            Field<ToolStripItem>(chart, dateItem).PerformClick();
            // Unchecking and then rechecking makes the check a change, so its handler runs and
            // fills the object list.
            Field<RadRadioButton>(chart, objects).IsChecked = false;
            Field<RadRadioButton>(chart, objects).IsChecked = true;
            RadListControl names = Field<RadListControl>(chart, "lbObjects");
            // FindStringExact gives -1 when the name is not listed, which leaves nothing selected.
            names.SelectedIndex = names.FindStringExact(name);
            Field<ToolStripItem>(chart, "tbChart").PerformClick();
         }
         finally
         {
            System.Threading.Thread.CurrentThread.CurrentCulture = shown;
         }

         // The last curve added must have exactly one point, whose Y value is the run time in
         // seconds.
         ZedGraph.CurveItem curve = Field<ZedGraph.ZedGraphControl>(chart, "zgChart").GraphPane.CurveList.Last();
         Assert.Equal(1, curve.NPts);
         // The stand-in ends a run two seconds after its start.
         Assert.InRange(curve[0].Y, 2, 3);
         Assert.Equal(ZedGraph.SymbolType.Diamond, ((ZedGraph.LineItem)curve).Symbol.Type);
      }

      [Fact]
      public void ChartOptionsResetGoesBackToTheDefaults()
      {
         FrmMain frmMain = Open();
         FrmChartOptions options = HistoryChartControl.frmChartOptions;
         options.btnColorX.BackColor = System.Drawing.Color.Red;
         options.cbSymbols.SelectedIndex = options.cbSymbols.FindStringExact("Diamond");

         // Reset goes back to the defaults in the options dialog, and OK closes it.
         Answer("Reset", "OK");
         Field<ToolStripItem>(frmMain.cntlHistoryChart, "tbOptions").PerformClick();

         // Blue and DefaultSymbolIndex are the defaults that Reset must bring back.
         Assert.Equal(System.Drawing.Color.Blue, options.btnColorX.BackColor);
         Assert.Equal(HistoryChartControl.DefaultSymbolIndex, options.cbSymbols.SelectedIndex);
      }
   
      [Fact]
      public void DashboardChartsTheServersCountsInTheChosenPalette()
      {
         FrmMain frmMain = Open();
         Execute("ViewsDashboardOp");
         WhileShown(frmMain, delegate
         {
            Press(frmMain.rbDashBoard);
            RadListControl palettes = Field<RadListControl>(frmMain.dashBoardControl, "radListPalettes");
            // Palettes are chosen by their listed name.
            palettes.SelectedIndex = palettes.FindStringExact("Forest");

            RadChartView objects = Field<RadChartView>(frmMain.dashBoardControl, "radCVObjectCount");
            CategoricalDataPoint operations = (CategoricalDataPoint)objects.Series[0].DataPoints[0];
            Assert.Equal("Operations", operations.Category);
            // The first point of the object-count chart must equal the number of stored
            // operations.
            Assert.Equal(AlneNo.SmartBatch.Facade.Store.Table(typeof(OperationData)).Count, operations.Value);
            Assert.Equal(KnownPalette.Forest.GlobalEntries[0].Fill, objects.Series[0].Children[0].BackColor);
            RadChartView status = Field<RadChartView>(frmMain.dashBoardControl, "radCVStatus");
            // The three points of the status chart must add up to the number of status rows in
            // group Default.
            Assert.Equal(Status.Items("Default").Count, ((CategoricalDataPoint)status.Series[0].DataPoints[0]).Value
               + ((CategoricalDataPoint)status.Series[0].DataPoints[1]).Value + ((CategoricalDataPoint)status.Series[0].DataPoints[2]).Value);
         });
      }
   
      [Fact]
      public void RibbonNewPropertiesRefreshAndDeleteActOnTheSelectedNode()
      {
         FrmMain frmMain = Open();
         IFacade alerts = RemoteRequest.Instance().GetFacadeObject(FacadeUrl.Alerts.ToString());
         // The alert node is selected before the add, so Refresh is what brings the new alert into
         // the list.
         TestMainWindow.Select<AlertNode>();
         alerts.Add(new AlertData { AppName = "Default", Name = "ViewsRibbonAlerts", Description = "Views", AlertOperators = new SortedList() });

         Press(frmMain.rtbnRefresh);
         frmMain.lvMain.SelectedItem = frmMain.lvMain.Items.First(i => i.Text == "ViewsRibbonAlerts");
         // Each press is followed by its dialog's line in Shown: Properties and New are closed
         // with Done, and Delete is confirmed with Yes.
         Answer("Done");
         Press(frmMain.rtbnProperties);
         Assert.StartsWith("Alert List Properties", Shown.Last());
         Assert.Contains("|ViewsRibbonAlerts", Shown.Last());
         Answer("Done");
         Press(frmMain.rtbnAdd);
         Assert.StartsWith("New Alert List", Shown.Last());
         Answer("Yes");
         Press(frmMain.rtbnDelete);

         Assert.Null(alerts.Item("Default", "ViewsRibbonAlerts"));
         Assert.DoesNotContain(frmMain.lvMain.Items, i => i.Text == "ViewsRibbonAlerts");
      }
   
      /// <summary>
      /// Invokes a private FrmMain method by name. FrmMain_FormClosing gets the window and a
      /// user-closing argument; every other method gets no arguments.
      /// </summary>
      private static void Run(FrmMain frmMain, string method)
      {
         typeof(FrmMain).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frmMain,
            method == "FrmMain_FormClosing" ? new object[] { frmMain, new FormClosingEventArgs(CloseReason.UserClosing, false) } : null);
      }

      /// <summary>The session's theme, status filter, history date choice and editor window state.</summary>
      private static void SetSession(FrmMain frmMain, string theme, string filter, string dateItem, FormWindowState editor)
      {
         // The theme is chosen by its display name and the history date choice by its menu item;
         // the editor window state is a static on FrmOperation.
         frmMain.cbThemes.SelectedIndex = frmMain.cbThemes.FindStringExact(theme);
         frmMain.cntlStatus.TxtFilter.Text = filter;
         Field<ToolStripItem>(frmMain.cntlHistory, dateItem).PerformClick();
         FrmOperation.editorWindowState = editor;
      }

      [Fact]
      public void ExitSavesTheSessionAndTheNextStartRestoresIt()
      {
         FrmMain frmMain = Open();
         TestMainWindow.Select<StatusNode>();
         ShowPage(frmMain.tbRemoteAgent);
         // Exit keeps the widths of the shown page's columns.
         int pingWidth = frmMain.statusServerNode.GetHdrPingSize;
         // Column 1 is widened to 123, a value that must come back through GetHdrPingSize after
         // the restore.
         frmMain.statusServer.lv.Columns[1].Width = 123;
         // The shared window stays open for the other tests.
         FormClosingEventHandler keepOpen = delegate(object sender, FormClosingEventArgs e) { e.Cancel = true; };
         frmMain.FormClosing += keepOpen;
         try
         {
            // Sets the session, exits, sets other values, and then loads and restores to check
            // that the saved values come back.
            SetSession(frmMain, "Office Dark", "ViewsExitFilter", "mnuSelectExact", FormWindowState.Maximized);
            WhileShown(frmMain, () => Press(frmMain.rtbnExit));
            SetSession(frmMain, "Default", "", "mnuSelectStartsWith", FormWindowState.Normal);

            Run(frmMain, "LoadSettings");
            Run(frmMain, "RestoreState");

            // The display name "Office Dark" is expected to restore as the theme Office2013Dark.
            Assert.Equal("Office2013Dark", Telerik.WinControls.ThemeResolutionService.ApplicationThemeName);
            Assert.Equal("ViewsExitFilter", frmMain.cntlStatus.TxtFilter.Text);
            Assert.True(frmMain.cntlHistory.mnuExact.Checked && !frmMain.cntlHistory.mnuStartWith.Checked);
            Assert.Equal(FormWindowState.Maximized, FrmOperation.editorWindowState);
            Assert.Equal(123, frmMain.statusServerNode.GetHdrPingSize);
         }
         finally
         {
            // Puts back the defaults and the ping column width, then runs the closing handler
            // directly, as Exit did, so those values are what is kept.
            SetSession(frmMain, "Default", "", "mnuSelectStartsWith", FormWindowState.Normal);
            frmMain.statusServerNode.GetHdrPingSize = pingWidth;
            Run(frmMain, "FrmMain_FormClosing");
            frmMain.FormClosing -= keepOpen;
         }
      }

      [Fact]
      public void PickedColoursAreSavedAndTheNextStartRestoresThem()
      {
         FrmMain frmMain = Open();
         // The settings file, put back as found.
         string file = TestMainWindow.SettingsFile;
         // Null when no settings file existed; finally then deletes the file instead of rewriting
         // it.
         byte[] found = File.Exists(file) ? File.ReadAllBytes(file) : null;
         RadButton[] buttons = { HistoryChartControl.frmChartOptions.btnColorX, ScheduleView.frmColors.btnStepColorX, DiagramViewControl.frmColors.btnDependsLinkX };
         Color[] kept = buttons.Select(b => b.BackColor).ToArray();
         Color picked = Color.FromArgb(192, 80, 77);
         try
         {
            foreach (RadButton button in buttons)
            {
               button.BackColor = picked;
            }
            Run(frmMain, "SaveSettings");
            foreach (RadButton button in buttons)
            {
               // Setting White before loading means that only LoadSettings can bring the picked
               // colour back.
               button.BackColor = Color.White;
            }

            Run(frmMain, "LoadSettings");

            // Compared by ARGB because Color equality also compares how a colour was made, not
            // only its value.
            Assert.All(buttons, b => Assert.Equal(picked.ToArgb(), b.BackColor.ToArgb()));
         }
         finally
         {
            for (int i = 0; i < buttons.Length; i++)
            {
               buttons[i].BackColor = kept[i];
            }
            if (found == null)
            {
               File.Delete(file);
            }
            else
            {
               File.WriteAllBytes(file, found);
            }
         }
      }

      [Fact]
      public void AboutShowsTheProductAndItsVersion()
      {
         FrmMain frmMain = Open();

         Answer("OK");
         Press(frmMain.mnuAbout);

         // The About text must hold the version between separators and start with the product
         // name.
         Assert.Contains("|Version " + Application.ProductVersion + "|", Shown.Last());
         Assert.StartsWith("About " + Application.ProductName, Shown.Last());
      }

      [Fact]
      public void TreeButtonHidesAndShowsTheTree()
      {
         FrmMain frmMain = Open();
         WhileShown(frmMain, delegate
         {
            // The same button toggles the tree, hiding it on the first press and showing it on the
            // second.
            Press(frmMain.rtbnTreeViewHide);
            Assert.False(frmMain.tvMain.Visible);
            Press(frmMain.rtbnTreeViewHide);
            Assert.True(frmMain.tvMain.Visible);
         });
      }

      [Fact]
      public void ReconnectAfterAPromptOpensTheLogonWhoseLicenceCheckHoldsAndClosingItClosesTheWindow()
      {
         FrmMain frmMain = Open();
         Execute("ViewsReconnectOp");
         TestMainWindow.Select<StatusNode>();
         SelectRow(frmMain.cntlStatus.LvStatus, "Object Name", "ViewsReconnectOp");
         // Set by the handler when the window tries to close; the handler cancels the close.
         bool closing = false;
         // The shared window stays open for the other tests.
         FormClosingEventHandler keepOpen = delegate(object sender, FormClosingEventArgs e) { closing = true; e.Cancel = true; };
         frmMain.FormClosing += keepOpen;
         try
         {
            // The logon is closed by its close box: its Cancel button ends the process when confirmed.
            Answer("Yes", "Close");
            WhileShown(frmMain, delegate
            {
               // Hold is confirmed with Yes before the connect button opens the logon.
               Click(frmMain.cmSv, "Hold");
               Press(frmMain.mnuConnect);
            });

            Assert.Equal(StatusCodeValue.Hold, StatusRow("ViewsReconnectOp").StatusCode);
            // In the logon's recorded line, the Connect button is disabled.
            Assert.Contains("|Connect (off)|", Shown.Last());
            Assert.True(closing);
         }
         finally
         {
            frmMain.FormClosing -= keepOpen;
         }
      }

      [Fact]
      public void PageTabsFillTheirListsOnlyOnceTheWindowIsLoaded()
      {
         FrmMain frmMain = Open();
         Execute("ViewsPageOp");
         TestMainWindow.Select<AlertNode>();
         // The list is emptied and the window marked as not loaded, so showing the page must leave
         // it empty.
         frmMain.cntlStatus.LvStatus.Items.Clear();
         frmMain.formLoaded = false;
         try
         {
            ShowPage(frmMain.tbStatus);
            Assert.Empty(frmMain.cntlStatus.LvStatus.Items);
         }
         finally
         {
            frmMain.formLoaded = true;
         }

         // Once formLoaded is set again, showing the page fills the list.
         ShowPage(frmMain.tbStatus);

         Assert.Contains(frmMain.cntlStatus.LvStatus.Items, i => (string)i["Object Name"] == "ViewsPageOp");
      }
   
      [Fact]
      public void ChoosingANodeLeavesTheOverviewForTheListAndTheStatusPages()
      {
         FrmMain frmMain = Open();
         WhileShown(frmMain, delegate
         {
            // The overview hides the page view, and a tree click must show it again along with the
            // main list.
            Press(frmMain.rbOverview);
            Assert.False(frmMain.knMain.Visible);

            TestMainWindow.Select<StatusNode>();
            typeof(FrmMain).GetMethod("tvMain_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frmMain, new object[] { frmMain.tvMain, System.EventArgs.Empty });

            Assert.True(frmMain.knMain.Visible && frmMain.lvMain.Visible);
         });
      }

      [Fact]
      public void ChoosingAListNodeOffersNewAndRefresh()
      {
         FrmMain frmMain = Open();
         TestMainWindow.Select<JobNode>();
         // Invokes the tree's private click handler with the jobs node selected, as a user's click
         // on it would.
         typeof(FrmMain).GetMethod("tvMain_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frmMain, new object[] { frmMain.tvMain, System.EventArgs.Empty });

         Assert.True(frmMain.rtbnAdd.Enabled && frmMain.rtbnRefresh.Enabled);
      }
   }
}
