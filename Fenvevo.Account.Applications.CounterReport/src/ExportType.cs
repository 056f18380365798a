/*
 * Names export kinds by position: AccountingInformation is zero and All is three.
 */
namespace Fenvevo.Account.Applications.CounterReport {
    public enum ExportType {
        AccountingInformation,
        CounterInformation,
        AccountID,
        All
    }
}
