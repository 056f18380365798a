/*
 * Add/remove items expose settable checked, visibility and changed flags through this contract.
 */
namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
    public interface IContent
    {
        bool IsChecked { get; set; }
        bool IsVisisble { get; set; }
        bool IsChanged { get; set; }
    }
}
