/*
 * Holds one media entry of a device: its ID, paper size and media type, as strings.
 */
namespace Fenvevo.Account.Data.AccountInfoData
{
    public class DeviceMedia
    {

        public string MediaID;
        public string PaperSize;
        public string MediaType;

    }
}
