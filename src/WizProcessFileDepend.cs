/*
 * Builds a file dependency from two wizard pages, the name page at index 1 and the type page at
 * index 2, and adds it through the remote dependency facade. Summary and Process both reload the
 * pages through SetForm, so either can run first.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Util;

using Telerik.WinControls;

namespace AlneNo.SmartBatch.SbAdmin
{
	public class WizProcessFileDepend
	{
		ArrayList wizForms;
		private FrmWizFileDependName frmName;
		private FrmWizFileDependType frmType;
		public WizProcessFileDepend(ArrayList wizForms)
		{
			this.wizForms = wizForms;
		}

		private void SetForm()
		{
			frmName = (FrmWizFileDependName)wizForms[1];
			frmType = (FrmWizFileDependType)wizForms[2];
		}

		public string[] Summary()
		{
			SetForm();

			string[] result;
			
			// When the existence button is not checked, the dependency is on the file being
			// absent.
			string on_off = frmType.rbFileExists.CheckState == System.Windows.Forms.CheckState.Checked ? "existence" : "nonexistence";
			result = new string[]{
									"Create a file dependency for the " + on_off + " of a file.",
									"The dependency will be assigned to the " +  frmName.cbObjectType.Text +  " " + frmName.cbObjectName.Text + ".",
									"",
									"Note: You can view or manage the dependency for (" + frmName.txtName.Text +") on the " ,
									"Dependency Properties window."};
			
			return result;
		}
		public bool Process()
		{
			SetForm();

			// The name entered is used as both name and description.
			DependencyData dep = SetupObject.DependsFill(
			                                            FrmMain.CurrentAppName,
														frmName.txtName.Text,
														frmName.txtName.Text,
														DependencyTypes.FileExists,
														frmName.cbObjectName.Text, 
														frmName.cbObjectType.Text);
			dep.FileName = frmName.txtFileName.Text;
			
			// Clears the size filter that DependsFill set by default.
			dep.DirFilter = 0;
			if (frmType.rbFileExists.CheckState == System.Windows.Forms.CheckState.Checked)
			{
				dep.Condition = DependencyFileCondition.FileExists;
			}
			else
			{
				dep.Condition = DependencyFileCondition.FileDoesNotExist;
			}
			dep.FileAttribute = FileSetting.FileExists;
			dep.ParamName = "0";

			try
			{
				// Any failure while getting the facade or adding is reported with the dependency
				// name and yields false, so the wizard stays open.
				IFacade remote = (IFacade)Activator.GetObject(typeof(IDependency), Remote.Url(FacadeUrl.Dependency.ToString()));
				remote.Add(dep);

				return true;
			}
			catch(Exception exc)
			{
				RemoteRequest.ProcessError(dep.Name, exc);
			}
			return false;
		}
	}
}
