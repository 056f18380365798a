/*
 * Passes debug and error messages to one shared log4net logger. It also builds multi-line debug
 * messages that dump a hashtable's entries or an object's public properties, running each value
 * through LogProtector.Protect before it is written.
 */
using System;
using System.Collections;
using System.Text;
using Fenvevo.Core.Security.Protection;

namespace Fenvevo.Account.Controllers.AccountController
{
    /// <summary>
    /// Static wrapper around one log4net logger named "fenvevo.log". Every method here writes to
    /// that logger.
    /// </summary>
    internal class Log
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");

        public static void Debug(string message)
        {
            log.Debug(message);
        }

        public static void DebugFormat(string message, params object[] args)
        {
            log.DebugFormat(message, args);
        }

        public static void Error(string message)
        {
            log.Error(message);
        }

        public static void ErrorFormat(string message, params object[] args)
        {
            log.ErrorFormat(message, args);
        }

        public static void DebugHastableInfo(string message, System.Collections.Hashtable info)
        {
            StringBuilder messageBuilder = new StringBuilder(message);
            foreach(DictionaryEntry value in info)
            {
                // Each entry goes on its own line after the message; values are protected, but
                // keys are written unchanged.
                messageBuilder.AppendLine().AppendFormat("Key: {0}, Value: {1}", value.Key, LogProtector.Protect(value.Value));
            }
            log.Debug(messageBuilder.ToString());
        }

        public static void DebugObject(string message, object o)
        {
            StringBuilder messageBuilder = new StringBuilder(message);
            // o must not be null, because GetType is called on it directly.
            messageBuilder.AppendLine("Debug object: " + o.GetType().ToString());
            messageBuilder.Append("Properties:");

            // Reflects over the runtime type's public properties. A getter that throws, or an
            // indexed property that needs arguments, yields a "Cannot get value" line and does not
            // stop the dump.
            foreach (System.Reflection.PropertyInfo p in o.GetType().GetProperties())
            {
                try
                {
                    // Get the value of the property
                    messageBuilder.AppendLine().AppendFormat("Property {0} has value {1}.", p.Name, LogProtector.Protect(p.GetValue(o, null)));
                }
                catch(Exception)
                {
                    messageBuilder.AppendLine().AppendFormat("Cannot get value for property {0}", p.Name);
                }
            }
            
            log.Debug(messageBuilder.ToString());
        }
    }
}
