/*
 * Names the report periods; Daily is zero, so unset fields default to it.
 */
namespace Fenvevo.Account.Applications.CounterReport.Data {
	public enum CounterReportMode {
		Daily,
		Weekly,
		Monthly
	}
}
