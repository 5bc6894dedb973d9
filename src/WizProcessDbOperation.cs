/*
 * Turns the answers on the database-operation wizard pages into a command line for an external
 * program and puts it into the shared operation form. Process reads the connection page at index 1
 * and the SQL page at index 2, registers an install-path parameter, then appends quoted name=value
 * arguments. Summary returns fixed text.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Text; 

using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Util;

namespace AlneNo.SmartBatch.SbAdmin
{
	public class WizProcessDbOperation
	{
		
		ArrayList wizForms;
		public WizProcessDbOperation(ArrayList wizForms)
		{
			this.wizForms = wizForms;
		}
		public string[] Summary()
		{			
			string[] result;

			result = new string[]{
									"Create the Operation text.", 
									"Place the Operation text on the Operation properties window.", 
									"You can then assign a schedule or provide any other Operation attributes necessary."};

			return result;
		}
		public bool Process()
		{	            

            // Page positions are fixed; a different page order makes these casts fail.
            FrmDbOperationConnect frmConnect = (FrmDbOperationConnect)wizForms[1];
			FrmDbOperationSql  frmSql = (FrmDbOperationSql)wizForms[2];

            StringBuilder sb = new StringBuilder()
;            string installPath = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
            FrmWizMain.CreateParameter("@InstallPath", installPath);
            // The command carries the name @InstallPath, not the directory; the directory is held
            // by the parameter created above.
            sb.Append("\"");
            sb.Append("@InstallPath");
            sb.Append("\\SmartDbOperation.exe").Append("\"").Append(" ");
			
			sb.Append("connect=").Append("\"").Append(frmConnect.txtConnectString.Text).Append("\"");
			sb.Append(" ");
			// The output file argument is left out when the box is blank.
			if (frmSql.txtOutputFile.Text.Trim().Length != 0)
			{
				sb.Append("outputFileName=").Append("\"").Append(frmSql.txtOutputFile.Text.Trim()).Append("\"");
				sb.Append(" ");
			}
			// Matches on the text prefix of the output choice; anything that is neither TAB nor
			// CSV falls back to XML.
			if (frmSql.cbOutputAs.Text.ToUpper().StartsWith("TAB"))
			{
				sb.Append("OutFormat=TAB ");
			}
			else if (frmSql.cbOutputAs.Text.ToUpper().StartsWith("CSV"))
			{
				sb.Append("OutFormat=CSV ");
			}
			else
			{
				sb.Append("OutFormat=XML ");
			}
			
			// Overwrite is written as True or False, while Results below is written as TRUE or
			// FALSE.
			sb.Append("Overwrite=").Append(frmSql.chkOverwrite.Checked.ToString()).Append(" "); 

			// The statement types with output return result sets; the list order must stay in step
			// with these indexes.
			if (frmSql.cbStatementType.SelectedIndex == FrmDbOperationSql.SP_WITH_OUTPUT || frmSql.cbStatementType.SelectedIndex == FrmDbOperationSql.TEXT_WITH_OUTPUT)
			{
				sb.Append("Results=").Append(Boolean.TrueString.ToUpper()); 
			}
			else
			{
				sb.Append("Results=").Append(Boolean.FalseString.ToUpper()); 
			}
			
			// Type is added only when the combo text equals "Text" or "StoredProcedure" exactly;
			// any other text leaves it out.
			if (frmSql.cbStatementType.Text == CommandType.Text.ToString())
			{
				sb.Append(" Type=").Append(CommandType.Text.ToString());
			}
			else if (frmSql.cbStatementType.Text == CommandType.StoredProcedure.ToString())
			{
				sb.Append(" Type=").Append(CommandType.StoredProcedure.ToString());
			}

			sb.Append(" SQL=").Append("\"").Append(frmSql.txtSql.Text).Append("\"");

			FrmWizMain.frmOperation.txtOperation.Text = sb.ToString();

			// Switches an operation with no parameter list to the "<all>" entry, if the list has
			// one; otherwise the choice is left as it is.
			if (FrmWizMain.frmOperation.cbParamList.Text == "<none>")
			{
				int idx = FrmWizMain.frmOperation.cbParamList.FindStringExact("<all>");
				if (idx >= 0)
				{
					FrmWizMain.frmOperation.cbParamList.SelectedIndex = idx;
				}
			}

            return true;

        }
    }
}
