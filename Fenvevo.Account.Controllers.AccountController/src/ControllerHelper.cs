/*
 * Looks up a localized resource string for a key and falls back to returning the key when the
 * lookup throws.
 */
using System;
using System.Text;
using ICSharpCode.Core;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.WSDL._2006._08._EC_Utility;
using Fenvevo.Core.Security.Protection;

namespace Fenvevo.Account.Controllers.AccountController
{
    /// <summary>
    /// Used because of need of call a static function.
    /// </summary>
    internal static class ControllerHelper
    {
        /// <summary>
        /// Localize string 
        /// </summary>
        /// <param name="orig"></param>
        /// <returns></returns>
        internal static string GetLocalized(string orig)
        {
            try
            {
                // The thread's formatting culture is copied into its UI culture before the lookup,
                // so the text follows that culture; the change stays on the calling thread.
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                return ResourceService.GetString(orig);
            }
            catch (Exception)
            {
                // Any failure is logged and the key itself is returned instead of an exception.
                Log.Debug("BRAVALIAAccountController.ControllerHelper.GetLocalized: \"" + orig + "\"");
                return orig;
            }
        }
    }
}
