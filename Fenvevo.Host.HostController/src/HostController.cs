/*
 * Exposes printer, driver, port and profile operations on a local or remote host through one
 * lazily created instance. Most action methods take the host name and credentials and fetch a
 * pooled ApiKmInst core for those credentials under a static lock. When no core exists and the
 * application is not exiting, they start one. They then make one core call and map its Result
 * fields into a HostResult. Enumerations arrive as comma-separated, quoted records that are split
 * by position and kept only when their manufacturer matches the list loaded at construction.
 * GetSystemInfo uses WMI directly, and the INF and MDX queries each build a fresh KxInf.
 */
using System;
using System.Collections;
using System.Net;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Management;
using System.Security.Principal;
using System.Xml.Schema;
using System.Xml.XPath;
using log4net;

namespace Fenvevo.Host.HostController
{
    /// <summary>
    /// Callers reach the single instance through Instance because the constructor is private. All
    /// calls share the exit flag and three lists loaded once from SupportHelper, which the
    /// enumeration and model-name methods read without locking.
    /// </summary>
    public class HostController
    {
        /// <summary>
        /// Guards the get-or-start sequence on HostControllerPool in every core-based method. The
        /// pool lookup, StartCore and the second lookup run inside one lock, so two concurrent
        /// calls with the same credentials cannot both see no core and both start one. The core
        /// calls themselves run outside the lock.
        /// </summary>
        private static object locker = new object();

        /// <summary>
        /// log4net logger used by GetSystemInfo and IsServerSupportRPC; the other methods write
        /// only through DebugOut.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        public enum Status
        {
            Success,
            AuthenticateFailure,
            UnauthorizedAccess,
            RPCServicesUnavailable,
        }

        public enum EPDLType
        {
            PDL_PCLXL = 0,
            PDL_PCL5E = 1,
            PDL_PCL5C = 2,
            PDL_KPDL = 3
        }
        /// <summary>
        /// Plug-ins that the plug-in methods can query and toggle. The first three are addressed by
        /// name: class names when reading or disabling, DLL file patterns when enabling. KMPM has
        /// no name and is read and written as SDK printer data instead.
        /// </summary>
        public enum EPLUGIN
        {
            OUTPUT_TO_PDF = 0,
            SECURITY_PACKAGE = 1,
            COLOR_OPTIMIZER = 2,
            KMPM = 3
        }

        /// <summary>
        /// Quick print tab layouts. SetQuickPrintTab turns each into a pair of printer-data values
        /// (KxTabOptions, KxQPDefault): QPT_DEFAULT (1,0), QPT_QPT_ONLY (2,1), QPT_BASIC_ONLY
        /// (0,0), QPT_BOTH_QPT_DEFAULT (1,1), QPT_BOTH_BASIC_DEFAULT (1,0). QPT_DEFAULT and
        /// QPT_BOTH_BASIC_DEFAULT therefore write the same pair and read back alike.
        /// </summary>
        public enum QPT
        {
            QPT_DEFAULT = 0,
            QPT_QPT_ONLY = 1,
            QPT_BASIC_ONLY = 2,
            QPT_BOTH_QPT_DEFAULT = 3,
            QPT_BOTH_BASIC_DEFAULT = 4
        }

        /// <summary>
        /// Target architecture of a driver. The driver methods turn x86 and x64 into ENVX86 and
        /// ENVX64 and pass an empty environment string for none; GetInfDriverType produces these
        /// values from an INF.
        /// </summary>
        public enum EEnvironment
        {
            none = 0,
            x86 = 1,
            x64 = 2
        }

        /// <summary>
        /// Driver kinds returned by GetInfDriverCategory. eOTHER is the starting value there and is
        /// kept when no test matches; the values 8 and 9 are not assigned in this enum.
        /// </summary>
        public enum EDriverCategory
        {
            eKX = 0,
            eMINIPCL = 1,
            eMINIKPDL = 2,
            eKXPS = 3,
            eMINIXPS = 4,
            eFAX = 5,
            eGX = 6,
            eGXXPS = 7,
            eOTHER = 10
        }

        /// <summary>
        /// Minimum OS returned by GetInfMinOs. eAny is returned for a packed version of zero, and
        /// eNone when the version is nonzero but matches none of the major and minor pairs tested
        /// there.
        /// </summary>
        public enum EOS
        {
            eNone = -1,
            eAny = 0,
            eOsWin2k = 1,
            eOsWinXp = 2,
            eOsWin2k3 = 3,
            eOsWinVista = 4,
            eOsWin2k8 = 5,
            eOsWin7 = 6
        }

        /// <summary>
        /// Backing field for Instance, created on first access and then kept for the life of the
        /// process.
        /// </summary>
        private static HostController _instance = null;
        /// <summary>
        /// Creating the instance also runs the constructor's subscription to
        /// Application.ApplicationExit, so the pool shutdown on exit is wired only once Instance
        /// has been read.
        /// </summary>
        public static HostController Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new HostController();
                }
                return _instance;
            }
        }
        /// <summary>
        /// Set by OnApplicationExit and never cleared. Once true, the get-or-start blocks still
        /// reuse a cached core but no longer start a new one, so a call with uncached credentials
        /// takes its not-started branch.
        /// </summary>
        private bool _appExit;
        private PostInstModelSupport modelSupportInstance = PostInstModelSupport.Instance;
        /// <summary>
        /// Manufacturer names from SupportHelper. EnumDrivers and EnumPrinters keep a record only
        /// if some space-separated word of its manufacturer field equals one of these, ignoring
        /// case. When that field is blank, they fall back to the words of the driver name.
        /// </summary>
        private System.Collections.ArrayList alSupportedManufacturer = new System.Collections.ArrayList();
        /// <summary>
        /// Words that GetModelKeyFromName strips when building a model key.
        /// </summary>
        private System.Collections.ArrayList alOemStrings = new System.Collections.ArrayList();
        /// <summary>
        /// Model names for which IsUPD returns true, matched whole and ignoring case.
        /// </summary>
        private System.Collections.ArrayList alUpdList = new System.Collections.ArrayList();
        private bool _disposed;

        /// <summary>
        /// Environment names handed to the core by IsDriverInstall, EnumDrivers, InstallDriver and
        /// RemovePrinterDriver; which one is sent follows the EEnvironment argument.
        /// </summary>
        private string ENVX86 = "Windows NT x86";
        private string ENVX64 = "Windows x64";

        /// <summary>
        /// Sets the DebugOut flag and replaces the three field-initialized lists with the ones
        /// SupportHelper supplies. It then subscribes OnApplicationExit. Runs once, from Instance.
        /// </summary>
        private HostController()
        {
            DebugOut.SetDbgFlag("KmInst");
            _disposed = false;
            Fenvevo.Host.HostController.ModelHandling.SupportHelper supporthelper = Fenvevo.Host.HostController.ModelHandling.SupportHelper.GetSupportHelper();
            alSupportedManufacturer = supporthelper.GetManufacturers();
            alOemStrings = supporthelper.GetOemStrings();
            alUpdList = supporthelper.GetUpds();
            System.Windows.Forms.Application.ApplicationExit += new EventHandler(this.OnApplicationExit);
        }
        /// <summary>
        /// Only logs; the pooled cores are shut down by OnApplicationExit or ShutDown, not here.
        /// </summary>
        ~HostController()
        {
            DebugOut.DbgOut("calling ~HostController");

        }

        /// <summary>
        /// Sets the exit flag before shutting the pool down, so get-or-start blocks entered after
        /// this point do not start a fresh core once ShutdownAll has run. Any exception is logged
        /// and swallowed so that application exit continues.
        /// </summary>
        public void OnApplicationExit(object sender, System.EventArgs e)
        {
            try
            {
                _appExit = true;
                DebugOut.DbgOut("called by OnApplicationExit");
                HostControllerPool.Instance.ShutdownAll();
            }
            catch (System.Exception err)
            {
                DebugOut.DbgOut(err.ToString());
            }
        }
        /**** Actions *****/
        public HostResult IsAuthorized(string sRemote, string sUsername, string sPassword, string sDomain)
        {
            // Asks the core to test the service on sRemote. Status becomes true only when the test
            // returns nResult 1 and error code 0, and LastErrorCode always carries the core's
            // code. Without a core, Status is false and LastErrorCode is 5, the same code
            // EnumDrivers, EnumPrinters and IsServerSupportRPC use in that case.
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            DebugOut.DbgOut(" IsAuthorized Check Core Start {0}\n", sRemote);
            lock (locker)
            {
                // Get-or-start: look up a core keyed by these credentials and, if none exists and
                // the application is not exiting, start one and look it up again. The second
                // lookup can still return null, which each method treats as the process not being
                // started. This block recurs in every core-based method.
                core = pool.GetCore(sUsername, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUsername, sPassword, sDomain);
                    core = pool.GetCore(sUsername, sPassword, sDomain);
                }
            }
            DebugOut.DbgOut(" IsAuthorized Check core End {0}\n", sRemote);
            if (core != null)
            {
                ApiKmInst.Result result = core.TestKxSvc(sRemote);
                ret.LastErrorCode = result.nErrorCode;
                if ((result.nResult == 1) && (result.nErrorCode == 0))
                {
                    ret.Status = true;
                }
            }
            else
            {
                ret.Status = false;
                ret.LastErrorCode = 5;
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Reports whether a plug-in is on for a printer. Success follows the core's check
        /// convention: nResult above zero together with error code 1, not error code 0 as in most
        /// setters. LastErrorCode is not filled, and a missing core leaves the result as
        /// constructed.
        /// </summary>
        public HostResult IsPlugInOn(string sRemote, string sUser, string sPassword, string sDomain, string sPrinterName, EPLUGIN ePlug)
        {
            DebugOut.DbgOut("IsPlugInOn() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            DebugOut.DbgOut(" IsPlugInOn Check Core Start {0}\n", sRemote);
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            DebugOut.DbgOut(" IsPlugInOn Check core End {0}\n", sRemote);
            if (core != null)
            {
                // Maps the enum to the plug-in class name the core checks. KMPM leaves the name
                // empty because it takes the SDK path below, and DisablePlugin reuses the same
                // names.
                string sPlugName = "";
                if (ePlug == EPLUGIN.OUTPUT_TO_PDF)
                {
                    sPlugName = "CPdlPdf";
                }
                if (ePlug == EPLUGIN.SECURITY_PACKAGE)
                {
                    sPlugName = "CSecurityPkg";
                }
                if (ePlug == EPLUGIN.COLOR_OPTIMIZER)
                {
                    sPlugName = "CApiPlugInFeatureSet";
                }
                ApiKmInst.Result result;
                if (ePlug == EPLUGIN.KMPM)
                {
                    // KMPM state is read as SDK printer data for feature eKMPM with selector 1;
                    // the value comes back in sAddiInfo wrapped in quotes.
                    result = core.GetPrinterDataViaSdk(IntPtr.Zero, false, sRemote, sPrinterName, ApiKmInst.EDriverMainFeature.eKMPM, 1, "");
                    // Recasts the SDK answer into the check convention tested below. A value of
                    // "\"1\"" trims to "1" and sets the error code to 1, so Status is true when
                    // nResult was positive. Any other value forces nResult to 0, so the test
                    // fails.
                    if (result.sAddiInfo.TrimStart('\"').TrimEnd('\"') == "1")
                        result.nErrorCode = 1;
                    else
                        result.nResult = 0;
                }
                else
                    result = core.IsPluginOn(sRemote, sPrinterName, sPlugName);

                if ((result.nResult > 0) && (result.nErrorCode == 1))
                {
                    ret.Status = true;
                }
            }
            else
            {
                DebugOut.DbgOut(" IsPlugInOn() Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Turns a plug-in on and then reports the state by reading it back. Status therefore
        /// reflects the printer's state after the call, not the return of the enable call itself.
        /// </summary>
        public HostResult EnablePlugin(string sRemote, string sUser, string sPassword, string sDomain, string sPrinterName, EPLUGIN ePlug)
        {
            DebugOut.DbgOut("EnablePlugin() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            DebugOut.DbgOut(" EnablePlugin Check Core Start {0}\n", sRemote);
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            DebugOut.DbgOut(" EnablePlugin Check core End {0}\n", sRemote);

            if (core != null)
            {
                // Enabling addresses plug-ins by DLL file pattern, whereas IsPlugInOn and
                // DisablePlugin use class names; the two sets must stay paired per enum value.
                string sPlugName = "";
                if (ePlug == EPLUGIN.OUTPUT_TO_PDF)
                {
                    sPlugName = "KMPD*.dll";
                }
                if (ePlug == EPLUGIN.SECURITY_PACKAGE)
                {
                    sPlugName = "KMSP*.dll";
                }
                if (ePlug == EPLUGIN.COLOR_OPTIMIZER)
                {
                    sPlugName = "KMCO*.dll";
                }

                if (ePlug == EPLUGIN.KMPM)
                {
                    // Writes "1" to the same SDK feature and selector that IsPlugInOn reads.
                    core.SetPrinterDataViaSdk(IntPtr.Zero, false, sRemote, sPrinterName, ApiKmInst.EDriverMainFeature.eKMPM, 1, "1");
                }
                else
                    core.EnablePlugin(sRemote, sPrinterName, sPlugName);
                
                // The read-back repeats the get-or-start block and fetches the core again; its
                // HostResult replaces ret entirely.
                ret = IsPlugInOn(sRemote, sUser, sPassword, sDomain, sPrinterName, ePlug);
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Turns a plug-in off and reports the outcome by reading the state back and inverting it.
        /// </summary>
        public HostResult DisablePlugin(string sRemote, string sUser, string sPassword, string sDomain, string sPrinterName, EPLUGIN ePlug)
        {
            DebugOut.DbgOut("DisablePlugin() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            DebugOut.DbgOut(" DisablePlugin Check Core Start {0}\n", sRemote);
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            DebugOut.DbgOut(" DisablePlugin Check core End {0}\n", sRemote);

            if (core != null)
            {
                string sPlugName = "";
                if (ePlug == EPLUGIN.OUTPUT_TO_PDF)
                {
                    sPlugName = "CPdlPdf";
                }
                if (ePlug == EPLUGIN.SECURITY_PACKAGE)
                {
                    sPlugName = "CSecurityPkg";
                }
                if (ePlug == EPLUGIN.COLOR_OPTIMIZER)
                {
                    sPlugName = "CApiPlugInFeatureSet";
                }
                if (ePlug == EPLUGIN.KMPM)
                {
                    // Writes "0" to the KMPM SDK value that IsPlugInOn reads.
                    core.SetPrinterDataViaSdk(IntPtr.Zero, false, sRemote, sPrinterName, ApiKmInst.EDriverMainFeature.eKMPM, 1, "0");
                }
                else
                    core.DisablePlugin(sRemote, sPrinterName, sPlugName);
                
                ret = IsPlugInOn(sRemote, sUser, sPassword, sDomain, sPrinterName, ePlug);
                // After inversion, Status is true whenever the read-back did not pass IsPlugInOn's
                // success test. That covers a plug-in that reports off and also a read that did
                // not succeed.
                ret.Status = !(ret.Status); //Inverse
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }
        /// <summary>
        /// Reads the color page count state. As in IsPlugInOn, success requires nResult above zero
        /// and error code 1, and LastErrorCode is left unset.
        /// </summary>
        public HostResult IsColorPageCountEnabled(string sRemote, string sUser, string sPassword, string sDomain, string sPrinterName)
        {
            DebugOut.DbgOut("IsColorPageCountEnabled() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            DebugOut.DbgOut(" IsColorPageCountEnabled Check Core Start {0}\n", sRemote);
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            DebugOut.DbgOut(" IsColorPageCountEnabled Check core End {0}\n", sRemote);
            if (core != null)
            {
                ApiKmInst.Result result = core.IsColorPageCountEnabled(sRemote, sPrinterName);
                if ((result.nResult > 0) && (result.nErrorCode == 1))
                {
                    ret.Status = true;
                }
            }
            else
            {
                DebugOut.DbgOut(" IsPlugInOn() Somehow the process is not started\n");
            }
            return ret;
        }
        /// <summary>
        /// Asks the core to enable color page counting. The core's Result is not read, so the
        /// caller gets the freshly constructed HostResult whether or not the call succeeded or a
        /// core was found.
        /// </summary>
        public HostResult EnableColorPageCount(string sRemote, string sUser, string sPassword, string sDomain, string sPrinterName)
        {
            DebugOut.DbgOut("EnableColorPageCount() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            DebugOut.DbgOut(" EnableColorPageCount Check Core Start {0}\n", sRemote);
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            DebugOut.DbgOut(" EnableColorPageCount Check core End {0}\n", sRemote);
            if (core != null)
            {
                core.EnableColorPageCount(sRemote, sPrinterName);
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Mirror of EnableColorPageCount; the returned HostResult likewise does not reflect the
        /// core call.
        /// </summary>
        public HostResult DisableColorPageCount(string sRemote, string sUser, string sPassword, string sDomain, string sPrinterName)
        {
            DebugOut.DbgOut("DisableColorPageCount() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            DebugOut.DbgOut(" DisableColorPageCount Check Core Start {0}\n", sRemote);
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            DebugOut.DbgOut(" DisableColorPageCount Check core End {0}\n", sRemote);
            if (core != null)
            {
                core.DisableColorPageCount(sRemote, sPrinterName);
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        #region GetSystemInfo

        /// <summary>
        /// Collects OS, memory, host name, MAC and IP details of sRemote over WMI and writes them
        /// into osinfo, which also supplies a preferred IP on input. Status becomes true only when
        /// every query and the address resolution finish without an exception, and each exception
        /// type sets its own LastErrorCode. Values written before a failure stay in osinfo.
        /// </summary>
        public HostResult GetSystemInfo(string sRemote, string sUser, string sPassword, string sDomain, OSINFO osinfo)
        {
            Log.Debug("HostController.GetSystemInfo(): Started");
            // Read before the queries because the adapter loop below overwrites osinfo.ipAddress;
            // the preferred address must be the caller's value, not the one from WMI.
            string preferredIpAddress = null;
            if (osinfo != null) {
                preferredIpAddress = osinfo.ipAddress;
            }
            
            HostResult ret = new HostResult();
            DebugOut.DbgOut("GetSystemInfo() Remote {0}\n", sRemote);

            string username = null;
            string passwd = sPassword;
            // Builds the WMI user name. An empty sUser sends no user and no password, so the
            // connection uses the current identity. With a domain, "CORP" and "admin" give
            // "CORP\admin"; without one, the bare user name is used. IsServerSupportRPC repeats
            // the same mapping.
            if (sUser == "")
            {
                username = null;
                passwd = null;
            }
            if ((sUser != "") && (sDomain != ""))
            {
                username = sDomain + "\\" + sUser;
            }
            if ((sUser != "") && (sDomain == ""))
            {
                username = sUser;
            }
            ConnectionOptions connection = new ConnectionOptions();
            connection.Username = username;
            connection.Password = passwd;
            connection.Impersonation = System.Management.ImpersonationLevel.Impersonate;
            // WMI path to the cimv2 namespace on the target, for example \\host1\root\cimv2.
            ManagementScope scope = new ManagementScope(new ManagementPath(string.Format(@"\\{0}\root\cimv2", sRemote)), connection);
            try
            {
                try
                {
                    scope.Connect();
                }
                catch (ManagementException exc1)
                {
                    Log.Error("HostController.GetSystemInfo(): Exception caught:", exc1);

                    // WMI refuses explicit credentials on a local connection with
                    // LocalCredentials, so the connect is retried with the credentials cleared.
                    // Other ManagementExceptions from Connect are only logged here and the method
                    // goes on to the queries; any exception the queries raise reaches the outer
                    // handlers.
                    if (exc1.ErrorCode == ManagementStatus.LocalCredentials)
                    {
                        scope.Options.Username = null;
                        scope.Options.Password = null;
                        scope.Connect();
                    }
                }

                // Each loop overwrites the osinfo fields for every returned object, so with
                // several results the last one wins. Caption and CSName are converted without a
                // null test, while the other columns are set only when present.
                ObjectQuery query = new ObjectQuery("select Caption, CSDVersion, CSName, ServicePackMajorVersion, ServicePackMinorVersion, Version from win32_OperatingSystem");
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                // Calling Get() once for the count and again for the loop runs each query twice.
                Log.InfoFormat("HostController.GetSystemInfo(): win32_OperatingSystem query result count: {0}", searcher.Get().Count);
                foreach (ManagementObject obj in searcher.Get())
                {
                    Log.Info("HostController.GetSystemInfo(): win32_OperatingSystem query result info:");
                    osinfo.osInfo = obj["Caption"].ToString();
                    Log.InfoFormat("HostController.GetSystemInfo(): osinfo.osInfo: {0}", osinfo.osInfo);

                    if (obj["CSDVersion"] != null)
                    {
                        osinfo.osServicePack = obj["CSDVersion"].ToString();
                        Log.InfoFormat("HostController.GetSystemInfo(): osinfo.osServicePack: {0}", osinfo.osServicePack);
                    }

                    osinfo.sHostName = obj["CSName"].ToString();
                    Log.InfoFormat("HostController.GetSystemInfo(): osinfo.sHostName: {0}", osinfo.sHostName);

                    if (obj["Version"] != null)
                    {
                        osinfo.sVersion = obj["Version"].ToString();
                        Log.InfoFormat("HostController.GetSystemInfo(): osinfo.sVersion: {0}", osinfo.sVersion);
                    }

                    if (obj["ServicePackMajorVersion"] != null)
                    {
                        // Service pack numbers are converted through their string form; a missing
                        // value leaves whatever osinfo held before.
                        osinfo.spMajor = Convert.ToInt32(obj["ServicePackMajorVersion"].ToString());
                        Log.InfoFormat("HostController.GetSystemInfo(): osinfo.spMajor: {0}", obj["ServicePackMajorVersion"]);
                    }

                    if (obj["ServicePackMinorVersion"] != null)
                    {
                        osinfo.spMinor = Convert.ToInt32(obj["ServicePackMinorVersion"].ToString());
                        Log.InfoFormat("HostController.GetSystemInfo(): osinfo.spMinor: {0}", obj["ServicePackMinorVersion"]);
                    }
                }

                query = new ObjectQuery("select SystemType, TotalPhysicalMemory from Win32_ComputerSystem");
                searcher = new ManagementObjectSearcher(scope, query);
                Log.InfoFormat("HostController.GetSystemInfo(): Win32_ComputerSystem query result count: {0}", searcher.Get().Count);
                foreach (ManagementObject obj in searcher.Get())
                {
                    Log.Info("HostController.GetSystemInfo(): Win32_ComputerSystem query result info:");
                    osinfo.sOsType = obj["SystemType"].ToString();
                    Log.InfoFormat("HostController.GetSystemInfo(): osinfo.sOsType: {0}", osinfo.sOsType);
                    // TotalPhysicalMemory is in bytes, and two integer divisions by 1024 give
                    // whole MiB. For example, 17179869184 becomes 16384, and any remainder is
                    // dropped.
                    osinfo.memory = Convert.ToInt64(obj["TotalPhysicalMemory"].ToString()) / 1024 / 1024;
                    Log.InfoFormat("HostController.GetSystemInfo(): osinfo.memory: {0}", obj["TotalPhysicalMemory"]);
                }

                // Only IP-enabled adapters are listed. The MAC is stored with dashes, so
                // 00:1A:2B:3C:4D:5E becomes 00-1A-2B-3C-4D-5E. The first entry of each adapter's
                // IPAddress array is kept, and with several adapters the last one enumerated wins.
                query = new ObjectQuery("SELECT MACAddress, IPAddress FROM Win32_NetworkAdapterConfiguration Where IPEnabled = True");
                searcher = new ManagementObjectSearcher(scope, query);
                Log.InfoFormat("HostController.GetSystemInfo(): Win32_NetworkAdapterConfiguration query result count: {0}", searcher.Get().Count);
                foreach (ManagementObject obj in searcher.Get())
                {
                    Log.Info("HostController.GetSystemInfo(): Win32_NetworkAdapterConfiguration query result info:");

                    osinfo.macAddress = obj["MACAddress"].ToString();
                    osinfo.macAddress = osinfo.macAddress.Replace(":", "-");
                    Log.InfoFormat("HostController.GetSystemInfo(): osinfo.macAddress: {0}", osinfo.macAddress);

                    string[] ips = (string[])obj["IPAddress"];
                    osinfo.ipAddress = ips[0]; //just take the first one
                    Log.InfoFormat("HostController.GetSystemInfo(): osinfo.ipAddress: {0}", osinfo.ipAddress);
                }

                IPAddress ip;
                // Loopback names are replaced by the host name WMI reported, so the DNS step below
                // resolves the machine's own addresses instead of the loopback address.
                string po = sRemote;
                if (po.ToLower() == "localhost" || po == "127.0.0.1" || po == "::1")
                {
                    po = osinfo.sHostName;
                }

                // When sRemote is already an IP literal it becomes osinfo.ipAddress as it is; only
                // a host name goes through DNS.
                if (!IPAddress.TryParse(po, out ip))
                {
                    IPHostEntry heserver = Dns.GetHostEntry(po);
                    IPAddress selectedIpAddress;
                    bool foundingiven = false;
                    // The caller's preferred address is kept only when it parses and appears in
                    // the DNS address list for the host; otherwise it is ignored.
                    if (!string.IsNullOrEmpty(preferredIpAddress))
                    {
                        if(IPAddress.TryParse(preferredIpAddress,out selectedIpAddress))
                        {
                            foreach (IPAddress address in heserver.AddressList)
                            {
                                if (address.Equals(selectedIpAddress))
                                {
                                    osinfo.ipAddress = preferredIpAddress;
                                    foundingiven = true;
                                    break;
                                }
                                
                            }
                        }
                        
                    }
                    if ((heserver.AddressList.Length != 0) && (!foundingiven))
                    {
                        ip = heserver.AddressList[0]; //look first for a non-loopback one
                        foreach (IPAddress address in heserver.AddressList)
                        {
                            DebugOut.DbgOut("address: " + address);
                            if (!IPAddress.IsLoopback(address))
                            {
                                ip = address;
                                break;
                            }
                        }
                        osinfo.ipAddress = ip.ToString();
                    }
                }
                else
                {
                    osinfo.ipAddress = ip.ToString();
                }
                // Reached only when nothing above threw. Dns.GetHostEntry failing for an unknown
                // name lands in the general handler below.
                ret.Status = true;
            }
            catch (ManagementException exc2)
            {
                // The WMI status code is passed back as the error code.
                ret.LastErrorCode = (int)exc2.ErrorCode;
                DebugOut.DbgOut(exc2.ToString());
                Log.Error("HostController.GetSystemInfo(): Exception caught:", exc2);
            }
            catch (COMException exc3)
            {
                // A COMException from WMI is reported as HostResult.RPC_NOTSUPPORTED.
                ret.LastErrorCode = HostResult.RPC_NOTSUPPORTED;

                DebugOut.DbgOut(exc3.ToString());
                Log.Error("HostController.GetSystemInfo(): Exception caught:", exc3);
            }
            catch (UnauthorizedAccessException exc4)
            {
                // Access denied maps to code 5, the same code used elsewhere for a missing core.
                ret.LastErrorCode = 5;

                DebugOut.DbgOut(exc4.ToString());
                Log.Debug("HostController.GetSystemInfo(): cauhgt exception: ", exc4);
            }
            catch (Exception exc)
            {
                // Any other exception leaves Status and LastErrorCode as constructed and is only
                // logged.
                DebugOut.DbgOut(exc.ToString());
                Log.Error("HostController.GetSystemInfo(): Exception caught:", exc);
            }

            // The dump runs after success or failure, so it shows whatever fields were filled
            // before any exception.
            DebugOut.DbgOut(osinfo.osInfo);
            DebugOut.DbgOut(osinfo.osServicePack);
            DebugOut.DbgOut(osinfo.sOsType);
            DebugOut.DbgOut(osinfo.memory.ToString());
            DebugOut.DbgOut(osinfo.sHostName);
            DebugOut.DbgOut(osinfo.ipAddress);
            DebugOut.DbgOut(osinfo.macAddress);
            DebugOut.DbgOut(osinfo.sVersion);

            Log.Info("HostController.GetSystemInfo(): result: ");
            Log.InfoFormat("HostController.GetSystemInfo(): Result.osinfo.osInfo: {0}", osinfo.osInfo);
            Log.InfoFormat("HostController.GetSystemInfo(): Result.osinfo.osServicePack: {0}", osinfo.osServicePack);
            Log.InfoFormat("HostController.GetSystemInfo(): Result.osinfo.sOsType: {0}", osinfo.sOsType);
            Log.InfoFormat("HostController.GetSystemInfo(): Result.osinfo.memory: {0}", osinfo.memory);
            Log.InfoFormat("HostController.GetSystemInfo(): Result.osinfo.sHostName: {0}", osinfo.sHostName);
            Log.InfoFormat("HostController.GetSystemInfo(): Result.osinfo.ipAddress: {0}", osinfo.ipAddress);
            Log.InfoFormat("HostController.GetSystemInfo(): Result.osinfo.macAddress: {0}", osinfo.macAddress);

            return ret;
        }
        #endregion

        /// <summary>
        /// Two-step reachability check. The core must first report RPC support for sRemote, and
        /// only then is a WMI connection tried with the same credentials. If either step fails,
        /// Status is false and LastErrorCode holds the core's code, 5, or RPC_NOTSUPPORTED.
        /// </summary>
        public HostResult IsServerSupportRPC(string sRemote, string sUser, string sPassword, string sDomain)
        {
            DebugOut.DbgOut("IsServerSupportRPC() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                ApiKmInst.Result result = core.IsServerSupportRPC(sRemote);
                ret.LastErrorCode = result.nErrorCode;
                // The core's test passes on nResult above zero and error code 0, and its code is
                // kept even on success.
                if ((result.nResult > 0) && (result.nErrorCode == 0))
                {
                    ret.Status = true;
                }
            }
            else
            {
                ret.Status = false;
                ret.LastErrorCode = 5;
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }

            // The WMI step runs only after the core step passed, so its handlers can only turn a
            // true Status into false.
            if (ret.Status)
            {
                DebugOut.DbgOut("Check RPC of WMI {0}\n", sRemote);
                string username = null;
                string passwd = sPassword;
                if (sUser == "")
                {
                    username = null;
                    passwd = null;
                }
                if ((sUser != "") && (sDomain != ""))
                {
                    username = sDomain + "\\" + sUser;
                }
                if ((sUser != "") && (sDomain == ""))
                {
                    username = sUser;
                }
                ConnectionOptions connection = new ConnectionOptions();
                connection.Username = username;
                connection.Password = passwd;
                connection.Impersonation = System.Management.ImpersonationLevel.Impersonate;
                ManagementScope scope = new ManagementScope(new ManagementPath(string.Format(@"\\{0}\root\cimv2", sRemote)), connection);
                try
                {
                    try
                    {
                        scope.Connect();
                    }
                    catch (ManagementException exc0)
                    {
                        // Same local-credential retry as in GetSystemInfo. A ManagementException
                        // with any other code is swallowed here and leaves Status true.
                        if (exc0.ErrorCode == ManagementStatus.LocalCredentials)
                        {
                            scope.Options.Username = null;
                            scope.Options.Password = null;
                            scope.Connect();
                        }
                    }
                }
                catch (COMException exc)
                {
                    // A COMException, whether from the first Connect or from the retry, is
                    // reported as RPC_NOTSUPPORTED.
                    ret.Status = false;
                    ret.LastErrorCode = HostResult.RPC_NOTSUPPORTED;
                    DebugOut.DbgOut(exc.ToString());
                }
                catch (UnauthorizedAccessException exc)
                {
                    // Access denied gives code 5. Any other exception, including a
                    // ManagementException from the retry connect, falls to the handler below and
                    // is also reported as RPC_NOTSUPPORTED.
                    ret.Status = false;
                    ret.LastErrorCode = 5;
                    DebugOut.DbgOut(exc.ToString());
                    Log.Error("HostController.IsServerSupportRPC(): Exception caught:", exc);
                }
                catch (Exception exc)
                {
                    ret.Status = false;
                    ret.LastErrorCode = HostResult.RPC_NOTSUPPORTED;
                    DebugOut.DbgOut(exc.ToString());
                    Log.Error("HostController.IsServerSupportRPC(): Exception caught:", exc);
                }
            }
            return ret;
        }

        /// <summary>
        /// Asks the core whether the model from sInf is installed for the chosen environment.
        /// Success follows the check convention of nResult above zero and error code 1, and
        /// LastErrorCode carries the core's code.
        /// </summary>
        public HostResult IsDriverInstall(string sRemote, string sUser, string sPassword, string sDomain, string sModel, string sInf, EEnvironment eEnv)
        {
            DebugOut.DbgOut("IsDriverInstall() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                string sEnv = "";
                if (eEnv == EEnvironment.x86)
                {
                    sEnv = ENVX86;
                }
                if (eEnv == EEnvironment.x64)
                {
                    sEnv = ENVX64;
                }
                // The literal 3 is passed to the core unchanged; InstallDriver passes the same
                // value.
                ApiKmInst.Result result = core.IsDriverInstalled(sRemote, sInf, sModel, sEnv, 3);
                ret.LastErrorCode = result.nErrorCode;
                if ((result.nResult > 0) && (result.nErrorCode == 1))
                {
                    ret.Status = true;
                }
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }
        /// <summary>
        /// Looks up one installed driver by name. It reuses EnumDrivers, so only drivers from
        /// supported manufacturers can match, and the comparison ignores case. On the first match
        /// the fields are copied into oDrv and Status becomes true; a null oDrv ends the search
        /// with Status as constructed. EnumDrivers' own status and error code are not carried over.
        /// </summary>
        public HostResult GetInstalledDriverInfo(string sRemote, string sUser, string sPassword, string sDomain, string sModel, EEnvironment eEnv, ref DriverObject oDrv)
        {
            DebugOut.DbgOut("GetInstalledDriver() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            DriverList dlPer = new DriverList();
            // Credentials and environment pass straight through, so this goes through the same
            // get-or-start block.
            EnumDrivers(sRemote, sUser, sPassword, sDomain, eEnv, ref dlPer);
            for (int i = 0; i < dlPer.Count; i++)
            {
                DriverObject drv = dlPer[i];
                if (drv.DriverName.ToLower() == sModel.ToLower())
                {
                    if (oDrv == null)
                    {
                        break;
                    }
                    ret.Status = true;
                    oDrv.ConfigFlag = drv.ConfigFlag;
                    oDrv.DataFile = drv.DataFile;
                    oDrv.DisplayVersion = drv.DisplayVersion;
                    oDrv.DriverName = drv.DriverName;
                    oDrv.HardwareID = drv.HardwareID;
                    oDrv.InfFile = drv.InfFile;
                    oDrv.Manufacturer = drv.Manufacturer;
                    oDrv.Version = drv.Version;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Lists drivers for the chosen environment and appends the supported ones to dlList, which
        /// is only added to here. Status is true only when nResult is exactly 1, yet returned
        /// records are parsed either way. Each record is read by position: 1 name, 2 version, 3
        /// manufacturer, 5 hardware ID, 6 config flag, 7 INF file, 8 data file, 9 display version.
        /// Positions 0 and 4 are ignored.
        /// </summary>
        public HostResult EnumDrivers(string sRemote, string sUser, string sPassword, string sDomain, EEnvironment eEnv, ref DriverList dlList)
        {
            DebugOut.DbgOut("EnumDrivers() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                string sEnv = "";
                if (eEnv == EEnvironment.x86)
                {
                    sEnv = ENVX86;
                }
                if (eEnv == EEnvironment.x64)
                {
                    sEnv = ENVX64;
                }
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                ApiKmInst.Result result = core.EnumDrivers(sRemote, sEnv, ref alList);
                if (result.nResult == 1)
                {
                    ret.Status = true;
                }
                ret.LastErrorCode = result.nErrorCode;
                for (int i = 0; i < alList.Count; i++)
                {
                    bool bValid = false;
                    // A plain comma split; surrounding quotes are trimmed per field afterwards and
                    // play no part in the split.
                    string[] ar = alList[i].ToString().Split(new char[] { ',' });
                    string sDriverName = "";
                    string sVersion = "";
                    string sManuName = "";
                    string sHardwareId = "";
                    string sInfFile = "";
                    string sDataFile = "";
                    string sDisplayVersion = "";
                    int nConfigFlag = 0;
                    for (int j = 0; j < ar.Length; j++)
                    {
                        // The name is read at position 1 before position 3 is reached, so the
                        // blank-manufacturer fallback below can use it; the loop order matters.
                        if (j == 1)
                        {
                            sDriverName = ar[j];
                            sDriverName = sDriverName.TrimStart('\"');
                            sDriverName = sDriverName.TrimEnd('\"');
                        }
                        if (j == 2)
                        {
                            sVersion = ar[j];
                        }
                        if (j == 3)
                        {
                            sManuName = ar[j];
                            sManuName = sManuName.TrimStart('\"');
                            sManuName = sManuName.TrimEnd('\"');
                            DebugOut.DbgOut(" Manufacturer [{0}]\n", sManuName);
                            // A blank manufacturer is replaced by a supported name found among the
                            // words of the driver name, using the list's spelling. With "Acme"
                            // listed, a blank manufacturer and driver "ACME Laser 100" give
                            // "Acme". The break leaves only the inner loop, so a later matching
                            // word replaces an earlier one.
                            if (sManuName.Trim() == "")
                            {
                                DebugOut.DbgOut(" Manufacturer return blank, let's use driver name to check\n");
                                if (sDriverName != "")
                                {
                                    foreach (string sTmp in sDriverName.Split(new char[] { ' ' }))
                                    {
                                        foreach (string sMan in alSupportedManufacturer)
                                        {
                                            if (sTmp.ToLower() == sMan.ToLower())
                                            {
                                                sManuName = sMan;
                                                DebugOut.DbgOut("   Use Manufacturer [{0}]\n", sManuName);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            
                            // The record is accepted when any word of the manufacturer field
                            // equals a listed manufacturer, ignoring case; "Acme Corp" passes if
                            // "Acme" is listed.
                            foreach (string sTmp in sManuName.Split(new char[] { ' ' }))
                            {
                                foreach (string sMan in alSupportedManufacturer)
                                {
                                    if (sTmp.ToLower() == sMan.ToLower())
                                    {
                                        bValid = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (j == 5)
                        {
                            sHardwareId = ar[j];
                        }
                        if (j == 6)
                        {
                            // An empty flag means 0; a non-numeric value throws FormatException
                            // out of this method.
                            nConfigFlag = (ar[j] == "") ? 0 : Convert.ToInt32(ar[j]);
                        }
                        if (j == 7)
                        {
                            sInfFile = ar[j];
                        }
                        if (j == 8)
                        {
                            sDataFile = ar[j];
                            sDataFile = sDataFile.TrimStart('\"');
                            sDataFile = sDataFile.TrimEnd('\"');
                        }
                        if (j == 9)
                        {
                            sDisplayVersion = ar[j];
                            sDisplayVersion = sDisplayVersion.TrimStart('\"');
                            sDisplayVersion = sDisplayVersion.TrimEnd('\"');
                        }
                    }
                    if (bValid)
                    {
                        // Add returns the new entry's index, which is used to set the display
                        // version; a blank display version falls back to the INF file field.
                        int id = dlList.Add(sDriverName, sVersion, sManuName, sHardwareId, nConfigFlag, sInfFile, sDataFile);
                        if (sDisplayVersion.Trim() == "")
                        {
                            sDisplayVersion = sInfFile;
                        }
                        dlList[id].DisplayVersion = sDisplayVersion;
                    }
                }
            }
            else
            {
                ret.Status = false;
                ret.LastErrorCode = 5;
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Convenience overload that passes false for bLoadDetail.
        /// </summary>
        public HostResult EnumPrinters(string sRemote, string sUser, string sPassword, string sDomain, ref PrinterList plList)
        {
            return EnumPrinters(sRemote, sUser, sPassword, sDomain, false, ref plList);
        }

        /// <summary>
        /// Lists printers on sRemote and appends to plList those whose manufacturer passes the same
        /// supported-manufacturer test as EnumDrivers. Status is true when the core's error code is
        /// 0, regardless of nResult. Record positions used: 0 printer name, 1 driver, 2 version, 3
        /// manufacturer, 5 print processor, 6 config flag, 7 INF file, 11 data file.
        /// </summary>
        public HostResult EnumPrinters(string sRemote, string sUser, string sPassword, string sDomain, bool bLoadDetail, ref PrinterList plList)
        {
            DebugOut.DbgOut("EnumPrinters() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                System.Collections.ArrayList alList = new System.Collections.ArrayList();
                ApiKmInst.Result result = core.EnumPrinters(sRemote, "", ref alList);
                ret.LastErrorCode = result.nErrorCode;
                if (result.nErrorCode == 0)
                {
                    ret.Status = true;
                }
                for (int i = 0; i < alList.Count; i++)
                {
                    bool bValid = false;
                    string[] ar = alList[i].ToString().Split(new char[] { ',' });
                    string sPrintername = "";
                    string sDriverName = "";
                    string sVersion = "";
                    string sManuName = "";
                    string sInfFile = "";
                    string sDataFile = "";
                    int nConfigFlag = 0;
                    string sPrnProcessor = "";
                    for (int j = 0; j < ar.Length; j++)
                    {
                        if (j == 0)
                        {
                            sPrintername = ar[j];
                            if (sPrintername.Trim() != "")
                            {
                                // The name field is expected to be wrapped in quotes, which
                                // Substring removes, and a UNC form keeps only the part after the
                                // last backslash. A quoted \\srv\P1 becomes \\srv\P1 and then P1.
                                // A non-blank field shorter than two characters makes Substring
                                // throw.
                                sPrintername = sPrintername.Substring(1, sPrintername.Length - 2); //SP-XXXX
                                if (sPrintername.StartsWith(@"\\"))
                                {
                                    sPrintername = sPrintername.Substring(sPrintername.LastIndexOf('\\') + 1);
                                }
                            }
                        }
                        if (j == 1)
                        {
                            sDriverName = ar[j];
                            sDriverName = sDriverName.TrimStart('\"');
                            sDriverName = sDriverName.TrimEnd('\"');
                        }
                        if (j == 2)
                        {
                            sVersion = ar[j];
                        }
                        if (j == 3)
                        {
                            sManuName = ar[j];
                            sManuName = sManuName.TrimStart('\"');
                            sManuName = sManuName.TrimEnd('\"');
                            DebugOut.DbgOut(" Manufacturer [{0}]\n", sManuName);
                            // Same blank-manufacturer fallback and word test as in EnumDrivers; a
                            // change to the matching rule has to be made in both places.
                            if (sManuName.Trim() == "")
                            {
                                DebugOut.DbgOut(" Manufacturer return blank, let's use driver name\n");
                                if (sDriverName != "")
                                {
                                    foreach (string sTmp in sDriverName.Split(new char[] { ' ' }))
                                    {
                                        foreach (string sMan in alSupportedManufacturer)
                                        {
                                            if (sTmp.ToLower() == sMan.ToLower())
                                            {
                                                sManuName = sMan;
                                                DebugOut.DbgOut("   Use Manufacturer [{0}]\n", sManuName);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            
                            foreach (string sTmp in sManuName.Split(new char[] { ' ' }))
                            {
                                foreach (string sMan in alSupportedManufacturer)
                                {
                                    if (sTmp.ToLower() == sMan.ToLower())
                                    {
                                        bValid = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (j == 5)
                        {
                            sPrnProcessor = ar[j];
                        }
                        if (j == 6)
                        {
                            // Empty means 0; a non-numeric flag throws FormatException.
                            nConfigFlag = (ar[j] == "") ? 0 : Convert.ToInt32(ar[j]);
                        }
                        if (j == 7)
                        {
                            sInfFile = ar[j];
                        }
                        if (j == 11)
                        {
                            sDataFile = ar[j];
                            sDataFile = sDataFile.TrimStart('\"');
                            sDataFile = sDataFile.TrimEnd('\"');
                        }
                    }
                    if (bValid)
                    {
                        // Only accepted records are added; rejected ones are dropped silently.
                        plList.Add(sPrintername, sDriverName, sVersion, sManuName, sPrnProcessor, nConfigFlag, sInfFile, sDataFile);
                    }
                }
            }
            else
            {
                ret.Status = false;
                ret.LastErrorCode = 5;
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Asks the core for the OS version of sRemote. Only success, meaning nResult above zero
        /// with the error code untested, and the error code are passed back; nothing else from the
        /// core's Result reaches the caller.
        /// </summary>
        public HostResult GetOsVersion(string sRemote, string sUser, string sPassword, string sDomain)
        {
            DebugOut.DbgOut("GetOsVersion() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                ApiKmInst.Result result = core.GetOSVersion(sRemote);
                if (result.nResult > 0)
                {
                    ret.Status = true;
                }
                ret.LastErrorCode = result.nErrorCode;
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Imports the profiles in sKxpFile into a printer. GetPrinterInfo runs first as an
        /// existence check. If it fails, its HostResult is returned with its error code and nothing
        /// is imported.
        /// </summary>
        public HostResult AddProfile(string sRemote, string sUser, string sPassword, string sDomain, string sPrinter, string sKxpFile)
        {
            DebugOut.DbgOut("AddProfile() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                PrinterObject prnObj = new PrinterObject();
                ret = GetPrinterInfo(sRemote, sUser, sPassword, sDomain, sPrinter, ref prnObj);
                if (ret.Status)
                {
                    string sMdlModel = "";
                    GetModelFromKxpFile(sUser, sPassword, sDomain, sKxpFile, ref sMdlModel);
                    ApiKmInst.Result result = core.ImportProfile(IntPtr.Zero, false, sRemote, sPrinter, sKxpFile);
                    // Resets Status because it still holds the GetPrinterInfo success; only the
                    // import's own result should decide it.
                    ret.Status = false;
                    if ((result.nResult > 0) && (result.nErrorCode == 0))
                    {
                        ret.Status = true;
                    }
                    ret.LastErrorCode = result.nErrorCode;
                }
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Same flow as AddProfile, but passes the file and sProfileName to the core's
        /// SetDefaultProfile. LastErrorCode is updated only when nResult is above zero; otherwise
        /// the caller sees Status false together with GetPrinterInfo's code.
        /// </summary>
        public HostResult SetDefaultProfile(string sRemote, string sUser, string sPassword, string sDomain, string sPrinter, string sKxpFile, string sProfileName)
        {
            DebugOut.DbgOut("SetDefaultProfile() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                PrinterObject prnObj = new PrinterObject();
                ret = GetPrinterInfo(sRemote, sUser, sPassword, sDomain, sPrinter, ref prnObj);
                if (ret.Status)
                {
                    string sMdlModel = "";
                    GetModelFromKxpFile(sUser, sPassword, sDomain, sKxpFile, ref sMdlModel);
                    ApiKmInst.Result result = core.SetDefaultProfile(IntPtr.Zero, false, sRemote, sPrinter, sKxpFile, sProfileName, true);
                    ret.Status = false;
                    if (result.nResult > 0)
                    {
                        if (result.nErrorCode == 0)
                        {
                            ret.Status = true;
                        }
                        ret.LastErrorCode = result.nErrorCode;
                    }
                }
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Creates a TCP/IP port named sPortName for sIpAddr on sRemote. Status and LastErrorCode
        /// are filled only when nResult is exactly 1; any other nResult leaves both as constructed.
        /// </summary>
        public HostResult InstallTcpIpPort(string sRemote, string sUser, string sPassword, string sDomain, string sPortName, string sIpAddr)
        {
            DebugOut.DbgOut(" InstallTcpIpPort() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                ApiKmInst.Result result = core.GenerateTcpIpPort(sRemote, sPortName, sIpAddr, "", false, false);
                if (result.nResult == 1)
                {
                    int nErrorCode = result.nErrorCode;
                    if (nErrorCode == 0)
                    {
                        ret.Status = true;
                    }
                    ret.LastErrorCode = nErrorCode;
                }
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }
        /// <summary>
        /// Creates a local port; as with the TCP/IP port, the result is filled only when nResult is
        /// exactly 1.
        /// </summary>
        public HostResult AddLocalPort(string sRemote, string sUser, string sPassword, string sDomain, string sPortName)
        {
            DebugOut.DbgOut(" AddLocalPort() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                ApiKmInst.Result result = core.GenerateLocalPort(sRemote, sPortName, false);
                if (result.nResult == 1)
                {
                    int nErrorCode = result.nErrorCode;
                    if (nErrorCode == 0)
                    {
                        ret.Status = true;
                    }
                    ret.LastErrorCode = nErrorCode;
                }
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Non-forced install; see the overload below.
        /// </summary>
        public HostResult InstallDriver(string sRemote, string sUser, string sPassword, string sDomain, string sModel, string sInf, EEnvironment eEnv)
        {
            return InstallDriver(sRemote, sUser, sPassword, sDomain, sModel, sInf, eEnv, false);
        }
        /// <summary>
        /// Installs the model from sInf for the chosen environment. Status requires nResult above
        /// zero and error code 0, and LastErrorCode is always the core's code.
        /// </summary>
        public HostResult InstallDriver(string sRemote, string sUser, string sPassword, string sDomain, string sModel, string sInf, EEnvironment eEnv, bool bForce)
        {
            DebugOut.DbgOut("InstallDriver() Remote {0}\n", sRemote);
            string sEnv = "";
            if (eEnv == EEnvironment.x86)
            {
                sEnv = ENVX86;
            }
            if (eEnv == EEnvironment.x64)
            {
                sEnv = ENVX64;
            }
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                // Options are bit flags on the core; a forced install ORs KMOPT_FORCE_INSTALL onto
                // the copy flag rather than replacing it.
                int opt = core.KMOPT_COPY_FILES;
                if (bForce)
                {
                    opt = core.KMOPT_COPY_FILES | core.KMOPT_FORCE_INSTALL;
                }
                ApiKmInst.Result result = core.InstallDriverByApi(IntPtr.Zero, false,
                    sRemote, sInf, sModel, sEnv, 3, opt);
                if ((result.nResult > 0) && (result.nErrorCode == 0))
                {
                    ret.Status = true;
                }

                ret.LastErrorCode = result.nErrorCode;
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Creates a printer from sInf and sModel on sPortName, with share, default and comment
        /// settings applied in the same core call and the copy-files option always set. Success
        /// needs nResult above zero and error code 0.
        /// </summary>
        public HostResult InstallPrinter(string sRemote, string sUser, string sPassword, string sDomain, string sPrinter, string sInf, string sModel, string sPortName, bool bShared, string sShareName, bool bDefault, string sComment)
        {
            DebugOut.DbgOut("InstallPrinter() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                ApiKmInst.Result result = core.InstallPrinterByApi(IntPtr.Zero, false, sRemote, sInf, sPrinter,
                    sModel, sPortName, bShared, sShareName, bDefault, sComment, core.KMOPT_COPY_FILES);
                if ((result.nResult > 0) && (result.nErrorCode == 0))
                {
                    ret.Status = true;
                }
                ret.LastErrorCode = result.nErrorCode;
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Fills oPrn with the name, driver, port, share, default flag and comment of one printer,
        /// plus the monitor and address of its port. Ports are enumerated first so the printer's
        /// port name can be looked up in them. Fields are assigned from whatever record the core
        /// returned even when Status is false, and oPrn must not be null.
        /// </summary>
        public HostResult GetPrinterInfo(string sRemote, string sUser, string sPassword, string sDomain, string sPrinterName, ref PrinterObject oPrn)
        {
            DebugOut.DbgOut("GetPrinterInfo() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                ArrayList alList = new ArrayList();
                ArrayList alPort = new ArrayList();
                // Port records are read by position: 0 name, 1 monitor, 2 description, 3 address,
                // each with surrounding quotes trimmed. The return of EnumPorts is not checked,
                // and an empty port list only means no monitor or address gets filled.
                core.EnumPorts(sRemote, ref alPort);
                for (int i = 0; i < alPort.Count; i++)
                {
                    PrintPortObject ppobj = new PrintPortObject();
                    string[] ar = alPort[i].ToString().Split(new char[] { ',' });
                    for (int j = 0; j < ar.Length; j++)
                    {
                        string sValue = ar[j];
                        sValue = sValue.TrimStart('\"');
                        sValue = sValue.TrimEnd('\"');
                        if (j == 0)
                        {
                            ppobj.PortName = sValue;
                        }
                        if (j == 1)
                        {
                            ppobj.Monitor = sValue;
                        }
                        if (j == 2)
                        {
                            ppobj.Description = sValue;
                        }
                        if (j == 3)
                        {
                            ppobj.PortAddress = sValue;
                        }
                    }
                    alList.Add(ppobj);
                    DebugOut.DbgOut(" Port [{0}]\n", ppobj.PortName);
                }
                string sCurPrinterName = "";
                ApiKmInst.Result result = core.GetPrinterInfo(IntPtr.Zero, false, sRemote, sPrinterName, ref sCurPrinterName);
                if ((result.nResult > 0) && (result.nErrorCode == 0))
                {
                    ret.Status = true;
                }
                ret.LastErrorCode = result.nErrorCode;
                // The record arrives wrapped in one outer pair of quotes, so "A,B" yields A,B. A
                // record shorter than two characters is split as it is.
                if (sCurPrinterName.Length >= 2)
                {
                    sCurPrinterName = sCurPrinterName.Substring(1, sCurPrinterName.Length - 2);
                }
                // An empty record splits into one empty field, so nothing is assigned to oPrn.
                string[] ar1 = sCurPrinterName.Split(new char[] { ',' });
                string sTmpPrnName = "";
                string sTmpDrvName = "";
                for (int i = 0; i < ar1.Length; i++)
                {
                    if (i == 0)
                    {
                        sTmpPrnName = ar1[i];
                        if (sTmpPrnName != "")
                        {
                            // As in EnumPrinters, the quotes are removed and a UNC name is cut to
                            // the part after the last backslash.
                            sTmpPrnName = sTmpPrnName.Substring(1, sTmpPrnName.Length - 2);
                            if (sTmpPrnName.StartsWith(@"\\"))
                            {
                                sTmpPrnName = sTmpPrnName.Substring(sTmpPrnName.LastIndexOf('\\') + 1);
                                oPrn.PrinterName = sTmpPrnName;
                            }
                            else
                            {
                                oPrn.PrinterName = sTmpPrnName;
                            }
                        }
                    }
                    if (i == 1)
                    {
                        sTmpDrvName = ar1[i];
                        sTmpDrvName = sTmpDrvName.TrimStart('\"');
                        sTmpDrvName = sTmpDrvName.TrimEnd('\"');
                        oPrn.DriverName = sTmpDrvName;
                    }
                    if (i == 2)
                    {
                        oPrn.PortName = ar1[i];
                        oPrn.PortName = oPrn.PortName.TrimStart('\"');
                        oPrn.PortName = oPrn.PortName.TrimEnd('\"');
                        // Port names are matched ignoring case; if several ports match, the last
                        // one wins.
                        for (int j = 0; j < alList.Count; j++)
                        {
                            PrintPortObject ppO = (PrintPortObject)alList[j];
                            if (oPrn.PortName.ToLower() == ppO.PortName.ToLower())
                            {
                                oPrn.PortMonitor = ppO.Monitor;
                                oPrn.PortHost_IP = ppO.PortAddress;
                            }
                        }
                    }
                    if (i == 3)
                    {
                        // Any nonzero number means shared; a non-numeric field throws
                        // FormatException.
                        oPrn.Shared = (Convert.ToInt32(ar1[i]) == 0) ? false : true;
                    }
                    if (i == 4)
                    {
                        oPrn.ShareName = ar1[i];
                        // The share name is expected to be quoted; a field shorter than two
                        // characters makes Substring throw.
                        oPrn.ShareName = oPrn.ShareName.Substring(1, oPrn.ShareName.Length - 2);
                    }
                    if (i == 5)
                    {
                        oPrn.Default = (Convert.ToInt32(ar1[i]) == 0) ? false : true;
                    }
                    if (i == 6)
                    {
                        oPrn.Comment = ar1[i];
                        string comment = oPrn.Comment;
                        comment = comment.Substring(1, comment.Length - 2);
                        // Commas inside the comment arrive encoded as &#44; so they do not split
                        // the comma-separated record. They are decoded after the quotes are
                        // stripped.
                        comment = comment.Replace("&#44;", ",");
                        oPrn.Comment = comment;
                    }
                }
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Passes the new and existing printer names to the core's SetPrinter, with every other
        /// setting empty or false. Success needs nResult above zero and error code 0.
        /// </summary>
        public HostResult SetPrinterName(string sRemote, string sUser, string sPassword, string sDomain, string sPrinterName, string sExistingPrinterName)
        {
            DebugOut.DbgOut(" SetPrinterName() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                ApiKmInst.Result result = core.SetPrinter(IntPtr.Zero, false, sRemote, sPrinterName, sExistingPrinterName, "", false, "", false, "");
                if ((result.nResult > 0) && (result.nErrorCode == 0))
                {
                    ret.Status = true;
                }
                ret.LastErrorCode = result.nErrorCode;
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Same SetPrinter call shape with no existing name and the second boolean set to true; the
        /// outcome rule is the same.
        /// </summary>
        public HostResult SetDefaultPrinter(string sRemote, string sUser, string sPassword, string sDomain, string sPrinterName)
        {
            DebugOut.DbgOut("SetDefaultPrinter() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                ApiKmInst.Result result = core.SetPrinter(IntPtr.Zero, false, sRemote, sPrinterName, "", "", false, "", true, "");
                if ((result.nResult > 0) && (result.nErrorCode == 0))
                {
                    ret.Status = true;
                }
                ret.LastErrorCode = result.nErrorCode;
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Shares or unshares a printer through SetPrinter. The trailing argument is 1 here, 2 in
        /// SetComment and 3 in SetPrinterPort. A non-empty name is sent with sharing on, and an
        /// empty or blank name sends sharing off with no name.
        /// </summary>
        public HostResult SetSharedName(string sRemote, string sUser, string sPassword, string sDomain, string sPrinterName, string sShareName)
        {
            DebugOut.DbgOut("SetSharedName() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                if (sShareName != "")
                {
                    ApiKmInst.Result result = core.SetPrinter(IntPtr.Zero, false, sRemote, sPrinterName, "", "", true, sShareName, false, "", 1);
                    if ((result.nResult > 0) && (result.nErrorCode == 0))
                    {
                        ret.Status = true;
                    }
                    ret.LastErrorCode = result.nErrorCode;
                }
                // The two tests overlap: a name of only spaces passes both, so both calls run and
                // the second call's result is the one returned.
                if (sShareName.Trim() == "")
                {
                    ApiKmInst.Result result = core.SetPrinter(IntPtr.Zero, false, sRemote, sPrinterName, "", "", false, "", false, "", 1);
                    if ((result.nResult > 0) && (result.nErrorCode == 0))
                    {
                        ret.Status = true;
                    }
                    ret.LastErrorCode = result.nErrorCode;
                }
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Sends sComment through SetPrinter with trailing argument 2, leaving the other settings
        /// empty or false. Success needs nResult above zero and error code 0.
        /// </summary>
        public HostResult SetComment(string sRemote, string sUser, string sPassword, string sDomain, string sPrinterName, string sComment)
        {
            DebugOut.DbgOut("SetComment() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                ApiKmInst.Result result = core.SetPrinter(IntPtr.Zero, false, sRemote, sPrinterName, "", "", false, "", false, sComment, 2);
                if ((result.nResult > 0) && (result.nErrorCode == 0))
                {
                    ret.Status = true;
                }
                ret.LastErrorCode = result.nErrorCode;
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Moves the printer to sPortName. An empty port name is refused without calling the core,
        /// giving Status false and LastErrorCode 1796.
        /// </summary>
        public HostResult SetPrinterPort(string sRemote, string sUser, string sPassword, string sDomain, string sPrinterName, string sPortName)
        {
            DebugOut.DbgOut("SetPrinterPort() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                if (sPortName != "")
                {
                    ApiKmInst.Result result = core.SetPrinter(IntPtr.Zero, false, sRemote, sPrinterName, "", sPortName, false, "", false, "", 3);
                    if ((result.nResult > 0) && (result.nErrorCode == 0))
                    {
                        ret.Status = true;
                    }
                    ret.LastErrorCode = result.nErrorCode;
                }
                else
                {
                    ret.Status = false;
                    ret.LastErrorCode = 1796;
                }
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;

        }

        /***********************************/
        public HostResult IsStatusMonitorEnabled(string sRemote, string sUser, string sPassword,
                                                string sDomain, string sPrinterName)
        {
            // Reads the StatusMonitor printer value. Enabled means error code 0, nResult above
            // zero and a value containing the quoted text "1", so "\"1\"" counts and "\"0\"" does
            // not.
            DebugOut.DbgOut("IsStatusMonitorEnabled() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;

            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                string sValueName = "";
                ApiKmInst.Result result = core.GetPrinterData(IntPtr.Zero, false, sRemote, sPrinterName, "StatusMonitor", sValueName);
                if ((result.nErrorCode == 0) && (result.nResult > 0) && (result.sAddiInfo.Contains("\"1\"")))
                {
                    ret.Status = true;
                }
                ret.LastErrorCode = result.nErrorCode;
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Writes "1" to StatusMonitor; success needs nResult above zero and error code 0.
        /// </summary>
        public HostResult EnableStatusMonitor(string sRemote, string sUser, string sPassword,
                                                string sDomain, string sPrinterName)
        {
            DebugOut.DbgOut("EnableStatusMonitor() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;

            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                ApiKmInst.Result result = core.SetPrinterData(IntPtr.Zero, false, sRemote, sPrinterName, "StatusMonitor", "1");
                if ((result.nResult > 0) && (result.nErrorCode == 0))
                {
                    ret.Status = true;
                }
                ret.LastErrorCode = result.nErrorCode;
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Writes "0" to StatusMonitor under the same success rule.
        /// </summary>
        public HostResult DisableStatusMonitor(string sRemote, string sUser, string sPassword,
                                        string sDomain, string sPrinterName)
        {
            DebugOut.DbgOut("DisableStatusMonitor() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;

            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                ApiKmInst.Result result = core.SetPrinterData(IntPtr.Zero, false, sRemote, sPrinterName, "StatusMonitor", "0");
                if ((result.nResult > 0) && (result.nErrorCode == 0))
                {
                    ret.Status = true;
                }
                ret.LastErrorCode = result.nErrorCode;
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /***********************************/

        public HostResult SetQuickPrintTab(string sRemote, string sUser, string sPassword, string sDomain, string sPrinterName, QPT opt)
        {
            // Translates opt into the KxTabOptions and KxQPDefault pair listed at QPT and writes
            // both. For example, QPT_QPT_ONLY writes "2" and then "1". An opt outside the enum
            // leaves both at 0.
            DebugOut.DbgOut("SetQuickPrintTab() Remote {0}\n", sRemote);
            int nQptflag = 0;
            int nDefflag = 0;
            if (opt == QPT.QPT_DEFAULT)
            {
                DebugOut.DbgOut("QPT_DEFAULT\n");
                nQptflag = 1;
                nDefflag = 0;
            }
            if (opt == QPT.QPT_QPT_ONLY)
            {
                DebugOut.DbgOut("QPT_QPT_ONLY\n");
                nQptflag = 2;
                nDefflag = 1;
            }
            if (opt == QPT.QPT_BASIC_ONLY)
            {
                DebugOut.DbgOut("QPT_BASIC_ONLY\n");
                nQptflag = 0;
                nDefflag = 0;
            }
            if (opt == QPT.QPT_BOTH_QPT_DEFAULT)
            {
                DebugOut.DbgOut("QPT_BOTH_QPT_DEFAULT\n");
                nQptflag = 1;
                nDefflag = 1;
            }
            if (opt == QPT.QPT_BOTH_BASIC_DEFAULT)
            {
                DebugOut.DbgOut("QPT_BOTH_BASIC_DEFAULT\n");
                nQptflag = 1;
                nDefflag = 0;
            }
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                // Status and LastErrorCode come from the second write alone; the first write's
                // Result is replaced before it is read.
                ApiKmInst.Result result = core.SetPrinterData(IntPtr.Zero, false, sRemote, sPrinterName, "KxTabOptions", nQptflag.ToString());
                result = core.SetPrinterData(IntPtr.Zero, false, sRemote, sPrinterName, "KxQPDefault", nDefflag.ToString());
                if ((result.nResult > 0) && (result.nErrorCode == 0))
                {
                    ret.Status = true;
                }
                ret.LastErrorCode = result.nErrorCode;
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Reads KxTabOptions and KxQPDefault and turns them into flags on quickPrintParams. Both
        /// reads must pass, with nResult above zero and error code 0, for Status to be true and any
        /// flag to change. Without a core the method returns quietly with Status as constructed.
        /// </summary>
        public HostResult GetQuickPrintTabSettings(string sRemote, string sUser, string sPassword,
                                string sDomain, string sPrinter, ref ShowQuickPrintParams quickPrintParams)
        {
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                ApiKmInst.Result resultQPT = core.GetPrinterData(IntPtr.Zero, false, sRemote, sPrinter, "KxTabOptions", "");
                ApiKmInst.Result resultDef = core.GetPrinterData(IntPtr.Zero, false, sRemote, sPrinter, "KxQPDefault", "");
                if ((resultQPT.nResult > 0) && (resultQPT.nErrorCode == 0)
                    && (resultDef.nResult > 0) && (resultDef.nErrorCode == 0))
                {
                    // Values come back quoted. Pairs map as follows: (1,0) shows the tab; (1,1)
                    // shows it and makes it default; (2,0) or (2,1) also hides the other tabs;
                    // (0,0) or (0,1) set nothing; any other pair shows the tab. Flags are only
                    // ever set to true, so values already in quickPrintParams remain for pairs
                    // that set nothing.
                    ret.Status = true;
                    //Default
                    if (resultQPT.sAddiInfo == "\"1\"" && resultDef.sAddiInfo == "\"0\"")
                    {
                        quickPrintParams.ShowQuickPrintTab = true;
                    }
                    else if (resultQPT.sAddiInfo == "\"0\"" && resultDef.sAddiInfo == "\"1\"")
                    {
                        // quick print tab stays hidden
                    }
                    else if (resultQPT.sAddiInfo == "\"2\"" && resultDef.sAddiInfo == "\"1\"")
                    {
                        quickPrintParams.ShowQuickPrintTab = true;
                        quickPrintParams.HideOtherTabs = true;
                        quickPrintParams.SetQuickTabAsDefault = true;

                    }
                    else if (resultQPT.sAddiInfo == "\"0\"" && resultDef.sAddiInfo == "\"0\"")
                    {
                        // quick print tab stays hidden
                    }
                    else if (resultQPT.sAddiInfo == "\"1\"" && resultDef.sAddiInfo == "\"1\"")
                    {
                        //Custom
                        quickPrintParams.ShowQuickPrintTab = true;
                        quickPrintParams.SetQuickTabAsDefault = true;
                    }
                    else if (resultQPT.sAddiInfo == "\"2\"" && resultDef.sAddiInfo == "\"0\"")
                    {
                        quickPrintParams.ShowQuickPrintTab = true;
                        quickPrintParams.HideOtherTabs = true;
                        quickPrintParams.SetQuickTabAsDefault = true;
                    }
                    else
                    {
                        quickPrintParams.ShowQuickPrintTab = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Removes the printer with bDeleteDriver false; the log line is written here and again by
        /// the overload.
        /// </summary>
        public HostResult RemovePrinter(string sRemote, string sUser, string sPassword, string sDomain, string sPrinter)
        {
            DebugOut.DbgOut("RemovePrinter() Remote {0}\n", sRemote);
            return RemovePrinter(sRemote, sUser, sPassword, sDomain, sPrinter, false);
        }
        /// <summary>
        /// Removes sPrinter and passes bDeleteDriver through to the core. Success needs nResult
        /// above zero and error code 0.
        /// </summary>
        public HostResult RemovePrinter(string sRemote, string sUser, string sPassword, string sDomain, string sPrinter, bool bDeleteDriver)
        {
            DebugOut.DbgOut("RemovePrinter() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                ApiKmInst.Result result = core.RemovePrinter(false, sRemote, sPrinter, bDeleteDriver);
                if ((result.nResult > 0) && (result.nErrorCode == 0))
                {
                    ret.Status = true;
                }
                ret.LastErrorCode = result.nErrorCode;
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Non-forced driver removal.
        /// </summary>
        public HostResult RemovePrinterDriver(string sRemote, string sUser, string sPassword, string sDomain, string sModel, EEnvironment eEnv)
        {
            return RemovePrinterDriver(sRemote, sUser, sPassword, sDomain, sModel, eEnv, false);
        }
        /// <summary>
        /// Removes sModel for the chosen environment and passes bForceDelete through. Success needs
        /// nResult above zero and error code 0.
        /// </summary>
        public HostResult RemovePrinterDriver(string sRemote, string sUser, string sPassword, string sDomain, string sModel, EEnvironment eEnv, bool bForceDelete)
        {
            DebugOut.DbgOut("RemovePrinterDriver() Remote {0} ForceDelete? {1}\n", sRemote, bForceDelete);
            string sEnv = "";
            if (eEnv == EEnvironment.x86)
            {
                sEnv = ENVX86; //Windows NT x86;
            }
            if (eEnv == EEnvironment.x64)
            {
                sEnv = ENVX64; //Windows x64;
            }
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                //Driver can be removed only after all printers defining driver are removed.
                ApiKmInst.Result result = core.RemovePrinterDriver(false, sRemote, sModel, sEnv, bForceDelete);
                if ((result.nResult > 0) && (result.nErrorCode == 0))
                {
                    ret.Status = true;
                }
                ret.LastErrorCode = result.nErrorCode;
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Fills alList with the profile entries the core reads from sKxpFile; no remote host is
        /// involved. Each non-blank entry loses its first and last characters, the quotes, so
        /// "\"Office\"" becomes "Office". Blank entries stay as returned, and the stripping happens
        /// even when the call reports failure.
        /// </summary>
        public HostResult GetProfilesFromKxpFile(string sUser, string sPassword, string sDomain, string sModel, string sKxpFile, ref ArrayList alList)
        {
            DebugOut.DbgOut("GetProfilesFromKxpFile()\n");
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                ApiKmInst.Result result = core.GetProfileList(sKxpFile, ref alList);
                for (int i = 0; i < alList.Count; i++)
                {
                    string sValue = (string)alList[i];
                    DebugOut.DbgOut(sValue);
                    if (sValue.Trim() != "")
                    {
                        sValue = sValue.Substring(1, sValue.Length - 2);
                        alList[i] = sValue;
                    }
                }
                if ((result.nResult > 0) && (result.nErrorCode == 0))
                {
                    ret.Status = true;
                }
                ret.LastErrorCode = result.nErrorCode;
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Reads the model recorded in sKxpFile into sModel and removes quotes at either end. The
        /// trimming happens before the success test, so sModel is rewritten even on failure.
        /// AddProfile and SetDefaultProfile call this with their own credentials.
        /// </summary>
        public HostResult GetModelFromKxpFile(string sUser, string sPassword, string sDomain, string sKxpFile, ref string sModel)
        {
            DebugOut.DbgOut("GetModelFromKxpFile()\n");
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                ApiKmInst.Result result = core.GetProfileModel(sKxpFile, ref sModel);

                sModel = sModel.TrimStart('\"');
                sModel = sModel.TrimEnd('\"');

                if ((result.nResult > 0) && (result.nErrorCode == 0))
                {
                    ret.Status = true;
                }
                ret.LastErrorCode = result.nErrorCode;
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /*******************************Inf Model Info********************/
        public bool GetInfModels(string sInfFile, ref ArrayList alList)
        {
            // Loads the model names of an INF into alList through KxInf and returns true whatever
            // the load does.
            KxInf inf = new KxInf();
            inf.LoadModelList(sInfFile, ref alList);
            return true;
        }

        /// <summary>
        /// Returns "" for a null or blank path without touching KxInf; otherwise it returns
        /// whatever KxInf writes into sValue.
        /// </summary>
        public string GetManufacturer(string sInfFile)
        {
            string sValue = "";
            KxInf inf = new KxInf();
            if ((sInfFile == null) || (sInfFile.Trim() == ""))
            {
                sValue = "";
            }
            else
            {
                inf.GetManufacturer(sInfFile, ref sValue);
            }
            return sValue;
        }

        /// <summary>
        /// Returns "0" for a null or blank path; otherwise it returns the version text KxInf
        /// writes.
        /// </summary>
        public string GetInfVersion(string sInfFile)
        {
            string sValue = "";
            KxInf inf = new KxInf();
            if ((sInfFile == null) || (sInfFile.Trim() == ""))
            {
                sValue = "0";
            }
            else
            {
                inf.GetInfVersion(sInfFile, ref sValue);
            }
            return sValue;
        }

        /// <summary>
        /// Returns "" for a null or blank path; otherwise it returns the class KxInf reads from the
        /// INF.
        /// </summary>
        public string GetInfClass(string sInfFile)
        {
            string sValue = "";
            KxInf inf = new KxInf();
            if ((sInfFile == null) || (sInfFile.Trim() == ""))
            {
                sValue = "";
            }
            else
            {
                inf.GetInfClass(sInfFile, ref sValue);
            }
            return sValue;
        }

        /// <summary>
        /// Returns "0" for a null or blank path; otherwise it returns the display version KxInf
        /// writes.
        /// </summary>
        public string GetInfDisplayVersion(string sInfFile)
        {
            string sValue = "0";
            KxInf inf = new KxInf();
            if ((sInfFile == null) || (sInfFile.Trim() == ""))
            {
                sValue = "0";
            }
            else
            {
                inf.GetDisplayVersion(sInfFile, ref sValue);
            }
            return sValue;
        }

        /// <summary>
        /// Builds the model key from a model name. The result is trimmed only at both ends, so a
        /// run of spaces inside the name, which splits into empty words, is kept.
        /// </summary>
        public string GetModelKeyFromName(string sModelName)
        {
            StringBuilder sb = new StringBuilder();

            // Words found in the OEM string list are dropped, ignoring case, and the rest are
            // joined with spaces. bFound is true when a word is found in that list. For
            // example, if "Xyz" is an OEM string, "Xyz Model 100" gives "Model 100".
            foreach (string sTmp in sModelName.Split(new char[] { ' ' }))
            {
                bool bFound = false;
                foreach (string sOem in alOemStrings)
                {
                    if (sTmp.ToLower() == sOem.ToLower())
                    {
                        bFound = true;
                    }
                }
                if (!bFound)
                {
                    sb.Append(sTmp);
                    sb.Append(" ");
                }
            }
            string sExtractModel = sb.ToString();
            // One specific model name, compared ignoring case after the OEM words are removed,
            // gets a fixed word put back in front, separated by a space.
            string sRefCheckModel = "FS-C1020MFP";
            sRefCheckModel = sRefCheckModel.ToLower();
            if (sExtractModel.Trim().ToLower() == sRefCheckModel)
            {
                sExtractModel = "Jalrovik " + sExtractModel;
            }
            // Trim removes the trailing space the loop leaves after the last word.
            return sExtractModel.Trim();
        }

        /// <summary>
        /// True when sModelName equals an entry of the UPD list, ignoring case; the loop does not
        /// stop early, which does not change the result.
        /// </summary>
        public bool IsUPD(string sModelName)
        {
            bool bUPD = false;
            foreach (string strInList in alUpdList)
            {
                if (sModelName.ToLower() == strInList.ToLower())
                {
                    bUPD = true;
                }
            }
            return bUPD;
        }

        //*********PostInstModelSupport begin**************
        public HostResult GetDeviceSettings(string sRemote, string sUser, string sPassword, string sDomain, string sPrinterName, ref DeviceSettingsObject deviceSettings)
        {
            // Reads all device settings of a printer. The SDK call with no feature arguments makes
            // the core write them to an .nkxp file and return its quoted path in sAddiInfo.
            // NkxpHelper then loads that file into the six parts of deviceSettings. An exception
            // while loading sets Status false, and LastErrorCode keeps the core's code.
            HostResult res = new HostResult();
            DebugOut.DbgOut("GetDeviceSettings()\n");
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                ApiKmInst.Result result = core.GetPrinterDataViaSdk(IntPtr.Zero, false, sRemote, sPrinterName);

                if ((result.nResult > 0) && (result.nErrorCode == 0))
                {
                    res.Status = true;
                    string sNkxpFilePath = result.sAddiInfo;
                    sNkxpFilePath = sNkxpFilePath.TrimStart('\"');
                    sNkxpFilePath = sNkxpFilePath.TrimEnd('\"');
                    try
                    {
                        NkxpHelper nkxpHelper = new NkxpHelper();
                        nkxpHelper.Init(sNkxpFilePath);
                        nkxpHelper.Load();
                        deviceSettings.AdministratorSettingsObject = nkxpHelper.GetAdminstratorFeature();
                        deviceSettings.UserSettingObject = nkxpHelper.GetUserSettingsFeature();
                        deviceSettings.PdlSettingObject = nkxpHelper.GetPdlSettingsFeature();
                        deviceSettings.CompatibilitySettingObject = nkxpHelper.GetCompatibilitySettingsFeature();
                        deviceSettings.DeviceOptionObject = nkxpHelper.GetDeviceOptionsObject();
                        deviceSettings.PolicyManagerObject = nkxpHelper.GetPolicyManagerObject();
                        FileInfo fi = new FileInfo(sNkxpFilePath);
                        // After a successful load the file is deleted unless debug output is on,
                        // in which case it is left in place. A load that throws skips the delete.
                        if (DebugOut.EnableDebug == false && fi.Exists)
                        {
                            fi.Delete();
                        }
                    }
                    catch (System.Exception)
                    {
                        res.Status = false;
                    }
                }
                res.LastErrorCode = result.nErrorCode;
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }

            return res;
        }
        /// <summary>
        /// Writes deviceSettings to a printer by serializing them to a temporary .nkxp file,
        /// handing its path to the core and deleting the file afterwards. There is no try block, so
        /// an exception from CreateNKXP or the core call leaves the file in place and reaches the
        /// caller.
        /// </summary>
        public HostResult SetDeviceSettings(string sRemote, string sUser, string sPassword, string sDomain, string sPrinterName, DeviceSettingsObject deviceSettings)
        {
            HostResult res = new HostResult();
            DebugOut.DbgOut("SetDeviceSettings()\n");
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                // A GUID file name keeps concurrent calls from sharing a temporary file. The
                // folder is temp under CommonApplicationData and is created when missing.
                string sUniqueId = Guid.NewGuid().ToString() + ".nkxp";
                string filePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\temp";
                DirectoryInfo directory = new DirectoryInfo(filePath);
                if (directory.Exists == false)
                {
                    System.IO.Directory.CreateDirectory(filePath);
                }
                filePath = filePath + "\\" + sUniqueId;
                FileInfo fi = new FileInfo(filePath);
                if (fi.Exists)
                {
                    fi.Delete();
                }

                NkxpHelper.CreateNKXP(deviceSettings, filePath);
                ApiKmInst.Result result = core.SetPrinterDataViaSdkNkxp(IntPtr.Zero, false, sRemote, sPrinterName, filePath);

                if ((result.nResult > 0) && (result.nErrorCode == 0))
                {
                    res.Status = true;
                }
                res.LastErrorCode = result.nErrorCode;
                // FileInfo caches its state from the earlier Exists check, made before the file
                // was written, so Refresh is needed before the file can be seen and deleted.
                fi.Refresh();
                if (fi.Exists)
                {
                    fi.Delete();
                }
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }

            return res;
        }
        //*********PostInstModelSupport end*****************


        //*************DeviceSettingsPage MDX Featurelist Based APIs **********
        public HostResult ResetCompatibility(string sRemote, string sUser, string sPassword, string sDomain, string sPrinterName)
        {
            // Writes "0" to the eCompatibility feature with selector 5. Success needs nResult
            // above zero and error code 0.
            DebugOut.DbgOut("ResetCompatibility() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                string sValue = "0";//make it default
                ApiKmInst.Result result = core.SetPrinterDataViaSdk(IntPtr.Zero, false, sRemote, sPrinterName, ApiKmInst.EDriverMainFeature.eCompatibility, 5, sValue);
                if ((result.nResult > 0) && (result.nErrorCode == 0))
                {
                    ret.Status = true;
                }
                ret.LastErrorCode = result.nErrorCode;
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }

        /// <summary>
        /// Writes "1" or "0" to the eDeviceOption feature with selector 1, according to bEnable.
        /// </summary>
        public HostResult SetDeviceOptionHarddisk(string sRemote, string sUser, string sPassword, string sDomain, string sPrinterName, bool bEnable)
        {
            DebugOut.DbgOut("SetDeviceOptionHarddisk() Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                string sValue = "0";//make it default
                if (bEnable)
                {
                    sValue = "1";
                }
                ApiKmInst.Result result = core.SetPrinterDataViaSdk(IntPtr.Zero, false, sRemote, sPrinterName, ApiKmInst.EDriverMainFeature.eDeviceOption, 1, sValue);
                if ((result.nResult > 0) && (result.nErrorCode == 0))
                {
                    ret.Status = true;
                }
                ret.LastErrorCode = result.nErrorCode;
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }

            return ret;
        }
        /// <summary>
        /// Sends the device-settings administrator password to the eAdministrator feature with
        /// selector 22. As a check, success follows the convention of error code 1 with nResult
        /// above zero.
        /// </summary>
        public HostResult CheckDeviceSettingsAdministratorPassword(string sRemote, string sUser, string sPassword, string sDomain,
                     string sPrinterName, string sDeviceSettingAdminPassword)
        {
            DebugOut.DbgOut("CheckDeviceSettingsAdministratorPassword () Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                ApiKmInst.Result result = core.SetPrinterDataViaSdk(IntPtr.Zero, false, sRemote, sPrinterName, ApiKmInst.EDriverMainFeature.eAdministrator, 22, sDeviceSettingAdminPassword);
                if ((result.nResult > 0) && (result.nErrorCode == 1))
                {
                    ret.Status = true;
                }
                ret.LastErrorCode = result.nErrorCode;
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }
        /// <summary>
        /// Same check for the lock-settings password, using selector 23.
        /// </summary>
        public HostResult CheckDeviceSettingsAdministratorLockSettingsPassword(string sRemote, string sUser, string sPassword, string sDomain,
            string sPrinterName, string sDeviceSettingLockSettingPassword)
        {
            DebugOut.DbgOut("CheckDeviceSettingsAdministratorLockSettingsPassword () Remote {0}\n", sRemote);
            HostResult ret = new HostResult();
            HostControllerPool pool = HostControllerPool.Instance;
            ApiKmInst core = null;
            lock (locker)
            {
                core = pool.GetCore(sUser, sPassword, sDomain);
                if ((core == null) && (!_appExit))
                {
                    pool.StartCore(sUser, sPassword, sDomain);
                    core = pool.GetCore(sUser, sPassword, sDomain);
                }
            }
            if (core != null)
            {
                ApiKmInst.Result result = core.SetPrinterDataViaSdk(IntPtr.Zero, false, sRemote, sPrinterName, ApiKmInst.EDriverMainFeature.eAdministrator, 23, sDeviceSettingLockSettingPassword);
                if ((result.nResult > 0) && (result.nErrorCode == 1))
                {
                    ret.Status = true;
                }
                ret.LastErrorCode = result.nErrorCode;
            }
            else
            {
                DebugOut.DbgOut(" Somehow the process is not started\n");
            }
            return ret;
        }



        /// <summary>
        /// Shuts down every pooled core and always returns false. Unlike OnApplicationExit, it does
        /// not set the exit flag, so a later action can start a new core.
        /// </summary>
        public bool ShutDown(bool shutdown)
        {
            DebugOut.DbgOut("TestShutDown\n");
            bool bRet = false;
            HostControllerPool.Instance.ShutdownAll();
            return bRet;
        }

        /*************************************************/
        
        public EEnvironment GetInfDriverType(string sInfFile)
        {
            // Maps the INF's numeric type: 1 gives x86, 2 gives x64, and 0, 3 or any other value
            // give none.
            KxInf xf = new KxInf();
            int nEnvType = xf.GetInfDriverType(sInfFile);
            EEnvironment eEnv = EEnvironment.none;
            switch (nEnvType)
            {
                case 0:
                    eEnv = EEnvironment.none;
                    break;
                case 3:
                    eEnv = EEnvironment.none;
                    break;
                case 1:
                    eEnv = EEnvironment.x86;
                    break;
                case 2:
                    eEnv = EEnvironment.x64;
                    break;
            }
            return eEnv;
        }

        /// <summary>
        /// Classifies a driver INF by looking only at the first model it lists. A KX driver is eKX,
        /// becoming eKXPS or eFAX when that model name contains "xps" or "fax", with fax winning if
        /// both appear. Otherwise a mini driver is classed by the model's data file and then by
        /// "xps" in its name. Anything else may still be GX or GX XPS.
        /// </summary>
        public EDriverCategory GetInfDriverCategory(string sInfFile)
        {
            EDriverCategory eDrvType = EDriverCategory.eOTHER;
            KxInf xf = new KxInf();
            if (xf.IsKXDriver(sInfFile))
            {
                ArrayList alModel = new ArrayList();
                xf.LoadModelList(sInfFile, ref alModel);
                eDrvType = EDriverCategory.eKX;
                if (alModel.Count > 0)
                {
                    string sModel = (string)alModel[0];
                    if (sModel.ToLower().Contains("xps"))
                    {
                        eDrvType = EDriverCategory.eKXPS;
                    }
                    if (sModel.ToLower().Contains("fax"))
                    {
                        eDrvType = EDriverCategory.eFAX;
                    }
                }
            }
            // True exactly when the KX test failed, since every KX path sets a category other than
            // eOTHER.
            if (eDrvType == EDriverCategory.eOTHER)
            {
                if (xf.IsMiniDriver(sInfFile))
                {
                    ArrayList alModel = new ArrayList();
                    xf.LoadModelList(sInfFile, ref alModel);
                    eDrvType = EDriverCategory.eOTHER;
                    if (alModel.Count > 0)
                    {
                        string sModel = (string)alModel[0];
                        string sDatafile = "";
                        xf.GetInfDataFile(sInfFile, sModel, ref sDatafile);
                        // A ".gpd" data file gives eMINIPCL and ".ppd" gives eMINIKPDL, with the
                        // later test winning if a name contains both. An "xps" model name then
                        // turns either into eMINIXPS, so model "Acme XPS 100" with acme.gpd ends
                        // as eMINIXPS. A mini driver matching neither stays eOTHER.
                        if (sDatafile != "")
                        {
                            if (sDatafile.ToLower().Contains(".gpd"))
                            {
                                eDrvType = EDriverCategory.eMINIPCL;
                            }
                            if (sDatafile.ToLower().Contains(".ppd"))
                            {
                                eDrvType = EDriverCategory.eMINIKPDL;
                            }
                        }
                    }
                    if (alModel.Count > 0)
                    {
                        string sModel = (string)alModel[0];
                        if ((eDrvType == EDriverCategory.eMINIPCL || eDrvType == EDriverCategory.eMINIKPDL)
                            && sModel.ToLower().Contains("xps"))
                        {
                            eDrvType = EDriverCategory.eMINIXPS;
                        }
                    }
                }
                else
                {
                    ArrayList alModel = new ArrayList();
                    xf.LoadModelList(sInfFile, ref alModel);
                    if (alModel.Count > 0)
                    {
                        string sModel = (string)alModel[0];
                        // A non-KX, non-mini INF is GX only when KxInf says its first model is,
                        // and "xps" in that model's name then gives eGXXPS.
                        if (xf.IsKxModelGx(sInfFile, sModel))
                        {
                            eDrvType = EDriverCategory.eGX;
                            if (sModel.ToLower().Contains("xps"))
                            {
                                eDrvType = EDriverCategory.eGXXPS;
                            }
                        }
                    }
                }
            }
            return eDrvType;
        }

        /// <summary>
        /// Thin wrappers follow. Each query builds its own KxInf, so nothing is cached between
        /// calls. The Model and Kx forms read a model's entry in an INF, and the Mdx forms read an
        /// MDX file.
        /// </summary>
        public bool IsKxModelColor(string sInfFile, string sModelName)
        {
            KxInf xf = new KxInf();
            return xf.IsKxModelColor(sInfFile, sModelName);
        }

        public bool IsMdxColor(string sMdxFile)
        {
            KxInf xf = new KxInf();
            return xf.IsMdxColor(sMdxFile);
        }

        public bool IsKxModelJapanese(string sInfFile, string sModelName)
        {
            KxInf xf = new KxInf();
            return xf.IsKxModelJapanese(sInfFile, sModelName);
        }

        public bool IsMdxJapanese(string sMdxFile)
        {
            KxInf xf = new KxInf();
            return xf.IsMdxJapanese(sMdxFile);
        }

        /// <summary>
        /// Decodes a packed version in which bits 8 to 15 hold the major number and bits 0 to 7 the
        /// minor. For example, 0x0601 gives major 6, minor 1 and eOsWin7, and 0x0502 gives
        /// eOsWin2k3. Zero gives eAny, and any pair not listed leaves eNone.
        /// </summary>
        public EOS GetInfMinOs(string sInfFile)
        {
            EOS minOs = EOS.eNone;
            KxInf xf = new KxInf();
            int n = xf.GetInfMinOs(sInfFile);
            int ha = (n >> 8) & 0xFF;
            int lo = (n & 0xFF);
            if (n == 0) { minOs = EOS.eAny; }
            if (ha == 5 && lo == 0) { minOs = EOS.eOsWin2k; }
            if (ha == 5 && lo == 1) { minOs = EOS.eOsWinXp; }
            if (ha == 5 && lo == 2) { minOs = EOS.eOsWin2k3; }
            if (ha == 6 && lo == 0) { minOs = EOS.eOsWinVista; }
            if (ha == 6 && lo == 1) { minOs = EOS.eOsWin7; }
            return minOs;
        }

        public bool IsKxModelSnmpSupport(string sInfFile, string sModelName)
        {
            KxInf xf = new KxInf();
            return xf.IsKxModelSnmpSupport(sInfFile, sModelName);
        }

        public bool IsMdxSnmpSupport(string sMdxFile)
        {
            KxInf xf = new KxInf();
            return xf.IsMdxSnmpSupport(sMdxFile);
        }

        /// <summary>
        /// Returns KxInf's number as it is, with no mapping; GetMdxPdfVersion does the same for an
        /// MDX file.
        /// </summary>
        public int GetKxModelPdfVersion(string sInfFile, string sModelName)
        {
            KxInf xf = new KxInf();
            return xf.GetModelPdfVersion(sInfFile, sModelName);
        }

        public int GetMdxPdfVersion(string sMdxFile)
        {
            KxInf xf = new KxInf();
            return xf.GetMdxPdfVersion(sMdxFile);
        }


        public bool IsModelGrayCheckCass1(string sInfFile, string sModelName)
        {
            KxInf xf = new KxInf();
            return xf.IsModelGrayCheckCass1(sInfFile, sModelName);
        }

        public bool IsMdxGrayCheckCass1(string sMdxFile)
        {
            KxInf xf = new KxInf();
            return xf.IsMdxGrayCheckCass1(sMdxFile);
        }

        public bool IsModelSupportUserLogin(string sInfFile, string sModelName)
        {
            KxInf xf = new KxInf();
            return xf.IsModelSupportUserLogin(sInfFile, sModelName);
        }

        public bool IsMdxSupportUserLogin(string sMdxFile)
        {
            KxInf xf = new KxInf();
            return xf.IsMdxSupportUserLogin(sMdxFile);
        }

        public bool IsModelSupportJobAccountAndPanel(string sInfFile, string sModelName)
        {
            KxInf xf = new KxInf();
            return xf.IsModelSupportJobAccountAndPanel(sInfFile, sModelName);
        }

        public bool IsMdxSupportJobAccountAndPanel(string sMdxFile)
        {
            KxInf xf = new KxInf();
            return xf.IsMdxSupportJobAccountAndPanel(sMdxFile);
        }

        public int GetModelUserLoginIDLength(string sInfFile, string sModelName)
        {
            KxInf xf = new KxInf();
            return xf.GetModelUserLoginIDLength(sInfFile, sModelName);
        }

        public int GetMdxUserLoginIDLength(string sMdxFile)
        {
            KxInf xf = new KxInf();
            return xf.GetMdxUserLoginIDLength(sMdxFile);
        }

        public bool IsModelDisableReverseOrder(string sInfFile, string sModelName)
        {
            KxInf xf = new KxInf();
            return xf.IsModelDisableReverseOrder(sInfFile, sModelName);
        }

        public bool IsMdxDisableReverseOrder(string sMdxFile)
        {
            KxInf xf = new KxInf();
            return xf.IsMdxDisableReverseOrder(sMdxFile);
        }

        public bool IsModelFrontPanel(string sInfFile, string sModelName)
        {
            KxInf xf = new KxInf();
            return xf.IsModelFrontPanel(sInfFile, sModelName);
        }

        public bool IsMdxFrontPanel(string sMdxFile)
        {
            KxInf xf = new KxInf();
            return xf.IsMdxFrontPanel(sMdxFile);
        }

        public bool IsModelJobEmailNotification(string sInfFile, string sModelName)
        {
            KxInf xf = new KxInf();
            return xf.IsModelJobEmailNotification(sInfFile, sModelName);
        }

        public bool IsMdxJobEmailNotification(string sMdxFile)
        {
            KxInf xf = new KxInf();
            return xf.IsMdxJobEmailNotification(sMdxFile);
        }

        /// <summary>
        /// Reads feature selector 2 of a model; GetMdxExtUserLogin reads the same selector from an
        /// MDX file.
        /// </summary>
        public int GetModelExtUserLogin(string sInfFile, string sModelName)
        {
            KxInf xf = new KxInf();
            return xf.GetModelFeature(sInfFile, sModelName, 2);
        }

        public int GetMdxExtUserLogin(string sMdxFile)
        {
            KxInf xf = new KxInf();
            return xf.GetMdxFeature(sMdxFile, 2);
        }

        /// <summary>
        /// Reads feature selector 3 of a model; GetMdxMaxUserName reads the same selector from an
        /// MDX file.
        /// </summary>
        public int GetModelMaxUserName(string sInfFile, string sModelName)
        {
            KxInf xf = new KxInf();
            return xf.GetModelFeature(sInfFile, sModelName, 3);
        }

        public int GetMdxMaxUserName(string sMdxFile)
        {
            KxInf xf = new KxInf();
            return xf.GetMdxFeature(sMdxFile, 3);
        }

        /// <summary>
        /// True only when feature selector 7 is exactly 1; any other value, including other nonzero
        /// values, gives false.
        /// </summary>
        public bool IsModelSupportDisableMediaType(string sInfFile, string sModelName)
        {
            bool bDisableMediaType = false;
            KxInf xf = new KxInf();
            if (xf.GetModelFeature(sInfFile, sModelName, 7) == 1)
            {
                bDisableMediaType = true;
            }
            return bDisableMediaType;
        }

        /// <summary>
        /// MDX form of the selector 7 test: true only for a value of exactly 1.
        /// </summary>
        public bool IsMdxSupportDisableMediaType(string sMdxFile)
        {
            bool bDisableMediaType = false;
            KxInf xf = new KxInf();
            if (xf.GetMdxFeature(sMdxFile, 7) == 1)
            {
                bDisableMediaType = true;
            }
            return bDisableMediaType;
        }

        /// <summary>
        /// Reads feature selector 5 of a model; GetMdxSupportUserBox reads the same selector from
        /// an MDX file.
        /// </summary>
        public int GetModelSupportUserBox(string sInfFile, string sModelName)
        {
            KxInf xf = new KxInf();
            return xf.GetModelFeature(sInfFile, sModelName, 5);
        }

        public int GetMdxSupportUserBox(string sMdxFile)
        {
            KxInf xf = new KxInf();
            return xf.GetMdxFeature(sMdxFile, 5);
        }
    }
}
