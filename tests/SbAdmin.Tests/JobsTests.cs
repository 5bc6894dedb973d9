/*
 * Drives the admin main window through its tree, list view, context menus, ribbon and forms to
 * create, edit, copy, execute and delete jobs, steps and operations. Each test seeds its data
 * straight through facade proxies fetched by URL, then acts only through the UI and checks the
 * result on the server through the same facades. Private controls of the forms are reached by
 * reflection, by field name or by button text. Every click that can open a modal form runs under a
 * Modals object: it is created before the click, its 50 ms timer answers each new modal with the
 * next queued handler, and Done is called after the click returns. Nested Modals stack, so only
 * the innermost one answers.
 */
namespace AlneNo.SmartBatch.SbAdmin.Tests
{
   using System;
   using System.Collections;
   using System.Collections.Generic;
   using System.Linq;
   using System.Reflection;
   using System.Windows.Forms;
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.Facade;
   using Microsoft.ConsultingServices.HtmlEditor;
   using Northwoods.Go;
   using Telerik.WinControls.UI;
   using Xunit;

   /// <summary>
   /// Jobs, steps and operations, driven from the main window's tree, lists, menus and forms.
   /// </summary>
   public class JobsTests
   {
      /// <summary>
      /// Every read goes through TestMainWindow.Open, so tests reach the window only through that
      /// call and never hold a reference of their own.
      /// </summary>
      private static FrmMain Main
      {
         get { return TestMainWindow.Open(); }
      }

      /// <summary>
      /// Asks the RemoteRequest singleton for a proxy on each call, using the URL's string form as
      /// the address.
      /// </summary>
      private static IFacade Facade(FacadeUrl url)
      {
         return RemoteRequest.Instance().GetFacadeObject(url.ToString());
      }

      /// <summary>
      /// Reads a non-public instance field by reflection. GetField finds only fields declared on
      /// the runtime type itself, so a private field of a base class is not found. A missing name
      /// ends in a NullReferenceException, and a wrong T ends in an InvalidCastException.
      /// </summary>
      private static T Get<T>(object o, string field)
      {
         return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
      }

      /// <summary>
      /// Presses the form's button (a field's name or a button's text), as a click does; the
      /// handlers answer the forms that it opens.
      /// </summary>
      private static void Press(Form form, string button, params Action<Form>[] handlers)
      {
         // A field of that name wins. Otherwise every nested control is searched for a Button
         // whose text matches, and First throws if there is none.
         FieldInfo fi = form.GetType().GetField(button, BindingFlags.Instance | BindingFlags.NonPublic);
         Button b = fi != null ? (Button)fi.GetValue(form) : All(form).OfType<Button>().First(c => c.Text == button);
         // A disabled button would take the click without acting, and the failure would only show
         // later. Here it fails at the cause.
         Assert.True(b.Enabled, button + " is disabled");
         // With no handlers no Modals is made here, so any modal this click opens is answered by
         // the enclosing Modals, if there is one.
         if (handlers.Length == 0)
         {
            b.PerformClick();
            return;
         }
         // The Modals must exist before the click, because PerformClick blocks while a modal form
         // is shown. The timer answers from inside that modal loop, and Done checks the outcome
         // once the click returns.
         using (Modals m = new Modals(handlers))
         {
            b.PerformClick();
            m.Done();
         }
      }

      /// <summary>
      /// Pre-order walk: the node itself, then each child's subtree in turn.
      /// </summary>
      private static IEnumerable<TreeNode> Tree(TreeNode n)
      {
         return new[] { n }.Concat(n.Nodes.Cast<TreeNode>().SelectMany(Tree));
      }

      /// <summary>
      /// Depth-first over all descendants. The control c itself is not included.
      /// </summary>
      private static IEnumerable<Control> All(Control c)
      {
         return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
      }

      /// <summary>Types the text into the form's text box: the form sees the key press first.</summary>
      private static void Type(Form form, string box, string text)
      {
         // OnKeyPress is protected, so it is invoked by reflection. It is called on the form, not
         // on the box. The space only makes an event happen; the text is already set when
         // listeners of the form's KeyPress run.
         Get<Control>(form, box).Text = text;
         typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { new KeyPressEventArgs(' ') });
      }

      /// <summary>Selects the list box's item of that text.</summary>
      private static void Choose(Form form, string list, string text)
      {
         RadListControl lb = Get<RadListControl>(form, list);
         // First throws when no item has that text. Otherwise that item's index becomes the
         // selection.
         lb.SelectedIndex = lb.Items.IndexOf(lb.Items.First(i => i.Text == text));
      }

      private static string[] Texts(RadListControl lb)
      {
         // Item texts in list order, which the tests compare against saved sequences.
         return lb.Items.Select(i => i.Text).ToArray();
      }

      /// <summary>Selects the "Default" group's node of type T; no message may show.</summary>
      private static T Pick<T>() where T : INode
      {
         // Opened with no handlers: any message box or form that shows during the selection is
         // cancelled and makes Done fail.
         using (Modals m = new Modals())
         {
            T node = TestMainWindow.Select<T>();
            m.Done();
            return node;
         }
      }

      /// <summary>Selects the tree node, as a click does; no message may show.</summary>
      private static void Select(TreeNode node)
      {
         using (Modals m = new Modals())
         {
            // Setting SelectedNode raises the tree's selection events just as a user click does.
            Main.tvMain.SelectedNode = node;
            m.Done();
         }
      }

      /// <summary>Expands the tree node and returns its child of that text.</summary>
      private static TreeNode Open(TreeNode node, string child)
      {
         // Collapsing first makes Expand take effect even when the node was already open.
         // Expansion handling therefore runs again before the children are searched by text.
         node.Collapse();
         node.Expand();
         return node.Nodes.Cast<TreeNode>().First(n => n.Text == child);
      }

      /// <summary>Clicks the menu item; the handlers answer the forms that it opens.</summary>
      private static void Run(ContextMenuStrip menu, string item, params Action<Form>[] handlers)
      {
         using (Modals m = new Modals(handlers))
         {
            // First throws if the menu has no item with that text.
            menu.Items.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick();
            m.Done();
         }
      }

      /// <summary>Clicks the ribbon button, which must be enabled; the handlers answer the forms it opens.</summary>
      private static void Ribbon(RadButtonElement button, params Action<Form>[] handlers)
      {
         Assert.True(button.Enabled, button.Text + " is disabled");
         using (Modals m = new Modals(handlers))
         {
            // OnClick is non-public on RadItem, so it is invoked by reflection on that base type.
            typeof(Telerik.WinControls.RadItem).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
            m.Done();
         }
      }

      /// <summary>Selects the "Default" group's child node of that text.</summary>
      private static void PickList(string name)
      {
         // Picking the job node first runs under the same no-message rule before the group's
         // children are searched.
         Pick<JobNode>();
         // Path: first root, then its first child, then the child with that text. First throws if
         // none matches.
         Select(Main.tvMain.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == name));
      }

      /// <summary>Selects the main list's row of that text, as a click does.</summary>
      private static void Row(string text)
      {
         // Every row with that text is selected. With no match the array is empty.
         Main.lvMain.Select(Main.lvMain.Items.Where(i => i.Text == text).ToArray());
      }

      private static void Add(FacadeUrl url, IData data)
      {
         // The window is opened before the facade call. The call itself bypasses the UI, so an
         // open list only shows the new item after a reload.
         TestMainWindow.Open();
         Facade(url).Add(data);
      }

      private static OperationData Op(string name)
      {
         // As FrmOperation saves one: its text fields are never null.
         return new OperationData
         {
            AppName = "Default", Name = name, Description = name, OperationText = "echo " + name, Enabled = true, ComputerGroup = "",
            AttachFileStart = "", AttachFileSuccess = "", AttachFileFailure = "", OnErrorObjectType = "<none>", OnErrorObjectName = "<none>"
         };
      }

      private static StepData Step(string name, params string[] ops)
      {
         // Keys are the app, the name and the index padded to nine digits. String order therefore
         // equals sequence order: for a step named S with two operations, "DefaultS000000000"
         // sorts before "DefaultS000000001". SeqNbr counts from 0.
         SortedList list = new SortedList();
         for (int i = 0; i < ops.Length; i++)
         {
            list.Add("Default" + name + i.ToString("000000000"), new StepOperationData { AppName = "Default", StepName = name, OperationName = ops[i], SeqNbr = i });
         }
         return new StepData { AppName = "Default", Name = name, Description = name, Enabled = true, StepOperations = list };
      }

      private static JobData Job(string name, params string[] steps)
      {
         // Same key scheme as for steps, so Values returns the job's steps in SeqNbr order.
         SortedList list = new SortedList();
         for (int i = 0; i < steps.Length; i++)
         {
            list.Add("Default" + name + i.ToString("000000000"), new JobStepData { AppName = "Default", JobName = name, StepName = steps[i], SeqNbr = i });
         }
         return new JobData { AppName = "Default", Name = name, Description = name, Enabled = true, JobSteps = list };
      }

      [Fact]
      public void NewOperationIsSavedAndListedThenPropertiesApplyAnEdit()
      {
         // With the operations node chosen, the list shows operations and the list menu offers
         // "New Operation".
         Pick<OperationNode>();
         Run(Main.cmLv, "New Operation", f =>
         {
            FrmOperation fo = (FrmOperation)f;
            fo.txtName.Text = "JobsOpNew";
            fo.txtOperation.Text = "echo new";
            fo.txtDescription.Text = "first";
            Press(fo, "btnOk");
         });
         // Read back from the server, not from the form, to show that OK saved it.
         Assert.Equal("first", ((OperationData)Facade(FacadeUrl.Operations).Item("Default", "JobsOpNew")).Description);
         Assert.Contains(Main.lvMain.Items, i => i.Text == "JobsOpNew");

         // Apply saves while the form stays open. Cancel then only closes it, and the assertions
         // show the applied edit survives while the untouched OperationText keeps its value.
         Row("JobsOpNew");
         Run(Main.cmLv, "Properties", f =>
         {
            FrmOperation fo = (FrmOperation)f;
            fo.txtDescription.Text = "edited";
            Press(fo, "btnApply");
            Press(fo, "btnCancel");
         });
         OperationData od = (OperationData)Facade(FacadeUrl.Operations).Item("Default", "JobsOpNew");
         Assert.Equal("edited", od.Description);
         Assert.Equal("echo new", od.OperationText);
      }

      [Fact]
      public void NewStepTakesOperationsInOrderThenPropertiesReorderThem()
      {
         // Seeded straight on the server so the new step form can offer both operations.
         Add(FacadeUrl.Operations, Op("JobsOpA"));
         Add(FacadeUrl.Operations, Op("JobsOpB"));
         Pick<StepNode>();
         Run(Main.cmLv, "New Step", f =>
         {
            Get<RadTextBox>(f, "txtStepName").Text = "JobsStepNew";
            Get<RadTextBox>(f, "txtDescription").Text = "new step";
            // A is added before B, which sets the saved order A then B.
            Choose(f, "lbOperations", "JobsOpA");
            Press(f, "btnAdd");
            Choose(f, "lbOperations", "JobsOpB");
            Press(f, "btnAdd");
            Press(f, "btnOk");
         });
         Assert.Contains(Main.lvMain.Items, i => i.Text == "JobsStepNew");

         Row("JobsStepNew");
         Run(Main.cmLv, "Properties", f =>
         {
            // The properties form lists the step's operations in saved order. Moving B up and
            // applying makes B first on the server.
            Assert.Equal(new[] { "JobsOpA", "JobsOpB" }, Texts(Get<RadListControl>(f, "lbStepOperations")));
            Choose(f, "lbStepOperations", "JobsOpB");
            Press(f, "btnMoveUp");
            Press(f, "btnApply");
            Press(f, "btnCancel");
         });
         StepData sd = (StepData)Facade(FacadeUrl.Steps).Item("Default", "JobsStepNew");
         // SortedList values come back in key order, which follows SeqNbr.
         Assert.Equal(new[] { "JobsOpB", "JobsOpA" }, sd.StepOperations.Values.Cast<StepOperationData>().Select(so => so.OperationName));
      }

      [Fact]
      public void NewJobTakesStepsThenPropertiesCopyIt()
      {
         Add(FacadeUrl.Operations, Op("JobsOpJ"));
         Add(FacadeUrl.Steps, Step("JobsStepJ1", "JobsOpJ"));
         Add(FacadeUrl.Steps, Step("JobsStepJ2", "JobsOpJ"));
         Pick<JobNode>();
         Run(Main.cmLv, "New Job", f =>
         {
            Get<RadTextBox>(f, "txtJobName").Text = "JobsJobNew";
            Get<RadTextBox>(f, "txtDescription").Text = "new job";
            // J2 is added before J1, so the saved order follows the adding, not the names.
            Choose(f, "lbSteps", "JobsStepJ2");
            Press(f, "btnAdd");
            Choose(f, "lbSteps", "JobsStepJ1");
            Press(f, "btnAdd");
            Press(f, "btnOk");
         });
         JobData jd = (JobData)Facade(FacadeUrl.Jobs).Item("Default", "JobsJobNew");
         Assert.Equal(new[] { "JobsStepJ2", "JobsStepJ1" }, jd.JobSteps.Values.Cast<JobStepData>().Select(js => js.StepName));
         Assert.Contains(Main.lvMain.Items, i => i.Text == "JobsJobNew");

         Row("JobsJobNew");
         Run(Main.cmLv, "Properties", f =>
         {
            Type(f, "txtDescription", "changed");
            Press(f, "btnApply");
            Press(f, "btnCopy", p =>
            {
               // The typed name carries a trailing space, but the lookup below uses the name
               // without it, so the copy is expected under the trimmed name.
               Get<RadTextBox>(p, "txtResult").Text = "JobsJobCopy ";
               Press(p, "btnOk");
            });
            Press(f, "btnCancel");
         });
         Assert.Equal("changed", ((JobData)Facade(FacadeUrl.Jobs).Item("Default", "JobsJobNew")).Description);
         JobData copy = (JobData)Facade(FacadeUrl.Jobs).Item("Default", "JobsJobCopy");
         // The job had two steps. Each copied step row names the copy as its job, so two rows are
         // expected.
         Assert.Equal(new[] { "JobsJobCopy", "JobsJobCopy" }, copy.JobSteps.Values.Cast<JobStepData>().Select(js => js.JobName));
      }

      [Fact]
      public void JobTreeOpensToItsStepsAndOperationsWhoseNodesListAndEditThem()
      {
         Add(FacadeUrl.Operations, Op("JobsOpT"));
         Add(FacadeUrl.Steps, Step("JobsStepT", "JobsOpT"));
         Add(FacadeUrl.Jobs, Job("JobsJobT", "JobsStepT"));
         Pick<JobNode>();

         // Each Open expands a level and descends: the job, then its step, then that step's
         // operation.
         TreeNode job = Open(Main.tvMain.SelectedNode, "JobsJobT");
         TreeNode step = Open(job, "JobsStepT");
         TreeNode op = Open(step, "JobsOpT");
         Select(op);
         // Selecting a leaf shows only that object in the list.
         Assert.Equal(new[] { "JobsOpT" }, Main.lvMain.Items.Select(i => i.Text));
         // The tree's own menu acts on the selected tree node.
         Run(Main.cmTv, "Properties", f =>
         {
            ((FrmOperation)f).txtDescription.Text = "operation from tree";
            Press(f, "btnOk");
         });
         Select(step);
         Assert.Equal(new[] { "JobsStepT" }, Main.lvMain.Items.Select(i => i.Text));
         Run(Main.cmTv, "Properties", f =>
         {
            Type(f, "txtDescription", "step from tree");
            Press(f, "btnOk");
         });
         Select(job);
         Assert.Equal(new[] { "JobsJobT" }, Main.lvMain.Items.Select(i => i.Text));
         Run(Main.cmTv, "Properties", f =>
         {
            Type(f, "txtDescription", "job from tree");
            Press(f, "btnOk");
         });

         // Each edit made from a tree node reached the server.
         Assert.Equal("job from tree", ((JobData)Facade(FacadeUrl.Jobs).Item("Default", "JobsJobT")).Description);
         Assert.Equal("step from tree", ((StepData)Facade(FacadeUrl.Steps).Item("Default", "JobsStepT")).Description);
         Assert.Equal("operation from tree", ((OperationData)Facade(FacadeUrl.Operations).Item("Default", "JobsOpT")).Description);
      }

      [Fact]
      public void DeleteStepOfAJobsStepNodeTakesTheStepOffThatJobOnly()
      {
         Add(FacadeUrl.Operations, Op("JobsOpOff"));
         Add(FacadeUrl.Steps, Step("JobsStepOff1", "JobsOpOff"));
         Add(FacadeUrl.Steps, Step("JobsStepOff2", "JobsOpOff"));
         Add(FacadeUrl.Jobs, Job("JobsJobOff", "JobsStepOff1", "JobsStepOff2"));
         // A job named like the step tests that deleting the step from one job touches neither
         // that job nor the step itself.
         Add(FacadeUrl.Jobs, Job("JobsStepOff2", "JobsStepOff2"));
         Pick<JobNode>();
         // The step node under the job is selected, then its list row.
         Select(Open(Open(Main.tvMain.SelectedNode, "JobsJobOff"), "JobsStepOff2"));
         Row("JobsStepOff2");

         // Setting DialogResult closes the confirmation as an OK answer.
         Run(Main.cmLv, "Delete Step", f => f.DialogResult = DialogResult.OK);
         Assert.Empty(Main.lvMain.Items);
         JobData jd = (JobData)Facade(FacadeUrl.Jobs).Item("Default", "JobsJobOff");
         // Only the other step remains on the job.
         Assert.Equal(new[] { "JobsStepOff1" }, jd.JobSteps.Values.Cast<JobStepData>().Select(js => js.StepName));
         Assert.NotNull(Facade(FacadeUrl.Jobs).Item("Default", "JobsStepOff2"));
         Assert.NotNull(Facade(FacadeUrl.Steps).Item("Default", "JobsStepOff2"));
      }

      [Fact]
      public void StepTreeNodesExecuteTheirStepAndOperationAndDeleteTheStep()
      {
         Add(FacadeUrl.Operations, Op("JobsOpS"));
         Add(FacadeUrl.Steps, Step("JobsStepS", "JobsOpS"));
         Pick<StepNode>();

         TreeNode step = Open(Main.tvMain.SelectedNode, "JobsStepS");
         Select(step);
         // Executing a step opens a form that OK starts. The operation's execute confirmation is
         // answered by closing it with OK.
         Run(Main.cmTv, "Execute Step", f => Press(f, "btnOk"));
         Select(Open(step, "JobsOpS"));
         Run(Main.cmTv, "Execute", f => f.DialogResult = DialogResult.OK);
         // Status rows are keyed by app, kind and name: "DefaultStepJobsStepS" for the step,
         // "DefaultOperationJobsOpS" for the operation.
         SortedList rows = ((IStatus)Facade(FacadeUrl.Status)).Items("Default");
         Assert.Equal("JobsOpS", ((StatusData)rows["DefaultStepJobsStepS"]).OperationName);
         Assert.True(rows.ContainsKey("DefaultOperationJobsOpS"));

         Select(step);
         Run(Main.cmTv, "Delete Step", f => f.DialogResult = DialogResult.OK);
         Assert.Null(Facade(FacadeUrl.Steps).Item("Default", "JobsStepS"));
         // The whole tree is searched, since a step can appear under several nodes.
         Assert.DoesNotContain(Main.tvMain.Nodes.Cast<TreeNode>().SelectMany(Tree), n => n.Text == "JobsStepS");
      }

      [Fact]
      public void NewStepAndNewOperationButtonsOfTheFormsAddToTheirListsAndLeaveTheTreeWhole()
      {
         // A job with no steps, kept to check that the tree still holds it afterwards.
         Add(FacadeUrl.Jobs, Job("JobsJobKept"));
         Pick<JobNode>();
         // The job group's children are loaded before the nested forms run, so the final checks
         // see whether those forms disturbed them.
         Main.tvMain.SelectedNode.Collapse();
         Main.tvMain.SelectedNode.Expand();
         Run(Main.cmLv, "New Job", job =>
         {
            // Each nested Press pushes its own Modals onto the shared stack. The innermost answers
            // the forms opened inside, while the outer timers tick but do nothing.
            Press(job, "btnAddStep", step =>
            {
               Press(step, "btnAddOperation", op =>
               {
                  FrmOperation fo = (FrmOperation)op;
                  fo.txtName.Text = "JobsOpBtn";
                  fo.txtOperation.Text = "echo button";
                  fo.txtDescription.Text = "from the step form";
                  Press(fo, "btnOk");
               });
               Get<RadTextBox>(step, "txtStepName").Text = "JobsStepBtn";
               Get<RadTextBox>(step, "txtDescription").Text = "from the job form";
               Choose(step, "lbOperations", "JobsOpBtn");
               Press(step, "btnAdd");
               Press(step, "btnOk");
            });
            Assert.Contains("JobsStepBtn", Texts(Get<RadListControl>(job, "lbSteps")));
            // The new job is cancelled, but the step and operation made through the nested forms
            // were saved on their own.
            Press(job, "btnCancel");
         });
         Assert.NotNull(Facade(FacadeUrl.Steps).Item("Default", "JobsStepBtn"));
         // The group's children are still job nodes only: no step or operation node was put in
         // their place.
         Assert.All(Main.tvMain.SelectedNode.Nodes.Cast<TreeNode>(), n => Assert.IsType<JobJobNode>(n.Tag));
         Assert.Contains(Main.tvMain.SelectedNode.Nodes.Cast<TreeNode>(), n => n.Text == "JobsJobKept");
      }

      [Fact]
      public void NewOperationTakesAComputerGroupMadeFromItsForm()
      {
         Pick<OperationNode>();
         Run(Main.cmLv, "New Operation", f =>
         {
            FrmOperation fo = (FrmOperation)f;
            fo.txtName.Text = "JobsOpGroup";
            fo.txtOperation.Text = "echo group";
            fo.txtDescription.Text = "runs on a group";
            Get<RadRadioButton>(fo, "rbUseComputerGroup").PerformClick();
            Press(fo, "btnNewComputerGroup", g =>
            {
               // The group is added through the facade while the new group dialog is open, then
               // the dialog is cancelled. The dropdown must list the group after that, whichever
               // way the dialog closed.
               Add(FacadeUrl.ComputerGroups, new ComputerGroupData { AppName = "Default", Name = "JobsGroup", Description = "made here" });
               Press(g, "btnCancel");
            });
            RadDropDownList groups = Get<RadDropDownList>(fo, "cbComputerGroup");
            // FindStringExact returns -1 when the group is missing, which leaves nothing selected
            // and fails the check below.
            groups.SelectedIndex = groups.FindStringExact("JobsGroup");
            Press(fo, "btnOk");
         });
         OperationData od = (OperationData)Facade(FacadeUrl.Operations).Item("Default", "JobsOpGroup");
         Assert.Equal("JobsGroup", od.ComputerGroup);
         // With a group chosen, the operation does not name a specific computer.
         Assert.False(od.SpecificComputer);
      }

      [Fact]
      public void OperationFormInsertsAParameterAndPreviewsTheCommandWithItsValue()
      {
         Add(FacadeUrl.Parameters, new ParamData { AppName = "Default", Name = "JobsParamDir", Description = "input", ParamValue = "/data/in" });
         Add(FacadeUrl.Operations, Op("JobsOpParam"));
         Pick<OperationNode>();
         Row("JobsOpParam");
         string preview = null;
         Run(Main.cmLv, "Properties", f =>
         {
            FrmOperation fo = (FrmOperation)f;
            fo.txtOperation.Text = "copy ";
            // The caret goes to the end so the parameter name is inserted after "copy ".
            fo.txtOperation.SelectionStart = fo.txtOperation.TextLength;
            // Press returns with the picker still open, so the picker does not block. Single fails
            // if none or several pickers are open.
            Press(fo, "btnOperParam");
            FrmLvParams picker = Application.OpenForms.OfType<FrmLvParams>().Single();
            RadListView list = Get<RadListView>(picker, "lvParams");
            list.Select(list.Items.Where(i => i.Text == "JobsParamDir").ToArray());
            // The picker's "Select" menu inserts the chosen parameter's name at the caret.
            Run(Get<ContextMenuStrip>(picker, "cmParam"), "Select");
            Assert.Equal("copy JobsParamDir", fo.txtOperation.Text);

            // With "<all>" chosen the preview can resolve this parameter.
            fo.cbParamList.SelectedIndex = fo.cbParamList.FindStringExact("<all>");
            Press(fo, "btnPreview", p =>
            {
               preview = Get<RadTextBox>(p, "txtCommand").Text;
               Press(p, "btnClose");
            });
            Press(fo, "btnOk");
         });
         // The preview shows the value in place of the name, while the saved command keeps the
         // name.
         Assert.Equal("copy /data/in", preview);
         OperationData od = (OperationData)Facade(FacadeUrl.Operations).Item("Default", "JobsOpParam");
         Assert.Equal("copy JobsParamDir", od.OperationText);
         Assert.Equal("<all>", od.ParamList);
      }

      [Fact]
      public void SourceFileOfAnOperationOpensInTheCodeEditorAndSavesThroughTheServer()
      {
         string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "JobsSource.bat");
         System.IO.File.WriteAllText(file, "echo before");
         // The second pick after the add is what brings the new row into the list; the add alone
         // does not update it.
         Pick<OperationNode>();
         Add(FacadeUrl.Operations, Op("JobsOpCode"));
         Pick<OperationNode>();
         Row("JobsOpCode");
         string opened = null;
         Run(Main.cmLv, "Properties", f =>
         {
            Get<RadTextBox>(f, "txtCodeFile").Text = file;
            // Two handlers in order: the editor, then the form its save opens. Answers run from
            // the message queue, so the second modal is answered while the first handler is still
            // blocked inside its save click.
            Press(f, "btnCodeEdit",
               editor =>
               {
                  ActiproSoftware.SyntaxEditor.SyntaxEditor text = Get<ActiproSoftware.SyntaxEditor.SyntaxEditor>(editor, "editor");
                  opened = text.Document.Text;
                  text.Document.Text = "echo after";
                  Get<MenuItem>(editor, "fileSaveMenuItem").PerformClick();
                  // The editor is closed by the handler, since a form left open only gets
                  // cancelled after ten seconds.
                  editor.Close();
               },
               saved => saved.DialogResult = DialogResult.OK);
            Press(f, "btnCancel");
         });
         Assert.Equal("echo before", opened);
         // The save changed the file on disk.
         Assert.Equal("echo after", System.IO.File.ReadAllText(file));
      }

      [Fact]
      public void DatabaseWizardOfANewOperationWritesItsCommand()
      {
         Pick<OperationNode>();
         string command = null;
         Run(Main.cmLv, "New Operation", f =>
         {
            // Three modals are expected in this order: the wizard, a form about templates, and a
            // closing one. The last two are closed with OK.
            Press(f, "btnWizard",
               w =>
               {
                  FrmWizMain wiz = (FrmWizMain)w;
                  Press(wiz, "btnNext");
                  // Each wizard page's controls are reached after the Next that shows it.
                  FrmDbOperationConnect connect = (FrmDbOperationConnect)wiz.wizForms[1];
                  connect.txtConnectString.Text = "Data Source=db;Initial Catalog=jobs";
                  Press(wiz, "btnNext");
                  FrmDbOperationSql sql = (FrmDbOperationSql)wiz.wizForms[2];
                  sql.txtSql.Text = "select 1";
                  sql.cbStatementType.SelectedIndex = 3;
                  sql.txtOutputFile.Text = "out.csv";
                  sql.cbOutputAs.SelectedIndex = sql.cbOutputAs.FindStringExact("CSV");
                  Press(wiz, "btnNext");
                  Press(wiz, "btnNext");
               },
               noTemplates => noTemplates.DialogResult = DialogResult.OK,
               done => done.DialogResult = DialogResult.OK);
            // The command is read before Cancel. The operation is then not saved, but the wizard's
            // parameter is checked on the server below.
            command = ((FrmOperation)f).txtOperation.Text;
            Press(f, "btnCancel");
         });
         // Only the start and the end of the command are fixed. The middle is not checked.
         Assert.StartsWith("\"@InstallPath\\SmartDbOperation.exe\" connect=\"Data Source=db;Initial Catalog=jobs\" outputFileName=\"out.csv\" OutFormat=CSV", command);
         Assert.EndsWith("SQL=\"select 1\"", command);
         Assert.NotNull(Facade(FacadeUrl.Parameters).Item("Default", "@InstallPath"));
      }

      [Fact]
      public void RunbookWrittenFromTheJobsListIsTheOneTheJobFormOpens()
      {
         Add(FacadeUrl.Jobs, Job("JobsJobBook"));
         Pick<JobNode>();
         Row("JobsJobBook");
         // The list menu writes the selected job's runbook.
         Run(Main.cmLv, "Runbook", f =>
         {
            Get<HtmlEditorControl>(f, "htmlRunbook").BodyHtml = "<p>Restart from step 2</p>";
            Press(f, "btnOk");
         });
         string text = null;
         Run(Main.cmLv, "Properties", job =>
         {
            // The job form's runbook button must open the text saved from the list.
            Press(job, "btnRunbook", book =>
            {
               text = Get<HtmlEditorControl>(book, "htmlRunbook").BodyHtml;
               Press(book, "btnCancel");
            });
            Press(job, "btnCancel");
         });
         Assert.Equal("<p>Restart from step 2</p>", text);
         // Runbooks are looked up by app, object name, object kind and section.
         Assert.Equal("<p>Restart from step 2</p>", ((IRunbooks)Facade(FacadeUrl.Runbooks)).Item("Default", "JobsJobBook", "Job", "General").UserText);
      }

      [Theory]
      [InlineData("Operations", "JobsOpD", new[] { "JobsOpD" })]
      [InlineData("Steps", "JobsStepD", new[] { "JobsStepD", "JobsOpD" })]
      [InlineData("Jobs", "JobsJobD", new[] { "JobsJobD", "JobsStepD", "JobsOpD" })]
      public void DiagramViewDrawsTheObjectWithWhatItContains(string list, string name, string[] drawn)
      {
         Pick<JobNode>();
         // The three cases share one set of objects, created by whichever case runs first.
         if (Facade(FacadeUrl.Jobs).Item("Default", "JobsJobD") == null)
         {
            Add(FacadeUrl.Operations, Op("JobsOpD"));
            Add(FacadeUrl.Steps, Step("JobsStepD", "JobsOpD"));
            Add(FacadeUrl.Jobs, Job("JobsJobD", "JobsStepD"));
         }
         PickList(list);
         Row(name);
         Run(Main.cmLv, "Diagram View");
         GoView view = Get<GoView>(Main.diagramViewControl, "goView1");
         // Filtering to the expected labels keeps their drawing order. Equality then needs exactly
         // those labels, each once, in that order: for "Steps" that is the step, then its
         // operation.
         Assert.Equal(drawn, view.Document.OfType<GoIconicNode>().Select(n => n.Label.Text).Where(t => drawn.Contains(t)));
      }

      [Theory]
      [InlineData("Operations")]
      [InlineData("Steps")]
      [InlineData("Jobs")]
      public void RefreshListsWhatTheServerHoldsNow(string list)
      {
         PickList(list);
         string name = "JobsRefresh" + list;
         // Any list name other than "Operations" or "Steps" goes to jobs.
         Add(list == "Operations" ? FacadeUrl.Operations : list == "Steps" ? FacadeUrl.Steps : FacadeUrl.Jobs,
            list == "Operations" ? (IData)Op(name) : list == "Steps" ? (IData)Step(name) : Job(name));
         // The add went around the UI, so the list does not show the item until Refresh.
         Assert.DoesNotContain(Main.lvMain.Items, i => i.Text == name);
         Run(Main.cmLv, "Refresh");
         Assert.Contains(Main.lvMain.Items, i => i.Text == name);
      }

      [Fact]
      public void JobsRibbonButtonAddsThenEditsAndDeleteRemovesTheSelectedJobs()
      {
         Add(FacadeUrl.Steps, Step("JobsStepR"));
         Add(FacadeUrl.Jobs, Job("JobsJobR2", "JobsStepR"));
         Pick<JobNode>();
         // No row is selected yet, so the ribbon button opens a new job form.
         Ribbon(Main.rtbnJobs, f =>
         {
            Get<RadTextBox>(f, "txtJobName").Text = "JobsJobR1";
            Get<RadTextBox>(f, "txtDescription").Text = "from the ribbon";
            Choose(f, "lbSteps", "JobsStepR");
            Press(f, "btnAdd");
            Press(f, "btnOk");
         });
         // The form the ribbon opens for a new job refreshes the tree, not the list.
         Assert.Contains(Main.tvMain.SelectedNode.Nodes.Cast<TreeNode>(), n => n.Text == "JobsJobR1");
         // Refresh brings the new job into the list so its row can be selected.
         Run(Main.cmLv, "Refresh");
         Row("JobsJobR1");
         // With a row selected, the same ribbon button edits that job.
         Ribbon(Main.rtbnJobs, f =>
         {
            Type(f, "txtDescription", "edited from the ribbon");
            Press(f, "btnOk");
         });
         Assert.Equal("edited from the ribbon", ((JobData)Facade(FacadeUrl.Jobs).Item("Default", "JobsJobR1")).Description);

         // Both jobs are selected so that one delete takes them together.
         Main.lvMain.Select(Main.lvMain.Items.Where(i => i.Text.StartsWith("JobsJobR")).ToArray());
         // The confirmation has no known field for this button, so it is found by its text.
         Ribbon(Main.rtbnDelete, f => Press(f, "Yes to All"));
         Assert.Null(Facade(FacadeUrl.Jobs).Item("Default", "JobsJobR1"));
         Assert.Null(Facade(FacadeUrl.Jobs).Item("Default", "JobsJobR2"));
         Assert.DoesNotContain(Main.lvMain.Items, i => i.Text.StartsWith("JobsJobR"));
      }

      [Fact]
      public void JobNodeOfTheTreeExecutesItsJobFromAChosenStepAndDeletesIt()
      {
         Add(FacadeUrl.Operations, Op("JobsOpX"));
         Add(FacadeUrl.Steps, Step("JobsStepX1", "JobsOpX"));
         Add(FacadeUrl.Steps, Step("JobsStepX2", "JobsOpX"));
         Add(FacadeUrl.Jobs, Job("JobsJobX", "JobsStepX1", "JobsStepX2"));
         Pick<JobNode>();
         TreeNode jobs = Main.tvMain.SelectedNode;
         jobs.Collapse();
         // Open collapses the node again and expands it, which loads the job's children.
         Select(Open(jobs, "JobsJobX"));
         Run(Main.cmTv, "Execute Job", f =>
         {
            // Index 1 is the job's second step, so the status row records JobsStepX2.
            Get<RadDropDownList>(f, "cbSteps").SelectedIndex = 1;
            Press(f, "btnOk");
         });
         StatusData sd = (StatusData)((IStatus)Facade(FacadeUrl.Status)).Items("Default")["DefaultJobJobsJobX"];
         Assert.Equal("JobsStepX2", sd.StepName);

         // The job node is still selected, so the tree menu deletes that job.
         Run(Main.cmTv, "Delete Job", f => f.DialogResult = DialogResult.OK);
         Assert.Null(Facade(FacadeUrl.Jobs).Item("Default", "JobsJobX"));
         Assert.DoesNotContain(jobs.Nodes.Cast<TreeNode>(), n => n.Text == "JobsJobX");
      }

      [Fact]
      public void DeleteJobOfAJobsOwnListRemovesThatRowOnly()
      {
         Add(FacadeUrl.Jobs, Job("JobsJobOwn"));
         // A schedule is added so the list shown after the deletion has a known row.
         Add(FacadeUrl.Schedules, new ScheduleData { AppName = "Default", SchedName = "JobsSchedOwn" });
         Pick<JobNode>();
         TreeNode jobs = Main.tvMain.SelectedNode;
         Select(Open(jobs, "JobsJobOwn"));
         Row("JobsJobOwn");

         // Deleted from the job's own list while its node is selected in the tree.
         Run(Main.cmLv, "Delete Job", f => f.DialogResult = DialogResult.OK);
         Assert.Null(Facade(FacadeUrl.Jobs).Item("Default", "JobsJobOwn"));
         Assert.DoesNotContain(jobs.Nodes.Cast<TreeNode>(), n => n.Text == "JobsJobOwn");
         // The job's node left the tree; the list now shows the node chosen in its place, whole.
         Assert.Contains(Main.lvMain.Items, i => i.Text == "JobsSchedOwn");
         Assert.DoesNotContain(Main.lvMain.Items, i => i.Text == "JobsJobOwn");
      }

      [Fact]
      public void OnErrorOfAnOperationNamesAnObjectOfTheChosenType()
      {
         Add(FacadeUrl.Jobs, Job("JobsJobOnError"));
         Add(FacadeUrl.Operations, Op("JobsOpOnError"));
         Pick<OperationNode>();
         Row("JobsOpOnError");
         Run(Main.cmLv, "Properties", f =>
         {
            RadDropDownList type = Get<RadDropDownList>(f, "cbObjectType");
            RadDropDownList name = Get<RadDropDownList>(f, "cbObjectName");
            type.SelectedIndex = type.FindStringExact("Job");
            Assert.Single(name.Items, i => i.Text == "<none>");
            name.SelectedIndex = name.FindStringExact("JobsJobOnError");
            Press(f, "btnOk");
         });
         OperationData od = (OperationData)Facade(FacadeUrl.Operations).Item("Default", "JobsOpOnError");
         Assert.Equal("Job", od.OnErrorObjectType);
         Assert.Equal("JobsJobOnError", od.OnErrorObjectName);
      }

      [Fact]
      public void ExecuteAndDeleteFromTheListsReachTheServer()
      {
         Add(FacadeUrl.Operations, Op("JobsOpRun"));
         Add(FacadeUrl.Steps, Step("JobsStepRun", "JobsOpRun"));
         Add(FacadeUrl.Jobs, Job("JobsJobRun", "JobsStepRun"));

         Pick<OperationNode>();
         Row("JobsOpRun");
         // The confirmation is answered by its "Yes" button's text.
         Run(Main.cmLv, "Execute", f => Press(f, "Yes"));
         Pick<StepNode>();
         Row("JobsStepRun");
         // Steps and jobs open a second form after the confirmation, which OK starts.
         Run(Main.cmLv, "Execute", f => Press(f, "Yes"), f => Press(f, "btnOk"));
         Pick<JobNode>();
         Row("JobsJobRun");
         Run(Main.cmLv, "Execute", f => Press(f, "Yes"), f => Press(f, "btnOk"));
         SortedList rows = ((IStatus)Facade(FacadeUrl.Status)).Items("Default");
         Assert.True(rows.ContainsKey("DefaultOperationJobsOpRun"));
         Assert.Equal("JobsOpRun", ((StatusData)rows["DefaultStepJobsStepRun"]).OperationName);
         Assert.Equal("JobsStepRun", ((StatusData)rows["DefaultJobJobsJobRun"]).StepName);
         SortedList started = ((IHistory)Facade(FacadeUrl.History)).Items("Default", "Job", "JobsJobRun", HistoryDateSpecifier.None, DateTime.Now, "12");
         // The job's history holds exactly one entry for its step.
         Assert.Single(started.Values.Cast<HistoryData>(), h => h.StepName == "JobsStepRun");

         // The job row is still selected from the execute above.
         Run(Main.cmLv, "Delete Job", f => Press(f, "Yes"));
         Assert.DoesNotContain(Main.lvMain.Items, i => i.Text == "JobsJobRun");
         Pick<StepNode>();
         Row("JobsStepRun");
         Run(Main.cmLv, "Delete Step", f => Press(f, "Yes"));
         Assert.DoesNotContain(Main.lvMain.Items, i => i.Text == "JobsStepRun");
         Pick<OperationNode>();
         Row("JobsOpRun");
         Run(Main.cmLv, "Delete Operation", f => Press(f, "Yes"));
         Assert.DoesNotContain(Main.lvMain.Items, i => i.Text == "JobsOpRun");
         Assert.Null(Facade(FacadeUrl.Jobs).Item("Default", "JobsJobRun"));
         Assert.Null(Facade(FacadeUrl.Steps).Item("Default", "JobsStepRun"));
         Assert.Null(Facade(FacadeUrl.Operations).Item("Default", "JobsOpRun"));
      }
   }

   /// <summary>
   /// Answers the modal forms that open while it is in use: each new one goes to the next handler
   /// given; one with no handler left is cancelled and recorded as unexpected.
   /// </summary>
   internal sealed class Modals : IDisposable
   {
      /// <summary>
      /// One handler per modal expected, used in the order given.
      /// </summary>
      private readonly Queue<Action<Form>> handlers;
      /// <summary>
      /// Forms already handed to a handler, with the time each was first seen. MaxValue marks a
      /// form already reported as left open: its age is then negative, so it is not reported again.
      /// </summary>
      private readonly Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
      /// <summary>
      /// A WinForms timer ticks on the UI thread, and those ticks keep running inside a modal
      /// form's message loop.
      /// </summary>
      private readonly Timer timer = new Timer { Interval = 50 };
      private readonly List<string> unexpected = new List<string>();

      /// <summary>The innermost one in use answers.</summary>
      private static readonly Stack<Modals> inUse = new Stack<Modals>();

      internal Modals(params Action<Form>[] handlers)
      {
         // Pushed before the timer starts, so its first tick already finds itself on top.
         inUse.Push(this);
         this.handlers = new Queue<Action<Form>>(handlers);
         timer.Tick += Tick;
         timer.Start();
      }

      private void Tick(object sender, EventArgs e)
      {
         // Outer instances keep ticking but leave every form to the innermost one.
         if (inUse.Peek() != this)
         {
            return;
         }
         // A form left open by its handler is closed, so that no test hangs.
         foreach (Form open in seen.Keys.Where(x => x.Visible && DateTime.Now - seen[x] > TimeSpan.FromSeconds(10)).ToList())
         {
            unexpected.Add(open.GetType().Name + " '" + Text(open) + "' left open");
            seen[open] = DateTime.MaxValue;
            open.DialogResult = DialogResult.Cancel;
         }
         // The last matching open form is the newest modal not yet handed out.
         Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !seen.ContainsKey(x));
         if (f == null)
         {
            return;
         }
         // Recorded before the answer runs, so the next tick does not hand the same form out
         // twice.
         seen.Add(f, DateTime.Now);
         // Run from the message queue, not from this tick, so that the timer ticks again while a
         // form that the handler opens is shown.
         f.BeginInvoke((Action)(() => Answer(f)));
      }

      private void Answer(Form f)
      {
         try
         {
            // A modal with no handler left is reported and cancelled like a failing handler.
            if (handlers.Count == 0)
            {
               throw new InvalidOperationException("unexpected");
            }
            handlers.Dequeue()(f);
         }
         catch (Exception ex)
         {
            unexpected.Add(f.GetType().Name + " '" + Text(f) + "': " + ex);
            // A handler may already have closed the form, so only a visible one is cancelled.
            if (f.Visible)
            {
               f.DialogResult = DialogResult.Cancel;
            }
         }
      }

      private static string Text(Form f)
      {
         // Forms that keep a private msgbox_text field are described by it; any other form is
         // described by its caption.
         FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
         return fi == null ? f.Text : (string)fi.GetValue(f);
      }

      /// <summary>Asserts that every handler ran and nothing unexpected opened.</summary>
      internal void Done()
      {
         // All problems are shown in one failure, one per line.
         Assert.True(unexpected.Count == 0, String.Join(Environment.NewLine, unexpected));
         // Handlers left over count forms that never opened.
         Assert.True(handlers.Count == 0, handlers.Count + " forms did not open");
      }

      public void Dispose()
      {
         // Pops the top of the stack, which is this instance only when disposals follow creation
         // in reverse order. Disposing the timer stops further ticks.
         inUse.Pop();
         timer.Dispose();
      }
   }
}
