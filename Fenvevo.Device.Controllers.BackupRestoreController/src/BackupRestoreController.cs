/*
 * Reads media and size profiles out of XML nodes into typed objects, writes a size profile's
 * attributes back onto a node, and drives a device backup through a SOAP panel-setting proxy. Both
 * list classes walk the children of one node, keep the elements with their profile tag and parse
 * each required attribute into a new object. The controller creates its proxy when it is
 * constructed. Each backup call then signs in for a token, puts it on the proxy, sends one request
 * and signs out. Login turns each failure into one of three device-controller exceptions, which
 * the public calls catch and report as "EXCEPTION ERROR". A base handler loads one XML file beside
 * the assembly on first use and keeps it.
 */
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.LoginController;
using System;
using System.Net;

namespace Fenvevo.Device.Controllers.BackupRestoreController
{
    /// <summary>
    /// One size profile: an id, a state and an attribute set, which Serialize writes onto an XML
    /// node.
    /// </summary>
    public class SizeProfileObj
    {
        private string sizeProfileId;
        private string sizeProfileState;
        private SizeProfileAttribute sizeProfileAttribute;

        /// <summary>
        /// These attribute names match the ones SizeProfileListObj reads, so a node written by
        /// Serialize can be read back by that class.
        /// </summary>
        private const string SizeProfileName = "SizeProfileName";
        private const string SizeProfileDimensionX = "SizeProfileDimensionX";
        private const string SizeProfileDimensionY = "SizeProfileDimensionY";
        private const string SizeProfileDimensionUnit = "SizeProfileDimensionUnit";

        public string SizeProfileId
        {
            set { sizeProfileId = value; }
            get { return sizeProfileId; }
        }

        public string SizeProfileState
        {
            set { sizeProfileState = value; }
            get { return sizeProfileState; }
        }

        public SizeProfileAttribute SizeProfileAttribute
        {
            set { sizeProfileAttribute = value; }
            get { return sizeProfileAttribute; }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares the same SizeProfileAttribute
        /// instance and a dimension changed through one shows through the other.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Needs SizeProfileAttribute to be set. The dimensions are written with a dot decimal
        /// separator whatever the current culture, as Deserialize reads them.
        /// </summary>
        public void Serialize(System.Xml.XmlNode node)
        {
            SetXmlAttributeValue(node, SizeProfileName, sizeProfileAttribute.SizeProfileName);
            SetXmlAttributeValue(node, SizeProfileDimensionX, sizeProfileAttribute.SizeProfileDimensionX.ToString(System.Globalization.CultureInfo.InvariantCulture));
            SetXmlAttributeValue(node, SizeProfileDimensionY, sizeProfileAttribute.SizeProfileDimensionY.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // Enum ToString writes the member's name, which SizeProfileListObj.Deserialize parses
            // back with case ignored.
            SetXmlAttributeValue(node, SizeProfileDimensionUnit, sizeProfileAttribute.SizeProfileDimensionUnit.ToString());
        }

        /// <summary>
        /// The attribute is created through the node's owning document. For that reason the node
        /// must belong to a document; an XmlDocument passed as the node has no OwnerDocument.
        /// Appending an attribute whose name is already on the node replaces the old one, so a
        /// second Serialize overwrites the values and adds no duplicates.
        /// </summary>
        public static System.Xml.XmlAttribute SetXmlAttributeValue(System.Xml.XmlNode node, string attributeName, string attributeValue)
        {
            System.Xml.XmlAttribute attribute;

            attribute = node.OwnerDocument.CreateAttribute(attributeName);
            attribute.Value = attributeValue;

            node.Attributes.Append(attribute);

            return attribute;
        }
    }

    /// <summary>
    /// Plain holder for a profile's name, its two dimensions and the unit they are in. The setters
    /// do no range checks.
    /// </summary>
    public class SizeProfileAttribute
    {
        string sizeProfileAttributeSizeName;
        double sizeProfileAttributeDimensionX;
        double sizeProfileAttributeDimensionY;
        MEDIA_PROFILE_DIMENSION_UNIT_TYPE sizeProfileAttributeDimensionUnit;

        public string SizeProfileName
        {
            set { sizeProfileAttributeSizeName = value; }
            get { return sizeProfileAttributeSizeName; }
        }

        public double SizeProfileDimensionX
        {
            set { sizeProfileAttributeDimensionX = value; }
            get { return sizeProfileAttributeDimensionX; }
        }

        public double SizeProfileDimensionY
        {
            set { sizeProfileAttributeDimensionY = value; }
            get { return sizeProfileAttributeDimensionY; }
        }

        public MEDIA_PROFILE_DIMENSION_UNIT_TYPE SizeProfileDimensionUnit
        {
            set { sizeProfileAttributeDimensionUnit = value; }
            get { return sizeProfileAttributeDimensionUnit; }
        }
    }

    /// <summary>
    /// Media profiles read from one XML node. Deserialize does not touch Result, which is a free
    /// string slot for the caller.
    /// </summary>
    public class MediaProfileListObj
    {
        private System.Collections.Generic.List<MediaProfileObj> mediaProfileListValue;
        private string result;

        /// <summary>
        /// Tag and attribute names expected on each media-profile element. Every attribute named
        /// here is required.
        /// </summary>
        private const string MediaProfile = "media-profile";
        private const string MediaProfileGroupInformationAttributeName = "MediaProfileName";
        private const string MediaProfileGroupInformationAttributeDescription = "Description";
        private const string MediaProfileGroupInformationAttributeWeight = "MediaWeight";
        private const string MediaProfileGroupInformationAttributeColorName = "ColorName";
        private const string MediaProfileGroupInformationAttributeTexture = "Texture";
        private const string MediaProfileGroupInformationAttributeHoleType = "HoleType";
        private const string MediaProfileGroupInformationAttributePaperType = "Type";
        private const string MediaProfileGroupInformationAttributePaperTypeDetail = "TypeDetails";
        private const string MediaProfileGroupInformationAttributePrePrinted = "PrePrinted";
        private const string MediaProfileGroupInformationAttributeRecycledContent = "RecycledContent";
        private const string MediaProfileGroupInformationAttributeFrontCoating = "FrontCoating";
        private const string MediaProfileGroupInformationAttributeBackCoating = "BackCoating";
        private const string MediaProfileMediaAttributeGrainDirection = "GrainDirection";
        private const string MediaProfileMediaAttributeFeedDirection = "FeedDirection";

        public System.Collections.Generic.List<MediaProfileObj> MediaProfileListValue
        {
            set { mediaProfileListValue = value; }
            get { return mediaProfileListValue; }
        }

        public string Result
        {
            set { result = value; }
            get { return result; }
        }

        public void Deserialize(System.Xml.XmlNode node)
        {
            MediaProfileObj mediaProfileObj;

            // A new list replaces any earlier one, so a second Deserialize discards the previous
            // items and does not append to them.
            MediaProfileListValue = new System.Collections.Generic.List<MediaProfileObj>();

            // The foreach casts every child to XmlElement, so a text or comment child throws
            // InvalidCastException. Elements with another tag are skipped, and the tag comparison
            // is exact and case-sensitive.
            foreach (System.Xml.XmlElement pageListChildNode in node.ChildNodes)
            {
                if (pageListChildNode.Name.Equals(MediaProfile))
                {
                    mediaProfileObj = new MediaProfileObj();

                    // A missing attribute makes the indexer return null, and reading Value then
                    // throws. Items parsed before that point stay in the list.
                    mediaProfileObj.MediaProfileName = pageListChildNode.Attributes[MediaProfileGroupInformationAttributeName].Value;
                    mediaProfileObj.Description = pageListChildNode.Attributes[MediaProfileGroupInformationAttributeDescription].Value;
                    // Int32.Parse uses the current culture; "80" gives 80, while "80.5" or an
                    // empty value throws FormatException.
                    mediaProfileObj.MediaWeight = Int32.Parse(pageListChildNode.Attributes[MediaProfileGroupInformationAttributeWeight].Value);
                    // The true argument makes Enum.Parse ignore case. It also accepts a numeric
                    // string and casts it, even when no member has that value.
                    mediaProfileObj.ColorName = (MEDIA_PROFILE_COLOR_NAME_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_COLOR_NAME_TYPE), pageListChildNode.Attributes[MediaProfileGroupInformationAttributeColorName].Value, true);
                    mediaProfileObj.TypeDetails = (MEDIA_PROFILE_PAPER_DETAIL_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_PAPER_DETAIL_TYPE), pageListChildNode.Attributes[MediaProfileGroupInformationAttributePaperTypeDetail].Value, true);
                    mediaProfileObj.Texture = (MEDIA_PROFILE_TEXTURE_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_TEXTURE_TYPE), pageListChildNode.Attributes[MediaProfileGroupInformationAttributeTexture].Value, true);
                    mediaProfileObj.GrainDirection = (MEDIA_PROFILE_GRAIN_DIRECTION_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_GRAIN_DIRECTION_TYPE), pageListChildNode.Attributes[MediaProfileMediaAttributeGrainDirection].Value, true);
                    mediaProfileObj.HoleType = (MEDIA_PROFILE_HOLE_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_HOLE_TYPE), pageListChildNode.Attributes[MediaProfileGroupInformationAttributeHoleType].Value, true);
                    mediaProfileObj.Type = (MEDIA_PROFILE_PAPER_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_PAPER_TYPE), pageListChildNode.Attributes[MediaProfileGroupInformationAttributePaperType].Value, true);
                    mediaProfileObj.FeedDirection = (MEDIA_PROFILE_FEED_DIRECTION_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_FEED_DIRECTION_TYPE), pageListChildNode.Attributes[MediaProfileMediaAttributeFeedDirection].Value, true);
                    // PrePrinted and RecycledContent are kept as integers, not enum members.
                    mediaProfileObj.PrePrinted = Int32.Parse(pageListChildNode.Attributes[MediaProfileGroupInformationAttributePrePrinted].Value);
                    mediaProfileObj.RecycledContent = Int32.Parse(pageListChildNode.Attributes[MediaProfileGroupInformationAttributeRecycledContent].Value);
                    mediaProfileObj.FrontCoating = (MEDIA_PROFILE_COATING_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_COATING_TYPE), pageListChildNode.Attributes[MediaProfileGroupInformationAttributeFrontCoating].Value, true);
                    mediaProfileObj.BackCoating = (MEDIA_PROFILE_COATING_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_COATING_TYPE), pageListChildNode.Attributes[MediaProfileGroupInformationAttributeBackCoating].Value, true);

                    MediaProfileListValue.Add(mediaProfileObj);
                }
            }
        }
    }

    /// <summary>
    /// Size profiles read from one XML node with the same walk as MediaProfileListObj: elements
    /// only, exact tag match, all four attributes required.
    /// </summary>
    public class SizeProfileListObj
    {
        private System.Collections.Generic.List<SizeProfileObj> sizeProfileListValue;
        private string result;

        private const string SizeProfile = "size-profile";
        private const string SizeProfileName = "SizeProfileName";
        private const string SizeProfileDimensionX = "SizeProfileDimensionX";
        private const string SizeProfileDimensionY = "SizeProfileDimensionY";
        private const string SizeProfileDimensionUnit = "SizeProfileDimensionUnit";

        public System.Collections.Generic.List<SizeProfileObj> SizeProfileListValue
        {
            set { sizeProfileListValue = value; }
            get { return sizeProfileListValue; }
        }

        public string Result
        {
            set { result = value; }
            get { return result; }
        }

        public void Deserialize(System.Xml.XmlNode node)
        {
            SizeProfileObj sizeProfileObj;

            // The list is replaced on each call, as in the media-profile reader.
            SizeProfileListValue = new System.Collections.Generic.List<SizeProfileObj>();

            foreach (System.Xml.XmlElement pageListChildNode in node.ChildNodes)
            {
                if (pageListChildNode.Name.Equals(SizeProfile))
                {
                    sizeProfileObj = new SizeProfileObj();
                    // SizeProfileObj does not create its attribute object, so one is made here
                    // before the fields are filled; Serialize later depends on it being present.
                    sizeProfileObj.SizeProfileAttribute = new SizeProfileAttribute();

                    sizeProfileObj.SizeProfileAttribute.SizeProfileName = pageListChildNode.Attributes[SizeProfileName].Value;
                    // The dimensions are read with a dot decimal separator whatever the current culture.
                    sizeProfileObj.SizeProfileAttribute.SizeProfileDimensionX = Double.Parse(pageListChildNode.Attributes[SizeProfileDimensionX].Value, System.Globalization.CultureInfo.InvariantCulture);
                    // With the invariant culture, "210.5" parses to 210.5 on any machine. "210,5"
                    // parses to 2105, because the comma is taken as a group separator.
                    sizeProfileObj.SizeProfileAttribute.SizeProfileDimensionY = Double.Parse(pageListChildNode.Attributes[SizeProfileDimensionY].Value, System.Globalization.CultureInfo.InvariantCulture);
                    // The unit name is matched with case ignored.
                    sizeProfileObj.SizeProfileAttribute.SizeProfileDimensionUnit = (MEDIA_PROFILE_DIMENSION_UNIT_TYPE)Enum.Parse(typeof(MEDIA_PROFILE_DIMENSION_UNIT_TYPE), pageListChildNode.Attributes[SizeProfileDimensionUnit].Value, true);

                    SizeProfileListValue.Add(sizeProfileObj);
                }
            }
        }
    }

    /// <summary>
    /// Runs backup and cancel-backup requests against one device model. It uses a login controller
    /// for sessions and a SOAP proxy for the calls.
    /// </summary>
    public class BackupRestoreController : IBackupRestoreController
    {
        /// <summary>
        /// One logger shared by every instance under a fixed name.
        /// </summary>
        private static log4net.ILog Log = log4net.LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Proxy created by StartService; Login throws when it is still null.
        /// </summary>
        private PanelSettingService _service;

        private readonly SoapParams _soapParams;

        /// <summary>
        /// Set by Login on success and cleared when Login fails; Logout only calls the login
        /// controller when this is non-null.
        /// </summary>
        private Fenvevo.Core.Services.Soap.AuthenticationAuthorization.USERTOKEN_ENTRY _userToken;
        private readonly AdaptorParams _adaptorParams;

        private string _modelName;

        private readonly IDeviceController _deviceController;

        private bool _canceled;

        private ILoginController _loginController;

        private BackupRestoreModel _model;

        /// <summary>
        /// _soapParams must be assigned before StartService, which reads the address and timeout
        /// from it. _model may be null when the model has no backup entry, and GetBackupRestore
        /// hands it back as it is.
        /// </summary>
        public BackupRestoreController(string modelName, AdaptorParams adaptorParams)
        {
            _adaptorParams = adaptorParams;
            _soapParams = adaptorParams.AdaptorSoapParams;
            _modelName = modelName;

            _loginController = LoginController.LoginController.GetLoginController(adaptorParams, modelName, string.Empty);
            _deviceController = DeviceController.DeviceController.GetController(_modelName, adaptorParams);
            _soapParams = adaptorParams.AdaptorSoapParams;

            Log.Debug("BackupRestoreController: Started");

            _model = ModelHandling.ModelHandler.GetModelHandler().GetBackupRestoreModelGroupHandler().GetBackupRestoreModel(modelName);

            // Runs last so the proxy is built from the parameters assigned above.
            StartService();

            Log.Debug("BackupRestoreController: Finished");
        }

        /// <summary>
        /// Like the model-name constructor: reads the model entry and creates the SOAP proxy.
        /// </summary>
        public BackupRestoreController(System.Collections.Hashtable parameters, string realModelName,                                         string[] credentials, AdaptorParams adaptorParamss)
        {
            Log.Debug("BackupRestoreController.DeviceRemoteSettingsController(): Started");
            _adaptorParams = adaptorParamss;
            _soapParams = adaptorParamss.AdaptorSoapParams;
            _modelName = realModelName;
            _loginController = LoginController.LoginController.GetLoginController(_adaptorParams, realModelName, string.Empty);
            _deviceController = DeviceController.DeviceController.GetController(_modelName, adaptorParamss);
            _model = ModelHandling.ModelHandler.GetModelHandler().GetBackupRestoreModelGroupHandler().GetBackupRestoreModel(realModelName);
            StartService();
            Log.Debug("DeviceRemoteSettingsController.DeviceRemoteSettingsController(): Finished");
        }

        public void Cancel()
        {
            _canceled = true;
            Log.Debug("BackupRestoreController.CancelSubmit(): Started");
        }

        public void Reinitialize()
        {
            Log.Debug("BackupRestoreController.Reinitialize(): Started");
        }

        /// <summary>
        /// Returns the result code's name, such as "OK", or "EXCEPTION ERROR" when Login, the SOAP
        /// call or reading the result throws. Logout runs on each path. After a failed Login the
        /// token is null, so Logout only clears the proxy's token.
        /// </summary>
        public string ExecuteBackupData()
        {
            string response = "";
            Log.Debug("BackupRestoreController.ExecuteBackupData(): Started");

            try
            {
                Login();

                // The token from Login is placed on the proxy before the request is sent.
                _service.UserToken = _userToken;

                var request = new execute_backup_dataRequest();
                var result = _service.execute_backup_data(request);

                Log.InfoFormat("BackupRestoreController.ExecuteBackupData(): ExecuteBackupData result = {0}", result.result);
                // Both branches return the same name string; only the log text differs.
                if (result.result == RESULT_CODE_TYPE.OK)
                {
                    response = result.result.ToString();
                    Log.Info("BackupRestoreController.ExecuteBackupData() result OK: " + response);
                    Logout();
                }
                else
                {
                    response = result.result.ToString();
                    Log.Info("BackupRestoreController.ExecuteBackupData() result FAILED: " + response);
                    Logout();
                }

                return response;
            }
            catch (Exception ex)
            {
                Log.Error("BackupRestoreController.ExecuteBackupData(): Exception caught:", ex);
                // Login's typed exceptions end here too, so a caller cannot tell a timeout from a
                // refused sign-in by the return value alone.
                response = "EXCEPTION ERROR";
                Logout();
                return response;
            }
        }

        /// <summary>
        /// Signs in, asks the device to cancel a running backup and signs out again on every path.
        /// It returns the result code's name, or "EXCEPTION ERROR" on any exception.
        /// </summary>
        public string CancelBackupData()
        {
            string response = "";
            Log.Debug("BackupRestoreController.CancelBackupData(): Started");

            try
            {
                Login();

                _service.UserToken = _userToken;

                var request = new cancel_backup_dataRequest();
                var result = _service.cancel_backup_data(request);

                Log.InfoFormat("BackupRestoreController.CancelBackupData(): CancelBackupData result = {0}", result.result);
                if (result.result == RESULT_CODE_TYPE.OK)
                {
                    response = result.result.ToString();
                    Log.Info("BackupRestoreController.CancelBackupData() result OK: " + response);
                }
                else
                {
                    response = result.result.ToString();
                    Log.Info("BackupRestoreController.CancelBackupData() result FAILED: " + response);
                }

                Logout();
                return response;
            }
            catch (Exception ex)
            {
                Log.Error("BackupRestoreController.CancelBackupData(): Exception caught:", ex);
                response = "EXCEPTION ERROR";
                Logout();
                return response;
            }
        }

        /// <summary>
        /// The null-proxy check sits outside the try, so its exception reaches the caller
        /// unchanged. Inside the try, the exceptions thrown by the switch are caught by the catch
        /// below. Because they are neither web nor protocol errors, the caller sees "auth_fail" for
        /// them.
        /// </summary>
        private void Login()
        {
            Log.Debug("BackupRestoreController.Login(): Started");

            if (_service == null)
            {
                Log.Error("BackupRestoreController.Login(): service == null.");
                throw new DeviceControllerAuthenticationException("exc_timeout");
            }

            try
            {
                LoginResult lResult = _loginController.Login(true);
                switch (lResult.ResultCode)
                {
                    case LoginResult.LoginResultCodeType.OK:
                        // Only the OK result stores a token; every other result leaves the catch
                        // to clear it.
                        _userToken = lResult.UserToken;
                        break;

                    case LoginResult.LoginResultCodeType.UNEXPECTED_RESPONSE_FROM_DEVICE:
                        throw new DeviceControllerAuthenticationException("UNEXPECTED_RESPONSE");

                    case LoginResult.LoginResultCodeType.AUTHENTICATION_FAILURE:
                        throw new DeviceControllerAuthenticationException("auth_fail");

                    default:
                        throw new DeviceControllerAuthenticationException("UNEXPECTED_RESPONSE");
                }
            }
            catch (Exception ex)
            {
                // The token is cleared first, so a later Logout does not try to end a session that
                // was never opened.
                _userToken = null;
                Log.Error("BackupRestoreController.Login(): Exception caught:", ex);

                // Only Timeout and ConnectFailure become a timeout exception. A WebException with
                // any other status falls through to "auth_fail".
                if (ex is WebException)
                {
                    if (((WebException)ex).Status == WebExceptionStatus.Timeout || ((WebException)ex).Status == WebExceptionStatus.ConnectFailure)
                    {
                        throw new DeviceControllerTimeoutException("exc_timeout");
                    }
                }

                // A protocol violation is reported as a connection error instead of an
                // authentication failure.
                if (ex is System.Net.ProtocolViolationException)
                {
                    throw new DeviceControllerException("connection_error");
                }

                throw new DeviceControllerAuthenticationException("auth_fail");                                                                      
            }

            Log.Debug("BackupRestoreController.Login(): Finished");
        }

        /// <summary>
        /// Does nothing without a proxy. A logout error is logged and swallowed, so callers in
        /// catch blocks do not throw again. The proxy's token is cleared whether or not the device
        /// logout succeeded.
        /// </summary>
        private void Logout()
        {
            Log.Debug("BackupRestoreController.Logout(): Started");

            if (_service == null)
            {
                return;
            }

            try
            {
                if (_userToken != null)
                {
                    _loginController.Logout(_userToken);
                }
            }
            catch (Exception ex)
            {
                Log.Error("BackupRestoreController.Logout(): Exception caught:", ex);
            }

            _service.UserToken = null;

            Log.Debug("BackupRestoreController.Logout(): Finished");
        }

        /// <summary>
        /// True when the model handler returns a backup entry for the name. It is false when the
        /// handler returns null and also when it throws, for example when the handler's XML file
        /// cannot be loaded.
        /// </summary>
        public static bool CheckSupportedModelBackupRestore(string modelName)
        {
            try
            {
                Log.Debug("BackupRestoreController.CheckSupportedModelSizeProfile(): Started");
                Log.InfoFormat("BackupRestoreController.CheckSupportedModelSizeProfile(): modelName = {0}", modelName);

                object response = ModelHandling.ModelHandler.GetModelHandler().GetBackupRestoreModelGroupHandler().GetBackupRestoreModel(modelName);

                if (response == null)
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public BackupRestoreModel GetBackupRestore()
        {
            return _model;
        }

        /// <summary>
        /// Swaps the loopback host and port in the proxy's default Url for the configured Uri and
        /// keeps the rest of the path. If the default Url does not contain that text, Replace
        /// leaves it unchanged. The timeout is set on the proxy as given.
        /// </summary>
        private void StartService()
        {
            _service = new PanelSettingService();
            _service.Url = _service.Url.Replace("http://127.0.0.1:9090", _soapParams.Uri);
            _service.Timeout = _soapParams.SoapTimeout;
        }
    }


namespace ModelHandling
    {
        /// <summary>
        /// Loads an XML file named by HANDLER_FILENAME from the directory of the executing
        /// assembly, once, and keeps the parsed document for derived handlers.
        /// </summary>
        public class BaseHandler
        {

            /// <summary>
            /// Null until Init has loaded the file; Init checks this to skip reloading.
            /// </summary>
            protected System.Xml.XmlDocument document;

        /// <summary>
        /// Returns true on both paths, so failure is signalled only by an exception: a missing file
        /// throws FileNotFoundException, and Load throws on malformed XML.
        /// </summary>
        public bool Init()
            {
                if (document == null)
                {
                    System.IO.FileInfo asmLocation = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                    // The path is built by joining the assembly's directory and the file name with
                    // a backslash.
                    System.IO.FileInfo controllersFileinfo = new System.IO.FileInfo(asmLocation.Directory.FullName + "\\" + HANDLER_FILENAME);

                    if (!controllersFileinfo.Exists)
                    {
                        // The message comes from a resource string formatted with the full path
                        // that was looked for.
                        throw new System.IO.FileNotFoundException(String.Format(ICSharpCode.Core.ResourceService.GetString("vmbc_exc_file_not_found"), controllersFileinfo.FullName));
                    }

                    document = new System.Xml.XmlDocument();
                    document.Load(controllersFileinfo.FullName);

                    return true;
                }
                else
                {
                    return true;
                }
            }

        /// <summary>
        /// Always throws. The message includes the runtime type of the handler passed in.
        /// </summary>
        protected void ThrowNotInitedException(BaseHandler handler)
            {
                throw new Exceptions.HandlerNotInitedException(String.Format(ICSharpCode.Core.ResourceService.GetString("vmbc_exc_is_not_inited"), handler.GetType()));
            }

            /// <summary>
            /// Init reads this name. It is protected so a derived handler can set it before Init
            /// runs.
            /// </summary>
            protected string HANDLER_FILENAME = string.Empty;
        }
    }
}
