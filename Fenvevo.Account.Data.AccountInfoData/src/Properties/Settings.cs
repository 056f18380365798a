using Fenvevo.Core.Services.DbController;

namespace Fenvevo.Account.Data.AccountInfoData.Properties
{
    /// <summary>
    /// The connection string the ACC_RESTRICTIONS queries are built with: the workspace database's,
    /// from DbController.
    /// </summary>
    internal sealed class Settings
    {
        static readonly Settings defaultInstance = new Settings();

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        public string D__Projects_Windows_TorvoDex_main_Build_template_fenvevo_gdbConnectionString1
        {
            get { return DbControllerFactory.GetDbController().GetConnectionString(); }
        }
    }
}
