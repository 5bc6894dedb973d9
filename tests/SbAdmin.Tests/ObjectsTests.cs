/*
 * Drives the administration client's main window end to end. Each test selects a tree node or
 * builds a form, fills the form's controls, and calls its handlers through reflection, as the
 * helpers at the bottom do by field and method name. It then checks the list view, the tree and
 * the facade data behind them. Answer runs an action while a timer answers each modal dialog, so
 * tests can assert both what was shown and how many dialogs appeared. Some tests end by selecting
 * a Default-group node again, leaving the shared window as the next test expects it.
 */
namespace AlneNo.SmartBatch.SbAdmin.Tests
{
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using System.Reflection;
   using System.Windows.Forms;
   using AlneNo.SmartBatch.Data;
   using AlneNo.SmartBatch.Facade;
   using Microsoft.ConsultingServices.HtmlEditor;
   using Telerik.WinControls.Enumerations;
   using Telerik.WinControls.UI;
   using Xunit;

   /// <summary>
   /// Application groups, computer groups, parameters, parameter groups, operators, security,
   /// runbooks and service settings, run from the main window: tree node, list, form, facade.
   /// </summary>
   public class ObjectsTests
   {
      /// <summary>
      /// Every use goes through TestMainWindow.Open; the tests treat what it returns as one window
      /// shared by all of them.
      /// </summary>
      private static FrmMain Main
      {
         get { return TestMainWindow.Open(); }
      }

      [Fact]
      public void ApplicationGroupIsAddedListedAndDeleted()
      {
         // The first top node is the root that lists the application groups.
         TreeNode root = Main.tvMain.Nodes[0];
         FrmApp frm = new FrmApp(Main);
         Set(frm, "txtAppName", "OpsApp");
         Set(frm, "txtDescription", "Ops application");
         // Not wrapped in Answer, so the add is expected to finish without opening any dialog.
         Click(frm, "btnOk_Click");

         TreeNode app = root.Nodes.Cast<TreeNode>().Single(n => n.Text == "OpsApp");
         // A new group comes with its own child nodes, among them a parameter node.
         Assert.Contains(app.Nodes.Cast<TreeNode>(), n => n.Tag is ParameterNode);
         Main.tvMain.SelectedNode = app;
         // The click handler fills the list with the selected group's single row.
         Click(Main, "tvMain_Click");
         Assert.Equal("Ops application", Main.lvMain.Items.Single()["Description"]);

         ToolStripItem delete = Main.cmTv.Items.Cast<ToolStripItem>().Single(i => i.Text == "Delete Application Group");
         // Assert.Single checks that exactly one dialog, the confirmation answered with OK,
         // appears.
         Assert.Single(Answer("OK", delete.PerformClick));
         Assert.DoesNotContain(root.Nodes.Cast<TreeNode>(), n => n.Text == "OpsApp");
         // Checked by prefix, so every key of the deleted group must be gone, not only the one
         // equal to its name.
         Assert.DoesNotContain(ApplicationNode.AllTopNodes.Keys.Cast<string>(), k => k.StartsWith("OpsApp"));
         Assert.Null(Facade(FacadeUrl.SmartBatch).Item("OpsApp", "OpsApp"));
         // Selecting Default again makes it the current group once more, as the last assertion
         // checks.
         Main.tvMain.SelectedNode = root.Nodes.Cast<TreeNode>().Single(n => n.Text == "Default");
         Assert.Equal("Default", FrmMain.CurrentAppName);
      }

      [Fact]
      public void RootRefreshRebuildsTheGroupsAndSecurityUnderTheRoot()
      {
         Main.tvMain.SelectedNode = Main.tvMain.Nodes[0];

         // Assert.Empty: refreshing from the root must open no dialog at all.
         Assert.Empty(Answer("OK", () => ((INode)Main.tvMain.SelectedNode.Tag).RefreshTv()));

         TreeNode root = Main.tvMain.Nodes.Cast<TreeNode>().Single();
         Assert.IsType<Sb32Node>(root.Tag);
         Assert.Contains(root.Nodes.Cast<TreeNode>(), n => n.Text == "Default" && n.Nodes.Count > 0);
         // The security node is placed under the rebuilt root, not left on a node that is gone.
         Assert.Same(Main.securityNode.node.Parent, root);
         Assert.True(Main.formLoaded);
         Main.tvMain.SelectedNode = root.Nodes.Cast<TreeNode>().Single(n => n.Text == "Default");
      }

      [Fact]
      public void ComputerGroupIsAddedEditedExpandedAndDeleted()
      {
         // Select both selects the node in the tree and returns the node object behind it.
         ComputerGroupNode node = TestMainWindow.Select<ComputerGroupNode>();
         FrmComputerGroups frm = new FrmComputerGroups(node);
         Set(frm, "txtName", "OpsCg");
         Set(frm, "txtDescription", "Ops group");
         // Fills lbComputers; the first entry is expected to be this machine, as the reopened form
         // later shows.
         Click(frm, "btnListComputers_Click");
         Get<ListBox>(frm, "lbComputers").SelectedIndex = 0;
         Click(frm, "btnAdd_Click");
         Click(frm, "btnOk_Click");
         Assert.Contains(Main.lvMain.Items, i => i.Text == "OpsCg" && (string)i["Type"] == "All");

         // Opening the form by name loads the saved group into its controls.
         frm = new FrmComputerGroups("OpsCg", node);
         Assert.Equal(Environment.MachineName, Get<RadCheckedListBox>(frm, "lbComputersInGroup").Items.Single().Text);
         Set(frm, "txtDescription", "Ops computers");
         Get<RadCheckedListBox>(frm, "lbComputersInGroup").Items[0].CheckState = ToggleState.On;
         // A limit set on the chosen computer stays its own when another computer is added.
         Get<RadCheckedListBox>(frm, "lbComputersInGroup").SelectedIndex = 0;
         // The limit goes to the computer selected in the group list, so the saved data expect
         // this machine with 5 and the computer added next with 0.
         Get<NumericUpDown>(frm, "udMaxOperations").Value = 5;
         Get<ListBox>(frm, "lbComputers").Items.Add("OpsPc2");
         Get<ListBox>(frm, "lbComputers").SelectedItem = "OpsPc2";
         // The double click adds the selected computer, here one put in the list by hand, to the
         // group.
         Click(frm, "lbComputers_DoubleClick");
         Click(frm, "btnApply_Click");
         ComputerGroupData cgd = (ComputerGroupData)Facade(FacadeUrl.ComputerGroups).Item("Default", "OpsCg");
         Assert.Equal("Ops computers", cgd.Description);
         Assert.Equal(new[] { Environment.MachineName + " 5", "OpsPc2 0" }, cgd.Computers.Cast<ComputerGroupComputerData>().Select(c => c.ComputerName + " " + c.MaxOperations));

         TreeNode nodeTree = Main.tvMain.SelectedNode;
         // Collapsing and expanding reloads the children, so the group added by the form shows as
         // a tree node.
         nodeTree.Collapse();
         nodeTree.Expand();
         TreeNode groupTree = nodeTree.Nodes.Cast<TreeNode>().Single(n => n.Text == "OpsCg");
         Main.tvMain.SelectedNode = groupTree;
         Assert.Equal("Ops computers", Main.lvMain.Items.Single()["Description"]);
         groupTree.Expand();
         Main.tvMain.SelectedNode = groupTree.Nodes[0];
         // The computer's own columns and list menu, not those of the group shown before.
         Assert.Equal("Yes", Main.lvMain.Items.Single()["Enabled"]);
         Assert.Equal(new[] { "Service Settings", "", "Help" }, Main.cmLv.Items.Cast<ToolStripItem>().Select(i => i.Text));
         // The computer's report lists the groups, also when nothing has asked for the groups before.
         ComputerGroupComputerNode.computerGroupFacade = null;
         Assert.Empty(Answer("OK", () => Click(Main, "tbReportView_Click")));
         Assert.Contains(Main.reportViewer1.ReportSource.ReportDocument.GetTable().Rows.Cast<System.Data.DataRow>(), r => r.ItemArray.Contains("OpsCg"));
         // The computer's service is looked up through the service control manager, which is not here.
         Assert.StartsWith("The service settings could not be read", Answer("OK", () => new FrmServiceSettings(groupTree.Nodes[0].Text).Dispose()).Single());

         Main.tvMain.SelectedNode = nodeTree;
         Main.lvMain.SelectedItem = Main.lvMain.Items.Single(i => i.Text == "OpsCg");
         // Deleting from the list asks once and goes ahead on Yes.
         Assert.Single(Answer("Yes", () => node.DeleteListNode()));
         Assert.DoesNotContain(Main.lvMain.Items, i => i.Text == "OpsCg");
         Assert.Null(Facade(FacadeUrl.ComputerGroups).Item("Default", "OpsCg"));
      }

      [Fact]
      public void ComputerGroupIsDeletedFromItsOwnList()
      {
         // Added straight through the facade, so the tree only shows it after the collapse and
         // expand below.
         Facade(FacadeUrl.ComputerGroups).Add(new ComputerGroupData { AppName = "Default", Name = "OpsCgOwn", Description = "d", Computers = new System.Collections.ArrayList() });
         TestMainWindow.Select<ComputerGroupNode>();
         Main.tvMain.SelectedNode.Collapse();
         Main.tvMain.SelectedNode.Expand();
         Main.tvMain.SelectedNode = Main.tvMain.SelectedNode.Nodes.Cast<TreeNode>().Single(n => n.Text == "OpsCgOwn");
         // The group's own list holds exactly its one row, which is selected before the delete.
         Main.lvMain.SelectedItem = Main.lvMain.Items.Single();

         Assert.Single(Answer("Yes", Main.cmLv.Items.Cast<ToolStripItem>().Single(i => i.Text == "Delete Computer Group").PerformClick));
         Assert.Empty(Main.lvMain.Items);
         Assert.Null(Facade(FacadeUrl.ComputerGroups).Item("Default", "OpsCgOwn"));
      }

      [Fact]
      public void ComputerGroupIsDeletedFromItsTreeNode()
      {
         Facade(FacadeUrl.ComputerGroups).Add(new ComputerGroupData { AppName = "Default", Name = "OpsCgTree", Description = "d", Computers = new System.Collections.ArrayList() });
         TestMainWindow.Select<ComputerGroupNode>();
         TreeNode groups = Main.tvMain.SelectedNode;
         groups.Collapse();
         groups.Expand();
         Main.tvMain.SelectedNode = groups.Nodes.Cast<TreeNode>().Single(n => n.Text == "OpsCgTree");
         ToolStripItem delete = Main.cmTv.Items.Cast<ToolStripItem>().Single(i => i.Text == "Delete");

         // As after a click on the node: its row is listed and not selected.
         Assert.Contains("OpsCgTree", Answer("No", delete.PerformClick).Single());
         Assert.Contains(groups.Nodes.Cast<TreeNode>(), n => n.Text == "OpsCgTree");
         Assert.NotNull(Facade(FacadeUrl.ComputerGroups).Item("Default", "OpsCgTree"));
         // With no list row selected, the delete from the tree node still acts on the node itself.
         Main.lvMain.SelectedItem = null;
         Assert.Single(Answer("Yes", delete.PerformClick));
         Assert.DoesNotContain(groups.Nodes.Cast<TreeNode>(), n => n.Text == "OpsCgTree");
         Assert.Null(Facade(FacadeUrl.ComputerGroups).Item("Default", "OpsCgTree"));
      }

      [Fact]
      public void ParameterIsAddedEditedAndDeleted()
      {
         ParameterNode node = TestMainWindow.Select<ParameterNode>();
         FrmParameters frm = new FrmParameters(Main.tvMain, Main.lvMain, node, true);
         Set(frm, "txtName", "OpsParm");
         Set(frm, "txtDescription", "Ops parameter");
         Set(frm, "txtValue", "v1");
         Click(frm, "btnOk_Click");
         Assert.Contains(Main.lvMain.Items, i => i.Text == "OpsParm" && (string)i["Value"] == "v1");

         frm = new FrmParameters("OpsParm", node);
         Assert.Equal("v1", Get<Control>(frm, "txtValue").Text);
         Set(frm, "txtValue", "v2");
         Click(frm, "btnApply_Click");
         // Apply writes the new value through to the facade, as the read-back shows.
         Assert.Equal("v2", ((ParamData)Facade(FacadeUrl.Parameters).Item("Default", "OpsParm")).ParamValue);

         Main.lvMain.SelectedItem = Main.lvMain.Items.Single(i => i.Text == "OpsParm");
         Assert.Single(Answer("Yes", () => node.DeleteListNode()));
         Assert.DoesNotContain(Main.lvMain.Items, i => i.Text == "OpsParm");
         Assert.Null(Facade(FacadeUrl.Parameters).Item("Default", "OpsParm"));
      }

      [Fact]
      public void ParameterGroupIsAddedEditedAppliedAndDeleted()
      {
         // A parameter with a distinct value, so that the preview later shows the substitution.
         Facade(FacadeUrl.Parameters).Add(new ParamData { AppName = "Default", Name = "OpsPgParm", Description = "d", ParamValue = "VALUE" });
         ParameterGroupNode node = TestMainWindow.Select<ParameterGroupNode>();
         FrmParamGroups frm = new FrmParamGroups(Main.tvMain, Main.lvMain, node);
         Set(frm, "txtName", "OpsPg");
         Set(frm, "txtDescription", "Ops group");
         RadListControl parameters = Get<RadListControl>(frm, "lbParameters");
         // Selects the parameter by its exact text before adding it to the group.
         parameters.SelectedIndex = parameters.FindStringExact("OpsPgParm");
         Click(frm, "btnAdd_Click");
         Click(frm, "btnOk_Click");
         Assert.Contains(Main.lvMain.Items, i => i.Text == "OpsPg");

         frm = new FrmParamGroups(Main.tvMain, Main.lvMain, "OpsPg", node);
         Assert.Equal("OpsPgParm", Get<RadListControl>(frm, "lbParamsInGroup").Items.Single().Text);
         // Its "New Parameter" button opens a new parameter.
         Assert.Equal("FrmParameters", Answer("Cancel", () => Press(Get<Control>(frm, "btnNewParam"))).Single());

         // An operation of the group shows its command with the group's values put in.
         OperationData od = new OperationData { AppName = "Default", Name = "OpsPgOper", ComputerGroup = "", OperationText = "run OpsPgParm", ParamList = "OpsPg", AttachFileStart = "", AttachFileSuccess = "", AttachFileFailure = "" };
         // ParamList names the group, so each of the group's parameter names in the command is
         // replaced by its value: "run OpsPgParm" becomes "run VALUE".
         FrmPreviewOperation preview = new FrmPreviewOperation(new FrmOperation(od, Main.ilToolBar), od);
         Assert.Equal("run VALUE", Get<Control>(preview, "txtCommand").Text);

         Main.lvMain.SelectedItem = Main.lvMain.Items.Single(i => i.Text == "OpsPg");
         Assert.Single(Answer("Yes", () => node.DeleteListNode()));
         Assert.Null(Facade(FacadeUrl.ParameterGroups).Item("Default", "OpsPg"));
      }

      [Fact]
      public void OperatorIsAddedWithDaysAndTimesEditedAndDeleted()
      {
         OperatorNode node = TestMainWindow.Select<OperatorNode>();
         FrmManageOperators frm = new FrmManageOperators(Main.tvMain, Main.lvMain, node);
         Set(frm, "txtName", "OpsOper");
         Get<CheckBox>(frm, "chkEmail").Checked = true;
         Set(frm, "txtEmail", "ops@example.com");
         Get<CheckBox>(frm, "chkMon").Checked = false;
         Get<RadTimePicker>(frm, "dtStartTue").Value = new DateTime(2000, 1, 1, 8, 30, 0);
         // Form_Changed is public and is called here directly after the control edits.
         frm.Form_Changed(null, EventArgs.Empty);
         Click(frm, "btnOk_Click");
         Assert.Contains(Main.lvMain.Items, i => i.Text == "OpsOper");
         OperatorData od = (OperatorData)Facade(FacadeUrl.Operators).Item("Default", "OpsOper");
         Assert.Equal(127 - 2, od.DaysAvailable);

         frm = new FrmManageOperators(Main.tvMain, Main.lvMain, "OpsOper", node);
         Assert.False(Get<CheckBox>(frm, "chkMon").Checked);
         // Reloaded with Monday unchecked, Monday's start time picker is disabled.
         Assert.False(Get<RadTimePicker>(frm, "dtStartMon").Enabled);
         Assert.Equal(new DateTime(2000, 1, 1, 8, 30, 0), Get<RadTimePicker>(frm, "dtStartTue").Value);

         Main.lvMain.SelectedItem = Main.lvMain.Items.Single(i => i.Text == "OpsOper");
         Assert.Single(Answer("Yes", () => node.DeleteListNode()));
         Assert.Null(Facade(FacadeUrl.Operators).Item("Default", "OpsOper"));
      }

      [Fact]
      public void CopiedOperatorTakesTheNextApplyAndLeavesItsSourceAlone()
      {
         Facade(FacadeUrl.Operators).Add(new OperatorData { AppName = "Default", Name = "OpsCopied", EmailAddress = "ops@example.com", DaysAvailable = 127 });
         OperatorNode node = TestMainWindow.Select<OperatorNode>();
         FrmManageOperators frm = new FrmManageOperators(Main.tvMain, Main.lvMain, "OpsCopied", node);
         // The copy shows one dialog, answered with OK; the next Apply then saves under "Copy of
         // OpsCopied".
         Answer("OK", () => Click(frm, "btnCopy_Click"));
         Set(frm, "txtEmail", "copy@example.com");
         Click(frm, "btnApply_Click");

         // The source operator keeps the email address it was created with.
         Assert.Equal("ops@example.com", ((OperatorData)Facade(FacadeUrl.Operators).Item("Default", "OpsCopied")).EmailAddress);
         Assert.Equal("copy@example.com", ((OperatorData)Facade(FacadeUrl.Operators).Item("Default", "Copy of OpsCopied")).EmailAddress);
      }

      [Fact]
      public void RolesShowTheirUsersAndEndUsersGetObjectAndFileAccess()
      {
         // Writes the role assignment straight into the store, adding a user in the End User role.
         Store.Table(typeof(UserRoleData))["OpsUser"] = new UserRoleData { RoleName = "End User", DomainName = "OPS", UserName = "opsuser" };
         Facade(FacadeUrl.Operations).Add(new OperationData { AppName = "Default", Name = "OpsOaOper", ComputerGroup = "" });
         TestMainWindow.Select<ParameterNode>();
         TreeNode security = Main.securityNode.node;
         Main.tvMain.SelectedNode = security;
         // The security node's own list has a single Name column.
         Assert.Equal("Name", Main.lvMain.Columns.Single().Name);
         security.Expand();
         Main.tvMain.SelectedNode = security.Nodes.Cast<TreeNode>().Single(n => n.Tag is RoleNode);
         // The roles are listed in this order.
         Assert.Equal(new[] { "Administrator", "Operator", "Viewer", "End User" }, Main.lvMain.Items.Select(i => i.Text));
         Main.lvMain.SelectedItem = Main.lvMain.Items.Single(i => i.Text == "End User");
         FrmSecurity properties = new FrmSecurity(Main.lvMain.SelectedItems[0].Text, (RoleNode)Main.tvMain.SelectedNode.Tag);
         Assert.Equal(@"OPS\opsuser", Get<RadListControl>(properties, "lbUsers").Items.Single().Text);

         FrmObjectAccess frm = new FrmObjectAccess("Default", Main.lvMain, Main.tvMain);
         // Index 1 is expected to be the OPS user added above, as the later query for that user
         // shows.
         Get<RadListControl>(frm, "lbUsers").SelectedIndex = 1;
         Get<RadCheckedListBox>(frm, "lbOperations").Items.Single(i => i.Text == "OpsOaOper").CheckState = ToggleState.On;
         Get<RadCheckedListBox>(frm, "lbSchedules").Items[0].CheckState = ToggleState.On;
         // The object rights are saved by their own Apply, before the file location tab is filled.
         Click(frm, "btnApply_Click");
         Get<RadListControl>(frm, "lbUsersLocation").SelectedIndex = 1;
         Set(frm, "txtLocation", "/tmp");
         Set(frm, "txtMatch", ".*log");
         Click(frm, "btnAdd_Click");
         // File locations are saved by a separate Apply.
         Click(frm, "btnApplyFA_Click");
         IUserObjectAccess access = (IUserObjectAccess)Facade(FacadeUrl.UserObjectAccess);
         // Object rights have an empty Match, hence the trailing space. The lines are sorted so
         // the check does not depend on the facade's order.
         Assert.Equal(new[] { "File /tmp .*log", "Operation OpsOaOper ", "Schedule <User Defined> " },
            access.Items("Default", "OPS", "opsuser").Values.Cast<UserObjectAccessData>().Select(u => u.ObjectType + " " + u.ObjectName + " " + u.Match).OrderBy(s => s));

         // A fresh form loads the saved rights for the same user.
         frm = new FrmObjectAccess("Default", Main.lvMain, Main.tvMain);
         Get<RadListControl>(frm, "lbUsers").SelectedIndex = 1;
         Get<RadListControl>(frm, "lbUsersLocation").SelectedIndex = 1;
         Assert.Equal("OpsOaOper", Get<RadCheckedListBox>(frm, "lbOperations").CheckedItems.Single().Text);
         Assert.Equal("/tmp", Get<RadListView>(frm, "lvLocations").Items.Single()[1]);

         // A file location left unsaved goes, on Yes, to the file tab's user, whoever the object
         // tab chose since.
         Store.Table(typeof(UserRoleData))["OpsUserB"] = new UserRoleData { RoleName = "End User", DomainName = "OPS", UserName = "opsuserb" };
         frm = new FrmObjectAccess("Default", Main.lvMain, Main.tvMain);
         RadListControl fileUsers = Get<RadListControl>(frm, "lbUsersLocation");
         fileUsers.SelectedIndex = 1;
         Set(frm, "txtLocation", "/var");
         Set(frm, "txtMatch", ".*txt");
         Click(frm, "btnAdd_Click");
         Get<RadListControl>(frm, "lbUsers").SelectedIndex = 2;
         // Moving the file tab to another user with a location left unsaved asks a question; Yes
         // saves it for the user chosen before.
         Answer("Yes", () => fileUsers.SelectedIndex = 2);
         Assert.Contains("File /var .*txt", access.Items("Default", "OPS", "opsuser").Values.Cast<UserObjectAccessData>().Select(u => u.ObjectType + " " + u.ObjectName + " " + u.Match));
         // The second user, chosen on the object tab, gets nothing.
         Assert.Empty(access.Items("Default", "OPS", "opsuserb").Values);
      }

      [Theory]
      [InlineData("End User", "FrmObjectAccess")]
      [InlineData("Viewer", "User Object Access is not available for the Viewer role.")]
      public void UserObjectAccessOpensOnlyForTheEndUserRole(string role, string shown)
      {
         Main.securityNode.node.Expand();
         Main.tvMain.SelectedNode = Main.securityNode.node.Nodes.Cast<TreeNode>().Single(n => n.Tag is RoleNode);
         Main.lvMain.SelectedItem = Main.lvMain.Items.Single(i => i.Text == role);
         ToolStripItem item = Main.cmLv.Items.Cast<ToolStripItem>().Single(i => i.Text == "User Object Access");

         // End User opens the access form, which is closed with Cancel. Viewer gets a message box,
         // which is answered with OK.
         Assert.Equal(shown, Answer(role == "End User" ? "Cancel" : "OK", item.PerformClick).Single());
      }

      [Fact]
      public void RunbookIsSavedFromTheRibbonAndLoadedFromTheNode()
      {
         Facade(FacadeUrl.Parameters).Add(new ParamData { AppName = "Default", Name = "OpsRbParm", Description = "d", ParamValue = "x" });
         TestMainWindow.Select<ParameterNode>();
         Main.lvMain.SelectedItem = Main.lvMain.Items.Single(i => i.Text == "OpsRbParm");
         // The object type is taken from the item selected in the list.
         FrmRunbook frm = new FrmRunbook(FrmMain.CurrentAppName, Main.tvMain, Main.lvMain);
         Assert.Equal("Parameter", Get<Control>(frm, "txtObjectType").Text);
         Get<HtmlEditorControl>(frm, "htmlRunbook").BodyHtml = "<b>restart</b>";
         Click(frm, "btnOk_Click");

         frm = new FrmRunbook("Default", "Parameter", "OpsRbParm");
         Assert.Equal("<b>restart</b>", Get<HtmlEditorControl>(frm, "htmlRunbook").BodyHtml);
         // Loaded with no category given, the form shows General.
         Assert.Equal("General", Get<Control>(frm, "cbCategory").Text);
      }

      [Fact]
      public void SecondGroupsNodeChosenAfterDefaultMakesItTheCurrentGroupOfItsRunbooks()
      {
         FrmApp app = new FrmApp(Main);
         Set(app, "txtAppName", "OpsG2");
         Click(app, "btnOk_Click");
         // A schedule for the new group is added straight through the facade.
         Facade(FacadeUrl.Schedules).Add(new ScheduleData { AppName = "OpsG2", SchedName = "OpsG2Sched" });
         // The second group stands expanded (its + chose it) when Default's node is chosen.
         TreeNode g2 = Main.tvMain.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "OpsG2");
         g2.Expand();
         TestMainWindow.Select<ScheduleNode>();
         // Choosing the schedule node under the second group makes it the current group.
         Main.tvMain.SelectedNode = g2.Nodes.Cast<TreeNode>().Single(n => n.Tag is ScheduleNode);

         Assert.Equal("OpsG2", FrmMain.CurrentAppName);
         Main.lvMain.SelectedItem = Main.lvMain.Items.Single(i => i.Text == "OpsG2Sched");
         FrmRunbook frm = new FrmRunbook(FrmMain.CurrentAppName, Main.tvMain, Main.lvMain);
         Get<HtmlEditorControl>(frm, "htmlRunbook").BodyHtml = "<b>g2</b>";
         Click(frm, "btnOk_Click");
         // Runbooks are looked up by group, object name, object type and category.
         Assert.Equal("<b>g2</b>", ((IRunbooks)Facade(FacadeUrl.Runbooks)).Item("OpsG2", "OpsG2Sched", "Schedule", "General").UserText);
         // Selecting the schedule node again leaves the window on the Default group.
         TestMainWindow.Select<ScheduleNode>();
      }

      [Fact]
      public void ServiceSettingsReadTheServersDataAndReportTheServiceManagersError()
      {
         FrmServiceSettings frm = null;
         // The form is assigned inside the lambda so it can be read after its constructor has
         // reported the error.
         string shown = Answer("OK", () => frm = new FrmServiceSettings()).Single();

         Assert.StartsWith("The service settings could not be read", shown);
         object service = Get<object>(frm, "sc");
         // The form's controller is expected to carry the service name read from the server's
         // service data.
         Assert.Equal(FrmMain.GetServiceData().ESServiceName, service.GetType().GetProperty("ServiceName").GetValue(service));
      }

      /// <summary>
      /// Runs action while a timer presses the button with this text on each dialog it opens (or
      /// closes a dialog without one); returns the message (or form name) of each dialog.
      /// </summary>
      private static List<string> Answer(string button, Action action)
      {
         List<string> shown = new List<string>();
         // A Windows Forms timer ticks on the UI thread whenever messages are pumped, which a
         // modal dialog's own loop does while action is blocked in it.
         Timer timer = new Timer { Interval = 100 };
         timer.Tick += delegate
         {
            // The forms are copied first, because pressing a button or closing a form changes
            // OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
               // Message boxes that keep their text in a private msgbox_text field report it.
               // FrmMsgBox reports the text of its first control, and any other form reports its
               // type name.
               FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
               shown.Add(text != null ? (string)text.GetValue(form) : form is FrmMsgBox ? form.Controls[0].Text : form.GetType().Name);
               // The ampersand is stripped, so a button captioned "&Yes" matches "Yes".
               Control pressed = Controls(form).FirstOrDefault(c => c is Button && c.Text.Replace("&", "") == button);
               if (pressed != null)
               {
                  Press(pressed);
               }
               else
               {
                  // With no matching button the form is closed, which ends its modal loop.
                  form.Close();
               }
            }
         };
         timer.Start();
         try
         {
            action();
         }
         finally
         {
            // Disposing stops the timer even when action throws, so no later tick answers another
            // test's dialogs.
            timer.Dispose();
         }
         return shown;
      }

      private static void Press(Control button)
      {
         // Raises Click through the protected OnClick, so the button's handlers run without the
         // button being clicked on screen.
         typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
      }

      private static IEnumerable<Control> Controls(Control parent)
      {
         // Recursive and depth first: each control comes before its own children.
         return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
      }

      private static IFacade Facade(FacadeUrl url)
      {
         // Opens the main window before asking RemoteRequest for the facade named by the enum
         // value's text.
         TestMainWindow.Open();
         return RemoteRequest.Instance().GetFacadeObject(url.ToString());
      }

      private static T Get<T>(object o, string field)
      {
         // Finds public or non-public instance fields; a name that does not exist makes GetField
         // return null, and the GetValue call then throws.
         return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
      }

      private static void Set(object o, string field, string text)
      {
         // Only Text is set, so this works for any field that holds a Control.
         Get<Control>(o, field).Text = text;
      }

      /// <summary>Runs the form's handler of a button, as a press of it does.</summary>
      private static void Click(object o, string handler)
      {
         // Handlers take a sender and an EventArgs; the sender is passed as null.
         o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .Invoke(o, new object[] { null, EventArgs.Empty });
      }
   }
}
