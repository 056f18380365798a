/*
 * Groups login values as public string fields that stay null until assigned; the class checks none
 * of them.
 */
namespace Fenvevo.Account.Applications.KMACImport
{
    internal class Credentials
    {
        public string Code_Password;
        public string Code_UserID;
        public string Code_Admin;
        public string Community;
        public string SerialNumber;

        public Credentials()
        {
        }
    }

}
