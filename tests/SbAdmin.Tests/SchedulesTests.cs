/*
 * Drives the real admin main window in-process to test schedules, dependencies, alert lists, the
 * operation wizards and the schedule pages. Test data goes in through facade objects fetched by
 * URL. The tests then select tree nodes, set private controls found by reflection, and call click
 * handlers directly. Results are checked both in the facade's stored data and in the main list's
 * rows. Modal dialogs are handled by Modal, a WinForms timer that polls for the shown form and
 * acts on it. NoHang closes any window still unanswered after ten seconds and fails the test. The
 * main window (FrmMain.MyFrmMain) and the facade store are static, so tests that reuse names must
 * cope with data already present.
 */
namespace AlneNo.SmartBatch.SbAdmin.Tests
{
   using System;
   using System.Collections;
   using System.Linq;
   using System.Reflection;
   using System.Windows.Forms;
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.DateSupport;
   using AlneNo.SmartBatch.Facade;
   using Telerik.WinControls.UI;
   using Xunit;

   /// <summary>
   /// Schedules, dependencies, alert lists and the wizards, from the main window's tree.
   /// </summary>
   public class SchedulesTests
   {
      /// <summary>
      /// Covers instance and static, public and non-public members, so Get and Call can reach the
      /// forms' private controls and click handlers.
      /// </summary>
      private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

      /// <summary>
      /// Looks the field up on the runtime type only, so a private field declared in a base class
      /// is not found. A missing field leaves GetField null and fails with NullReferenceException,
      /// and a wrong T fails the cast.
      /// </summary>
      private static T Get<T>(object o, string field)
      {
         return (T)o.GetType().GetField(field, Any).GetValue(o);
      }

      /// <summary>
      /// GetMethod by name alone throws AmbiguousMatchException for an overloaded method. Any
      /// exception from the handler arrives wrapped in TargetInvocationException.
      /// </summary>
      private static object Call(object o, string method, params object[] args)
      {
         return o.GetType().GetMethod(method, Any).Invoke(o, args);
      }

      /// <summary>A press of the button whose Click runs this handler.</summary>
      private static void Press(object form, string handler)
      {
         // The sender is null, so this only suits handlers that ignore their sender.
         Call(form, handler, null, EventArgs.Empty);
      }

      private static IFacade Facade(FacadeUrl url)
      {
         // The facade is chosen only by the URL's string form.
         return RemoteRequest.Instance().GetFacadeObject(url.ToString());
      }

      private static ListViewDataItem Row(string name)
      {
         // Returns null when no row has that text, which lets the tests assert that a deleted item
         // has left the list.
         return FrmMain.MyFrmMain.lvMain.Items.FirstOrDefault(i => i.Text == name);
      }

      private static void SelectRows(params string[] names)
      {
         // A name with no row puts a null into the array that is passed to Select.
         FrmMain.MyFrmMain.lvMain.Select(names.Select(Row).ToArray());
      }

      /// <summary>A click on the list's menu item with this text.</summary>
      private static void Menu(string text)
      {
         // First throws when the menu has no item with this exact text.
         FrmMain.MyFrmMain.cmLv.Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
      }

      /// <summary>
      /// Runs open, and act on the form of type T (of that type name) that it shows modally; the
      /// form is closed after act. A failure in act, or a window left unanswered, is thrown here.
      /// </summary>
      private static void Modal<T>(Action open, Action<T> act, string typeName = null) where T : Form
      {
         // act runs inside the timer's Tick on the dialog's message loop, so its exception is
         // caught and stored here rather than escaping into the window's loop.
         Exception failure = null;
         // A Windows Forms timer ticks on the UI thread only while a message loop runs, so it
         // fires only once open has shown the form modally.
         Timer timer = new Timer { Interval = 50 };
         timer.Tick += delegate
         {
            // With T = Form and no typeName, the main window itself would match, so generic
            // message boxes pass "MessageBoxForm" to narrow the search.
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (typeName == null || f.GetType().Name == typeName));
            if (form != null)
            {
               // Stopping before act matters because act may itself show a modal dialog, whose
               // loop would otherwise run this Tick again and act on the form a second time.
               timer.Stop();
               try
               {
                  act(form);
               }
               catch (Exception ex)
               {
                  failure = ex;
               }
               finally
               {
                  // When act has already pressed OK the form is gone. If an assertion failed
                  // first, closing it here ends ShowDialog so that open can return.
                  if (form.Visible)
                  {
                     form.Close();
                  }
               }
            }
         };
         timer.Start();
         try
         {
            // If this Tick never finds the form, for instance a wrong type or name, the ten-second
            // guard closes whatever is on top and fails instead of hanging.
            NoHang(open);
         }
         finally
         {
            // Disposing stops the timer, so a later dialog in the same test is not picked up by
            // this act.
            timer.Dispose();
         }
         if (failure != null)
         {
            // Rethrows the stored exception with its original stack trace, so the failing
            // assertion inside act is what gets reported.
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
         }
      }

      /// <summary>
      /// Runs open; a window that nothing answers within seconds is closed and makes it fail
      /// rather than hang.
      /// </summary>
      private static void NoHang(Action open)
      {
         // Only the first unanswered window is recorded, because of the ??. Later ticks keep
         // closing windows but keep that first description.
         string unanswered = null;
         // A Windows Forms timer that ticks every 10000 ms; like Modal's timer, it only runs while
         // a message loop is pumping.
         Timer guard = new Timer { Interval = 10000 };
         guard.Tick += delegate
         {
            // The last visible entry in OpenForms is taken as the window that is waiting for an
            // answer.
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
            if (top != null)
            {
               // Message boxes keep their text in the private field msgbox_text, which describes
               // the window better than its caption does.
               unanswered = unanswered ?? top.GetType().Name + ": " + (top.GetType().Name == "MessageBoxForm" ? Get<string>(top, "msgbox_text") : top.Text);
               // Closing the window ends its modal loop so that open can return; the assertion
               // below then fails with its description.
               top.Close();
            }
         };
         guard.Start();
         try
         {
            open();
         }
         finally
         {
            guard.Dispose();
         }
         // Fails with, for example, "Unanswered MessageBoxForm: <its text>".
         Assert.True(unanswered == null, "Unanswered " + unanswered);
      }

      [Fact]
      public void SchedulesNodeListsSchedulesWithTheirNextRun()
      {
         TestMainWindow.Open();
         // A daily schedule with interval 1 whose start lies in the past (2000-01-01 at 06:30).
         ScheduleData sd = SetupObject.ScheduleFill("Default", "SchedList", "Listed", new DateTime(2000, 1, 1, 6, 30, 0), 1, ScheduleTypes.Daily);
         Facade(FacadeUrl.Schedules).Add(sd);

         TestMainWindow.Select<ScheduleNode>();

         ListViewDataItem row = Row("SchedList");
         // The expected next run comes from the same ScheduleUtil at test time, so the test
         // compares the list against that calculation rather than against fixed dates.
         DateTime next = new ScheduleUtil(sd).GetNextSchedule(DateTime.Now);
         Assert.Equal("Runs daily every 1 day(s).", row["Schedule"]);
         Assert.Equal(next.ToLongDateString(), row["Next Run Date"]);
         // The time column shows the schedule's start time, not the time of the computed next run.
         Assert.Equal(sd.StartTime.ToShortTimeString(), row["Next Run Time"]);
      }

      /// <summary>
      /// dayOfMonth is passed as long and cast to DayOfMonthOptions. In the list case each day is
      /// one bit: (1 &lt;&lt; 1) | (1 &lt;&lt; 15) = 2 + 32768 = 32770 marks days 1 and 15. A "|"
      /// in the text stands for a line break, and {0} takes the start time, 08:00. The interval is
      /// 2 from ScheduleFill, which is why the texts say "every 2". The two spaces in "last  Fri"
      /// are part of the expected text.
      /// </summary>
      [Theory]
      [InlineData(ScheduleTypes.MonthlyByDateIndex, (DayOfWeekOptions)0, 15L, "Runs monthly day 15 of every 2 month(s)")]
      [InlineData(ScheduleTypes.MonthlyByDateList, (DayOfWeekOptions)0, (1L << 1) | (1L << 15), "Runs monthly on the following day(s): 1, 15")]
      [InlineData(ScheduleTypes.Weekly, DayOfWeekOptions.Mon | DayOfWeekOptions.Fri, 0L, "Runs weekly every 2 week(s) on : Mon, Fri. |Runs once at {0}")]
      [InlineData(ScheduleTypes.MonthlyByDayOfWeek, DayOfWeekOptions.Fri, (long)DayOfMonthOptions.Last, "Runs monthly the last  Fri of every 2 Month(s). |Runs once at {0}")]
      public void ScheduleColumnTellsWhenTheScheduleRuns(ScheduleTypes type, DayOfWeekOptions days, long dayOfMonth, string text)
      {
         ScheduleData sd = SetupObject.ScheduleFill("Default", "SchedText", "", new DateTime(2000, 1, 1, 8, 0, 0), 2, type);
         sd.DayOfWeek = days;
         sd.DayOfMonth = (DayOfMonthOptions)dayOfMonth;
         // Replace runs before Format, so the line break is in place when the start time is filled
         // into {0}.
         Assert.Equal(string.Format(text.Replace("|", Environment.NewLine), sd.StartTime.ToShortTimeString()), ScheduleNode.FormatScheduleColumn(sd));
      }

      [Fact]
      public void RefreshListsSchedulesAddedSinceAndDeleteRemovesTheChosenOnes()
      {
         // The node is selected before the schedules are added, so the list lacks them until
         // Refresh reloads it.
         TestMainWindow.Select<ScheduleNode>();
         foreach (string name in new[] { "SchedDel1", "SchedDel2", "SchedKeep" })
         {
            Facade(FacadeUrl.Schedules).Add(SetupObject.ScheduleFill("Default", name, "", DateTime.Now, 1, ScheduleTypes.Daily));
         }
         Menu("Refresh");
         SelectRows("SchedDel1", "SchedDel2");
         // Deleting two selected rows asks about each, and Yes to All answers every question at
         // once.
         Modal<FrmMsgBox>(() => Menu("Delete Schedule"), box => Press(box, "btnYesAll_Click"));

         Assert.Null(Facade(FacadeUrl.Schedules).Item("Default", "SchedDel1"));
         Assert.Null(Facade(FacadeUrl.Schedules).Item("Default", "SchedDel2"));
         Assert.Null(Row("SchedDel2"));
         Assert.NotNull(Row("SchedKeep"));
      }

      [Fact]
      public void NewScheduleFormAddsTheScheduleAndListsIt()
      {
         ScheduleNode node = TestMainWindow.Select<ScheduleNode>();
         // The constructor without a name builds a new-schedule form. It is never shown; its
         // controls are set and its OK handler is called directly.
         FrmSchedule frm = new FrmSchedule(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, node);
         Get<RadTextBox>(frm, "txtSchedName").Text = "SchedNew";
         frm.rbWeekly.IsChecked = true;
         frm.chkMonday.Checked = true;
         frm.chkFriday.Checked = true;
         Press(frm, "btnOk_Click");

         ScheduleData sd = (ScheduleData)Facade(FacadeUrl.Schedules).Item("Default", "SchedNew");
         Assert.Equal(ScheduleTypes.Weekly, sd.FrequencyType);
         Assert.Equal(DayOfWeekOptions.Mon | DayOfWeekOptions.Fri, sd.DayOfWeek);
         // The form's interval is 1 here, so the text reads "every 1 week(s)".
         Assert.StartsWith("Runs weekly every 1 week(s) on : Mon, Fri", (string)Row("SchedNew")["Schedule"]);
      }

      [Fact]
      public void SchedulePropertiesSetRecurringTimesAndUpdateTheSchedule()
      {
         TestMainWindow.Open();
         Facade(FacadeUrl.Schedules).Add(SetupObject.ScheduleFill("Default", "SchedEdit", "", new DateTime(2000, 1, 1, 8, 0, 0), 1, ScheduleTypes.Daily));
         ScheduleNode node = TestMainWindow.Select<ScheduleNode>();
         SelectRows("SchedEdit");
         // The constructor that takes the schedule's name edits the existing schedule.
         FrmSchedule frm = new FrmSchedule(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, "SchedEdit", node);

         // The recur options dialog is modal, so Modal sets its controls from inside the dialog's
         // own message loop.
         Modal<FrmRecurOptions>(() => Press(frm, "btnRecur_Click"), recur =>
         {
            Get<RadRadioButton>(recur, "rbRunBetween").IsChecked = true;
            Get<RadTimePicker>(recur, "dtPickStart").Value = new DateTime(2000, 1, 1, 8, 0, 0);
            Get<RadTimePicker>(recur, "dtPickEnd").Value = new DateTime(2000, 1, 1, 10, 0, 0);
            // Every 30 minutes between 08:00 and 10:00; the assertions below read the end hour 10
            // back from the stored schedule.
            Get<NumericUpDown>(recur, "udMinutes").Value = 30;
            Press(recur, "btnOk_Click");
         });
         Press(frm, "btnOk_Click");

         ScheduleData sd = (ScheduleData)Facade(FacadeUrl.Schedules).Item("Default", "SchedEdit");
         Assert.Equal(ScheduleRecurringOptions.RunBetweenTimes, sd.RunBetween);
         Assert.Equal(30, sd.FreqMinutes);
         Assert.Equal(10, sd.EndTime.Hour);
         // Recurring times change the Time Detail column to this text, which still names the start
         // time.
         Assert.Equal("recurring times starting at: " + sd.StartTime.ToShortTimeString(), Row("SchedEdit")["Time Detail"]);
      }

      /// <summary>Picks these days in the schedule's calendar dialog (a click toggles a day) and presses OK.</summary>
      private static void PickDates(FrmSchedule frm, params DateTime[] dates)
      {
         Modal<FrmCalDates>(() => Press(frm, "btnDates_Click"), cal =>
         {
            MonthCalendar calendar = Get<MonthCalendar>(cal, "calDates");
            foreach (DateTime date in dates)
            {
               calendar.SetDate(date);
               // Calls the dialog's DateSelected handler with a one-day range for each date.
               // Because a click toggles a day, the same date passed twice would leave it
               // unpicked.
               Call(cal, "calDates_DateSelected", calendar, new DateRangeEventArgs(date, date));
            }
            // The calendar dialog's OK is clicked through the button itself rather than through a
            // handler by name.
            Get<RadButton>(cal, "btnOk").PerformClick();
         });
      }

      [Fact]
      public void CalendarDatesOfAScheduleAreKeptWhenThePickerIsReopened()
      {
         ScheduleNode node = TestMainWindow.Select<ScheduleNode>();
         FrmSchedule frm = new FrmSchedule(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, node);
         Get<RadTextBox>(frm, "txtSchedName").Text = "SchedDates";
         Get<RadRadioButton>(frm, "rbSpecificDates").IsChecked = true;
         // Dates past a year ahead: the next run is found there too.
         DateTime first = new DateTime(DateTime.Today.Year + 2, 3, 10);
         // Two dates are picked and applied, then the picker is reopened to add a third. Days 10,
         // 12 and 14 all being stored shows that reopening kept the applied ones.
         PickDates(frm, first, first.AddDays(2));
         Press(frm, "btnApply_Click");
         PickDates(frm, first.AddDays(4));
         Press(frm, "btnOk_Click");

         ScheduleData sd = (ScheduleData)Facade(FacadeUrl.Schedules).Item("Default", "SchedDates");
         Assert.Equal(new[] { 10, 12, 14 }, sd.SpecificDates.Cast<SpecificDateData>().Select(d => d.Date.Day).OrderBy(d => d));
         // The next run is the earliest picked date, 10 March.
         Assert.Equal(first, sd.NextRunDate.Date);
      }

      [Fact]
      public void SpecificTimesOfAWeeklyScheduleSetItsDaysAndNextRun()
      {
         ScheduleNode node = TestMainWindow.Select<ScheduleNode>();
         FrmSchedule frm = new FrmSchedule(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, node);
         Get<RadTextBox>(frm, "txtSchedName").Text = "SchedTimes";
         frm.rbWeekly.IsChecked = true;
         frm.chkMonday.Checked = true;
         Modal<FrmRecurOptions>(() => Press(frm, "btnRecur_Click"), recur =>
         {
            // In specific-times mode the recur dialog chooses the day itself. cbDay index 3 is the
            // one the assertions below expect to be Wednesday.
            Get<RadRadioButton>(recur, "rbTimes").IsChecked = true;
            Get<RadDropDownList>(recur, "cbDay").SelectedIndex = 3;
            // The times are added in the order 15:00 then 09:00. The stored list comes back as 9,
            // 15, so SpecificTimes returns them sorted, not in entry order.
            foreach (int hour in new[] { 15, 9 })
            {
               Get<RadTimePicker>(recur, "dtTime").Value = DateTime.Today.AddHours(hour);
               Press(recur, "btnAddTime_Click");
            }
            Press(recur, "btnOk_Click");
         });
         // Closing the recur dialog rewrote the form's day boxes: Monday, ticked before, is
         // cleared and Wednesday is set.
         Assert.False(frm.chkMonday.Checked);
         Assert.True(frm.chkWednesday.Checked);
         Press(frm, "btnOk_Click");

         ScheduleData sd = (ScheduleData)Facade(FacadeUrl.Schedules).Item("Default", "SchedTimes");
         Assert.Equal(ScheduleRecurringOptions.SpecificTimes, sd.RunBetween);
         Assert.Equal(DayOfWeekOptions.Wed, sd.DayOfWeek);
         Assert.Equal(DayOfWeek.Wednesday, sd.NextRunDate.DayOfWeek);
         Assert.Equal(new[] { 9, 15 }, sd.SpecificTimes.Values.Cast<SpecificTimeData>().Select(t => t.SpecificTime.Hour));
      }

      /// <summary>Picks the item with this text in a drop-down list, as a click on it does.</summary>
      private static void Choose(object form, string list, string text)
      {
         RadDropDownList cb = Get<RadDropDownList>(form, list);
         // FindStringExact gives -1 for text that is not in the list, and setting -1 clears the
         // selection. The assertion then reports the missing item instead of letting a later step
         // fail obscurely.
         cb.SelectedIndex = cb.FindStringExact(text);
         Assert.NotEqual(-1, cb.SelectedIndex);
      }

      [Fact]
      public void NewAndChangedDependencyIsSavedAndListed()
      {
         TestMainWindow.Open();
         Facade(FacadeUrl.Jobs).Add(new JobData { AppName = "Default", Name = "DepJob" });
         DependencyNode node = TestMainWindow.Select<DependencyNode>();
         // The toolbar's dependency button is enabled once the Dependencies node is selected.
         Assert.True(FrmMain.MyFrmMain.rtbnDepends.Enabled);
         FrmDependency frm = new FrmDependency(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, node);
         Get<RadTextBox>(frm, "txtName").Text = "DepWatch";
         Get<RadTextBox>(frm, "txtDescription").Text = "Waits for a.txt";
         Choose(frm, "cbDependType", "File Watch");
         Choose(frm, "cbType", "Job");
         Choose(frm, "cbObject", "DepJob");
         Get<RadTextBox>(frm, "txtFolder").Text = "/tmp/in";
         Get<RadTextBox>(frm, "txtWatchFile").Text = "a.txt";
         // Ticked last: the box alone makes the File Watch complete.
         Get<RadCheckBox>(frm, "chkCreated").Checked = true;
         Press(frm, "btnOk_Click");

         ListViewDataItem row = Row("DepWatch");
         Assert.Equal("File Watch", row["Type"]);
         // Path.Combine uses the platform's separator, and the row is expected to join folder and
         // file the same way.
         Assert.Equal(System.IO.Path.Combine("/tmp/in", "a.txt"), row["File Name"]);
         Assert.Equal("DepJob", row["Object Name"]);

         SelectRows("DepWatch");
         frm = new FrmDependency(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, "DepWatch", node);
         Get<RadTextBox>(frm, "txtDescription").Text = "Waits for b.txt";
         Get<RadTextBox>(frm, "txtWatchFile").Text = "b.txt";
         Press(frm, "btnOk_Click");

         DependencyData dd = (DependencyData)Facade(FacadeUrl.Dependency).Item("Default", "DepWatch");
         // A dependency chosen as "File Watch" is stored with the type DirectoryChange.
         Assert.Equal(DependencyTypes.DirectoryChange, dd.DependencyType);
         Assert.Equal("b.txt", dd.FileName);
         // The Created box ticked on the first save is still set after an edit that changed only
         // the description and the file.
         Assert.True(dd.FileCreated);
         Assert.Equal("Waits for b.txt", Row("DepWatch")["Description"]);

         // Another object type leaves the chosen depends-on step alone.
         Facade(FacadeUrl.Steps).Add(new StepData { AppName = "Default", Name = "DepStep" });
         frm = new FrmDependency(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, node);
         // The depends-on step is chosen first, then the object type is switched to Step and back
         // to Job. The depends-on choice must survive both switches.
         Choose(frm, "cbDependType", "Object to Object");
         Choose(frm, "cbDependsOnObjectType", "Step");
         Choose(frm, "cbDependsOnObject", "DepStep");
         Choose(frm, "cbType", "Step");
         Choose(frm, "cbType", "Job");
         Assert.Equal("DepStep", Get<RadDropDownList>(frm, "cbDependsOnObject").Text);
         // This form was never shown or closed, so it is disposed here.
         frm.Dispose();
      }

      /// <summary>
      /// DepFirst: job DepJobB waits for DepJobA; DepSecond: DepJobC waits for DepJobB; DepOther:
      /// DepJobY waits for DepJobX.
      /// </summary>
      private static DependencyNode TwoObjectDependencies()
      {
         TestMainWindow.Open();
         IFacade facade = Facade(FacadeUrl.Dependency);
         // Each triple is the dependency's name, the job that waits, and the job it waits for.
         foreach (string[] d in new[] { new[] { "DepFirst", "DepJobB", "DepJobA" }, new[] { "DepSecond", "DepJobC", "DepJobB" }, new[] { "DepOther", "DepJobY", "DepJobX" } })
         {
            // The facade store outlives a single test, so a dependency already added by another
            // test is not added again.
            if (facade.Item("Default", d[0]) == null)
            {
               DependencyData dd = SetupObject.DependsFill("Default", d[0], "", DependencyTypes.ObjectToObject, d[1], "Job");
               dd.CompObjectName = d[2];
               dd.CompObjectType = "Job";
               facade.Add(dd);
            }
         }
         return TestMainWindow.Select<DependencyNode>();
      }

      private static string[] DiagramNodes()
      {
         return DiagramViewControl.MyGoView.Document.OfType<DependsDiagramNode>()
            .Select(n => n.Dependency.name + (n.Dependency.completionOfObject ? "+" : "")).OrderBy(n => n).ToArray();
      }

      [Fact]
      public void DiagramViewShowsTheDependenciesOfTheRowsObjectAndDiagramViewAllShowsAll()
      {
         TwoObjectDependencies();
         SelectRows("DepFirst");
         Menu("Diagram View");
         // Selecting DepFirst shows the chain DepJobA → DepJobB → DepJobC, so DepSecond appears as
         // well, each with its completion node. DepOther, on unrelated jobs, does not appear.
         Assert.Equal(new[] { "DepFirst", "DepFirst+", "DepSecond", "DepSecond+" }, DiagramNodes());

         Menu("Diagram View All");
         Assert.Contains("DepOther+", DiagramNodes());

         Facade(FacadeUrl.Operations).Add(new OperationData { AppName = "Default", Name = "DepDiagramOp", ComputerGroup = "" });
         FrmMain.MyFrmMain.SetDiagramView("Operation", "DepDiagramOp");
         Press(FrmMain.MyFrmMain.diagramViewControl, "tbRefresh_Click");
         // After a refresh, a diagram for an operation that no dependency names has no nodes.
         Assert.Empty(DiagramNodes());
      }

      [Fact]
      public void ResetFileWatchAndDeleteActOnTheSelectedDependency()
      {
         TwoObjectDependencies();
         // A file watch dependency on DepJobA, added straight to the facade and so listed only
         // after Refresh.
         DependencyData watch = SetupObject.DependsFill("Default", "DepReset", "", DependencyTypes.DirectoryChange, "DepJobA", "Job");
         watch.DirName = "/tmp";
         watch.FileName = "a.txt";
         Facade(FacadeUrl.Dependency).Add(watch);
         Menu("Refresh");
         SelectRows("DepReset");
         // The reset runs outside Modal and NoHang, so a dialog opened by it would block the test.
         Menu("Reset File Watch Dependency");

         // Deleting a single dependency asks one question, answered with Yes.
         Modal<FrmMsgBox>(() => Menu("Delete Dependency"), box => Press(box, "btnYes_Click"));
         Assert.Null(Facade(FacadeUrl.Dependency).Item("Default", "DepReset"));
         Assert.Null(Row("DepReset"));
      }

      /// <summary>Moves the operator to the alert list's operators, as a double click does.</summary>
      private static void AddOperator(FrmAlertList frm, string name)
      {
         RadListControl operators = Get<RadListControl>(frm, "lbOperators");
         // The operator is picked in the list of available operators before Add moves it across.
         operators.SelectedIndex = operators.FindStringExact(name);
         Press(frm, "btnAdd_Click");
      }

      [Fact]
      public void AlertListIsAddedWithItsOperatorsChangedAndDeleted()
      {
         TestMainWindow.Open();
         foreach (string name in new[] { "AlertOp1", "AlertOp2" })
         {
            Facade(FacadeUrl.Operators).Add(new OperatorData { AppName = "Default", Name = name });
         }
         TestMainWindow.Select<AlertNode>();
         // The toolbar's Alert Lists button with no row chosen opens a new list.
         Modal<FrmAlertList>(() => Press(FrmMain.MyFrmMain, "tbAlertLists_Click"), frm =>
         {
            Get<RadTextBox>(frm, "txtAlertListName").Text = "AlertNew";
            // The description box is a different control type from the name box, so it is read by
            // that type.
            Get<RadTextBoxControl>(frm, "txtDescription").Text = "Night shift";
            AddOperator(frm, "AlertOp1");
            Press(frm, "btnOk_Click");
         });
         Assert.Equal("Night shift", Row("AlertNew")["Description"]);

         SelectRows("AlertNew");
         Modal<FrmAlertList>(() => Menu("Properties"), frm =>
         {
            AddOperator(frm, "AlertOp2");
            // Apply saves AlertNew with both operators before the copy is made.
            Press(frm, "btnApply_Click");
            // A copy under the prompt's default name, then a change that goes to the copy.
            Modal<FrmPrompt>(() => Press(frm, "btnCopy_Click"), prompt => Get<RadButton>(prompt, "btnOk").PerformClick());
            Get<RadTextBoxControl>(frm, "txtDescription").Text = "Copied";
            Press(frm, "btnOk_Click");
         });
         // The original keeps "Night shift" because the later description change went to the copy.
         Assert.Equal("Night shift", Row("AlertNew")["Description"]);
         Assert.Equal("Copied", Row("Copy of AlertNew")["Description"]);
         AlertData ad = (AlertData)Facade(FacadeUrl.Alerts).Item("Default", "AlertNew");
         // Both operators are stored in the order added, and each operator record carries the
         // list's name.
         Assert.Equal(new[] { "AlertOp1", "AlertOp2" }, ad.AlertOperators.Values.Cast<AlertOperatorData>().Select(o => o.OperatorName));
         Assert.All(ad.AlertOperators.Values.Cast<AlertOperatorData>(), o => Assert.Equal("AlertNew", o.AlertListName));

         SelectRows("AlertNew");
         Modal<FrmMsgBox>(() => Menu("Delete Alert List"), box => Press(box, "btnYes_Click"));
         Assert.Null(Facade(FacadeUrl.Alerts).Item("Default", "AlertNew"));
         Assert.Null(Row("AlertNew"));
      }

      /// <summary>
      /// Runs a wizard from a new operation's Wizard button: picks it on the first page, has fill
      /// enter the pages, goes on to the last page and finishes there (answering the closing
      /// message). Returns the operation form and the summary shown on the last page.
      /// </summary>
      private static FrmOperation RunWizard(string choice, Action<ArrayList> fill, out string[] summary)
      {
         // New Operation on the Operations node, which is selected first (the form reads its list).
         OperationNode node = null;
         // Selecting the Operations node runs under NoHang, so a window shown during the selection
         // fails the test instead of blocking it.
         NoHang(() => node = TestMainWindow.Select<OperationNode>());
         FrmOperation op = new FrmOperation(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, node);
         string[] shown = null;
         Modal<FrmWizMain>(() => Press(op, "btnWizard_Click"), wiz =>
         {
            // choice names the radio button on the wizard's start page, for example "rbHistory".
            Get<RadRadioButton>(wiz.FormWizStart, choice).IsChecked = true;
            if (choice == "rbDbOperation")
            {
               // The configuration names no connection string templates: the page says so.
               Modal<Form>(() => Press(wiz, "btnNext_Click"), message => Assert.Contains("DatabaseConnectTemplates", Get<string>(message, "msgbox_text")), "MessageBoxForm");
            }
            else
            {
               Press(wiz, "btnNext_Click");
            }
            // fill runs after the first Next, once wizForms holds the chosen wizard's pages; index
            // 0 is the start page.
            fill(wiz.wizForms);
            // Count - 2 presses move from page 1 to the last page. With four pages, page takes the
            // values 1 and 2, and two presses reach page 3, the finish page.
            for (int page = 1; page < wiz.wizForms.Count - 1; page++)
            {
               Press(wiz, "btnNext_Click");
            }
            // The summary is read from the finish page before the last Next completes the wizard.
            shown = ((FrmWizFinish)wiz.wizForms[wiz.wizForms.Count - 1]).lbSummary.Items.Cast<object>().Select(i => i.ToString()).ToArray();
            Modal<Form>(() => Press(wiz, "btnNext_Click"), message =>
               Assert.Equal("The Wizard completed successfully.", Get<string>(message, "msgbox_text")), "MessageBoxForm");
         });
         // shown is set inside the dialog callback; it is copied out only after Modal returns,
         // because an out parameter cannot be assigned inside a lambda.
         summary = shown;
         return op;
      }

      [Fact]
      public void FileDependencyWizardAddsTheDependency()
      {
         TestMainWindow.Open();
         Facade(FacadeUrl.Jobs).Add(new JobData { AppName = "Default", Name = "WizJob" });
         string[] summary;
         RunWizard("rbFileDepend", pages =>
         {
            // For this wizard, page 1 holds the name, file and object, and page 2 holds the file
            // condition.
            FrmWizFileDependName name = (FrmWizFileDependName)pages[1];
            name.txtName.Text = "WizFileDep";
            name.txtFileName.Text = "/tmp/in/ready.txt";
            name.cbObjectType.SelectedIndex = name.cbObjectType.FindStringExact("Job");
            name.cbObjectName.SelectedIndex = name.cbObjectName.FindStringExact("WizJob");
            ((FrmWizFileDependType)pages[2]).rbFileExists.IsChecked = true;
         }, out summary);

         // The second summary line names the object that the dependency is assigned to.
         Assert.Equal("The dependency will be assigned to the Job WizJob.", summary[1]);
         DependencyData dd = (DependencyData)Facade(FacadeUrl.Dependency).Item("Default", "WizFileDep");
         Assert.Equal(DependencyTypes.FileExists, dd.DependencyType);
         Assert.Equal(DependencyFileCondition.FileExists, dd.Condition);
         Assert.Equal("/tmp/in/ready.txt", dd.FileName);
         Assert.Equal("WizJob", dd.ObjectName);

         // Its properties show no comparison (a file that exists has none).
         FrmDependency frm = new FrmDependency(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, "WizFileDep", TestMainWindow.Select<DependencyNode>());
         Assert.Equal("<none>", Get<RadDropDownList>(frm, "cbCondition").Text);
         Assert.Equal("/tmp/in/ready.txt", Get<RadTextBox>(frm, "txtFileDepends").Text);
      }

      [Fact]
      public void DeleteHistoryWizardAddsItsScheduleAndFillsTheOperation()
      {
         string[] summary;
         FrmOperation op = RunWizard("rbHistory", pages =>
         {
            FrmWizHistoryDelete page = (FrmWizHistoryDelete)pages[1];
            // Every 2 weeks on Wednesday at 03:00; the assertions expect the schedule
            // SmartDeleteHistory to be created with these values.
            page.udEveryWeeks.Value = 2;
            page.dtTime.Value = DateTime.Today.AddHours(3);
            page.rbWed.IsChecked = true;
         }, out summary);

         Assert.Equal("SmartDeleteHistory will run once every 2 weeks.", summary[0]);
         ScheduleData sd = (ScheduleData)Facade(FacadeUrl.Schedules).Item("Default", "SmartDeleteHistory");
         Assert.Equal(DayOfWeekOptions.Wed, sd.DayOfWeek);
         Assert.Equal(2, sd.FreqInterval);
         Assert.Equal(3, sd.NextRunDate.Hour);
         // DateOffset 14 is the two weeks in days, 2 × 7.
         Assert.EndsWith("SmartDeleteHistory.exe\" AppName=* DateOffset=14", op.txtOperation.Text);
         Assert.Equal("SmartDeleteHistory", op.cbSchedName.Text);
         // Running the wizard leaves an @InstallPath parameter in the store.
         Assert.NotNull(Facade(FacadeUrl.Parameters).Item("Default", "@InstallPath"));
      }

      [Fact]
      public void DatabaseOperationWizardWritesTheOperationText()
      {
         string[] summary;
         FrmOperation op = RunWizard("rbDbOperation", pages =>
         {
            ((FrmDbOperationConnect)pages[1]).txtConnectString.Text = "Server=db;Database=sales";
            FrmDbOperationSql sql = (FrmDbOperationSql)pages[2];
            sql.txtSql.Text = "select 1";
            // The statement type is set by the form's own index constant, not by its text.
            sql.cbStatementType.SelectedIndex = FrmDbOperationSql.TEXT_WITH_OUTPUT;
            sql.txtOutputFile.Text = "/tmp/out.csv";
            sql.cbOutputAs.SelectedIndex = sql.cbOutputAs.FindStringExact("CSV");
         }, out summary);

         // The whole operation line is compared. Overwrite=False and Results=TRUE appear although
         // fill set neither, so they come from the wizard's defaults.
         Assert.Equal("\"@InstallPath\\SmartDbOperation.exe\" connect=\"Server=db;Database=sales\" outputFileName=\"/tmp/out.csv\" OutFormat=CSV Overwrite=False Results=TRUE SQL=\"select 1\"", op.txtOperation.Text);
      }

      /// <summary>A daily schedule at 06:15 (else as set, from tomorrow) and a job of the steps that runs on it.</summary>
      private static ScheduleData ScheduledJob(string schedName, string jobName, Action<ScheduleData> set = null, params string[] steps)
      {
         TestMainWindow.Open();
         // Daily at 06:15 with interval 1; the year-2000 date is only there to carry the time.
         ScheduleData sd = SetupObject.ScheduleFill("Default", schedName, "", new DateTime(2000, 1, 1, 6, 15, 0), 1, ScheduleTypes.Daily);
         if (set != null)
         {
            // The start date is set before the set callback runs, so a callback may still change
            // it. A start from tomorrow keeps the runs being tested away from today.
            sd.DurStartDate = DateTime.Today.AddDays(1);
            set(sd);
         }
         Facade(FacadeUrl.Schedules).Add(sd);
         SortedList jobSteps = new SortedList();
         for (int i = 0; i < steps.Length; i++)
         {
            // The key is the application, the job and the index padded to nine digits. Step 2 of
            // job "J" gets "DefaultJ000000002", so the SortedList's key order matches the order of
            // steps.
            jobSteps.Add("Default" + jobName + i.ToString("000000000"), new JobStepData { AppName = "Default", JobName = jobName, StepName = steps[i], SeqNbr = i });
         }
         Facade(FacadeUrl.Jobs).Add(new JobData { AppName = "Default", Name = jobName, SchedName = schedName, Enabled = true, ComputerGroup = "<none>", JobSteps = jobSteps });
         return sd;
      }

      /// <summary>The beginnings of the bars in the resource view's row of this name.</summary>
      private static DateTime[] Bars(ScheduleView view, string name)
      {
         // The resource row with this text; -1 when there is none.
         int row = view.rs.Resources.Cast<ComponentGo.Calendars.Resource>().ToList().FindIndex(r => r.Text == name);
         // Appointments belong to a row by index, so this collects the begin times of every bar in
         // that row.
         return view.rs.Appointments.Cast<ComponentGo.Calendars.Appointment>().Where(a => a.ResourceIndex == row).Select(a => a.DateBegin).ToArray();
      }

      /// <summary>Shows this page of the main window, as a click on its tab does.</summary>
      private static void ShowPage(Telerik.WinControls.UI.RadPageViewPage page)
      {
         TestMainWindow.Select<ScheduleNode>();
         // Switching to the status page first makes the later selection a real change of page,
         // even when the target page was already showing.
         FrmMain.MyFrmMain.knMain.SelectedPage = FrmMain.MyFrmMain.tbStatus;
         FrmMain.MyFrmMain.knMain.SelectedPage = page;
      }

      [Fact]
      public void ScheduleListPageListsScheduledObjectsWithTheirNextRun()
      {
         ScheduleData sd = ScheduledJob("SchedPageSched", "SchedPageJob");
         // A job with no schedule and no steps, listed next to the scheduled one.
         Facade(FacadeUrl.Jobs).Add(new JobData { AppName = "Default", Name = "SchedPageFree", Enabled = true, JobSteps = new SortedList() });
         ShowPage(FrmMain.MyFrmMain.tbSchedList);

         // First throws when the job is missing from the scheduled list.
         ListViewDataItem row = FrmMain.MyFrmMain.lvScheduled.Items.First(i => (string)i["Object Name"] == "SchedPageJob");
         Assert.Equal("Job", row["Object Type"]);
         Assert.Equal("SchedPageSched", row["Schedule Name"]);
         Assert.Equal("Yes", row["Schedule Enabled"]);
         Assert.Equal(new ScheduleUtil(sd).GetNextSchedule(DateTime.Now).ToLongDateString(), row["Next Run Date"]);
         Assert.Equal(sd.StartTime.ToShortTimeString(), row["Next Run Time"]);
         // A job with no schedule has no schedule to be enabled.
         Assert.Equal("", FrmMain.MyFrmMain.lvScheduled.Items.First(i => (string)i["Object Name"] == "SchedPageFree")["Schedule Enabled"]);
      }

      [Fact]
      public void ScheduleResourceViewDrawsEachRunOfAScheduledObject()
      {
         // A job on the default 06:15 daily schedule starting in 2000.
         ScheduleData sd = ScheduledJob("SchedViewSched", "SchedViewJob");
         // Recurring times every 30 minutes from 06:00 until 08:00, from tomorrow on.
         ScheduledJob("SchedViewEvery", "SchedViewEveryJob", s =>
         {
            // For the recurring example, today at 06:00 is the start time; because the start date
            // is tomorrow, the runs begin tomorrow.
            s.StartTime = DateTime.Today.AddHours(6);
            s.RunBetween = ScheduleRecurringOptions.RunBetweenTimes;
            s.FreqMinutes = 30;
            s.EndTime = DateTime.Today.AddHours(8);
         });
         // Every 7 days from tomorrow, and on two dates of its own; the job has a step.
         Facade(FacadeUrl.Steps).Add(new StepData { AppName = "Default", Name = "SchedViewStep", Description = "Viewed", Enabled = true, StepOperations = new SortedList() });
         ScheduledJob("SchedViewDates", "SchedViewDatesJob", s =>
         {
            s.FreqInterval = 7;
            s.SpecificDates = new ArrayList { new SpecificDateData { Date = DateTime.Today.AddDays(3), Type = RunOnDateType.RunOnDate }, new SpecificDateData { Date = DateTime.Today.AddDays(5), Type = RunOnDateType.RunOnDate } };
         }, "SchedViewStep");
         ScheduleView view = FrmMain.MyFrmMain.cntlSchedView;
         // Recurring times are drawn only with this box ticked, so it is set before the page is
         // shown.
         view.chkShowRecurringTimes.MyCheckBox.Checked = true;
         ShowPage(FrmMain.MyFrmMain.tbSchedResourceView);

         DateTime[] runs = Bars(view, "SchedViewJob");
         DateTime next = new ScheduleUtil(sd).GetNextSchedule(DateTime.Now);
         // The first bar is the next run, and the last is (Length - 1) days after it. With 10
         // bars, the last begins 9 days later, one bar each day.
         Assert.Equal(next, runs[0]);
         Assert.Equal(runs.Length - 1, (runs[runs.Length - 1] - next).Days);
         Assert.All(runs, r => Assert.Equal(sd.StartTime.TimeOfDay, r.TimeOfDay));

         // The day's run, then each recurring time begins a bar of its own.
         Assert.Equal(new[] { "06:00", "06:00", "06:30", "07:00", "07:30" }, Bars(view, "SchedViewEveryJob").Where(d => d.Date == DateTime.Today.AddDays(2)).Select(d => d.ToString("HH:mm")));
         // A date of its own is drawn on that date, and the next run's day has that run alone.
         DateTime[] dated = Bars(view, "SchedViewDatesJob");
         // Tomorrow is the first run of the every-7-days schedule and has one bar only. The
         // specific date five days ahead gets a bar even though it falls between runs seven days
         // apart.
         Assert.Single(dated, d => d.Date == DateTime.Today.AddDays(1));
         Assert.Contains(dated, d => d.Date == DateTime.Today.AddDays(5));
         // The properties of the job step's first bar are the step's.
         int step = view.rs.Resources.Cast<ComponentGo.Calendars.Resource>().ToList().FindIndex(r => r.Text == "---> SchedViewStep");
         // Selects the step's first bar through the appointment collection's Select method, found
         // by reflection.
         Call(view.rs.Appointments, "Select", view.rs.Appointments.Cast<ComponentGo.Calendars.Appointment>().First(a => a.ResourceIndex == step));
         Modal<FrmStep>(() => Get<ToolStripItem>(view, "mnuObjectProperties").PerformClick(), f => Assert.Equal("Viewed", Get<RadTextBox>(f, "txtDescription").Text));

         // Cancel puts back the colours that the options showed on opening.
         System.Drawing.Color shown = ScheduleView.frmColors.btnStepColorX.BackColor;
         Modal<FrmColors>(() => Get<ToolStripItem>(view, "tbColor").PerformClick(), colors =>
         {
            colors.btnStepColorX.BackColor = System.Drawing.Color.Red;
            // Red is set and then cancelled, so the button must show its earlier colour again.
            Press(colors, "btnCancel_Click");
         });
         Assert.Equal(shown, ScheduleView.frmColors.btnStepColorX.BackColor);
      }
   }
}
