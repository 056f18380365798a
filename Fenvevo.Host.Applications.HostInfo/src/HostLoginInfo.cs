/*
 * Holds a user name, password and domain as plain settable strings; each starts as an empty string
 * rather than null, and the setters accept any value, including null.
 */
namespace Fenvevo.Host.Applications.HostInfo {
    public class HostLoginInfo {
        public string UserName {
            get { return this.userName; }
            set { this.userName = value; }
        }
        public string Password {
            get { return this.password; }
            set { this.password = value; }
        }
        public string Domain {
            get { return this.domain; }
            set { this.domain = value; }
        }
        private string userName = string.Empty;
        private string password = string.Empty;
        private string domain = string.Empty;
    }
}
