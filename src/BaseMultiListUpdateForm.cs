using System.Collections;
using System.Windows.Forms;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace AlneNo.SmartBatch.SbAdmin
{
	public class BaseMultiListUpdateForm : RadForm
	{
		/// <summary>
		/// Null until the matching Get...Object method runs; after that, the getter returns the
		/// cached instance.
		/// </summary>
		internal IFacade job ;
		internal IFacade step ;
		internal IFacade operation ;
		internal IFacade parameter ;
		public BaseMultiListUpdateForm()
		{
		}
		protected void RemoveItem(RadListControl lb, RadButton btnApply )
		{
			// SelectedIndex -1 means nothing is selected, so nothing is removed and Apply stays as
			// it was.
			if( lb.SelectedIndex != -1 )
			{
				(lb).Items.RemoveAt( lb.SelectedIndex ) ;
				btnApply.Enabled = true ;
			}
		}
		protected void RemoveItem(RadCheckedListBox lb, RadButton btnApply )
		{
			if( lb.SelectedIndex != -1 )
			{
				(lb).Items.RemoveAt( lb.SelectedIndex ) ;
				btnApply.Enabled = true ;
			}
		}
		
		internal void MoveItemUp(RadListControl lb, RadButton btnApply )
		{
			if( lb.SelectedIndex == -1 )
			{
				return ;
			}
			// With zero or one item there is no neighbour to swap with, so nothing changes.
			if( lb.Items.Count > 1 )
			{
				if( lb.SelectedIndex == 0 )
				{
					return ;
				}
				// Example: with items A, B, C and C selected (inx 2), B is rewritten at 2 giving
				// A, B, B. Then C is written at 1, giving A, C, B.
				int inx = lb.SelectedIndex ;
				string sOne = lb.Items[inx].ToString() ;
				string sTwo = lb.Items[inx-1].ToString() ;
				(lb).Items.RemoveAt( inx );
				(lb).Items.Insert( inx, new RadListDataItem( sTwo ) );
				(lb).Items.RemoveAt( inx-1 );
				(lb).Items.Insert( inx-1, new RadListDataItem( sOne ) );
				// The selection follows the moved entry, so each further click moves it one more
				// place.
				lb.SelectedIndex = inx -1 ;
				btnApply.Enabled = true ;
			}
		}
		protected void MoveItemUp(RadCheckedListBox lb, RadButton btnApply )
		{
			if( lb.SelectedIndex == -1 )
			{
				return ;
			}
			if( lb.Items.Count > 1 )
			{
				if( lb.SelectedIndex == 0 )
				{
					return ;
				}
				int inx = lb.SelectedIndex ;
				// Check states are read before the swap because the items are re-inserted from
				// their text as new entries, which do not keep the old marks; the CheckState lines
				// after the swap put each mark back on its moved text.
				object vObjOne = lb.Items[inx].ToString() ;
				ToggleState stateOne = lb.Items[inx].CheckState ;
				object vObjTwo = lb.Items[inx-1].ToString() ;
				ToggleState stateTwo = lb.Items[inx-1].CheckState ;
				(lb).Items.RemoveAt( inx );
				(lb).Items.Insert( inx, vObjTwo );
				(lb).Items.RemoveAt( inx-1 );
				(lb).Items.Insert( inx-1, vObjOne );
				lb.SelectedIndex = inx - 1 ;
				(lb).Items[inx].CheckState = stateTwo ;
				(lb).Items[inx-1].CheckState = stateOne ;
				btnApply.Enabled = true ;
			}
		}
		internal void MoveItemDown(RadListControl lb,  RadButton btnApply )
		{
			if( lb.SelectedIndex == -1 )
			{
				return ;
			}
			if( lb.Items.Count > 1 )
			{
				// The last entry cannot move down, so the method returns without enabling Apply.
				if( lb.SelectedIndex == lb.Items.Count - 1 )
				{
					return ;
				}
				// Example: with items A, B, C and A selected (inx 0), B is rewritten at 0 and A at
				// 1, giving B, A, C. The selection then moves to index 1.
				int inx = lb.SelectedIndex ;
				string sOne = lb.Items[inx].ToString() ;
				string sTwo = lb.Items[inx+1].ToString() ;
				(lb).Items.RemoveAt( inx );
				(lb).Items.Insert( inx, new RadListDataItem( sTwo ) );
				(lb).Items.RemoveAt( inx+1 );
				(lb).Items.Insert( inx+1, new RadListDataItem( sOne ) );
				lb.SelectedIndex = inx + 1;
				btnApply.Enabled = true ;
			}
		}
		protected void MoveItemDown(RadCheckedListBox lb,  RadButton btnApply )
		{
			if( lb.SelectedIndex == -1 )
			{
				return ;
			}
			if( lb.Items.Count > 1 )
			{
				if( lb.SelectedIndex == lb.Items.Count - 1 )
				{
					return ;
				}
				int inx = lb.SelectedIndex ;
				string sOne =  lb.Items[inx].ToString() ;
				// Check states are saved before the swap because the re-inserted text entries do
				// not keep the old marks.
				ToggleState stateOne = lb.Items[inx].CheckState ;
				string sTwo =  lb.Items[inx+1].ToString() ;
				ToggleState stateTwo = lb.Items[inx+1].CheckState ;
				(lb).Items.RemoveAt( inx );
				(lb).Items.Insert( inx, sTwo );
				(lb).Items.RemoveAt( inx+1 );
				(lb).Items.Insert( inx+1, sOne );
				lb.SelectedIndex = inx + 1;
				(lb).Items[inx].CheckState = stateTwo ;
				(lb).Items[inx+1].CheckState = stateOne ;
				btnApply.Enabled = true ;
			}
		}
		internal void GetComputerGroupCb( RadDropDownList cb, string computerGroup, string appName)
		{
			cb.Items.Clear() ;
			cb.Items.Add( "<none>") ;
			// SortedList enumerates in key order, so that order decides the drop-down order. Each
			// value must be ComputerGroupData or the cast fails.
			SortedList compGroup = RemoteRequest.Instance().GetFacadeObject( FacadeUrl.ComputerGroups.ToString() ).Items( appName ) ;

			cb.BeginUpdate() ;
			foreach( DictionaryEntry d in compGroup )
			{
				ComputerGroupData computerGroupData = (ComputerGroupData)d.Value ;
				cb.Items.Add( computerGroupData.Name ) ;
			}
			if( compGroup.Count != 0 )
			{
				int i = cb.FindStringExact( computerGroup ) ;
				if( i >= 0 )
				{
					cb.SelectedIndex = i ;
				}
				else
				{
					cb.SelectedIndex = 0;
				}
			}
			if( cb.SelectedIndex == -1 )
			{
				cb.SelectedIndex = 0 ;
			}
			cb.EndUpdate();
		}

		internal void GetScheduleCb( RadDropDownList cb, string scheduleName, string appName)
		{
			cb.Items.Clear();
			cb.Items.Add( "<none>")	;	
			SortedList schedule = RemoteRequest.Instance().GetFacadeObject( FacadeUrl.Schedules.ToString() ).Items( appName ) ;

			cb.BeginUpdate() ;
			foreach( DictionaryEntry d in schedule )
			{
				ScheduleData scheduleData = (ScheduleData)d.Value ;
				cb.Items.Add( scheduleData.SchedName ) ;
			}
			if( schedule.Count != 0 )
			{
				int i = cb.FindStringExact( scheduleName ) ;
				if( i >= 0 )
				{
					cb.SelectedIndex = i ;
				}
				else
				{
					cb.SelectedIndex = 0;
				}
			}
			else
			{
				// Unlike the computer-group version, an empty schedule list is handled by this
				// else branch instead of a -1 check.
				cb.SelectedIndex = 0 ;
			}
			cb.EndUpdate();
		}

		

		/// <summary>
		/// The facade is requested only on first use and then reused.
		/// </summary>
		internal IFacade GetStepObject()
		{
			if( step == null )
			{
				step = RemoteRequest.Instance().GetFacadeObject( FacadeUrl.Steps.ToString() ) ;
			}
			return step ;
		}
		internal IFacade GetJobObject()
		{
			if( job == null )
			{
				job = RemoteRequest.Instance().GetFacadeObject( FacadeUrl.Jobs.ToString() ) ;
			}
			return job ;
		}
		internal IFacade GetOperationObject()
		{
			if( operation == null )
			{
				operation = RemoteRequest.Instance().GetFacadeObject( FacadeUrl.Operations.ToString() ) ;
			}
			return operation ;
		}
		internal IFacade GetParameterObject()
		{
			if( parameter == null )
			{
				parameter = RemoteRequest.Instance().GetFacadeObject( FacadeUrl.Parameters.ToString() ) ;
			}
			return parameter ;
		}
	}
}
