/*
 * Wraps the HostController singleton for the printer upgrade wizard. Most methods first load the
 * host's login info from HostInfoManager into the shared hostinf field. They then pass host name,
 * user name, password and domain, usually with an x86 or x64 environment, to one HostController
 * call, and log and return its status, error code or filled list. AdditionalDriverList does not
 * reload hostinf, so it uses whichever host the constructor or a previous call loaded last. The
 * INF helpers for version, driver type and models take only a file path, and checkForDriver and
 * checkForAddlDriver combine them with parseAndconvert to judge each configured driver of a host
 * entry.
 */
using System;
using System.Collections;
using Fenvevo.Host.Applications.HostInfo;
using Fenvevo.Host.HostController;
using log4net;
using System.Windows.Forms;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;


namespace Fenvevo.Host.Applications.PrinterUpgradeWizard
{
	/// <summary>
	/// Provides interface to Host controller APIs and device API.
	/// </summary>
    internal class PrinterUpgradeController
    {
        #region Public Methods

        /// <summary>
        /// Leaves hostinf as an empty HostLoginInfo. Methods that reload credentials are
        /// unaffected, but AdditionalDriverList uses these empty values until another call loads a
        /// host.
        /// </summary>
        public PrinterUpgradeController()
        {
        }

        bool started = false;
        int started_errorcode = 0;
        /// <summary>
        /// Holds the credentials of the host most recently looked up. Each method that calls
        /// GetHostLoginInfo replaces it, so interleaved calls for different hosts on one instance
        /// share this single field.
        /// </summary>
        Fenvevo.Host.Applications.HostInfo.HostLoginInfo hostinf = new Fenvevo.Host.Applications.HostInfo.HostLoginInfo();

        /// <summary>
        /// Defines the logger
        /// </summary>
        private ILog logger = LogManager.GetLogger("fenvevo.log");
        
        /// <summary>
        /// Reloads credentials for HostName and returns only the Status flag of the authorization
        /// check; the error code in the HostResult is dropped.
        /// </summary>
        public bool IsHostAuthorized(string HostName)
        {   
            hostinf = HostInfoManager.Instance.GetHostLoginInfo(HostName);
            return HostController.HostController.Instance.IsAuthorized(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain).Status;
        }

        /// <summary>
        /// Loads hostinf for HostName up front, which AdditionalDriverList relies on because it
        /// reads the field without reloading it.
        /// </summary>
        public PrinterUpgradeController(string HostName)
        {            
            logger.Debug("PrinterUpgradeController(string HostName) " + HostName);
            hostinf = HostInfoManager.Instance.GetHostLoginInfo(HostName);            
        }

        public bool Ishost32bit(string HostName)
        {
            bool bret=false;
            hostinf = HostInfoManager.Instance.GetHostLoginInfo(HostName);
            OSINFO osinfo = new OSINFO();
            if (HostController.HostController.Instance.GetSystemInfo(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, osinfo).Status)
            {
                // Only the exact text "X86-based PC" yields true. "x64-based PC", any other type
                // text and a failed GetSystemInfo call all return false, so false does not prove a
                // 64-bit host.
                if (osinfo.sOsType == "X86-based PC")
                {
                    bret = true;
                }
                if (osinfo.sOsType == "x64-based PC")
                {
                    bret = false;
                }
                logger.Debug("PrinterUpgradeController: Ishost32 bit" + osinfo.sOsType + bret.ToString());
                return bret;
            }

            logger.Debug("PrinterUpgradeController:Hostname Ostype no information");
            return bret;
        }

        /// <summary>
        /// Lists drivers for the environment opposite to drivertype: "x86" queries x64 and "x64"
        /// queries x86. Any other value skips the query and returns the empty list. Credentials
        /// come from hostinf as last loaded, not from HostName.
        /// </summary>
        public DriverList AdditionalDriverList(string HostName, string drivertype) 
        {
            DriverList ddlist = new DriverList();            
            HostResult hr = new HostResult();
            if (drivertype == "x86")
            {
                hr = HostController.HostController.Instance.EnumDrivers(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, HostController.HostController.EEnvironment.x64, ref ddlist);
            }
            if (drivertype == "x64")
            {
                hr = HostController.HostController.Instance.EnumDrivers(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, HostController.HostController.EEnvironment.x86, ref ddlist);
            }
            logger.Debug("PrinterUpgradeController:Additonladriver lsit" + hr.ToString());
            return ddlist;
        }

        /// <summary>
        /// Same pattern as IsHostAuthorized: fresh credentials for HostName, and only the Status
        /// flag is returned.
        /// </summary>
        public bool IsRPCsupported(string HostName)
        {            
            hostinf = HostInfoManager.Instance.GetHostLoginInfo(HostName);
            return HostController.HostController.Instance.IsServerSupportRPC(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain).Status;
        }

        /// <summary>
        /// Drivertype true queries the x86 environment, false the x64 one. Returns null when the
        /// query fails, so callers must null-check the result.
        /// </summary>
        public DriverObject IsDriverInstalled(string HostName, string DriverName, bool Drivertype)
        {
            HostResult hr;
            DriverObject driverObjects = new DriverObject();
            hostinf = HostInfoManager.Instance.GetHostLoginInfo(HostName);
            if (Drivertype)
            {
                hr = HostController.HostController.Instance.GetInstalledDriverInfo(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, DriverName, HostController.HostController.EEnvironment.x86, ref driverObjects);
            }
            else
            {
                hr = HostController.HostController.Instance.GetInstalledDriverInfo(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, DriverName, HostController.HostController.EEnvironment.x64, ref driverObjects);
            }
            logger.Debug("PrinterUpgradeController:IsDriverInstalled" + HostName + "  " + DriverName + "  " + Drivertype.ToString() + hr.LastErrorCode.ToString());
            // The error code is logged whether or not the query succeeded; only Status decides
            // between the filled DriverObject and null.
            if (hr.Status)
            {
                return driverObjects;
            }

            return null;
           
        }

        /// <summary>
        /// Unlike AdditionalDriverList, queries the environment that drivertype names and reloads
        /// credentials first. An unrecognized drivertype skips the query, so the log shows the
        /// default HostResult's error code and an empty list is returned.
        /// </summary>
        public DriverList DriverList(string HostName, string drivertype)
        {
            DriverList EnumList = new DriverList();
            HostResult hr = new HostResult();
            hostinf = HostInfoManager.Instance.GetHostLoginInfo(HostName);
            if (drivertype =="x86")
            {
                hr =  HostController.HostController.Instance.EnumDrivers(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, HostController.HostController.EEnvironment.x86, ref EnumList);
            }
            if (drivertype == "x64")
            {
                hr = HostController.HostController.Instance.EnumDrivers(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, HostController.HostController.EEnvironment.x64, ref EnumList);
            }
            logger.Debug("PrinterUpgradeController:DriverList" + HostName + "  " + drivertype + hr.LastErrorCode.ToString());
            return EnumList;
        }

        /// <summary>
        /// The HostResult of EnumPrinters is not kept, so callers see only the list and cannot tell
        /// a failed enumeration from a host with no printers.
        /// </summary>
        public PrinterList PrinterList(string HostName)
        {
            PrinterList EnumList= new PrinterList();            
            hostinf = HostInfoManager.Instance.GetHostLoginInfo(HostName);
            HostController.HostController.Instance.EnumPrinters(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, ref EnumList);
            return EnumList;
        }

        /// <summary>
        /// Reads the version from the INF at Path. HostName appears only in the log entry, and
        /// GetInfVersion runs once for the log and again for the return value.
        /// </summary>
        public string checkVersion(string Path,string HostName)
        {    
            logger.Debug("PrinterUpgradeController:IsDriverInstalled" + HostName + "  " + Path + " " + HostController.HostController.Instance.GetInfVersion(Path));
            return HostController.HostController.Instance.GetInfVersion(Path);
        }

        /// <summary>
        /// Works from the INF path alone, with no host credentials involved.
        /// </summary>
        public HostController.HostController.EEnvironment checkDriverType(string Path)
        {
            return HostController.HostController.Instance.GetInfDriverType(Path);
        }

        /// <summary>
        /// Any Drivertype other than "x86" installs into the x64 environment. Returns the raw
        /// LastErrorCode rather than Status, so callers interpret the code themselves.
        /// </summary>
        public int DriverInstallation(string HostName, string DriverName, string INFpath,string Drivertype,bool force)
        {            
            hostinf = HostInfoManager.Instance.GetHostLoginInfo(HostName);
            HostResult iret = new HostResult();
            if (Drivertype == "x86")
            {
                 iret = HostController.HostController.Instance.InstallDriver(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, DriverName, INFpath, HostController.HostController.EEnvironment.x86, force);
            }
            else
            {
                 iret = HostController.HostController.Instance.InstallDriver(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, DriverName, INFpath, HostController.HostController.EEnvironment.x64, force);
            }
            logger.Debug("PrinterUpgradeController:DriverInstallation" + HostName + "  " + DriverName + "  " + Drivertype + iret.LastErrorCode.ToString());
            return iret.LastErrorCode;            
        }

        /// <summary>
        /// Fills a fresh ArrayList with the model entries HostController reads from the INF. The
        /// two check methods below compare each entry's ToString() with a configured driver name.
        /// </summary>
        public ArrayList getPrinterModels(string InfPath)
        {
            ArrayList objects = new ArrayList();
            HostController.HostController.Instance.GetInfModels(InfPath, ref objects);
            logger.Debug("PrinterUpgradeController:getPrinterModels"+ InfPath + "  " + objects.Count.ToString());
            return objects;
        }

        /// <summary>
        /// Works on host entry i of parameters and acts only on the first Printer_DriverParam whose
        /// DriverName equals Name; with no match it returns false. Returns true only when the
        /// entry's bit type matches Env, the INF at filepath lists the driver as a model, and
        /// local_vno is at least INF_Driver_Version32bit. Sets IsDriverSupported on the matched
        /// entry once the bit type check has passed.
        /// </summary>
        public bool checkForDriver(int i, HostController.HostController.EEnvironment Env,string Name,int[] local_vno,PrinterUpgradeParam parameters,string filepath)
        {
            bool IsPrinterSupported = false;
            for (int j = 0; j < parameters.HostPropertyList[i].Printer_DriverParam.Count; j++)
            {
                if (Name == parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName)
                {                   
                    // Env.ToString() yields the enum member name, such as x86 or x64, so
                    // Driver_Bit_Type must hold exactly that text.
                    if (Env.ToString() != parameters.HostPropertyList[i].Printer_DriverParam[j].Driver_Bit_Type)
                    {
                      return false;
                    }
                    ArrayList PrinterModels = getPrinterModels(filepath);
                    for (int k = 0; k < PrinterModels.Count; k++)
                    {
                        if(PrinterModels[k].ToString() == parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName)
                        {
                            parameters.HostPropertyList[i].Printer_DriverParam[j].IsDriverSupported = true;
                            IsPrinterSupported = true;
                            break;
                        }                        
                    }

                    // No model matched, so the entry is flagged unsupported. A warning is logged
                    // when the INF path for the host's bit type is empty: Inf_Filepath when
                    // Bit_Type is true, otherwise Inf_Filepath64. False is returned either way.
                    if (IsPrinterSupported == false)
                    {
                        parameters.HostPropertyList[i].Printer_DriverParam[j].IsDriverSupported = false;
                        if (parameters.HostPropertyList[i].Bit_Type)
                        {
                            if (parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath == null || parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath == "")
                            {
                                   
                                logger.Debug("PrinterUpgradeController:checkForDriver 32 " +StringResources.warning_msg4);
                            }
                        }
                        else
                        {
                            if (parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64 == null || parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64 == "")
                            {                                    
                                logger.Debug("PrinterUpgradeController:checkForDriver 64 " + StringResources.warning_msg4);
                            }
                        }
                        return false;
                    }

                    // Both version arrays must hold at least four components, since the loop below
                    // reads indices 0 to 3.
                    int[] v_no = parseAndconvert(parameters.HostPropertyList[i].Printer_DriverParam[j].INF_Driver_Version32bit);
                    bool isVersionupdated = false;
                    for (int k = 0; k < 4; k++)
                    {
                        logger.Debug("PrinterUpgradeController:checkForDriver" + v_no[k].ToString() + "  " + local_vno[k].ToString());
                        if (local_vno[k] > v_no[k])
                        {
                            isVersionupdated = true;
                            break;
                        }
                        else if (local_vno[k] == v_no[k])
                        {
                            isVersionupdated = true;
                        }
                        else if (local_vno[k] < v_no[k])
                        {
                            isVersionupdated = false;
                            break;
                        }
                    }

                    // When the local version is older and both INF paths are empty, the only extra
                    // step is a log entry before returning false. With a path present,
                    // isVersionupdated is still false, so the result is the same.
                    if (!isVersionupdated)
                    {
                        if (parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath == null || parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath == "")
                        {
                            if (parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64 == null || parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64 == "")
                            {
                                logger.Debug("PrinterUpgradeController:checkForDriver false" + Name + "--------" + parameters.HostPropertyList[i].HostName + "------" + parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName);
                                return false;
                            }
                        }
                    }

                    return isVersionupdated;
                }
            }
            return false;
        }
        /// <summary>
        /// Counterpart of checkForDriver for AddlDriverParam entries. It reports each failure with
        /// a modal warning box, which blocks until the user dismisses it. Its checks run in a
        /// different order: bit type, then version, then the INF model list.
        /// </summary>
        public bool checkForAddlDriver(int i, HostController.HostController.EEnvironment Env, string AddlName, int[] local_vno,PrinterUpgradeParam parameters,string filepath)
        {
            bool IsPrinterSupported = false;
            for (int j = 0; j < parameters.HostPropertyList[i].AddlDriverParam.Count; j++)
            {
                if (AddlName == parameters.HostPropertyList[i].AddlDriverParam[j].AddlDriverName)
                {
                   if(Env.ToString() != parameters.HostPropertyList[i].AddlDriverParam[j].Addl_Bit_Type)
                    {
                        MessageBox.Show(StringResources.warning_msg1 + parameters.HostPropertyList[i].AddlDriverParam[j].AddlDriverName, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);                        
                        return false;
                    }

                    int[] v_no = parseAndconvert(parameters.HostPropertyList[i].AddlDriverParam[j].AddlDriver_Version);
                    bool isVersionupdated = false;
                    for (int k = 0; k < 4; k++)
                    {
                        if (local_vno[k] > v_no[k])
                        {
                            isVersionupdated = true;
                            break;
                        }
                        else if (local_vno[k] < v_no[k])
                        {
                            isVersionupdated = false;
                            break;
                         }
                    }

                    if (!isVersionupdated)
                    {
                            MessageBox.Show(StringResources.warning_msg2 + parameters.HostPropertyList[i].AddlDriverParam[j].AddlDriverName + StringResources.warning_msg3, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;                        
                    }

                    // The first model whose text equals AddlDriverName returns true. With no match
                    // the loop falls through to the warning_msg4 box and false.
                    ArrayList PrinterModels = getPrinterModels(filepath);
                    for (int k = 0; k < PrinterModels.Count; k++)
                    {
                        if (PrinterModels[k].ToString() == parameters.HostPropertyList[i].AddlDriverParam[j].AddlDriverName)
                        {
                            return true;
                        }
                    }

                    if (IsPrinterSupported == false)
                    {
                        MessageBox.Show(StringResources.warning_msg4 + parameters.HostPropertyList[i].AddlDriverParam[j].AddlDriverName, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);                        
                        return false;
                    }
                   
                }
            }

            // Reached when no AddlDriverParam entry has AddlDriverName; no message is shown in
            // that case.
            return false;
        }

       
        public int[] parseAndconvert(string version)
        {
            char[] delimiters = new char[] { '.' };
            string[] parts = version.Split(delimiters);
            int[] convert = new int[parts.Length + 1];
            for (int i = 0; i < parts.Length; i++)
            {
                convert[i] = Convert.ToInt32(parts[i].ToString());
            }

            return convert;
        }

        /// <summary>
        /// The environment mapping differs from DriverInstallation. is32Bit true installs into x64
        /// and passes bforce; false installs into x86 through the overload without a force
        /// argument, so bforce has no effect there. The log entry includes user name and domain but
        /// not the password.
        /// </summary>
        public int driverInstallation(bool is32Bit, string ModelName, string HostName, string Filepath, bool bforce)
        {            
            hostinf = HostInfoManager.Instance.GetHostLoginInfo(HostName);    
            HostResult hr = new HostResult();
            logger.Debug("PrinterUpgradeController:checkForDriver Hostname driverInstallation" + is32Bit.ToString() + "----" + HostName + "----" + ModelName + "----" + Filepath + "--" + bforce.ToString() + "---" + hostinf.UserName + "---" + hostinf.Domain);
            if (is32Bit)
            {
                hr = HostController.HostController.Instance.InstallDriver(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, ModelName, Filepath, HostController.HostController.EEnvironment.x64, bforce);
            }
            else
            {
                hr = HostController.HostController.Instance.InstallDriver(HostName, hostinf.UserName, hostinf.Password, hostinf.Domain, ModelName, Filepath, HostController.HostController.EEnvironment.x86);
            }

            return hr.LastErrorCode;          
        }


        /// <summary>
        /// Returns the model key HostController derives from the driver name and logs it unchanged;
        /// no host credentials are involved.
        /// </summary>
        public string GetModelFromDriver(string DriverName)
        {            
            string Model = HostController.HostController.Instance.GetModelKeyFromName(DriverName);
            logger.Debug("PrinterUpgradeController:GetModelFromDriver" + Model + "  DriverName" + DriverName);
            return Model;           
        }

        #endregion Public Methods     
        ~PrinterUpgradeController()
        {
        }
    }
}
