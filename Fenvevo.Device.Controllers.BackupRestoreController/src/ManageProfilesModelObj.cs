/*
 * Groups the media profile list and the size profile list into one object so both can be passed
 * around together. Each is a plain property that stays null until assigned, and neither list is
 * created or checked here.
 */
namespace Fenvevo.Device.Controllers.BackupRestoreController
{
    /// <summary>
    /// Manage Profiles Obj
    /// </summary>
    public class ManageProfilesModelObj
    {
        MediaProfileListObj mediaProfileListObj;
        SizeProfileListObj sizeProfileListObj;
        /// <summary>
        /// This property holds MediaProfileListObj
        /// </summary>
        public MediaProfileListObj MediaProfileListObj
        {
            get { return mediaProfileListObj; }
            set { mediaProfileListObj = value; }
        }
        /// <summary>
        /// This property holds SizeProfileListObj
        /// </summary>
        public SizeProfileListObj SizeProfileListObj
        {
            get { return sizeProfileListObj; }
            set { sizeProfileListObj = value; }
        }
    }
}
