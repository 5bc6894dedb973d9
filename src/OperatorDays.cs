/*
 * Keeps an ordered list of RadCheckBox day controls for FrmManageOperators; each box is added
 * already checked, Remove drops the last one added, and ValueChanged forwards change events to the
 * form's Form_Changed.
 */
using System;
using System.Collections;

using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{
	public class OperatorDays : CollectionBase
	{
		private readonly FrmManageOperators frmManageOperators;

		public OperatorDays( RadForm host)
		{
			// The host must be a FrmManageOperators, or this cast throws when the collection is
			// created.
			frmManageOperators	= (FrmManageOperators) host;
		}

		public void AddDay( RadCheckBox cb)
		{
			List.Add(cb);
			cb.Checked = true;
		}

		public RadCheckBox this [int Index] 
		{
			get 
			{
				return (RadCheckBox) List[Index];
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
