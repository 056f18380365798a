namespace Account.Services.AccountInfoPolling
{
    /// <summary>
    /// Internal, so constructible only within this assembly.
    /// </summary>
    internal class PollingDataSet
    {
        public PollingDataSet()
        {
        }
    }
}
