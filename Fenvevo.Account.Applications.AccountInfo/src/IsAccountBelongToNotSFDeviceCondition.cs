/*
 * Returns true for every caller, so its condition always passes; the failure action is set to
 * Exclude on each call.
 */
using System;
using ICSharpCode.Core;

using Fenvevo.Core.Workbench;

namespace Fenvevo.Account.Applications.AccountInfo
{
	public sealed class IsAccountBelongToNotSFDeviceCondition:IConditionEvaluator
	{		
		#region IConditionEvaluator 成员

		public bool IsValid (object caller, Condition condition)
		{	
			condition.Action=ConditionFailedAction.Exclude;			
			return true;			
		}

		#endregion
	}
}
