/*
 * Decides whether host, driver and queue commands are enabled, disabled or hidden, as
 * ICSharpCode.Core condition evaluators. Most evaluators first require HostInfoConditionEvaluator
 * to pass, then a particular active manager view type, then a test on the current selection taken
 * from HostInfoManager. Where connection state matters, the owning host is looked up through
 * HostDataManager. Each evaluator sets condition.Action before returning, Nothing on success and
 * Disable or Exclude on failure, so how a command fails depends on which check stopped it. The
 * evaluators keep no fields and create their nested evaluators afresh on each call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Fenvevo.Core.Workbench;
using Fenvevo.Host.Data.HostInfoData;
using ICSharpCode.Core;

namespace Fenvevo.Host.Applications.HostInfo
{
	
	/// <summary>
	/// Passes only when exactly one host is selected in the host view and that host reports being
	/// connected; two selected connected hosts still disable the command.
	/// </summary>
	public sealed class SingleConnectedHostSelectedConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			HostInfoConditionEvaluator evaluator = new HostInfoConditionEvaluator();
			if(!evaluator.IsValid(caller, condition)){
				// The nested evaluator received the same condition object, so whatever Action it
				// set is overwritten with Disable here; the same holds in every evaluator below
				// that starts this way.
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}

			// A null active view also fails this type test, so it disables the command as well.
			if(!(WorkbenchForm.Instance.ActiveManagerView is HostManagerView)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			List<HostValue> hosts = HostInfoManager.Instance.GetSelectedHosts();
			if(hosts.Count == 1 && hosts[0].IsConnected){
				condition.Action = ConditionFailedAction.Nothing;
				return true;	
			}
			else{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
		}
	}
	
	/// <summary>
	/// Same gates as the connected variant, but one selected host passes whatever its connection
	/// state.
	/// </summary>
	public sealed class SingleHostSelectedConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			HostInfoConditionEvaluator evaluator = new HostInfoConditionEvaluator();
			if(!evaluator.IsValid(caller, condition)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}

			if(!(WorkbenchForm.Instance.ActiveManagerView is HostManagerView)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}

			List<HostValue> hosts = HostInfoManager.Instance.GetSelectedHosts();
			if(hosts.Count == 1){
				condition.Action = ConditionFailedAction.Nothing;
				return true;	
			}
			else{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
		}
	}
	
	/// <summary>
	/// Passes as soon as any selected driver belongs to a connected host. Null entries and drivers
	/// whose HostName finds no host are skipped, so an empty selection or all-disconnected hosts
	/// end in Disable.
	/// </summary>
	public sealed class ConnectedDriverSelectedConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			HostInfoConditionEvaluator evaluator = new HostInfoConditionEvaluator();
			if(!evaluator.IsValid(caller, condition)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			if(!(WorkbenchForm.Instance.ActiveManagerView is DriverManagerView)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			foreach(DriverValue driver in HostInfoManager.Instance.GetSelectedDrivers()){
				if(driver != null){
					HostValue host = HostDataManager.Instance.GetHostById(driver.HostName);
					if(host != null && host.IsConnected){
						condition.Action = ConditionFailedAction.Nothing;
						return true;	
					}
				}
			}
			
			condition.Action = ConditionFailedAction.Disable;
			return false;
		}
	}
	
	/// <summary>
	/// Passes on any non-empty driver selection in the driver view, without looking at hosts.
	/// </summary>
	public sealed class DriverSelectedConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			HostInfoConditionEvaluator evaluator = new HostInfoConditionEvaluator();
			if(!evaluator.IsValid(caller, condition)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			if(!(WorkbenchForm.Instance.ActiveManagerView is DriverManagerView)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			if(HostInfoManager.Instance.GetSelectedDrivers().Count > 0){
				condition.Action = ConditionFailedAction.Nothing;
				return true;	
			}
			else{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
		}
	}
	
	/// <summary>
	/// Requires exactly one selected driver that is non-null and whose host, looked up by HostName,
	/// is found and connected; every other case falls through to the Disable at the end.
	/// </summary>
	public sealed class SingleConnectedDriverSelectedConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			HostInfoConditionEvaluator evaluator = new HostInfoConditionEvaluator();
			if(!evaluator.IsValid(caller, condition)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			if(!(WorkbenchForm.Instance.ActiveManagerView is DriverManagerView)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			List<DriverValue> drivers = HostInfoManager.Instance.GetSelectedDrivers();
			if(drivers.Count == 1 && drivers[0] != null){
				HostValue host = HostDataManager.Instance.GetHostById(drivers[0].HostName);
				if(host != null && host.IsConnected){
					condition.Action = ConditionFailedAction.Nothing;
					return true;
				}
			}

			condition.Action = ConditionFailedAction.Disable;
			return false;
		}
	}
	
	/// <summary>
	/// Checks only the count, so one selected driver passes even if its host is disconnected or
	/// unknown.
	/// </summary>
	public sealed class SingleDriverSelectedConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			HostInfoConditionEvaluator evaluator = new HostInfoConditionEvaluator();
			if(!evaluator.IsValid(caller, condition)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			if(!(WorkbenchForm.Instance.ActiveManagerView is DriverManagerView)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			if(HostInfoManager.Instance.GetSelectedDrivers().Count == 1){
				condition.Action = ConditionFailedAction.Nothing;
				return true;
			}
			else{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
		}
	}
	
	/// <summary>
	/// Queue counterpart of the connected driver check: any non-null selected queue whose host is
	/// found and connected enables the command.
	/// </summary>
	public sealed class ConnectedQueueSelectedConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			HostInfoConditionEvaluator evaluator = new HostInfoConditionEvaluator();
			if(!evaluator.IsValid(caller, condition)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			if(!(WorkbenchForm.Instance.ActiveManagerView is QueueManagerView)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			foreach(QueueValue queue in HostInfoManager.Instance.GetSelectedQueues()){
				if(queue != null){
					HostValue host = HostDataManager.Instance.GetHostById(queue.HostName);
					if(host != null && host.IsConnected){
						condition.Action = ConditionFailedAction.Nothing;
						return true;	
					}
				}
			}
			
			condition.Action = ConditionFailedAction.Disable;
			return false;
		}
	}
	
	/// <summary>
	/// Passes on any non-empty queue selection while the queue view is active.
	/// </summary>
	public sealed class QueueSelectedConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			HostInfoConditionEvaluator evaluator = new HostInfoConditionEvaluator();
			if(!evaluator.IsValid(caller, condition)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			if(!(WorkbenchForm.Instance.ActiveManagerView is QueueManagerView)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			if(HostInfoManager.Instance.GetSelectedQueues().Count > 0){
				condition.Action = ConditionFailedAction.Nothing;
				return true;	
			}
			else{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
		}
	}
	
	/// <summary>
	/// Requires exactly one non-null selected queue on a found, connected host; a selection of two
	/// fails even if both hosts are connected.
	/// </summary>
	public sealed class SingleConnectedQueueSelectedConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			HostInfoConditionEvaluator evaluator = new HostInfoConditionEvaluator();
			if(!evaluator.IsValid(caller, condition)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			if(!(WorkbenchForm.Instance.ActiveManagerView is QueueManagerView)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			List<QueueValue> queues = HostInfoManager.Instance.GetSelectedQueues();
			if(queues.Count == 1 && queues[0] != null){
				HostValue host = HostDataManager.Instance.GetHostById(queues[0].HostName);
				if(host != null && host.IsConnected){
					condition.Action = ConditionFailedAction.Nothing;
					return true;
				}
			}

			condition.Action = ConditionFailedAction.Disable;
			return false;
		}
	}
	
	/// <summary>
	/// Checks only that one queue is selected, without looking up its host.
	/// </summary>
	public sealed class SingleQueueSelectedConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			HostInfoConditionEvaluator evaluator = new HostInfoConditionEvaluator();
			if(!evaluator.IsValid(caller, condition)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			if(!(WorkbenchForm.Instance.ActiveManagerView is QueueManagerView)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			if(HostInfoManager.Instance.GetSelectedQueues().Count == 1){
				condition.Action = ConditionFailedAction.Nothing;
				return true;	
			}
			else{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
		}
	}
	
	/// <summary>
	/// Applies three gates in order: the base host-info check, the host view being active, and the
	/// shared RemoveFromViewConditionEvaluator on the same caller and condition. Any failure
	/// disables the command.
	/// </summary>
	public sealed class HostRemoveFromViewConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			HostInfoConditionEvaluator evaluator = new HostInfoConditionEvaluator();
			if(!evaluator.IsValid(caller, condition)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			if(!(WorkbenchForm.Instance.ActiveManagerView is HostManagerView)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			// The shared evaluator sees the same condition object, and this method then overwrites
			// its Action in both outcomes.
			RemoveFromViewConditionEvaluator removeFromViewEvaluator = new RemoveFromViewConditionEvaluator();
			if(!removeFromViewEvaluator.IsValid(caller, condition)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			condition.Action = ConditionFailedAction.Nothing;	
			return true;
		}
	}

	/// <summary>
	/// Driver version of the remove-from-view gate; DriverManagerView.IsRemoveFromViewEnabled calls
	/// it with a null caller.
	/// </summary>
	public sealed class DriverRemoveFromViewConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			HostInfoConditionEvaluator evaluator = new HostInfoConditionEvaluator();
			if(!evaluator.IsValid(caller, condition)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			if(!(WorkbenchForm.Instance.ActiveManagerView is DriverManagerView)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			RemoveFromViewConditionEvaluator removeFromViewEvaluator = new RemoveFromViewConditionEvaluator();
			if(!removeFromViewEvaluator.IsValid(caller, condition)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			condition.Action = ConditionFailedAction.Nothing;	
			return true;
		}
	}
	
	/// <summary>
	/// Queue version of the remove-from-view gate, requiring QueueManagerView to be active.
	/// </summary>
	public sealed class QueueRemoveFromViewConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			HostInfoConditionEvaluator evaluator = new HostInfoConditionEvaluator();
			if(!evaluator.IsValid(caller, condition)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			if(!(WorkbenchForm.Instance.ActiveManagerView is QueueManagerView)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			RemoveFromViewConditionEvaluator removeFromViewEvaluator = new RemoveFromViewConditionEvaluator();
			if(!removeFromViewEvaluator.IsValid(caller, condition)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			condition.Action = ConditionFailedAction.Nothing;	
			return true;
		}
	}
	
	/// <summary>
	/// Hides the command instead of disabling it when there is no workbench or active view, or when
	/// the active view's ViewId does not start with host once lower-cased; an id such as HostList
	/// passes.
	/// </summary>
	public sealed class HostManagerViewExcludeConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			if(WorkbenchForm.Instance == null || WorkbenchForm.Instance.ActiveManagerView == null){
				condition.Action = ConditionFailedAction.Exclude;
				return false;	
			}

			if(!WorkbenchForm.Instance.ActiveManagerView.ViewId.ToLower().StartsWith("host")){
				condition.Action = ConditionFailedAction.Exclude;
				return false;
			}
			
			condition.Action = ConditionFailedAction.Nothing;	
			return true;
		}
	}
	
	/// <summary>
	/// Hides the command unless the workspace check passes and the focused control is named
	/// dgvListView. Once it is shown, the command is enabled only if HostSelectedConditionEvaluator
	/// passes and is greyed out otherwise.
	/// </summary>
	public sealed class EditMenuDeleteDeviceConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			WorkspaceConditionEvaluator wsEvaluator = new WorkspaceConditionEvaluator();
			if(!wsEvaluator.IsValid(caller, condition)){
				condition.Action = ConditionFailedAction.Exclude;
				return false;	
			}
			Control control = WorkbenchForm.Instance.FocusControl;
			if(control == null || control.Name == null){
				condition.Action = ConditionFailedAction.Exclude;
				return false;	
			}
			
			if(!control.Name.Equals("dgvListView")){
				condition.Action = ConditionFailedAction.Exclude;
				return false;	
			}
			
			HostSelectedConditionEvaluator evaluator = new HostSelectedConditionEvaluator();
			if(evaluator.IsValid(caller, condition)){
				condition.Action = ConditionFailedAction.Nothing;
				return true;	
			}
			else{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
		}
		
	}
	
	/// <summary>
	/// Combines outcomes: a failed HostInstalledConditionEvaluator disables the command, no active
	/// view hides it, and an active view other than HostManagerView disables it.
	/// </summary>
	public sealed class HostInfoExportHostsConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			HostInstalledConditionEvaluator evaluator = new HostInstalledConditionEvaluator();
			if(!evaluator.IsValid(caller, condition)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			
			// The null check runs before the type test because a null view would also fail that
			// test but would only disable the command; testing it first hides the command instead.
			if(WorkbenchForm.Instance.ActiveManagerView == null){
				condition.Action = ConditionFailedAction.Exclude;
				return false;
			}
			
			if(!(WorkbenchForm.Instance.ActiveManagerView is HostManagerView)){
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}

			condition.Action = ConditionFailedAction.Nothing;	
			return true;
		}
	}
	
}
