/*
 * Copies one set of device accounting settings from a source device or an XML template file to
 * several destination devices, and optionally to an XML file. A source setter fills the shared
 * accountingDevice value on a worker thread behind a modal LoadingWindow, and it throws
 * SourceCommunicationException when nothing usable loads; destination setters only record targets.
 * ViewAndEdit and Copy both create an empty value when no source is chosen, and they fill any
 * missing media list with five Unknown entries. Copy runs StartCopy, which adjusts the value once
 * for the target model, then starts one SetDataToDevice thread per device plus one WriteToXml
 * thread, all sharing that value and one progress sender, and joins them. Support checks are
 * cached and recomputed after any source or destination change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.AccountInfo.Gui;
using Fenvevo.Account.Applications.DeviceAccountingSettings;
using Fenvevo.Account.Applications.DeviceAccountingSettings.Gui;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Account.Services.AccountInfoPolling.Api;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Services.SchedulingService.ValueObjects;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.GuiCheckLogin;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Account.Applications.MultiSet.Copiers
{

    /// <summary>
    /// Keeps a single settings value, accountingDevice, that the load, edit and write paths all
    /// read and write. Choosing a source and choosing destinations are independent, and each setter
    /// raises the matching isCheckSource or isCheckTarget flag so the cached support result is
    /// recomputed on the next read.
    /// </summary>
    internal class DeviceAccountingSettingsCopier : AccountBaseCopier
    {
        #region Constans

        /// <summary>
        /// Returned by Name, so this identifies the copier to the surrounding multi-set framework.
        /// </summary>
        private const string name = "DeviceAccountingSettings";

        /// <summary>
        /// Returned unchanged by SourceFileFilter and passed through LocalizeManager for
        /// DestinationFileFilter, so the same key serves both sides.
        /// </summary>
        private const string sourceFileFilter = "MsXmlFileFilter";

        /// <summary>
        /// Root element name: IsCorrectFileType, CheckSourceFile and ReadFromXml accept a file only
        /// when its root carries this name, and CreateBaseElement writes it, so a file saved by
        /// WriteToXml can be loaded again as a source.
        /// </summary>
        private const string XML_ACCOUNTING_DEVICE_VALUE = "AccountingDeviceValue_v5.2";
        /// <summary>
        /// Every setting element keeps its data in an attribute of this name; AddElement writes it
        /// and ReadFromXml reads it back with GetAttribute.
        /// </summary>
        private const string XML_VALUE = "value";
        /// <summary>
        /// Element names for the scalar settings; CreateBaseElement writes each enum as its integer
        /// value and ReadFromXml parses the integer and casts it back, so both sides must use the
        /// same names.
        /// </summary>
        private const string XML_ACCOUNT_MODE_MAIN = "AccountModeMain";
        private const string XML_MANAGEMENT_TYPE = "ManagementType";
        private const string XML_ACCOUNT_MODE = "AccountMode";
        private const string XML_ERROR_REPORT = "ErrorReport";
        private const string XML_ERROR_CANCEL = "ErrorCancel";
        private const string XML_PRINT_PERMITTION = "PrintPermittion";
        private const string XML_BALANCE_PATTERN = "BalancePattern";
        /// <summary>
        /// The media names serve both as a container element and as the name of each entry inside
        /// it; ReadFromXml treats the first occurrence as the container and every later one as an
        /// entry.
        /// </summary>
        private const string XML_MEDIA_TYPE = "MediaType";
        private const string XML_MEDIA_SIZE = "MediaSize";
        /// <summary>
        /// Appended directly to the executing assembly's directory in CheckSourceFile, so the
        /// leading backslash supplies the path separator.
        /// </summary>
        private const string SCHEMA_FILE_NAME = @"\XmlSchemas\DeviceAccountingSettingsXMLSchema.xsd";

        /// <summary>
        /// ValidateSettings matches IS_PRINT as a substring of the accountModes enum name, so
        /// renaming an enum member changes which modes count as print modes.
        /// </summary>
        private const string IS_PRINT = "Print";
        private const string IS_COPY = "Copy";
        private const string IS_FAX = "Fax";
        private const string IS_SCAN = "Scan";

        /// <summary>
        /// Finer split of AccountModel.DeviceGenerations used by ValidateSettings: SF, WC3 and WC4
        /// are divided into printer and MFP variants by the model's IsMFP flag, while WC1 and WC2
        /// map one to one.
        /// </summary>
        internal enum LocalDeviceGeneration
        {
            Unknown = 0,
            SF_Printer,
            SF_MFP,

            WC1,
            WC2,
            WC3_Printer,
            WC3_MFP,
            WC4_Printer,
            WC4_MFP,

            GDI3
        }

        /// <summary>
        /// Number of media counters the edit form should show; ViewAndEdit resets it and asks the
        /// form's media section for it, and ReadFromXml also resets it to zero.
        /// </summary>
        private int mediaCount;

        #endregion     
        
        #region Variables
        /// <summary>
        /// Cached answer for IsSupportedBySource; valid only while isCheckSource is false.
        /// </summary>
        private bool isSupportedBySource;

        /// <summary>
        /// Cached answer for IsSupportedByDestination; valid only while isCheckTarget is false.
        /// </summary>
        private bool isSupportedByDestination;

        /// <summary>
        /// SetSourceDevice and SetSourceFile each clear the other field, so at most one of these is
        /// non-empty; both empty means the settings are created from scratch.
        /// </summary>
        private string sourceDeviceID; // разница при клонировании между: --.аппарат
        private string sourceFilePath; // разница при клонировании между: --.файл

        /// <summary>
        /// Model name set by SetDestinationType; it selects the AccountModel for the edit form and
        /// for ValidateSettings, so every destination device is adjusted as this one model.
        /// </summary>
        private string targetModelName;

        /// <summary>
        /// Destination device ids; the first entry alone decides destination support and, without a
        /// source device, supplies the media counters in ViewAndEdit.
        /// </summary>
        private List<string> targetDeviceIDs = new List<string>();
        /// <summary>
        /// When non-empty, StartCopy also saves the settings to this path.
        /// </summary>
        private string targetFilePath;

        /// <summary>
        /// The settings being copied; null until a source loads or ViewAndEdit or Copy creates an
        /// empty one. Worker threads read it while copying, and ValidateSettings changes it before
        /// those threads start.
        /// </summary>
        private AccountsDeviceValue accountingDevice;

        /// <summary>
        /// Both flags start true so the first read of each support property computes a result.
        /// </summary>
        private bool isCheckSource = true;
        private bool isCheckTarget = true;

        /// <summary>
        /// Set by SourceDeviceAuthentication when the loading window was canceled during a device
        /// read.
        /// </summary>
        private bool isSourceCommunicationFaild = false;

        /// <summary>
        /// Cleared whenever a source is set or a device read is canceled.
        /// </summary>
        private IAccountController sourceDeviceAccountController;

        /// <summary>
        /// Backing field for isDataChanged; nothing in this class changes it apart from the
        /// property setter.
        /// </summary>
        private bool _isDataChanged;

        /// <summary>
        /// Shared XML document: CheckSourceFile loads the source file into it, and CreateDocument
        /// replaces it with a freshly built document before saving.
        /// </summary>
        private XmlDocument document;

        #endregion

        #region public methods and properties

        public override string Name => name;

        public override bool isDataChanged {
            get {
                return _isDataChanged;
            } 
            set {
                _isDataChanged = value;
            }
        }

        #region Source

        /// <summary>
        /// The filter key is returned without localization here, unlike DestinationFileFilter.
        /// </summary>
        public override string SourceFileFilter => sourceFileFilter;

        public override string DestinationFileFilter => LocalizeManager.GetLocalized(sourceFileFilter);

        /// <summary>
        /// Recomputes through IsSupportedSource only after a source change has raised
        /// isCheckSource; otherwise the cached value is returned.
        /// </summary>
        public override bool IsSupportedBySource
        {
            get
            {
                if (isCheckSource)
                {
                    IsSupportedSource();
                }

                return isSupportedBySource;
            }
        }

        /// <summary>
        /// Accepts a device only when its MANAGE property is "1" and its model resolves to a known
        /// generation: SF models defer to CanBeSource, WC1 to WC4 and GDI3 are accepted, and
        /// Unknown is rejected. Any exception, for example calling ToUpper on a null property, is
        /// caught and yields false.
        /// </summary>
        public override bool IsSupportedAsSourceDevice(string deviceId)
        {

            try
            {
                if (AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MANAGE").ToUpper() != "1")
                    return false;

                var model = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MODEL_NAME");
                var baseModelName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "BASE_MODEL_NAME");
                // A reported base model name replaces the plain model name, so the model lookup is
                // done by the base model whenever one exists.
                if (baseModelName != null) model = baseModelName;

                Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel am = AccountController.GetDeviceModel(model);

                

                if (am != null)
                {
                    switch (am.DeviceGeneration)
                    {
                        case AccountModel.DeviceGenerations.Unknown:
                            return false;
                        case AccountModel.DeviceGenerations.SF:

                            return am.CanBeSource;
                        case AccountModel.DeviceGenerations.WC1:
                        case AccountModel.DeviceGenerations.WC2:
                        case AccountModel.DeviceGenerations.WC3:
                        case AccountModel.DeviceGenerations.GDI3:
                        case AccountModel.DeviceGenerations.WC4:
                            return true;

                        default:
                            return false;
                    }
                }

                var s_supportedModeMain = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MANAGE");
                if (!string.IsNullOrEmpty(s_supportedModeMain) &&
                    Convert.ToBoolean(s_supportedModeMain))
                {
                  return true;
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region Destination

        /// <summary>
        /// Recomputes through IsSupportedDestination only after a destination change has raised
        /// isCheckTarget.
        /// </summary>
        public override bool IsSupportedByDestination
        {
            get
            {
                if (isCheckTarget)
                {
                    IsSupportedDestination();
                }
                return isSupportedByDestination;
            }
        }

        /// <summary>
        /// Opens the settings form for the current value, building an empty value first when
        /// neither a file nor a device was chosen. When a source was chosen but failed to load,
        /// accountingDevice is null and the method logs and returns without showing anything.
        /// Exceptions from building or showing the form are logged and swallowed, and they clear
        /// sourceDeviceAccountController.
        /// </summary>
        public override void ViewAndEdit()
        {
            mediaCount = 0;
            if (accountingDevice == null && string.IsNullOrEmpty(sourceFilePath) && string.IsNullOrEmpty(sourceDeviceID))
            {
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Creates new controller");
                accountingDevice = new AccountsDeviceValue();
            }

            if (accountingDevice == null)
            {
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: ViewAndEdit: no settings loaded");
                return;
            }

            // Missing media lists get five Unknown placeholders so the form has entries to bind
            // to; lists that already exist keep their length.
            if (accountingDevice.MediaSize == null)
            {
                accountingDevice.MediaSize = new List<string>();
                for (int i = 0; i < 5; i++)
                {
                    accountingDevice.MediaSize.Add("Unknown");
                }
            }

            if (accountingDevice.MediaType == null)
            {
                accountingDevice.MediaType = new List<string>();
                for (int i = 0; i < 5; i++)
                {
                    accountingDevice.MediaType.Add("Unknown");
                }
            }

            // Looked up by sourceDeviceID, so for a file or a new value these properties refer to
            // no chosen device.
            string deviceName = AccountInfo.AccountInfo.Instance.GetPropertyById(sourceDeviceID, "IP_ADDRESS");
            string deviceModel = AccountInfo.AccountInfo.Instance.GetPropertyById(sourceDeviceID, "MODEL_NAME");
            string deviceId = string.Empty;

            // Picks the origin label: nothing chosen gives "Newly Created", a file gives the
            // template label with its path, and a device gives its model and IP address.
            if (string.IsNullOrEmpty(sourceFilePath) && string.IsNullOrEmpty(sourceDeviceID))
            {
                deviceId = LocalizeManager.GetLocalized("Newly Created");
            }
            else if (string.IsNullOrEmpty(sourceDeviceID))
            {
                deviceId = string.Format(LocalizeManager.GetLocalized("From Template File ({0})"), sourceFilePath);
            }
            else
            {
                deviceId = string.Format(LocalizeManager.GetLocalized("From Device {0} ({1})"), deviceModel, deviceName);
            }

            try
            {
                DeviceAccountingSettingsForm form;
                // The form is built for the destination model given by targetModelName, not for
                // the source model, and it receives the shared accountingDevice.
                form = new DeviceAccountingSettingsForm(new DeviceAccountingSettingsPropertyController(AccountController.GetDeviceModel(targetModelName), accountingDevice, true, true, string.Empty), null, true);
                var mediaTypeSection = form.getSection(XML_MEDIA_TYPE);
                if (mediaTypeSection != null)
                {
                    MediaTypeSection sect = mediaTypeSection as MediaTypeSection;
                    if (!string.IsNullOrEmpty(sourceDeviceID))
                    {
                        // The source device's own counters take precedence; for a file or a new
                        // value the first destination is asked, and with no destinations the index
                        // access throws, which the catch below logs.
                        mediaCount = sect.GetSupportedMediaCounters(sourceDeviceID);
                    }
                    else
                    {
                        mediaCount = sect.GetSupportedMediaCounters(targetDeviceIDs[0]);
                    }

                    // Hides the media rows beyond mediaCount before the dialog opens.
                    sect.HideUnsupportedMediaCounters(mediaCount);
                }
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: ViewAndEdit: " + sourceDeviceID);
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: ViewAndEdit: " + ex.Message);
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: ViewAndEdit: " + ex.StackTrace);
                sourceDeviceAccountController = null;
            }
        }

        /// <summary>
        /// Selects a device as the source and reads its settings right away on a LoadingWindow
        /// worker running SourceDeviceAuthentication. All earlier source state is cleared first, so
        /// a failed read leaves accountingDevice null. An empty id just clears the source and
        /// returns without reading.
        /// </summary>
        public override void SetSourceDevice(string deviceId)
        {
            sourceDeviceID = deviceId;
            sourceFilePath = string.Empty;
            isCheckSource = true;
            sourceDeviceAccountController = null;
            accountingDevice = null;

            if (string.IsNullOrEmpty(deviceId))
            {
                return;
            }

            LoadingWindow lw = new LoadingWindow();
            lw.ProcessTread = new Thread(this.SourceDeviceAuthentication);
            lw.Text = LocalizeManager.GetLocalized("loading");
            lw.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));
            CoperUtilites.SetProgressStandardColumns(lw);
            lw.SetProgressType(ProgressBarStyle.Blocks);
            lw.IsCloseOnCancel(true);
            // ShowDialog blocks until the worker thread closes the progress window.
            lw.ShowDialog();

            // A null value means the read failed or found no device object, and a cancel means the
            // user stopped it; either way the caller gets SourceCommunicationException.
            if (accountingDevice == null || lw.IsCanceled)
            {
                throw new SourceCommunicationException();
            }
        }

        /// <summary>
        /// Selects an XML file as the source and validates and parses it on a LoadingWindow worker
        /// running CheckSourceFile. Unlike SetSourceDevice, accountingDevice is not cleared here;
        /// ReadFromXml replaces it once it finds the root element. An empty name clears the source
        /// and returns.
        /// </summary>
        public override void SetSourceFile(string fileName)
        {
            LoadingWindow lw = null;

            try
            {
                sourceFilePath = fileName;
                sourceDeviceID = string.Empty;
                isCheckSource = true;
                sourceDeviceAccountController = null;

                // This return leaves the method from inside the try, so the Result check below
                // runs only when a window was shown.
                if (string.IsNullOrEmpty(fileName))
                {
                    return;
                }

                lw = new LoadingWindow();
                lw.ProcessTread = new Thread(CheckSourceFile);
                lw.Text = LocalizeManager.GetLocalized("loading");
                lw.SetHeaderText(LocalizeManager.GetLocalized("validetingSourceFile"));
                CoperUtilites.SetProgressFileColumns(lw);
                lw.SetProgressType(ProgressBarStyle.Marquee);
                lw.IsCloseOnCancel(true);
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: SetSourceFile: Start validate file thread.");
                lw.ShowDialog();
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: SetSourceFile: End validate file thread.");
            }
            catch (Exception ex)
            {
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: SetSourceFile: " + fileName);
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: SetSourceFile: " + ex.Message);
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: SetSourceFile: " + ex.StackTrace);

                sourceDeviceAccountController = null;
                // Any exception while setting up or showing the window is reported to the caller
                // the same way as a failed validation.
                throw new SourceCommunicationException();
            }

            if (lw != null)
            {
                // CheckSourceFile sets Result to true only when validation passed; a null Result,
                // false or a cancel all end in SourceCommunicationException.
                if (lw.Result == null || !Convert.ToBoolean(lw.Result) || lw.IsCanceled)
                {
                    throw new SourceCommunicationException();
                }
            }
        }
        /// <summary>
        /// Loads the whole file and accepts it only when the root element has the accounting
        /// settings name; unreadable or malformed files are logged and give false, and so does an
        /// empty root.
        /// </summary>
        public override bool IsCorrectFileType(string fileName)
        {
            try
            {
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: IsCorrectFileType: Started: " + fileName);
                XmlDocument doc = new XmlDocument();

                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    doc.Load(fs);
                }

                XmlElement rootElement = doc.DocumentElement;

                if (rootElement != null)
                {
                    CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: IsCorrectFileType: rootName: " + rootElement.Name);
                    if (rootElement.Name == XML_ACCOUNTING_DEVICE_VALUE)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: IsCorrectFileType: Ex.Nessage: " + ex.Message);
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: IsCorrectFileType: Ex.StackTrace: " + ex.StackTrace);
            }

            return false;
        }

        /// <summary>
        /// The next IsSupportedByDestination read recomputes because isCheckTarget is raised.
        /// </summary>
        public override void SetDestinationType(string modelName)
        {
            targetModelName = modelName;
            isCheckTarget = true;
        }

        /// <summary>
        /// Clears the destination list; with no ids left, the next support check reports false.
        /// </summary>
        public override void ClearDestinationDevices()
        {
            targetDeviceIDs.Clear();
            isCheckTarget = true;
        }

        /// <summary>
        /// Appends without checking for duplicates, so the same id added twice gets two writer
        /// threads in StartCopy.
        /// </summary>
        public override void AddDestinationDevice(string devieceId)
        {
            targetDeviceIDs.Add(devieceId);
            isCheckTarget = true;
        }

        /// <summary>
        /// Replaces the list object instead of clearing it, copying each id from the given
        /// sequence.
        /// </summary>
        public override void SetDestinationDevices(IEnumerable<string> deviceIds)
        {
            targetDeviceIDs = new List<string>();

            foreach(string id in deviceIds)
            {
                targetDeviceIDs.Add(id);
            }
            isCheckTarget = true;
        }

        /// <summary>
        /// An empty or null name means StartCopy writes no file.
        /// </summary>
        public override void SetDestinationFile(string fileName)
        {
            targetFilePath = fileName;
            isCheckTarget = true;
        }
        /// <summary>
        /// Runs the copy behind a modal LoadingWindow whose worker is StartCopy. The value is
        /// prepared exactly as in ViewAndEdit: created empty when no source is chosen, skipped with
        /// a log line when a chosen source never loaded, and given five Unknown media entries for
        /// each missing list.
        /// </summary>
        public override void Copy()
        {
            if (accountingDevice == null && string.IsNullOrEmpty(sourceFilePath) && string.IsNullOrEmpty(sourceDeviceID))
            {
                accountingDevice = new AccountsDeviceValue();
            }

            if (accountingDevice == null)
            {
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Copy: no settings loaded");
                return;
            }

            // These placeholders make sure the devices and the file always receive both media
            // lists, even for a newly created value.
            if (accountingDevice.MediaSize == null)
            {
                accountingDevice.MediaSize = new List<string>();
                for (int i = 0; i < 5; i++)
                {
                    accountingDevice.MediaSize.Add("Unknown");
                }
            }

            if (accountingDevice.MediaType == null)
            {
                accountingDevice.MediaType = new List<string>();
                for (int i = 0; i < 5; i++)
                {
                    accountingDevice.MediaType.Add("Unknown");
                }
            }

            LoadingWindow lw = null;
            lw = new LoadingWindow();
            lw.ProcessTread = new Thread(this.StartCopy);
            lw.Text = LocalizeManager.GetLocalized("tool_multiset_prop");
            lw.SetHeaderText(LocalizeManager.GetLocalized("initializing"));
            // Progress columns follow the target kind: the file layout whenever a destination file
            // is set, otherwise the standard device layout.
            if (string.IsNullOrEmpty(targetFilePath))
            {
                CoperUtilites.SetProgressStandardColumns(lw);
            }
            else
            {
                CoperUtilites.SetProgressFileColumns(lw);
            }
            lw.SetProgressType(ProgressBarStyle.Blocks);
            lw.IsCloseOnCancel(true);
            // Details are enabled so the per-device and per-file messages added by the workers are
            // visible.
            lw.EnanleDetails = true;
            lw.ShowDialog();
        }

        #endregion

        /// <summary>
        /// Nothing is prepared here; all preparation happens in Copy.
        /// </summary>
        public override void PreCopy()
        {

        }

        #endregion

        #region Metods

        /// <summary>
        /// Clears isCheckSource before computing, so the result stays cached until the next source
        /// change. A file source or no source at all counts as supported; only a device source is
        /// checked, through IsSupportedAsSourceDevice.
        /// </summary>
        private void IsSupportedSource()
        {
            isCheckSource = false;
            if (!string.IsNullOrEmpty(sourceFilePath))
            {
                isSupportedBySource = true;
            }
            else if (!string.IsNullOrEmpty(sourceDeviceID))
            {
                isSupportedBySource = IsSupportedAsSourceDevice(sourceDeviceID);
            }
            else
            {
                isSupportedBySource = true;
            }
        }

        /// <summary>
        /// Only the first destination id is checked, so the other ids in the list do not affect the
        /// result; an empty list gives false.
        /// </summary>
        private void IsSupportedDestination()
        {
            isCheckTarget = false;
            if (targetDeviceIDs.Count != 0)
            {
                isSupportedByDestination = IsSupportedAsDestinationDevice(targetDeviceIDs[0]);
            }
            else
            {
                isSupportedByDestination = false;
            }
        }

        /// <summary>
        /// Same rules as IsSupportedAsSourceDevice, except that SF models defer to CanBeDestination
        /// instead of CanBeSource.
        /// </summary>
        private bool IsSupportedAsDestinationDevice(string deviceId)
        {
            try
            {
                if (AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MANAGE").ToUpper() != "1")
                    return false;

                var model = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MODEL_NAME");
                var baseModelName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "BASE_MODEL_NAME");
                if (baseModelName != null) model = baseModelName;

                Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel am = AccountController.GetDeviceModel(model);

                if (am != null)
                {
                    switch (am.DeviceGeneration)
                    {
                        case AccountModel.DeviceGenerations.Unknown:
                            return false;
                        case AccountModel.DeviceGenerations.SF:

                            return am.CanBeDestination;
                        case AccountModel.DeviceGenerations.WC1:
                        case AccountModel.DeviceGenerations.WC2:
                        case AccountModel.DeviceGenerations.WC3:
                        case AccountModel.DeviceGenerations.GDI3:
                        case AccountModel.DeviceGenerations.WC4:
                            return true;

                        default:
                            return false;
                    }
                }

                var s_supportedModeMain = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceId, "MANAGE");
                if (!string.IsNullOrEmpty(s_supportedModeMain) &&
                    Convert.ToBoolean(s_supportedModeMain))
                {
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Worker for SetSourceDevice; threadData is the Hashtable from the LoadingWindow, holding
        /// the progress sender under "progress-sender". It reads the device through
        /// GetDataFromDevice and then closes the window; on cancel it marks the read as failed and
        /// clears the controller, otherwise it signals ThreadFinished first.
        /// </summary>
        private void SourceDeviceAuthentication(object threadData)
        {
            isSourceCommunicationFaild = false;
            IProgressSender ps = null;
            if (threadData != null)
            {
                ps = (IProgressSender)((Hashtable)threadData)["progress-sender"];
                ps.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));
                ps.SetProgressType(ProgressBarStyle.Marquee);
            }

            this.GetDataFromDevice(threadData);
            if (ps.IsCanceled)
            {
                isSourceCommunicationFaild = true;
                sourceDeviceAccountController = null;
                ps.CloseProgress();
            }
            else
            {
                ps.ThreadFinished();
                ps.CloseProgress();
            }
        }

        /// <summary>
        /// Reads the source device's accounting object from AccountInfoMemoryDB and converts it
        /// with AccountUtilites.GetAccountsDeviceValue into accountingDevice. Progress header,
        /// marquee style and log lines are updated only when a progress sender exists. A cancel at
        /// any check point closes the window and returns early.
        /// </summary>
        private void GetDataFromDevice(object threadData)
        {
            IProgressSender ps = null;
            if (threadData != null)
            {
                ps = (IProgressSender)((Hashtable)threadData)["progress-sender"];
                ps.SetHeaderText(LocalizeManager.GetLocalized("readingDeviceAccSett"));
            }

            if (ps != null)
            {
                if (ps.IsCanceled)
                {
                    ps.CloseProgress();
                    return;
                }

                ps.SetHeaderText(LocalizeManager.GetLocalized("readingDeviceAccSett"));
                ps.SetProgressType(ProgressBarStyle.Marquee);

                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + string.Format(LocalizeManager.GetLocalized("connectedToDevice"), CoperUtilites.GetDeviceInformation(sourceDeviceID)));
                ps.IncrementProgress();
            }

            // A missing device object returns without setting accountingDevice, which
            // SetSourceDevice then turns into SourceCommunicationException.
            AccountingDevice device = AccountInfoMemoryDB.GetDeviceAccountObject(sourceDeviceID, true, true);
            if (device == null)
            {
                return;
            }
            try
            {
                accountingDevice = AccountUtilites.GetAccountsDeviceValue(device);
                AccountModel am = AccountController.GetDeviceModel(AccountInfo.AccountInfo.Instance.GetPropertyById(sourceDeviceID, "MODEL_NAME"));
                // When the device reports Unknown, WC1, WC2 and MFP WC3/WC4 sources default to
                // Print. Other generations keep Unknown, which ValidateSettings then
                // leaves alone.
                if (accountingDevice.AccountMode == accountModes.Unknown)
                {
                    if (am.DeviceGeneration == AccountModel.DeviceGenerations.WC1 || am.DeviceGeneration == AccountModel.DeviceGenerations.WC2 ||
                        (am.DeviceGeneration == AccountModel.DeviceGenerations.WC4 && am.IsMFP) ||
                        (am.DeviceGeneration == AccountModel.DeviceGenerations.WC3 && am.IsMFP))
                    {
                        accountingDevice.AccountMode = accountModes.Print;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure that comes after a cancel closes the window quietly instead of
                // reporting an error.
                if (ps != null)
                {
                    if (ps.IsCanceled)
                    {
                        ps.CloseProgress();
                        return;
                    }

                    // Clearing the value makes SetSourceDevice throw once the dialog closes; the
                    // error entry and opened details show the reason to the user first.
                    accountingDevice = null;
                    ps.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    ps.SetProgressType(ProgressBarStyle.Blocks);

                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + string.Format(LocalizeManager.GetLocalized("cantReadDeviceAccSett"), CoperUtilites.GetDeviceInformation(sourceDeviceID)));
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + ex.Message);
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + ex.StackTrace);
                    CoperUtilites.AddExtendedMessage(ps, sourceDeviceID, LocalizeManager.GetLocalized("cantReadDeviceAccSett"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("unknownError"), ProgressSenderIconList.ErrorIcon);
                    ps.SetProgressType(ProgressBarStyle.Blocks);
                    ps.OpenDetails();                    
                    ps.ThreadFinished();
                }
            }

            // Last cancel check before the read is reported as done in the log.
            if (threadData != null)
            {
                if (ps.IsCanceled)
                {
                    ps.SetProgressType(ProgressBarStyle.Blocks);
                    ps.CloseProgress();
                    return;
                }
                ps.SetProgressType(ProgressBarStyle.Blocks);
            }

            CoperUtilites.WriteLog("MultiSet: DeviceAccountingSettingsCopier: " + LocalizeManager.GetLocalized("readDeviceAccSett"));
        }
		/// <summary>
		/// Asks the controller to unlock its security; the connection info is not consulted, and
		/// the returned flag decides whether SetDataToDevice writes anything.
		/// </summary>
		private bool Unlock(ConnectionInfo connInfo, IAccountController controller)
        {
            return controller.UnlockSecurity();
        }
        /// <summary>
        /// Per-device writer started by StartCopy with "progress-sender" and "device-id" in
        /// threadData. In order it checks the administrator login, takes exclusive read-write
        /// access to the device, gets a controller for its primary connection, unlocks security,
        /// writes accountingDevice and locks security again. The exclusive lock is released on
        /// every exit after it was taken. A successful write adds 100 progress and then triggers an
        /// immediate account poll whose events add the rest.
        /// </summary>
        private void SetDataToDevice(object threadData)
        {
            bool isError = false;
            if (threadData == null)
            {
                return;
            }

            
            var ps = (IProgressSender)((Hashtable)threadData)["progress-sender"];
            string deviceID = (string)((Hashtable)threadData)["device-id"];
   
            var model = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceID, "MODEL_NAME");
            var baseModelName = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceID, "BASE_MODEL_NAME");
            // Like the support checks, a base model name takes precedence for choosing the
            // controller.
            if (baseModelName != null) model = baseModelName;

            string ip = AccountInfo.AccountInfo.Instance.GetPropertyById(deviceID, "IP_ADDRESS");
            CoperUtilites.WriteLog($"MultiSet: DeviceAccountingSettingsCopier: SetDataToDevice Started: {model}({ip}) ");
            ps.SetHeaderText(LocalizeManager.GetLocalized("settingData"));

            IAccountController ac = null; 
            if (ps.IsCanceled)
            {
                return;
            }

            // Without an administrator login the device is marked failed before any connection or
            // lock is attempted.
            if (!CoperUtilites.CheckLoginWithStandardDeviceColumns(ps, deviceID, LoginLevel.DeviceAdministrator))
            {
                ps.Result = false;
                return;
            }

            if (ps.IsCanceled)
            {
                return;
            }

            // Declared outside the try so the catch can release a lock that was taken before a
            // later step threw.
            AccessHandle dcacLock = null;
            ConnectionInfo dcailast = null;
            try
            {
                const string scanUICLockOwner = "Configuring";

                // Read-write access is requested because settings are written; the owner label
                // goes into the access request.
                AccessLevel accessLevel = new AccessLevel(scanUICLockOwner, AccessMode.ReadWrite);

                DeviceConnection dc = DeviceConnection.Instance;

                // Get exclusive access to the device -
                dcacLock = dc.RequestExclusiveAccess(deviceID, accessLevel, 0);

                // Attain connection info information to the device
                dcailast = dc.GetPrimaryConnection(deviceID);

                ac = AccountController.GetController(dcailast.GetAdaptorParams(), model, deviceID);
            }
            catch (Exception ex)
            {
                // Only a lock that was actually obtained is released; its status text is cleared
                // first.
                if (dcacLock != null)
                {
                    dcacLock.AccessLevel.StatusMsg = string.Empty;
                    DeviceConnection.Instance.ReleaseExclusiveAccess(dcacLock);
                }

                if (ps.IsCanceled)
                {
                    return;
                }

                ps.SetHeaderText(LocalizeManager.GetLocalized("error"));
                string errorMessage = LocalizeManager.GetLocalized("authenticationError");
                // Connection and controller timeout errors are reported as connection failures,
                // and any other exception as an authentication error.
                if(ex is ConnectException || ex is Fenvevo.Device.Controllers.DeviceController.DeviceControllerTimeoutException)
                {
                    errorMessage = LocalizeManager.GetLocalized("deviceStatusErrorConnectionFailed");
                }

                CoperUtilites.WriteLog(string.Format(LocalizeManager.GetLocalized("cantConnect"), CoperUtilites.GetDeviceInformation(deviceID)));
                CoperUtilites.AddExtendedMessage(ps, deviceID, LocalizeManager.GetLocalized("connectingToDevice"), LocalizeManager.GetLocalized("Failed"), errorMessage, ProgressSenderIconList.ErrorIcon);
                ps.OpenDetails();
                ps.Result = false;
                return;
            }

            // A cancel after the controller was obtained still has to give back the exclusive
            // lock.
            if (ps.IsCanceled)
            {
                if (dcacLock != null)
                {
                    dcacLock.AccessLevel.StatusMsg = string.Empty;
                    DeviceConnection.Instance.ReleaseExclusiveAccess(dcacLock);
                }
                return;
            }

            try
            {
                if (Unlock(dcailast, ac))
                {
                    // With no settings value the write is skipped.
                    if (accountingDevice != null)
                    {
                        CoperUtilites.WriteLog("MultiSet: DeviceAccountingSettingsCopier: Set Account device value to controller.");
                        // add Log Account device value
                        AccountUtilites.AddLogForAccountsDeviceValue(accountingDevice);

                        ac.EditDeviceAccountSettings(accountingDevice);
                    }
                }
                else
                {
                    // A refused unlock is reported as an authentication failure for this device
                    // only; other threads continue.
                    CoperUtilites.AddExtendedMessage(ps, deviceID, LocalizeManager.GetLocalized("connectingToDevice"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("authenticationError"), ProgressSenderIconList.ErrorIcon);
                    ps.OpenDetails();
                    ps.Result = false;

                    if (dcacLock != null)
                    {
                        dcacLock.AccessLevel.StatusMsg = string.Empty;
                        DeviceConnection.Instance.ReleaseExclusiveAccess(dcacLock);
                    }
                    return;
                }
            }
            catch (Exception ex)
            {
                CoperUtilites.WriteErrorLog("DeviceMultiSet: DeviceAccountingSettingsCopier: " + ex.Message);
                CoperUtilites.WriteErrorLog("DeviceMultiSet: DeviceAccountingSettingsCopier: " + ex.StackTrace);
                CoperUtilites.AddExtendedMessage(ps, deviceID, LocalizeManager.GetLocalized("dateWroteToDevice"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("UnknownError"), ProgressSenderIconList.ErrorIcon);
                isError= true; 
                ps.OpenDetails();
                ps.Result = false;

                if (dcacLock != null)
                {
                    dcacLock.AccessLevel.StatusMsg = string.Empty;
                    DeviceConnection.Instance.ReleaseExclusiveAccess(dcacLock);
                }
                
                return;
            }
            finally
            {
                try
                {
                    ac.LockSecurity();
                }
                catch { }
            }

            CoperUtilites.WriteLog("MultiSet: DeviceAccountingSettingsCopier: " + string.Format(LocalizeManager.GetLocalized("connectedToDevice"), CoperUtilites.GetDeviceInformation(deviceID)));
            CoperUtilites.AddExtendedMessage(ps, deviceID, LocalizeManager.GetLocalized("connectingToDevice"), LocalizeManager.GetLocalized("Success"), string.Empty, ProgressSenderIconList.OKIcon);

            CoperUtilites.WriteLog("MultiSet: DeviceAccountingSettingsCopier: " + string.Format(LocalizeManager.GetLocalized("AccountListSet"), CoperUtilites.GetDeviceInformation(deviceID)));

            // The exclusive lock is released before the poll below starts.
            if (dcacLock != null)
            {
                dcacLock.AccessLevel.StatusMsg = string.Empty;
                DeviceConnection.Instance.ReleaseExclusiveAccess(dcacLock);
            }
            if (!isError)
            {
                CoperUtilites.AddExtendedMessage(ps, deviceID, LocalizeManager.GetLocalized("dateWroteToDevice"), LocalizeManager.GetLocalized("Success"), string.Empty, ProgressSenderIconList.OKIcon);
            }
            else
            {
                CoperUtilites.AddExtendedMessage(ps, deviceID, LocalizeManager.GetLocalized("dateWroteToDevice"), LocalizeManager.GetLocalized("Failed"), string.Empty, ProgressSenderIconList.ErrorIcon);
                ps.OpenDetails();
                ps.Result = false;

                return;
            }
            // Adds half of the 200 progress units that StartCopy reserves for each device.
            ps.IncrementProgress(100);


            // ----- DIRTY FIX -----
            IEventManager gem = EventManagerFactory.GetEventManager();
            // Holds the polling TotalProgress already added, so each event adds only the
            // difference; events reporting 30 and then 80 add 30 and then 50.
            int addedProgress = 0;
            GlobalEventHandler aph = (senderE, e) =>
            {
                // Every writer thread registers its own handler on the same event manager, so
                // results for other devices are skipped here.
                if (!(e["ACCOUNT_POLLING_RESULT"] is AccountPollingResult pollingResult)) return; // invalid event
                if (pollingResult.DeviceID != deviceID) return; // ignore devices different from current
                if (pollingResult.Result)
                {
                    // A per-event progress of 100 is taken as the completed re-read and logged as
                    // a success entry.
                    if (pollingResult.Progress == 100)
                    {
                        CoperUtilites.AddExtendedMessage(ps, deviceID, LocalizeManager.GetLocalized("readingDeviceAccSett"), LocalizeManager.GetLocalized("Success"), string.Empty, ProgressSenderIconList.OKIcon);
                    }

                    int progressDiff = pollingResult.TotalProgress - addedProgress;
                    ps.IncrementProgress(progressDiff);
                    addedProgress = pollingResult.TotalProgress;
                }
                else
                {
                    // A failed poll marks this device as failed with the reason the poll reported.
                    CoperUtilites.AddExtendedMessage(ps, deviceID, LocalizeManager.GetLocalized("readingDeviceAccSett"), LocalizeManager.GetLocalized("Failed"), pollingResult.Reason, ProgressSenderIconList.ErrorIcon);
                    isError = true;
                    ps.OpenDetails();
                    ps.Result = false;
                }
            };
            gem.AddHandler("ACCOUNT_POLLING_RESULT", aph);
            // Forwards a cancel of the loading window as the polling cancel event, but only when
            // this thread's progress sender reports IsCanceled.
            GlobalEventHandler lch = (senderE, e) =>
            {
                if (ps.IsCanceled)
                {
                    GlobalEventArgs cancelEvent = new GlobalEventArgs("ACCOUNT_POLLING_CANCLE_EVENT");
                    EventManagerFactory.GetEventManager().FireEvent("ACCOUNT_POLLING_CANCLE_EVENT", this, cancelEvent);
                }
            };
            gem.AddHandler("LOADING_WINDOW_CANCELED", lch);

            // Both handlers are in place before this call and are removed right after it returns,
            // so only events raised before that removal update this device's progress.
            AccountPolling.RefreshDeviceImmediate(deviceID, AccountPolling.AccountPollingProperties.All);

            gem.RemoveHandler("ACCOUNT_POLLING_RESULT", aph);
            gem.RemoveHandler("LOADING_WINDOW_CANCELED", lch);
        }

        /// <summary>
        /// Worker for Copy. It sets Result to true first, and any writer that fails sets it to
        /// false. It sizes the progress bar, adjusts the shared value once with ValidateSettings,
        /// starts one SetDataToDevice thread per destination id and one WriteToXml thread for a
        /// file, waits for all of them, then sets the final header. Exceptions are only logged.
        /// </summary>
        private void StartCopy(object threadData)
        {
            try
            {
                IProgressSender ps = null;
                if (threadData != null)
                {
                    ps = (IProgressSender)((Hashtable)threadData)["progress-sender"];
                    ps.Result = true;
                }

                if (ps != null)
                {
                    if (ps.IsCanceled)
                    {
                        return;
                    }

                    ps.SendProgress(0);

                    // 200 units per device plus one for the file; three devices and a file give
                    // 601.
                    int progressMax = (targetDeviceIDs.Count * 200);
                    if (!string.IsNullOrEmpty(targetFilePath))
                    {
                        progressMax++;
                    }
                    // With neither devices nor a file the maximum would be 0, so it is raised to
                    // 1.
                    if (progressMax == 0)
                    {
                        progressMax++;
                    }

                    ps.SetProgressMaximum(progressMax);
                }

                List<Thread> threads = new List<Thread>();

                if (targetDeviceIDs.Count != 0)
                {
                    // Runs once, before any writer thread reads accountingDevice, and only when
                    // devices are targeted, so a file-only copy saves the values without these
                    // model adjustments.
                    ValidateSettings();

                    foreach (string targetDeviceId in targetDeviceIDs)
                    {
                        CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Start write to device " + CoperUtilites.GetDeviceInformation(targetDeviceId));

                        Thread newThread = new Thread(this.SetDataToDevice);
                        Hashtable paramThread = new Hashtable();
                        // All writer threads share the one progress sender from the loading
                        // window.
                        paramThread["progress-sender"] = ((Hashtable)threadData)["progress-sender"];
                        paramThread["device-id"] = targetDeviceId;

                        newThread.Start(paramThread);
                        threads.Add(newThread);
                    }
                }

                Thread wf = null;
                if (!string.IsNullOrEmpty(targetFilePath))
                {
                    CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Start write to file " + targetFilePath);

                    // The file writer runs in parallel with the device writers and reads the same,
                    // already adjusted, value.
                    wf = new Thread(this.WriteToXml);
                    Hashtable pt = new Hashtable();
                    pt["progress-sender"] = ((Hashtable)threadData)["progress-sender"];
                    wf.Start(pt);
                }

                // Joining every worker first ensures the header text and ThreadFinished come after
                // all writes and polls have ended.
                foreach (Thread thread in threads)
                {
                    thread.Join();
                    CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Write to device ends");
                }

                if (wf != null)
                {
                    wf.Join();
                    CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Write to file ends");
                }

                // Exactly one device gives a device-specific header even when a file was also
                // written; otherwise a file target selects the saved-to-file text and devices
                // alone get the sent-to-all text.
                if (targetDeviceIDs.Count == 1)
                {
                    string extText = string.Format(LocalizeManager.GetLocalized("devAccSettSent"), CoperUtilites.GetShortDeviceInformation(targetDeviceIDs[0]));
                    ps.SetHeaderText(extText);
                }
                else
                {
                    if (!string.IsNullOrEmpty(targetFilePath))
                    {
                        ps.SetHeaderText(LocalizeManager.GetLocalized("devAccSettSevedToFile"));
                    }
                    else
                    {
                        ps.SetHeaderText(LocalizeManager.GetLocalized("devAccSettSentToAll"));
                    }
                }

                ps.SetWindowCaption(LocalizeManager.GetLocalized("tool_multiset_prop"));
                ps.ThreadFinished();
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Copy ends");
            }
            catch (Exception ex)
            {
                CoperUtilites.WriteLog("MultiSet: DeviceAccountingSettingsCopier: StartCopy Exception catch ", ex);
            }
        }

        /// <summary>
        /// Builds a fresh document from accountingDevice, saves it to targetFilePath and adds a
        /// checksum for the file; a cancel after building skips the save. Save and checksum errors
        /// mark the file as failed with an unknown error entry.
        /// </summary>
        private void WriteToXml(object threadData)
        {
            if (threadData == null)
            {
                return;
            }
            IProgressSender ps = (IProgressSender)((Hashtable)threadData)["progress-sender"];
            CreateDocument(threadData);
            try
            {
                if (ps.IsCanceled)
                {
                    return;
                }
                document.Save(targetFilePath);
                // Written after the save so the checksum covers the final file; CheckSourceFile
                // verifies it with CheckChecksum when the file is used as a source.
                CoperUtilites.AddChecksum(targetFilePath);

            }
            catch (XmlException ex)
            {
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + LocalizeManager.GetLocalized("cantCreateFile"));
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + ex.Message);
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + ex.StackTrace);
                CoperUtilites.AddExtendedMessage(ps, targetFilePath, LocalizeManager.GetLocalized("CreateFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("UnknownError"), ProgressSenderIconList.ErrorIcon, true);
                ps.OpenDetails();
                ps.Result = false;
                return;
            }
            catch (Exception ex)
            {
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + LocalizeManager.GetLocalized("cantCreateFile"));
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + ex.Message);
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + ex.StackTrace);
                CoperUtilites.AddExtendedMessage(ps, targetFilePath, LocalizeManager.GetLocalized("CreateFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("UnknownError"), ProgressSenderIconList.ErrorIcon, true);
                ps.OpenDetails();
                ps.Result = false;
                return;
            }

            CoperUtilites.AddExtendedMessage(ps, targetFilePath, LocalizeManager.GetLocalized("dateWroteToFile"), LocalizeManager.GetLocalized("Success"), string.Empty, ProgressSenderIconList.OKIcon, true);
        }

        /// <summary>
        /// Streams through the source file and rebuilds accountingDevice from it. Nodes before the
        /// root element are ignored, and the root creates a new value. Each scalar setting is
        /// parsed from its value attribute as an int and cast to its enum; a bad number is logged
        /// and the field keeps its default. Reaching the end without a root counts as a wrong
        /// format.
        /// </summary>
        private void ReadFromXml(object threadData)
        {
            CoperUtilites.WriteLog("MultiSet: DeviceAccountingSettingsCopier: Read from file starts");
            bool isCorrect = false;
            if (threadData == null)
            {
                return;
            }
            IProgressSender ps = (IProgressSender)((Hashtable)threadData)["progress-sender"];

            XmlReader oReader = null;
            CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: ReadFromXml: Create " + sourceFilePath);
            try
            {
                // An InvalidOperationException is reported here; other exceptions from Create
                // reach the outer catch in CheckSourceFile.
                oReader = XmlReader.Create(sourceFilePath);

            }
            catch (InvalidOperationException)
            {
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + sourceFilePath + " does not XML file");
                CoperUtilites.AddExtendedMessage(ps, sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.ErrorIcon, true);
                ps.OpenDetails();
                ps.Result = false;
                return;
            }

            CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: ReadFromXml: start read");
            try
            {
                bool mediaSize = false;
                bool mediaType = false;
                mediaCount = 0;
                while (oReader.Read())
                {
                    if (!isCorrect)
                    {
                        // The declaration and any other node before the root are skipped until the
                        // root appears.
                        if (oReader.LocalName == XML_ACCOUNTING_DEVICE_VALUE)
                        {
                            accountingDevice = new AccountsDeviceValue();
                            isCorrect = true;
                        }
                    }
                    else
                    {
                        switch (oReader.LocalName)
                        {
                            case XML_ACCOUNT_MODE_MAIN:
                                {
                                    string value = oReader.GetAttribute(XML_VALUE);
                                    try
                                    {
                                        if (!string.IsNullOrEmpty(value))
                                        {
                                            // int.Parse rejects non-numeric text, which is logged
                                            // and skipped; the cast accepts any integer, including
                                            // one that matches no enum member.
                                            accountingDevice.AccountModeMain = (accountModesMain)int.Parse(value);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + sourceFilePath + "Can't read AccountModeMain attribute");
                                    }
                                }
                                break;
                            case XML_MANAGEMENT_TYPE:
                                {
                                    string value = oReader.GetAttribute(XML_VALUE);
                                    try
                                    {
                                        if (!string.IsNullOrEmpty(value))
                                        {
                                            accountingDevice.ManagementType = (ManagementTypes)int.Parse(value);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + sourceFilePath + "Can't read ManagementType attribute");
                                    }
                                }
                                break;
                            case XML_ACCOUNT_MODE:
                                {
                                    string value = oReader.GetAttribute(XML_VALUE);
                                    try
                                    {
                                        if (!string.IsNullOrEmpty(value))
                                        {
                                            accountingDevice.AccountMode = (accountModes)int.Parse(value);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + sourceFilePath + "Can't read AccountMode attribute");
                                    }
                                }
                                break;
                            case XML_ERROR_REPORT:
                                {
                                    string value = oReader.GetAttribute(XML_VALUE);
                                    try
                                    {
                                        if (!string.IsNullOrEmpty(value))
                                        {
                                            accountingDevice.ErrorReport = (errorReports)int.Parse(value);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + sourceFilePath + "Can't read ErrorReport attribute");
                                    }
                                }
                                break;
                            case XML_ERROR_CANCEL:
                                {
                                    string value = oReader.GetAttribute(XML_VALUE);
                                    try
                                    {
                                        if (!string.IsNullOrEmpty(value))
                                        {
                                            accountingDevice.ErrorCancel = (errorCancels)int.Parse(value);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + sourceFilePath + "Can't read ErrorCancel attribute");
                                    }
                                }
                                break;
                            case XML_BALANCE_PATTERN:
                                {
                                    string value = oReader.GetAttribute(XML_VALUE);
                                    try
                                    {
                                        if (!string.IsNullOrEmpty(value))
                                        {
                                            accountingDevice.BalancePattern = (balancePatterns)int.Parse(value);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + sourceFilePath + "Can't read BalancePattern attribute");
                                    }
                                }
                                break;
                            case XML_PRINT_PERMITTION:
                                {
                                    string value = oReader.GetAttribute(XML_VALUE);
                                    try
                                    {
                                        if (!string.IsNullOrEmpty(value))
                                        {
                                            accountingDevice.PrintPermittion = (printPermittions)int.Parse(value);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + sourceFilePath + "Can't read PrintPermittion attribute");
                                    }
                                }
                                break;
                            case XML_MEDIA_TYPE:
                                {
                                    // The first MediaType node is the container and starts a new
                                    // list; later ones are entries. For a container holding
                                    // entries "A" and "B" the list becomes ["A","B"].
                                    if (mediaType)
                                    {
                                        try
                                        {
                                            string value = oReader.GetAttribute(XML_VALUE);
                                            if (!string.IsNullOrEmpty(value))
                                            {
                                                // Entries without a value attribute, including the
                                                // container's closing tag, add nothing.
                                                accountingDevice.MediaType.Add(value);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + sourceFilePath + "Can't read MediaType attribute");
                                        }
                                    }
                                    else
                                    {
                                        accountingDevice.MediaType = new List<string>();
                                        mediaType = true;
                                    }
                                }
                                break;
                            case XML_MEDIA_SIZE:
                                {
                                    // Same container-then-entries rule as for MediaType, building
                                    // MediaSize.
                                    if (mediaSize)
                                    {
                                        try
                                        {
                                            string value = oReader.GetAttribute(XML_VALUE);
                                            if (!string.IsNullOrEmpty(value))
                                            {
                                                accountingDevice.MediaSize.Add(value);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + sourceFilePath + "Can't read MediaSize attribute");
                                        }
                                    }
                                    else
                                    {
                                        accountingDevice.MediaSize = new List<string>();
                                        mediaSize = true;
                                    }
                                }
                                break;
                        }

                    }
                }
            }
            catch (XmlException)
            {
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + sourceFilePath + " does not XML file");
                CoperUtilites.AddExtendedMessage(ps, sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.ErrorIcon, true);
                ps.OpenDetails();
                ps.Result = false;
                return;
            }
            finally
            {
                // The reader is closed on every path, including the early return from the catch
                // above.
                oReader.Close();
            }

            // isCorrect is set only when the root element was found, so false means a well-formed
            // file of another kind.
            if (isCorrect)
            {
                CoperUtilites.AddExtendedMessage(ps, sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"), LocalizeManager.GetLocalized("Success"), string.Empty, ProgressSenderIconList.OKIcon, true);
                CoperUtilites.WriteLog("MultiSet: DeviceAccountingSettingsCopier: Read from file Success");
            }
            else
            {
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + sourceFilePath + " does not XML file");
                CoperUtilites.AddExtendedMessage(ps, sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.ErrorIcon, true);
                ps.OpenDetails();
                ps.Result = false;
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: Read from file faild");
            }
        }

        /// <summary>
        /// Worker for SetSourceFile that runs the checks in a fixed order: the file exists, has an
        /// .xml extension in any case, matches the schema beside the assembly, loads as XML, has
        /// the expected root and carries a valid checksum, and only then is parsed by ReadFromXml.
        /// Each failure adds a detail entry, sets Result to false, signals ThreadFinished and
        /// returns, so later checks never run on a rejected file.
        /// </summary>
        private void CheckSourceFile(object threadData)
        {
            CoperUtilites.WriteLog("MultiSet: DeviceAccountingSettingsCopier: Validate starts");
            // threadData must be the LoadingWindow Hashtable; the progress sender is read without
            // a null check.
            IProgressSender ps = (IProgressSender)((Hashtable)threadData)["progress-sender"];
            try
            {
                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Checks exist");
                if (!File.Exists(sourceFilePath))
                {
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + sourceFilePath + " does not exist");
                    CoperUtilites.AddExtendedMessage(ps, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("wrongSourceFile"), ProgressSenderIconList.ErrorIcon, true);
                    ps.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    ps.OpenDetails();
                    ps.Result = false;
                    ps.ThreadFinished();
                    return;
                }

                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Checks extention");
                if (!Path.GetExtension(sourceFilePath).ToUpper().Equals(".XML"))
                {
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + sourceFilePath + " does not XML file");
                    CoperUtilites.AddExtendedMessage(ps, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("MsCsvFormatUndefined"), ProgressSenderIconList.ErrorIcon, true);
                    ps.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    ps.OpenDetails();
                    ps.Result = false;
                    ps.ThreadFinished();
                    return;
                }


                FileInfo info = new FileInfo(Assembly.GetExecutingAssembly().Location);
                // The schema is looked up in the XmlSchemas folder next to the executing assembly,
                // not next to the source file.
                string schemaPath = info.Directory.FullName + SCHEMA_FILE_NAME;

                if (!CoperUtilites.ValidateXml(sourceFilePath, schemaPath, ps))
                {
                    ps.OpenDetails();
                    ps.Result = false;
                    ps.ThreadFinished();
                    return;
                }

                try
                {
                    // The loaded document is kept in the shared document field, and the root name
                    // check below reads it from there.
                    document = new XmlDocument();
                    CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Checks load document");
                    using (FileStream fs = new FileStream(sourceFilePath, FileMode.Open, FileAccess.Read))
                    {
                        document.Load(fs);
                    }
                }
                catch (IOException)
                {
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: Cant load file " + sourceFilePath);
                    CoperUtilites.AddExtendedMessage(ps, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("cantReadFile"), ProgressSenderIconList.ErrorIcon, true);
                    ps.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    ps.OpenDetails();
                    ps.Result = false;
                    ps.ThreadFinished();
                    return;
                }
                catch (Exception)
                {
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: Cant load file " + sourceFilePath);
                    CoperUtilites.AddExtendedMessage(ps, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.ErrorIcon, true);
                    ps.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    ps.OpenDetails();
                    ps.Result = false;
                    ps.ThreadFinished();
                    return;
                }


                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Checks " + XML_ACCOUNTING_DEVICE_VALUE);
                try
                {
                    if (document.DocumentElement.Name != XML_ACCOUNTING_DEVICE_VALUE)
                    {
                        CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + sourceFilePath + " does have users");
                        CoperUtilites.AddExtendedMessage(ps, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.ErrorIcon, true);
                        ps.SetHeaderText(LocalizeManager.GetLocalized("error"));
                        ps.OpenDetails();
                        ps.Result = false;
                        ps.ThreadFinished();
                        return;
                    }
                    else if (!CoperUtilites.CheckChecksum(sourceFilePath, ps))
                    {
                        // A checksum mismatch is thrown into the catch below, so the user sees it
                        // as a wrong file format.
                        throw new InvalidDataException("wrongChecksum");
                    }
                }
                catch (Exception)
                {
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + sourceFilePath + " does have users");
                    CoperUtilites.AddExtendedMessage(ps, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.ErrorIcon, true);
                    ps.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    ps.OpenDetails();
                    ps.Result = false;
                    ps.ThreadFinished();
                    return;
                }

                CoperUtilites.WriteDebugLog("MultiSet: DeviceAccountingSettingsCopier: Checks read");
                // The settings are read again by streaming from the file, not taken from the
                // loaded document.
                ReadFromXml(threadData);

                CoperUtilites.WriteLog("MultiSet: DeviceAccountingSettingsCopier: Validate end Success");
                // A parse problem ReadFromXml reported (Result false) stays in the Result that
                // SetSourceFile tests.
                if (ps.Result == null)
                {
                    ps.Result = true;
                }
                // Success closes the window without ThreadFinished; the Result checked by
                // SetSourceFile decides the outcome.
                ps.CloseProgress();
            }
            catch (Exception ex1)
            {
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: File " + sourceFilePath + " unknown exeption");
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + ex1.Message);
                CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: " + ex1.StackTrace);
                CoperUtilites.AddExtendedMessage(ps, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.ErrorIcon, true);
                ps.SetHeaderText(LocalizeManager.GetLocalized("error"));
                ps.OpenDetails();
                ps.Result = false;
                ps.ThreadFinished();
                return;
            }
        }

        /// <summary>
        /// Fits the shared value to the destination model named by targetModelName before it is
        /// written. If the model has no main account mode, that setting is forced off. If the
        /// account mode is known, the model's generation and IsMFP flag select a
        /// LocalDeviceGeneration, and printer-only generations then have their mode narrowed.
        /// </summary>
        private void ValidateSettings()
        {
            AccountModel am = AccountController.GetDeviceModel(targetModelName);

            // Targets that lack the main account mode are always sent OFF for it, whatever the
            // source held.
            if (!am.Support_AccountModeMain)
            {
                accountingDevice.AccountModeMain = accountModesMain.OFF;
            }

            if (accountingDevice.AccountMode != accountModes.Unknown)
            {
				// Stays Unknown for generations without a case below, such as GDI3, which are
				// logged and keep their mode.
				LocalDeviceGeneration devGeneration = LocalDeviceGeneration.Unknown;

                switch (am.DeviceGeneration)
                {
                    case AccountModel.DeviceGenerations.SF:
                        if (am.IsMFP)
                        {
                            devGeneration = LocalDeviceGeneration.SF_MFP;
                        }
                        else
                        {
                            devGeneration = LocalDeviceGeneration.SF_Printer;
                        }
                        break;
                    case AccountModel.DeviceGenerations.WC1:
                        devGeneration = LocalDeviceGeneration.WC1;
                        break;
                    case AccountModel.DeviceGenerations.WC2:
                        devGeneration = LocalDeviceGeneration.WC2;
                        break;
                    case AccountModel.DeviceGenerations.WC3:
                        if (am.IsMFP)
                        {
                            devGeneration = LocalDeviceGeneration.WC3_MFP;
                        }
                        else
                        {
                            devGeneration = LocalDeviceGeneration.WC3_Printer;
                        }
                        break;
                    case AccountModel.DeviceGenerations.WC4:
                        if (am.IsMFP)
                        {
                            devGeneration = LocalDeviceGeneration.WC4_MFP;
                        }
                        else
                        {
                            devGeneration = LocalDeviceGeneration.WC4_Printer;
                        }
                        break;
                    default:
                        CoperUtilites.WriteErrorLog("MultiSet: DeviceAccountingSettingsCopier: ValidateSettings: LocalDeviceGeneration.Unknown");
                        break;
                }


                // Printer-only targets keep at most print accounting. Any mode whose enum name
                // contains "Print" becomes Print, and every other mode becomes OFF. For
                // example, Print stays Print, while a copy-only mode becomes
                // OFF. MFP and WC1/WC2 targets keep the mode unchanged.
                switch (devGeneration)
                {
                    // Only these three printer-only generations change the mode; SF_MFP, WC3_MFP,
                    // WC4_MFP, WC1, WC2 and Unknown pass through unchanged.
                    case LocalDeviceGeneration.SF_Printer:
                    case LocalDeviceGeneration.WC3_Printer:
                    case LocalDeviceGeneration.WC4_Printer:
                        if (accountingDevice.AccountMode.ToString().Contains(IS_PRINT))
                        {
                            accountingDevice.AccountMode = accountModes.Print;
                        }
                        else
                        {
                            accountingDevice.AccountMode = accountModes.OFF;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Replaces the shared document with a new one holding an XML 1.0 declaration without
        /// encoding or standalone attributes, followed by the root built from accountingDevice.
        /// </summary>
        private void CreateDocument(object threadData)
        {
            if (threadData == null)
            {
                return;
            }

            document = new XmlDocument();
            XmlDeclaration dec = document.CreateXmlDeclaration("1.0", null, null);
            document.AppendChild(dec);

            var baseElement = CreateBaseElement(threadData);

            document.AppendChild(baseElement);
        }

        /// <summary>
        /// Builds the root element with one element per scalar setting, each carrying its enum's
        /// integer value in a value attribute, followed by the media containers. The layout matches
        /// what ReadFromXml expects, and the single progress step taken here is the extra unit
        /// StartCopy reserves for the file.
        /// </summary>
        private XmlElement CreateBaseElement(object threadData)
        {
            IProgressSender ps = (IProgressSender)((Hashtable)threadData)["progress-sender"];

            XmlElement root = document.CreateElement(XML_ACCOUNTING_DEVICE_VALUE);

            AddElement(XML_ACCOUNT_MODE_MAIN, ((int)accountingDevice.AccountModeMain).ToString(), root);
            AddElement(XML_MANAGEMENT_TYPE, ((int)accountingDevice.ManagementType).ToString(), root);

            AddElement(XML_ACCOUNT_MODE, ((int)accountingDevice.AccountMode).ToString(), root);
            AddElement(XML_ERROR_REPORT, ((int)accountingDevice.ErrorReport).ToString(), root);
            AddElement(XML_ERROR_CANCEL, ((int)accountingDevice.ErrorCancel).ToString(), root);

            AddElement(XML_PRINT_PERMITTION, ((int)accountingDevice.PrintPermittion).ToString(), root);
            AddElement(XML_BALANCE_PATTERN, ((int)accountingDevice.BalancePattern).ToString(), root);

            // A null list writes no container at all; a list produced by Copy always has at least
            // its five placeholders.
            if (accountingDevice.MediaType != null)
            {
                XmlElement mediaType = document.CreateElement(XML_MEDIA_TYPE);
                root.AppendChild(mediaType);
                foreach (string media in accountingDevice.MediaType)
                {
                    AddElement(XML_MEDIA_TYPE, media, mediaType);
                }
            }

            // Media sizes use the same nested layout: a container named MediaSize holding one
            // MediaSize entry per list item.
            if (accountingDevice.MediaSize != null)
            {
                XmlElement mediaSize = document.CreateElement(XML_MEDIA_SIZE);
                root.AppendChild(mediaSize);
                foreach (string media in accountingDevice.MediaSize)
                {
                    AddElement(XML_MEDIA_SIZE, media, mediaSize);
                }
            }

            ps.IncrementProgress();
            return root;
        }

        /// <summary>
        /// Appends an element of the given name with its value in the value attribute to the
        /// element passed as child, which acts as the parent here.
        /// </summary>
        private void AddElement(string name, string value, XmlElement child)
        {
            XmlElement element = document.CreateElement(name);
            XmlAttribute attr = document.CreateAttribute(XML_VALUE);
            attr.Value = value;
            element.Attributes.Append(attr);
            child.AppendChild(element);
        }
        #endregion
    }
}
