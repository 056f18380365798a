/*
 * Two selection-based condition evaluators for the accounting devices view. Each first runs three
 * prerequisite evaluators in order and disables on the first one that fails. Each then checks the
 * MANAGE column of the data row behind every selected id. The first passes when at least one row
 * has a nonzero MANAGE value, and the second passes when no row has MANAGE equal to 0. A failed
 * check, an empty selection or any exception sets the action to Disable and returns false, while a
 * pass sets it to Exclude.
 */
using System;
using ICSharpCode.Core;

using Fenvevo.Core.Workbench;

namespace Fenvevo.Account.Applications.AccountInfo
{
	public sealed class SelectedMultiManagedDeviceConditionEvaluator:IConditionEvaluator
	{
		public SelectedMultiManagedDeviceConditionEvaluator ()
		{
		}
		
		#region IConditionEvaluator 成员

		public bool IsValid (object caller, Condition condition)
		{						
			//判断是否为AccounInfo
			AccountInfoConditionEvaluator accountInfoCondition = new AccountInfoConditionEvaluator ();
			// The same condition object goes to each prerequisite, and its Action is overwritten
			// with Disable whenever one fails.
			if (!accountInfoCondition.IsValid (caller,condition)) {
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
						
			//判断当前视图是否为DevicesView
			AccountingDevicesViewCondition accountInfoObjectCondition = new AccountingDevicesViewCondition ();
			if (!accountInfoObjectCondition.IsValid (caller,condition)) {
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			//判断当前的   AccounInfo		
			AccountConditionEvaluator accountCondition = new AccountConditionEvaluator ();
			if (!accountCondition.IsValid (caller,condition)) {
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			//判断选择的item数量是否有至少1个ManagedDevice			

			try {
				if(WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count>0)
				{
					foreach(string key in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
					{
						System.Data.DataRow selectedItem=AccountInfo.Instance.GetDataRow(key);
						// Ids with no data row are skipped. The (int) cast throws if MANAGE does
						// not hold a boxed int, which lands in the catch below. Example: selection
						// A (MANAGE 0) then B (MANAGE 1) skips A and passes at B.
						if(selectedItem!=null && (int)selectedItem["MANAGE"]!=0)
						{
							condition.Action = ConditionFailedAction.Exclude;
							return true;
						}
						else
						{
							continue;
						}
					}
					// Reached when every selected row is unmanaged or missing.
					condition.Action = ConditionFailedAction.Disable;
					return false;
				}
				else
				{
					condition.Action=ConditionFailedAction.Disable;
					return false;
				}		
			} catch (Exception) {
				condition.Action=ConditionFailedAction.Disable;
				return false;
			}	
		}

		#endregion
	}
	
	public sealed class SelectedMultiOnlyManagedDeviceConditionEvaluator:IConditionEvaluator
	{
		public SelectedMultiOnlyManagedDeviceConditionEvaluator()
		{	
		}
		
		#region IConditionEvaluator 
		public bool IsValid(object caller, Condition condition)
		{
			//判断是否为AccounInfo
			AccountInfoConditionEvaluator accountInfoCondition=new AccountInfoConditionEvaluator();
			if (!accountInfoCondition.IsValid(caller,condition)){
				condition.Action=ConditionFailedAction.Disable;
				return false;
			}
			
			//判断当前视图是否为DevicesView
			AccountingDevicesViewCondition accountingDevicesViewCondition=new AccountingDevicesViewCondition();
			if (!accountingDevicesViewCondition.IsValid(caller,condition)){
				condition.Action=ConditionFailedAction.Disable;
				return false;
			}
			
			//判断当前的  AccounInfo		
			AccountConditionEvaluator accountCondition=new AccountConditionEvaluator();
			if (!accountCondition.IsValid(caller,condition)){
				condition.Action=ConditionFailedAction.Disable;
				return false;
			}
			
			//判断选择的item数量是否仅仅为ManagedDevice			
			try
			{
				if( WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count>0)
				{
					bool allManaged=true;
					foreach (string key in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
					{
						System.Data.DataRow selectedItem=AccountInfo.Instance.GetDataRow(key);
						// Stops at the first unmanaged row. Example: A (MANAGE 1) then B (MANAGE
						// 0) sets allManaged to false at B, so the result is Disable.
						if(selectedItem!=null && (int)selectedItem["MANAGE"]==0)
						{
							allManaged=false;
							break;
						}
					}
					
					// Rows that are missing are not counted as unmanaged, so a selection whose ids
					// all lack a data row still passes.
					if(allManaged)
					{
						condition.Action=ConditionFailedAction.Exclude;
						return true;
					}
					else
					{
						condition.Action=ConditionFailedAction.Disable;
						return false;
					}
				}
				else
				{
					condition.Action=ConditionFailedAction.Disable;
					return false;
				}	
			}
			catch (Exception)
			{
				condition.Action=ConditionFailedAction.Disable;
				return false;
			}
		}
		#endregion
	}	
}
