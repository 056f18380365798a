// Stand-in for ICSharpCode.Core (not served by NuGet): conditions of add-in tree items, evaluated
// through the IConditionEvaluator registered under the condition's name.
using System;

namespace ICSharpCode.Core
{
	public enum ConditionFailedAction
	{
		Nothing,
		Exclude,
		Disable
	}

	public interface IConditionEvaluator
	{
		bool IsValid(object caller, Condition condition);
	}

	public class Condition
	{
		string name;
		Properties properties;
		ConditionFailedAction action = ConditionFailedAction.Exclude;

		public Condition(string name, Properties properties)
		{
			this.name = name;
			this.properties = properties;
		}

		public string Name {
			get { return name; }
		}

		public Properties Properties {
			get { return properties; }
		}

		public ConditionFailedAction Action {
			get { return action; }
			set { action = value; }
		}

		public string this[string key] {
			get { return properties[key]; }
		}

		/// <summary>Evaluates through the named evaluator; an evaluator that throws counts as false.</summary>
		public bool IsValid(object caller, IConditionEvaluator evaluator)
		{
			try {
				return evaluator.IsValid(caller, this);
			} catch (Exception) {
				return false;
			}
		}
	}
}
