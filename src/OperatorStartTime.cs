/*
 * Keeps an ordered list of RadTimePicker start-time controls for FrmManageOperators; each picker
 * is set to midnight today when added, Remove drops the last one, and ValueChanged forwards change
 * events to the form.
 */
using System;
using System.Collections;

using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{
	
	public class OperatorStartTime:CollectionBase
	{
		private readonly FrmManageOperators frmManageOperators;

		public OperatorStartTime( RadForm host)
		{
			frmManageOperators	= (FrmManageOperators) host;
		}

		public void AddStartTime( RadTimePicker dtp)
		{
			List.Add(dtp);
			// All time parts are zero, so a picker added today reads 00:00:00 at the start of the
			// current date.
			dtp.Value = new DateTime( DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0,0,0,0);
		}

		public RadTimePicker this [int Index] 
		{
			get 
			{
				return (RadTimePicker) List[Index];
			}
		}

		public void Remove()
		{
			if( Count > 0)
			{
				List.RemoveAt(Count - 1);
			}
		}

		public void ValueChanged(object sender, System.EventArgs e)
		{
			frmManageOperators.Form_Changed(sender, e);
		}	
	}	
}
