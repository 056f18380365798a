/*
 * Names two file formats; CSV is zero, so unset fields default to it.
 */
namespace Fenvevo.Account.Applications.CounterReport.Data {
	public enum FileFormat {
		CSV,
		XML
	}
}
