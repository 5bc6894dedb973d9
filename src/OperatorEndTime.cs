/*
 * Keeps an ordered list of RadTimePicker end-time controls for FrmManageOperators; each picker is
 * set to today's 23:59 when added, Remove drops the last one, and ValueChanged forwards change
 * events to the form.
 */
using System;
using System.Collections;

using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{
	public class OperatorEndTime:CollectionBase
	{
		private readonly FrmManageOperators frmManageOperators;

		public OperatorEndTime( RadForm host)
		{
			frmManageOperators	= (FrmManageOperators) host;
		}

		public void AddEndTime( RadTimePicker dtp)
		{
			List.Add(dtp);
			// Seconds and milliseconds are zero, so a picker added today reads 23:59:00 on the
			// current date.
			dtp.Value = new DateTime( DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23,59,0,0);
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
