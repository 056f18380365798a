/*
 * Gives the partial data set class a constructor that runs InitClass on creation.
 */
namespace Fenvevo.Account.Services.AccountInfoPolling.Data
{
    internal partial class PollingDataSet
    {
        public PollingDataSet()
        {
            InitClass();
        }
    }
}
