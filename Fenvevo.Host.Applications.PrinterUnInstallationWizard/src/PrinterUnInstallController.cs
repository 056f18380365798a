/*
 * Wraps HostController calls that query and remove printers and printer drivers on a remote host,
 * passing the login that HostInfoManager holds for that host. That login is kept in the shared
 * hostinf field, and the two driver-enumeration methods never load it themselves, so their results
 * depend on which host the previous call loaded. Ishost32bit reads the host's OS type, and the
 * removal methods use it to map printer and additional drivers onto the x86 and x64 environments.
 * Results come back as HostResult status flags or error codes, and dv_UnInstallation packs two
 * codes into a comma-separated string.
 */
using Fenvevo.Host.HostController;
using Fenvevo.Host.Applications.HostInfo;
using log4net;
using Fenvevo.Core.Security.Protection;

namespace Fenvevo.Host.Applications.PrinterUnInstallationWizard
{
    class PrinterUnInstallController
    {
        bool started;
        int started_errorcode;
        /// <summary>
        /// Most public methods reload this for the host they are given. AdditionalDriverList,
        /// DriverList and dv_UnInstallation's removal calls do not reload it, so they use whatever
        /// credentials were loaded last, by the constructor or an earlier call.
        /// </summary>
        HostLoginInfo hostinf = new HostLoginInfo();
        private ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Leaves hostinf as an empty HostLoginInfo until a method loads the login for a host.
        /// </summary>
        public PrinterUnInstallController()
        {
        }
       

        public bool IsHostAuthorized(string HostName)
        {
            // This also replaces the shared login, so later DriverList or AdditionalDriverList
            // calls use this host's credentials.
            hostinf = HostInfoManager.Instance.GetHostLoginInfo(HostName);
            // The password is masked before the line is formatted, and the whole line then goes
            // through LogProtector before it is logged.
            string strLog = string.Format("PrinterUnInstallController: IsHostAuthorized: HostName \"{0}\", hostinf.UserName \"{1}\", hostinf.Password \"{2}\", hostinf.Domain \"{3}\"", HostName, hostinf.UserName, "********", hostinf.Domain);
            logger.Debug(LogProtector.Protect(strLog));
            HostResult Result = HostController.HostController.Instance.IsAuthorized(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain);
            logger.Debug("PrinterUnInstallationController(string HostName) " + HostName + "   " + Result.Status.ToString());
            return Result.Status;
        }
        /// <summary>
        /// Loads the login up front so DriverList and AdditionalDriverList can be called straight
        /// away for this host.
        /// </summary>
        public PrinterUnInstallController(string  HostName)
        {
            hostinf = HostInfoManager.Instance.GetHostLoginInfo(HostName);
        }
        /// <summary>
        /// Checks whether the remote server supports RPC.
        /// </summary>
        /// <param name="HostName"></param>
        /// <returns></returns>
        public bool IsRPCsupported(string HostName)
        {
            hostinf = HostInfoManager.Instance.GetHostLoginInfo(HostName);
            // Only the Status flag is returned; the HostResult error code is dropped.
            return HostController.HostController.Instance.IsServerSupportRPC(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain).Status;
        }

        public DriverObject IsDriverInstalled(string HostName, string DriverName, bool Drivertype)
        {
            HostResult Result;
            DriverObject driverObj = new DriverObject();
            hostinf = HostInfoManager.Instance.GetHostLoginInfo(HostName);
            // true queries the x86 environment and false the x64 one.
            if (Drivertype)
            {
                Result = HostController.HostController.Instance.GetInstalledDriverInfo(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, DriverName, HostController.HostController.EEnvironment.x86, ref driverObj);
            }
            else
            {
                Result = HostController.HostController.Instance.GetInstalledDriverInfo(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, DriverName, HostController.HostController.EEnvironment.x64, ref driverObj);
            }
            // A failed lookup gives null rather than an empty DriverObject, so callers must check
            // for null.
            if (Result.Status == true)
            {
                return driverObj;
            }
            return null;

        }
        
        public PrinterList PrinterDriverList(string HostName)
        {
            hostinf = HostInfoManager.Instance.GetHostLoginInfo(HostName);
            PrinterList pl = new PrinterList();
            // The caller never sees the HostResult, so the list is returned whether or not
            // EnumPrinters succeeded; only the debug log shows its count.
            HostResult Result = HostController.HostController.Instance.EnumPrinters(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, ref pl);

            if (Result.Status == true)
            {
                for (int i = 0; i < pl.Count; i++)
                {
                   
                }
            }
            logger.Debug("PrinterUnInstallationController(string HostName)PrinterList " + HostName + "   " + pl.Count.ToString());
            return pl;
            
        }

        public DriverList AdditionalDriverList(string HostName, bool drivertype)
        {
            DriverList dl = new DriverList();
            HostResult Result = new HostResult();
            // Here true lists x64 drivers and false lists x86, the reverse of DriverList's flag.
            // The call's HostResult is ignored, so a failed enumeration returns the list as
            // EnumDrivers left it.
            if (drivertype)
            {
                 HostController.HostController.Instance.EnumDrivers(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, HostController.HostController.EEnvironment.x64, ref dl);
                
            }
            else
            {
                 HostController.HostController.Instance.EnumDrivers(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, HostController.HostController.EEnvironment.x86, ref dl);
            }
            logger.Debug("PrinterUnInstallationController(string HostName)ADDLList "  + HostName + "   " + dl.Count.ToString());
            return dl;
        }
        public DriverList DriverList(string HostName, bool drivertype)
        {
            DriverList dl = new DriverList();
            HostResult Result = new HostResult();
            // true lists x86 drivers and false lists x64; the HostResult is ignored, as in
            // AdditionalDriverList.
            if (drivertype)
            {
                //x32
                HostController.HostController.Instance.EnumDrivers(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, HostController.HostController.EEnvironment.x86, ref dl);

            }
            else
            {
                //x64
                HostController.HostController.Instance.EnumDrivers(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, HostController.HostController.EEnvironment.x64, ref dl);
            }
            logger.Debug("PrinterUnInstallationController(string HostName)DriverLList " +  HostName + "   " + dl.Count.ToString());
            return dl;
        }

        public bool Ishost32bit(string HostName)
        {
            hostinf = HostInfoManager.Instance.GetHostLoginInfo(HostName);
            bool os_Is32bit = false;
            OSINFO osinfo = new OSINFO();
            if (HostController.HostController.Instance.GetSystemInfo(HostName, hostinf.UserName, hostinf.Password,hostinf.Domain,  osinfo).Status)
            {
                // The comparison is exact and case-sensitive: only "X86-based PC" gives true,
                // while "x64-based PC", any other string or a failed GetSystemInfo call all give
                // false.
                if (osinfo.sOsType == "X86-based PC")
                {
                    os_Is32bit = true;
                }

                if (osinfo.sOsType == "x64-based PC")
                {
                    os_Is32bit = false;

                }

                return os_Is32bit;
            }

            return os_Is32bit;
        }

        /// <summary>
        /// Removes DriverName from each of the x86 and x64 environments that lists it, and reports
        /// the two error codes as "first,second". On a 32-bit host the x86 code comes first; on any
        /// other host the x64 code comes first. If the driver is in the first environment but not
        /// the second, the result ends with a bare comma, such as "0,". If it is not in the first,
        /// the result is empty even when the second removal ran. Example: on a 32-bit host, x86
        /// removal returns 0 and x64 returns 5, giving "0,5".
        /// </summary>
        public string dv_UnInstallation(string DriverName,string HostName)
        {
            string ErrorCode="";
            bool printerDriverAvailable = false;
            bool additionalDriverAvailable = false;
            // Ishost32bit reloads hostinf for HostName, so the enumerations and removals below use
            // this host's credentials.
            bool host32bit = Ishost32bit(HostName);
            HostResult hr = new HostResult();
            HostResult hr1 = new HostResult(); 
            DriverList printerDriverList = new DriverList();
            DriverList additionalDriverList = new DriverList();
            // Whatever the host's bitness, the first list holds x86 drivers and the second x64,
            // following DriverList's flag.
            printerDriverList = DriverList(HostName, true);
            additionalDriverList = DriverList(HostName, false);
            logger.Debug("PrinterUnInstallationController(string HostName)DriverLList " + HostName + "   " + DriverName);
            logger.Debug("FENVEVO ----driver Uninstallation before forloop inisde  driverapi" + DriverName);
            if (host32bit)
            {
                for (int i = 0; i < printerDriverList.Count; i++)
                {
                    // Every matching entry triggers a removal, and hr keeps only the last result.
                    if (printerDriverList[i].DriverName == DriverName)
                    {
                        printerDriverAvailable = true ;

                        logger.Debug("FENVEVO ----driver Uninstallation after forloop32 inisde  driverapi of host 32 bit" + DriverName);

                        hr = HostController.HostController.Instance.RemovePrinterDriver(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, DriverName, HostController.HostController.EEnvironment.x86);

                        logger.Debug("FENVEVO ----driver Uninstallation after forloop 32 bit inisde  driverapi errorcode" + hr.LastErrorCode.ToString());


                    }
                }
                for (int i = 0; i < additionalDriverList.Count; i++)
                {
                    if (additionalDriverList[i].DriverName == DriverName)
                    {

                        additionalDriverAvailable = true;

                        logger.Debug("FENVEVO ----driver Uninstallation after forloop 64 bit inisde  driverapi of host 32 bit" + DriverName);

                         hr1 = HostController.HostController.Instance.RemovePrinterDriver(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, DriverName, HostController.HostController.EEnvironment.x64);

                        logger.Debug("FENVEVO ----driver Uninstallation after forloop 64 bit inisde  driverapi errorcode" + hr1.LastErrorCode.ToString());
                    }
                }

                if (printerDriverAvailable == true && additionalDriverAvailable != false)
                {
                    // hr and hr1 start as fresh HostResult objects; a code is included only when
                    // its flag shows that a matching removal set it.
                    ErrorCode = hr.LastErrorCode.ToString() + "," + hr1.LastErrorCode.ToString();
                }
                else if (printerDriverAvailable == true && additionalDriverAvailable == false)
                {
                    ErrorCode = hr.LastErrorCode.ToString() + ",";
                }
            }
            else
            {
                for (int i = 0; i < printerDriverList.Count; i++)
                {
                    if (printerDriverList[i].DriverName == DriverName)
                    {
                        // On this branch the flags swap roles: additionalDriverAvailable tracks
                        // the x86 match and printerDriverAvailable the x64 match, which is why the
                        // x64 code in hr1 comes first below.
                        additionalDriverAvailable = true;

                        logger.Debug("FENVEVO ----driver Uninstallation after forloop32 inisde  driverapi of host 64 bit" + DriverName);

                         hr = HostController.HostController.Instance.RemovePrinterDriver(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, DriverName, HostController.HostController.EEnvironment.x86);

                        logger.Debug("FENVEVO ----driver Uninstallation after forloop 32 bit inisde  driverapi errorcode" + hr.LastErrorCode.ToString());


                    }
                }
                for (int i = 0; i < additionalDriverList.Count; i++)
                {
                    if (additionalDriverList[i].DriverName == DriverName)
                    {
                        printerDriverAvailable = true;
                        logger.Debug("FENVEVO ----driver Uninstallation after forloop 64 bit inisde  driverapi of host 64 bit" + DriverName);

                        hr1 = HostController.HostController.Instance.RemovePrinterDriver(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, DriverName, HostController.HostController.EEnvironment.x64);

                        logger.Debug("FENVEVO ----driver Uninstallation after forloop 64 bit inisde  driverapi errorcode" + hr1.LastErrorCode.ToString());

                    }
                }
                if (printerDriverAvailable == true && additionalDriverAvailable != false)
                {
                    ErrorCode = hr1.LastErrorCode.ToString() + "," + hr.LastErrorCode.ToString();
                    logger.Debug("FENVEVO ----driver Uninstallation after forloop 64 bit both are present" + ErrorCode.ToString());
                }

                else if (printerDriverAvailable == true && additionalDriverAvailable == false)
                {
                    ErrorCode = hr1.LastErrorCode.ToString() + ",";
                    logger.Debug("FENVEVO ----driver Uninstallation after forloop 64 bit alone present" + ErrorCode.ToString()+ "  "+hr1.LastErrorCode.ToString());
                }
            }
            return ErrorCode;
        }

        public int driverUnInstallation(string DriverName,  string HostName)
        {
            HostResult Result = new HostResult();
            // Ishost32bit loads this host's login before the removal uses it; a 32-bit result
            // removes from x86, and any other result, including a failed OS query, removes from
            // x64.
            if (Ishost32bit(HostName))
            {
                Result = HostController.HostController.Instance.RemovePrinterDriver(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, DriverName, HostController.HostController.EEnvironment.x86);
            }
            else
            {
                Result = HostController.HostController.Instance.RemovePrinterDriver(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, DriverName, HostController.HostController.EEnvironment.x64);
            }

            return Result.LastErrorCode;
        }
        public int Add_driverUnInstallation(string AddDriverName, string HostName)
        {
            HostResult Result=new HostResult();
            // The mapping is the reverse of driverUnInstallation's: a 32-bit host removes from
            // x64, and any other result removes from x86.
            if (Ishost32bit(HostName))
            {
             Result = HostController.HostController.Instance.RemovePrinterDriver(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, AddDriverName, HostController.HostController.EEnvironment.x64);
            }
            else
            {
             Result = HostController.HostController.Instance.RemovePrinterDriver(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, AddDriverName, HostController.HostController.EEnvironment.x86);
            }

            return Result.LastErrorCode;
        }
        /// <summary>
        /// The printer uninstallation.
        /// </summary>
        /// <returns>The uninstallation.</returns>
        /// <param name="HostName">Host name.</param>
        /// <param name="PrinterName">Printer name.</param>
        public int printerUnInstallation(string HostName, string PrinterName, bool DeletePrinterDriver)
        {
            logger.Debug("FENVEVO ----Printer Uninstallation  inisde  printerapi" + PrinterName + "---------" + HostName);

            HostResult Result = new HostResult();
            // Returns LastErrorCode directly and does not check Status.
            hostinf = HostInfoManager.Instance.GetHostLoginInfo(HostName);
            Result = HostController.HostController.Instance.RemovePrinter(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, PrinterName);

            logger.Debug("FENVEVO ----Printer Uninstallation  inisde  printerapi errorcode" + Result.LastErrorCode.ToString());
            return Result.LastErrorCode;
        }
       
        /// <summary>
        /// Gets the model key for a driver name.
        /// </summary>
        /// <returns>The model key.</returns>
        /// <param name="DriverName">Driver name.</param>
        public string GetModelFromDriver(string DriverName)
        {
            // Needs only the driver name and leaves hostinf untouched.
            return HostController.HostController.Instance.GetModelKeyFromName(DriverName);
        }

        ~PrinterUnInstallController()
        {
        }
    }
}
