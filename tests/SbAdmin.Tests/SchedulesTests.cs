namespace AlneNo.SmartBatch.SbAdmin.Tests
{
   using System;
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
      private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

      private static T Get<T>(object o, string field)
      {
         return (T)o.GetType().GetField(field, Any).GetValue(o);
      }

      private static object Call(object o, string method, params object[] args)
      {
         return o.GetType().GetMethod(method, Any).Invoke(o, args);
      }

      /// <summary>A press of the button whose Click runs this handler.</summary>
      private static void Press(object form, string handler)
      {
         Call(form, handler, null, EventArgs.Empty);
      }

      private static IFacade Facade(FacadeUrl url)
      {
         return RemoteRequest.Instance().GetFacadeObject(url.ToString());
      }

      private static ListViewDataItem Row(string name)
      {
         return FrmMain.MyFrmMain.lvMain.Items.FirstOrDefault(i => i.Text == name);
      }

      private static void SelectRows(params string[] names)
      {
         FrmMain.MyFrmMain.lvMain.Select(names.Select(Row).ToArray());
      }

      /// <summary>
      /// Runs act on the form of type T once a modal loop shows it; act must close it.
      /// </summary>
      private static void WhenShown<T>(Action<T> act) where T : Form
      {
         Timer timer = new Timer { Interval = 50 };
         timer.Tick += delegate
         {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (form != null)
            {
               timer.Dispose();
               try
               {
                  act(form);
               }
               finally
               {
                  if (form.Visible)
                  {
                     form.Close();
                  }
               }
            }
         };
         timer.Start();
      }

      [Fact]
      public void SchedulesNodeListsSchedulesWithTheirNextRun()
      {
         TestMainWindow.Open();
         ScheduleData sd = SetupObject.ScheduleFill("Default", "SchedList", "Listed", new DateTime(2000, 1, 1, 6, 30, 0), 1, ScheduleTypes.Daily);
         Facade(FacadeUrl.Schedules).Add(sd);

         TestMainWindow.Select<ScheduleNode>();

         ListViewDataItem row = Row("SchedList");
         DateTime next = new ScheduleUtil(sd).GetNextSchedule(DateTime.Now);
         Assert.Equal("Runs daily every 1 day(s).", row["Schedule"]);
         Assert.Equal(next.ToLongDateString(), row["Next Run Date"]);
         Assert.Equal(sd.StartTime.ToShortTimeString(), row["Next Run Time"]);
      }

      [Fact]
      public void NewScheduleFormAddsTheScheduleAndListsIt()
      {
         ScheduleNode node = TestMainWindow.Select<ScheduleNode>();
         FrmSchedule frm = new FrmSchedule(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, node);
         Get<RadTextBox>(frm, "txtSchedName").Text = "SchedNew";
         frm.rbWeekly.IsChecked = true;
         frm.chkMonday.Checked = true;
         frm.chkFriday.Checked = true;
         Press(frm, "btnOk_Click");

         ScheduleData sd = (ScheduleData)Facade(FacadeUrl.Schedules).Item("Default", "SchedNew");
         Assert.Equal(ScheduleTypes.Weekly, sd.FrequencyType);
         Assert.Equal(DayOfWeekOptions.Mon | DayOfWeekOptions.Fri, sd.DayOfWeek);
         Assert.StartsWith("Runs weekly every 1 week(s) on : Mon, Fri", (string)Row("SchedNew")["Schedule"]);
      }

      [Fact]
      public void SchedulePropertiesSetRecurringTimesAndUpdateTheSchedule()
      {
         TestMainWindow.Open();
         Facade(FacadeUrl.Schedules).Add(SetupObject.ScheduleFill("Default", "SchedEdit", "", new DateTime(2000, 1, 1, 8, 0, 0), 1, ScheduleTypes.Daily));
         ScheduleNode node = TestMainWindow.Select<ScheduleNode>();
         SelectRows("SchedEdit");
         FrmSchedule frm = new FrmSchedule(FrmMain.MyFrmMain.tvMain, FrmMain.MyFrmMain.lvMain, "SchedEdit", node);

         WhenShown<FrmRecurOptions>(recur =>
         {
            Get<RadRadioButton>(recur, "rbRunBetween").IsChecked = true;
            Get<RadTimePicker>(recur, "dtPickStart").Value = new DateTime(2000, 1, 1, 8, 0, 0);
            Get<RadTimePicker>(recur, "dtPickEnd").Value = new DateTime(2000, 1, 1, 10, 0, 0);
            Get<NumericUpDown>(recur, "udMinutes").Value = 30;
            Press(recur, "btnOk_Click");
         });
         Press(frm, "btnRecur_Click");
         Press(frm, "btnOk_Click");

         ScheduleData sd = (ScheduleData)Facade(FacadeUrl.Schedules).Item("Default", "SchedEdit");
         Assert.Equal(ScheduleRecurringOptions.RunBetweenTimes, sd.RunBetween);
         Assert.Equal(30, sd.FreqMinutes);
         Assert.Equal(10, sd.EndTime.Hour);
         Assert.Equal("recurring times starting at: " + sd.StartTime.ToShortTimeString(), Row("SchedEdit")["Time Detail"]);
      }

      /// <summary>Picks these days in the calendar dialog (a click toggles a day) and presses OK.</summary>
      private static void PickDates(params DateTime[] dates)
      {
         WhenShown<FrmCalDates>(cal =>
         {
            MonthCalendar calendar = Get<MonthCalendar>(cal, "calDates");
            foreach (DateTime date in dates)
            {
               calendar.SetDate(date);
               Call(cal, "calDates_DateSelected", calendar, new DateRangeEventArgs(date, date));
            }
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
         PickDates(first, first.AddDays(2));
         Press(frm, "btnDates_Click");
         Press(frm, "btnApply_Click");
         PickDates(first.AddDays(4));
         Press(frm, "btnDates_Click");
         Press(frm, "btnOk_Click");

         ScheduleData sd = (ScheduleData)Facade(FacadeUrl.Schedules).Item("Default", "SchedDates");
         Assert.Equal(new[] { 10, 12, 14 }, sd.SpecificDates.Cast<SpecificDateData>().Select(d => d.Date.Day).OrderBy(d => d));
         Assert.Equal(first, sd.NextRunDate.Date);
      }
   }
}
