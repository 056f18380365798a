/*
 * Always returns true, so the condition passes on every evaluation; the failure action is set to
 * Exclude each time.
 */
using System;
using ICSharpCode.Core;

using Fenvevo.Core.Workbench;

namespace Fenvevo.Account.Applications.AccountInfo
{
	public sealed class SFDevicesDisableCondition:IConditionEvaluator
	{
		#region IConditionEvaluator 成员

		public bool IsValid (object caller, Condition condition)
		{
			condition.Action = ConditionFailedAction.Exclude;
			return true;			
		}

		#endregion
	}
}
