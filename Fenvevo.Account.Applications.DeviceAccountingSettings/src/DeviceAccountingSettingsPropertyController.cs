/*
 * Maps numeric property ids to the fields of one AccountsDeviceValue record for a single device or
 * a multi-device set, turning stored enum values into the display strings the settings UI shows
 * and turning those strings back into enum values. The constructor derives a LocalDeviceGeneration
 * from the model's generation and MFP flag. That value, the model's support flags and isMultiSet
 * then drive GetPropertyAccess, which decides whether each id is ReadWrite, ReadOnly or
 * Unavailable. LoadSingleProperty reads a value, its access and any choice list through
 * GetPropertyValue, GetPropertyAccess and GetPropertyValues. SaveSingleProperty writes a value
 * back into the record, or into the admin code fields, and then fires a DEVICE_SETTINGS_RESULT
 * event.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Data.AccountInfoData;

using Fenvevo.Core.Services.Messaging;

namespace Fenvevo.Account.Applications.DeviceAccountingSettings
{
	/// <summary>
	/// PropertyController for AccountSettings communicate between AccountSetting data and Device.
	/// </summary>
	public class DeviceAccountingSettingsPropertyController : PropertyControllerBase
	{
		#region Const
		/// <summary>
		/// Ids are grouped by their hex block: 0x1xx device info, 0x2xx account mode, 0x3xx error
		/// handling and counters, 0x4xx media, 0x5xx admin code and 0x9xx the local generation.
		/// Every switch and if-chain below compares against these numbers, so each must stay
		/// unique.
		/// </summary>
		public const int MODEL_NAME						= 0x00000101;
		public const int IP_ADDRESS						= 0x00000102;
		public const int NUMBER_ACCOUNTS				= 0x00000103;
		public const int LIMIT_COUNTER_UNIT				= 0x00000104;
		public const int LIMITCOUNTER_MAX				= 0x00000105;

		public const int ACCOUNTING_JOB					= 0x00000201;
		public const int COPY_JOB						= 0x00000202;
		public const int PRINT_JOB						= 0x00000203;
		public const int SCAN_JOB						= 0x00000204;
		public const int FAX_JOB						= 0x00000205;
		public const int INCLUDE_ACCOUNT				= 0x00000206;
		public const int MANAGEMENT_TYPE				= 0x00000207;
		public const int MANAGEMENT_TYPE_VALUES			= 0x00000208;

		public const int ERROR_REPORT					= 0x00000301;
		public const int JOB_ERROR						= 0x00000302;
		public const int LIMIT_REPORT					= 0x00000303;
		public const int LIMIT_REPORT_VALUES			= 0x00000304;
		public const int JOB_LIMMIT						= 0x00000305;
		public const int JOB_LIMIT_VALUES				= 0x00000306;
		public const int PRINT_PERMITTION				= 0x00000307;
        public const int PRINT_PERMITTION_VALUES        = 0x00000308;
        public const int COPY_COUNTER					= 0x00000309;
		public const int COPY_COUNTER_VALUES			= 0x00000310;

        public const int MEDIA_TYPE                     = 0x00000401;
        public const int PAPER_SIZE                     = 0x00000402;

        public const int ADMIN_CODE_OLD                 = 0x00000501;
        public const int ADMIN_CODE_NEW                 = 0x00000502;
        public const int ADMIN_CODE_CONF_NEW            = 0x00000503;

		public const int LOCAL_DEVICE_GENERATION		= 0x00000901;

		/// <summary>The error handling section's names for the ids above.</summary>
		public enum PropId
		{
			/// <summary>
			/// Each member reuses an int constant, so casting gives the same number; for example,
			/// (int)PropId.ERROR_JOB_CANCEL equals JOB_ERROR, 0x302.
			/// </summary>
			ERROR_REP_ON_OFF = ERROR_REPORT,
			ERROR_REP_LIMIT_ON_OFF = LIMIT_REPORT,
			ERROR_JOB_CANCEL = JOB_ERROR,
			ERROR_REP_JOB_LIMIT_CANCEL = JOB_LIMMIT,
			LOCAL_DEVICE_GENERATION = DeviceAccountingSettingsPropertyController.LOCAL_DEVICE_GENERATION
		}


		/// <summary>
		/// GetPropertyValue searches the accountModes enum name for these substrings to decide
		/// whether each job switch shows ON.
		/// </summary>
		const string IS_PRINT = "Print";
		const string IS_COPY = "Copy";
		const string IS_FAX = "Fax";
		const string IS_SCAN = "Scan";
		#endregion

		#region Parameter
		private AccountModel model;
		private bool isMfpModel;
		/// <summary>
		/// The record that is both read and written; the Value property reads and writes this same
		/// field, and the code uses the two interchangeably.
		/// </summary>
		private AccountsDeviceValue value;
		/// <summary>
		/// True when the settings target several devices at once; it changes which properties
		/// CheckSection shows, hides the admin code entries and makes media lists come from the
		/// model.
		/// </summary>
		private bool isMultiSet;
		private string ipAddress;
		/// <summary>
		/// Set once in the constructor; SF, WC3 and WC4 are split by the MFP flag so the access
		/// rules can tell printers from MFPs.
		/// </summary>
		private LocalDeviceGeneration localDeviceGeneration;
		/// <summary>
		/// Only the nine-argument constructor assigns this; with the five-argument one it stays
		/// null and GetPropertyValues falls back to the model lists.
		/// </summary>
		private DeviceMediaList deviceMediaList;
		private string modelName;
		/// <summary>
		/// Only the nine-argument constructor assigns the two support flags; with the five-argument
		/// constructor both stay false.
		/// </summary>
		private readonly bool isFaxSupport;
		private readonly bool isScanSupport;
		/// <summary>
		/// Becomes true after any COPY_COUNTER save; nothing here resets it. Callers read it
		/// through IsNeedToRefresh.
		/// </summary>
		private bool isNeedToRefresh = false;
		/// <summary>
		/// The admin codes are kept only in these fields, not in Value, until the caller reads them
		/// through the properties.
		/// </summary>
		private string adminCodeOld;
		private string adminCodeNew;
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance 
		/// </summary>
		/// <param name="deviceID">to get device media list</param>
		/// <param name="modelName">set it into model name</param>
		/// <param name="isFaxSupport">from Device</param>
		/// <param name="isScanSupport">from Device</param>
		public DeviceAccountingSettingsPropertyController(AccountModel model, AccountsDeviceValue value, bool isMfpModel, bool isMultiSet, string ipAddress, string deviceID, string modelName, bool isFaxSupport, bool isScanSupport) :
			this(model, value, isMfpModel, isMultiSet, ipAddress)
		{
			// The chained constructor has already run, so model, Value and localDeviceGeneration
			// are set before the media list is fetched by deviceID.
			deviceMediaList = AccountInfoMemoryDB.GetDeviceMediaList(deviceID);
			this.modelName = modelName;
			// In a multi-set, fax and scan count as supported whatever the device reports; for
			// example, a read-only FAX_JOB then shows "ON".
			this.isFaxSupport = isMultiSet || isFaxSupport;
			this.isScanSupport = isMultiSet || isScanSupport;
		}

		/// <summary>
		/// Initializes a new instance of the DeviceAccountingSettingsPropertyController class.
		/// </summary>
		/// <param name="model">AccountModel which inflict generationID, set Properties </param>
		/// <param name="value">AccountsDeviceValue </param>
		public DeviceAccountingSettingsPropertyController(AccountModel model, AccountsDeviceValue value, bool isMfpModel, bool isMultiSet, string ipAddress)
		{
			// model must be non-null: the switch below reads model.DeviceGeneration without a
			// check, so a null model throws there.
			this.model = model;

			if (value == null)
			{
				throw new ArgumentNullException("AccountsDeviceValue can't be null");
			}

			// Stored through the Value setter, which writes the value field.
			Value = value;

			this.isMultiSet = isMultiSet;
			this.ipAddress = ipAddress;
			this.isMfpModel = isMfpModel;

			// Example: WC3 with IsMFP true gives WC3_MFP. WC1, WC2 and GDI3 ignore IsMFP. Any
			// other generation throws, so a constructed instance never holds Unknown.
			switch (model.DeviceGeneration)
			{
				case AccountModel.DeviceGenerations.SF:
					if (model.IsMFP)
					{
						localDeviceGeneration = LocalDeviceGeneration.SF_MFP;
					}
					else
					{
						localDeviceGeneration = LocalDeviceGeneration.SF_Printer;
					}
					break;
				case AccountModel.DeviceGenerations.WC1:
					localDeviceGeneration = LocalDeviceGeneration.WC1;
					break;
				case AccountModel.DeviceGenerations.WC2:
					localDeviceGeneration = LocalDeviceGeneration.WC2;
					break;
				case AccountModel.DeviceGenerations.WC3:
					if (model.IsMFP)
					{
						localDeviceGeneration = LocalDeviceGeneration.WC3_MFP;
					}
					else
					{
						localDeviceGeneration = LocalDeviceGeneration.WC3_Printer;
					}
					break;
				case AccountModel.DeviceGenerations.WC4:
					if (model.IsMFP)
					{
						localDeviceGeneration = LocalDeviceGeneration.WC4_MFP;
					}
					else
					{
						localDeviceGeneration = LocalDeviceGeneration.WC4_Printer;
					}
					break;
				case AccountModel.DeviceGenerations.GDI3:
					localDeviceGeneration = LocalDeviceGeneration.GDI3;
					break;
				default:
					throw new ArgumentNullException("Device generation unknown");
			}
		}

		public string AdminCodeOld
		{
			get
			{
				return adminCodeOld;
			}
		}

		public string AdminCodeNew
		{
			get
			{
				return adminCodeNew;
			}
		}

		public bool IsAdminCodeChanged()
		{
			// True only when both the old and the new code were saved non-empty. For example, old
			// "" and new "abc" gives false. ADMIN_CODE_CONF_NEW is never stored, so it takes no
			// part in this check.
			return !(String.IsNullOrEmpty(adminCodeOld) || String.IsNullOrEmpty(adminCodeNew));
		}

		/// <summary>
		/// The constructor's switch never assigns Unknown.
		/// </summary>
		internal enum LocalDeviceGeneration
		{
			Unknown,
			SF_Printer,
			SF_MFP,
			WC1,
			WC2,
			WC3_Printer,
			WC3_MFP,
			GDI3,
			WC4_Printer,
			WC4_MFP
		}
		#endregion

		#region Public method
		/// <summary>
		/// Marks the section available, then sets each property's Available flag from
		/// GetPropertyAccess. In a multi-set a ReadOnly property shows only when its
		/// ReadOnlyAvailableInMultiSet flag is set; Unavailable properties never show. For example,
		/// MODEL_NAME is ReadOnly, so in a multi-set it is hidden unless that flag is true.
		/// PropertyAccessID is reset to 0 for every entity.
		/// </summary>
		public override SectionEntity CheckSection(SectionEntity section)
		{
			section.IsSectionAvailable = true;

			foreach (PropertyEntity entity in section.Properties)
			{
				PropertyEntity.PropertyAccess propertyAccess = GetPropertyAccess(entity.PropertyID);

				if (isMultiSet)
				{
					entity.Available = (propertyAccess == PropertyEntity.PropertyAccess.ReadWrite || (propertyAccess == PropertyEntity.PropertyAccess.ReadOnly && entity.ReadOnlyAvailableInMultiSet));
				}
				else
				{
					entity.Available = (propertyAccess == PropertyEntity.PropertyAccess.ReadOnly || propertyAccess == PropertyEntity.PropertyAccess.ReadWrite);
				}

				entity.PropertyAccessID = 0;
			}

			return section;
		}

		public override DeviceGeneration GetDeviceGeneration()
		{
			// Converts by enum name, so DeviceGeneration needs a member named like each
			// AccountModel.DeviceGenerations value; otherwise Enum.Parse throws ArgumentException.
			return (DeviceGeneration)Enum.Parse(typeof(DeviceGeneration), model.DeviceGeneration.ToString());
		}

		/// <summary>
		/// Does nothing: deviceMediaList and the other fields keep their values.
		/// </summary>
		public override void ClearCache()
		{
		}

		/// <summary>
		/// Loads the value and access first and then, for list properties only, the choice list.
		/// Ids without a case in GetPropertyValues get a null Values list.
		/// </summary>
		public override void LoadSingleProperty(PropertyEntity property)
		{
			LoadSinglePropertyBaseOnly(property);

			ListPropertyEntity listEntity = property as ListPropertyEntity;

			if (listEntity != null)
			{
				listEntity.Values = GetPropertyValues(listEntity.PropertyID);
			}
		}

		public override void LoadSinglePropertyBaseOnly(PropertyEntity property)
		{
			// The value is read before the access, but GetPropertyValue also calls
			// GetPropertyAccess itself for the job switches.
			property.Value = GetPropertyValue(property.PropertyID);
			property.Access = GetPropertyAccess(property.PropertyID);
		}

		/// <summary>
		/// Writes one property into Value or into the admin code fields. Ids with no case here,
		/// such as MODEL_NAME, IP_ADDRESS, ADMIN_CODE_CONF_NEW and LOCAL_DEVICE_GENERATION, change
		/// nothing but still fire the result event.
		/// </summary>
		public override object SaveSingleProperty(PropertyEntity property)
		{
			// Set before the switch runs, so a save of COPY_COUNTER asks for a refresh even when
			// the value is unchanged.
			if (property.PropertyID == COPY_COUNTER)
			{
				isNeedToRefresh = true;
			}
			switch (property.PropertyID)
			{
				// A null value is skipped and the old count is kept. A value of "12" becomes 12,
				// while a non-numeric string makes Convert.ToInt32 throw FormatException.
				case NUMBER_ACCOUNTS:
					if (property.Value != null)
					{
						Value.AccountsNum = Convert.ToInt32(property.Value);
					}
					break;

				case LIMIT_COUNTER_UNIT:
					if (property.Value != null)
					{
						Value.CountLimit_Base = Convert.ToInt32(property.Value);
					}
					break;

				case LIMITCOUNTER_MAX:
					if (property.Value != null)
					{
						Value.CountLimit_Max = Convert.ToInt32(property.Value);
					}
					break;

				case ACCOUNTING_JOB:
					// The cast only unboxes; it does not parse strings, so property.Value must
					// hold a boxed accountModesMain.
					value.AccountModeMain = (accountModesMain)property.Value;
					break;

				case MANAGEMENT_TYPE:
					// property.Value must be non-null because ToString is called on it. Any string
					// other than the two names is stored as On_Device.
					if (property.Value.ToString() == "On_Device")
					{
						Value.ManagementType = ManagementTypes.On_Device;
					}
					else if(property.Value.ToString() == "Job_Accounting_Server")
					{
						Value.ManagementType = ManagementTypes.Job_Accounting_Server;
					}else{
						Value.ManagementType = ManagementTypes.On_Device;
					}
					break;

				case COPY_JOB:
				// All four job ids store the same AccountMode field, so the caller must pass the
				// combined accountModes value, not an on/off flag for a single job.
				case PRINT_JOB:
				case SCAN_JOB:
				case FAX_JOB:
					value.AccountMode = (accountModes)property.Value;
					break;

				// property.Value must hold a boxed errorReports for the casts below.
				case ERROR_REPORT:
					if (localDeviceGeneration == LocalDeviceGeneration.SF_MFP)
					{
						// On SF_MFP the limit report follows the illegal-account report: Illegal_ON
						// is stored with Exceed_ON and Illegal_OFF with Exceed_OFF. Any other value
						// is stored unchanged.
						if ((errorReports)property.Value == errorReports.Illegal_ON_Exceed_OFF)
						{
							Value.ErrorReport = errorReports.Illegal_ON_Exceed_ON;
						}
						else if ((errorReports)property.Value == errorReports.Illegal_OFF_Exceed_ON)
						{
							Value.ErrorReport = errorReports.Illegal_OFF_Exceed_OFF;
						}
						else
						{
							Value.ErrorReport = (errorReports)property.Value;
						}
					}
					else
					{
						Value.ErrorReport = (errorReports)property.Value;
					}

					break;

				// Writes the same ErrorReport field with the same SF_MFP mapping as ERROR_REPORT,
				// so a save through either id sets both the illegal half and the exceed half.
				case LIMIT_REPORT:
					if (localDeviceGeneration == LocalDeviceGeneration.SF_MFP)
					{
						if ((errorReports)property.Value == errorReports.Illegal_ON_Exceed_OFF)
						{
							Value.ErrorReport = errorReports.Illegal_ON_Exceed_ON;
						}
						else if ((errorReports)property.Value == errorReports.Illegal_OFF_Exceed_ON)
						{
							Value.ErrorReport = errorReports.Illegal_OFF_Exceed_OFF;
						}
						else
						{
							Value.ErrorReport = (errorReports)property.Value;
						}
					}
					else
					{
						Value.ErrorReport = (errorReports)property.Value;
					}

					break;

				case JOB_ERROR:
					// JOB_ERROR and JOB_LIMMIT both overwrite the whole ErrorCancel value.
					Value.ErrorCancel = (errorCancels)property.Value;
					break;

				case JOB_LIMMIT:
					Value.ErrorCancel = (errorCancels)property.Value;
					break;

				case PRINT_PERMITTION:
					// Turns the display strings back into enum values. Any other value, null
					// included, stores -1, which GetPropertyValue then shows as null. A
					// non-string, non-null value throws InvalidCastException at the cast.
					if ((string)property.Value == "Permit_Accounts")
					{
						Value.PrintPermittion = printPermittions.Permit;
					}
					else if ((string)property.Value == "Prohibit_Accounts")
					{
						Value.PrintPermittion = printPermittions.Prohibit;
					}
					else
					{
						Value.PrintPermittion = (printPermittions)(-1); //default value
					}
					break;

				// Same mapping as PRINT_PERMITTION: "Total_Accounts" gives Total, "Split_Accounts"
				// gives Spilit, and anything else gives -1.
				case COPY_COUNTER:
					if ((string)property.Value == "Total_Accounts")
					{
						Value.BalancePattern = balancePatterns.Total;
					}
					else if ((string)property.Value == "Split_Accounts")
					{
						Value.BalancePattern = balancePatterns.Spilit;
					}
					else
					{
						Value.BalancePattern = (balancePatterns)(-1); //default value
					}
					break;

				case MEDIA_TYPE:
					// The as cast stores null for anything that is not a List<string>.
					Value.MediaType = property.Value as List<string>;
					break;

				case PAPER_SIZE:
					Value.MediaSize = property.Value as List<string>;
					break;

				case ADMIN_CODE_OLD:
					// Kept in a field only; IsAdminCodeChanged and the AdminCode properties read
					// it.
					adminCodeOld = (string)property.Value;
					break;

				case ADMIN_CODE_NEW:
					adminCodeNew = (string)property.Value;
					break;
			}

			// The result event is built after every save, with Result true and an empty DeviceID,
			// no matter which case ran.
			UIResultEventArgs e = new UIResultEventArgs();
			e.PropertyEntity = property;
			e.Result = true;

			e.DeviceID = String.Empty;

			GlobalEventArgs eventArgs = new GlobalEventArgs("DEVICE_SETTINGS_RESULT");
			eventArgs.GetProperties().Add("DEVICE_SETTINGS_RESULT", e);
			// Listeners for DEVICE_SETTINGS_RESULT receive the saved PropertyEntity inside the
			// event properties under the same key.
			EventManagerFactory.GetEventManager().FireEvent("DEVICE_SETTINGS_RESULT", this, eventArgs);

			return null; // isn't need to refesh
		}
		#endregion

		#region Private method

		/// <summary>
		/// Only stored and returned; nothing in this class sets it.
		/// </summary>
		private bool _isDataChanged = false;
		public override bool isDataChanged
		{
			get
			{
				return _isDataChanged;
			}
			set
			{
				_isDataChanged = value;
			}
		}
		/// <summary>
		/// Turns the stored fields into the strings the UI shows. The -1 sentinel, Unknown and
		/// unlisted enum values come back as null, which means unset.
		/// </summary>
		private object GetPropertyValue(int id)
		{
			switch (id)
			{
				case MODEL_NAME:
					return modelName;
					
				case IP_ADDRESS:
					return ipAddress;

				case NUMBER_ACCOUNTS:
					// Values of -1 or below give null; otherwise the decimal string is returned,
					// for example 5 gives "5".
					if (Value.AccountsNum > -1)
					{
						return Value.AccountsNum.ToString();
					}

					return null;

				case LIMIT_COUNTER_UNIT:
					if (Value.CountLimit_Base > -1)
					{
						return Value.CountLimit_Base.ToString();
					}

					return null;

				case LIMITCOUNTER_MAX:
					if (Value.CountLimit_Max > -1)
					{
						return Value.CountLimit_Max.ToString();
					}

					return null;

				#region ----- Account Mode -----
				// Any value other than ON or OFF breaks out of the switch and reaches the final
				// return null.
				case ACCOUNTING_JOB:
					if (value.AccountModeMain == accountModesMain.OFF)
					{
						return "OFF";
					}
					else if (value.AccountModeMain == accountModesMain.ON)
					{
						return "ON";
					}

					break;

				case MANAGEMENT_TYPE:
					ManagementTypes managementType = value.ManagementType;
					switch (managementType)
					{
						case ManagementTypes.On_Device:
							return "On_Device";
						case ManagementTypes.Job_Accounting_Server:
							return "Job_Accounting_Server";
						default:
							return null;
					}

				case COPY_JOB:
					// A read-only job switch always shows "ON", whatever the stored mode. For
					// example, COPY_JOB on WC1 is ReadOnly and so reads "ON".
					if (GetPropertyAccess(id) == PropertyEntity.PropertyAccess.ReadOnly)
					{
						return "ON";
					}
					else
					{
						// AccountMode Unknown shows as unset. Otherwise the switch is "ON" when the
						// enum name contains "Copy", so any combined mode whose name includes it
						// counts.
						if (value.AccountMode == accountModes.Unknown)
						{
							return null;
						}
						else if (Value.AccountMode.ToString().Contains(IS_COPY))
						{
							return "ON";
						}
						else
						{
							return "OFF";
						}
					}

				// For example, when the AccountMode name lacks "Print", this gives "OFF".
				case PRINT_JOB:
					if (GetPropertyAccess(id) == PropertyEntity.PropertyAccess.ReadOnly)
					{
						return "ON";
					}
					else
					{
						if (value.AccountMode == accountModes.Unknown)
						{
							return null;
						}
						else if (Value.AccountMode.ToString().Contains(IS_PRINT))
						{
							return "ON";
						}
						else
						{
							return "OFF";
						}
					}

				case SCAN_JOB:
					if (GetPropertyAccess(id) == PropertyEntity.PropertyAccess.ReadOnly)
					{
						return "ON";
					}
					else
					{
						if (value.AccountMode == accountModes.Unknown)
						{
							return null;
						}
						else if (Value.AccountMode.ToString().Contains(IS_SCAN))
						{
							return "ON";
						}
						else
						{
							return "OFF";
						}
					}
				// Unlike the other job switches, a read-only fax switch depends on isFaxSupport:
				// on a WC MFP with fax ports it shows "ON" only when fax is supported.
				case FAX_JOB:
					if (GetPropertyAccess(id) == PropertyEntity.PropertyAccess.ReadOnly)
					{
						if (!isFaxSupport)
						{
							return "OFF";
						}
						else
						{
							return "ON";
						}
					}
					else
					{
						if (value.AccountMode == accountModes.Unknown)
						{
							return null;
						}
						else if (Value.AccountMode.ToString().Contains(IS_FAX))
						{
							return "ON";
						}
						else
						{
							return "OFF";
						}
					}
				#endregion

				#region ----- Error Handling -----
				case ERROR_REPORT:
					// Illegal_ON values show "ON", Illegal_OFF values show "OFF". The stored value
					// -1 and any unlisted value show as unset (null).
					switch ((int)Value.ErrorReport)
					{
						case -1:
							return null;

						case (int)errorReports.Illegal_OFF_Exceed_OFF:
						case (int)errorReports.Illegal_OFF_Exceed_ON:
							return "OFF";

						case (int)errorReports.Illegal_ON_Exceed_OFF:
						case (int)errorReports.Illegal_ON_Exceed_ON:
							return "ON";

						default:
							return null;
					}

				case LIMIT_REPORT:
					// Reads the same ErrorReport field as ERROR_REPORT but groups it differently:
					// Exceed_ON values show "ON", Exceed_OFF values show "OFF". The stored value
					// -1 shows as unset.
					switch ((int)Value.ErrorReport)
					{
						case -1:
							return null;

						case (int)errorReports.Illegal_OFF_Exceed_OFF:
						case (int)errorReports.Illegal_ON_Exceed_OFF:
							return "OFF";

						case (int)errorReports.Illegal_OFF_Exceed_ON:
						case (int)errorReports.Illegal_ON_Exceed_ON:
							return "ON";

						default:
							return null;
					}

				case JOB_ERROR:
					// JOB_ERROR only reads the warning-or-cancel half of ErrorCancel. For example,
					// Illegal_ON_Exceeded_Subsequently and _Immediately both show "Cancel account error".
					switch ((int)Value.ErrorCancel)
					{
						case -1:
							return null;

						case (int)errorCancels.Illegal_OFF_Exceeded_OFF:
						case (int)errorCancels.Illegal_OFF_Exceeded_Subsequently:
						case (int)errorCancels.Illegal_OFF_Exceeded_Immediately:
							return "Warning only";

						case (int)errorCancels.Illegal_ON_Exceeded_OFF_MFPAlert:
						case (int)errorCancels.Illegal_ON_Exceeded_Subsequently:
						case (int)errorCancels.Illegal_ON_Exceeded_Immediately:
							return "Cancel account error";

						default:
							return null;
					}

				case JOB_LIMMIT:
					// JOB_LIMMIT reads the ErrorCancel field that JOB_ERROR also uses. The
					// Exceeded_OFF, _Subsequently and _Immediately variants map to "Warning only",
					// "Subsequently" and "Cancel immediately", whatever the illegal-account half is.
					switch ((int)Value.ErrorCancel)
					{
						case -1:
							return null;

						case (int)errorCancels.Illegal_OFF_Exceeded_OFF:
						case (int)errorCancels.Illegal_ON_Exceeded_OFF_MFPAlert:
							return "Warning only";

						case (int)errorCancels.Illegal_OFF_Exceeded_Subsequently:
						case (int)errorCancels.Illegal_ON_Exceeded_Subsequently:
							return "Subsequently";

						case (int)errorCancels.Illegal_OFF_Exceeded_Immediately:
						case (int)errorCancels.Illegal_ON_Exceeded_Immediately:
							return "Cancel immediately";

						default:
							return null;
					}

				#endregion
				// The -1 that SaveSingleProperty stores for unknown strings falls to the default
				// branch and reads as null.
				case PRINT_PERMITTION:
					switch (Value.PrintPermittion)
					{
						case printPermittions.Prohibit:
							return "Prohibit_Accounts";

						case printPermittions.Permit:
							return "Permit_Accounts";

						default:
							return null;
					}

				case COPY_COUNTER:
					switch (Value.BalancePattern)
					{
						case balancePatterns.Total:
							return "Total_Accounts";

						case balancePatterns.Spilit:
							return "Split_Accounts";

						default:
							return null;
					}

                // The stored list object itself is returned.
                case MEDIA_TYPE:
                    return value.MediaType;

                case PAPER_SIZE:
                    return value.MediaSize;
				case ADMIN_CODE_OLD:
				case ADMIN_CODE_NEW:
				case ADMIN_CODE_CONF_NEW:
					// Admin code entries always read as empty, so a saved code is never shown
					// back.
					return string.Empty;
				case LOCAL_DEVICE_GENERATION:
					// Returned as the LocalDeviceGeneration enum value, not as a string.
					return localDeviceGeneration;
			}

			// Reached by ids not in the switch and by ACCOUNTING_JOB values that are neither ON
			// nor OFF.
			return null;
		}

		/// <summary>
		/// An ordered if-else chain on the id. Ids that are not listed, including the *_VALUES ids,
		/// fall through to ReadWrite at the end.
		/// </summary>
		private PropertyEntity.PropertyAccess GetPropertyAccess(int id)
		{
			if (id == NUMBER_ACCOUNTS ||
			id == LIMIT_COUNTER_UNIT ||
			id == LIMITCOUNTER_MAX ||	
			id == IP_ADDRESS ||
			id == MODEL_NAME)
			{
				return PropertyEntity.PropertyAccess.ReadOnly;
			}
			else if (id == ACCOUNTING_JOB)
			{
				// The main account mode is editable only when the model reports support for it;
				// otherwise it is hidden.
				if (model.Support_AccountModeMain)
				{
					return PropertyEntity.PropertyAccess.ReadWrite;
				}
				else
				{
					return PropertyEntity.PropertyAccess.Unavailable;
				}
			}
			else if (id == MANAGEMENT_TYPE)
			{
				return ManagementTypePropertyAccess();
			}
			else if (id == FAX_JOB)
			{
				// On SF_MFP, fax is ReadWrite in a multi-set or when fax is supported, and
				// ReadOnly otherwise.
				if (localDeviceGeneration == LocalDeviceGeneration.SF_MFP)
				{
					if (isMultiSet)
					{
						return PropertyEntity.PropertyAccess.ReadWrite;
					}
					else
					{
						if (isFaxSupport)
						{
							return PropertyEntity.PropertyAccess.ReadWrite;
						}
						else
						{
							return PropertyEntity.PropertyAccess.ReadOnly;
						}
					}
				}
				// fax port 0 /WC- series is set "Unavailable"
				else if (localDeviceGeneration == LocalDeviceGeneration.WC1 ||
					localDeviceGeneration == LocalDeviceGeneration.WC2 ||
					localDeviceGeneration == LocalDeviceGeneration.WC3_MFP ||
					localDeviceGeneration == LocalDeviceGeneration.WC4_MFP)
				{
					// Example: a WC2 model with MaxFaxPortNum 0 hides the fax switch, and with 2
					// ports shows it read-only. Printer generations and GDI3 go to the final else.
					if (model.MaxFaxPortNum == 0)
					{
						return PropertyEntity.PropertyAccess.Unavailable;
					}
					else
					{
						return PropertyEntity.PropertyAccess.ReadOnly;
					}
				}
				else
				{
					return PropertyEntity.PropertyAccess.Unavailable;
				}
			}
			else if (id == SCAN_JOB)
			{
				if (localDeviceGeneration == LocalDeviceGeneration.SF_MFP)
				{
					if (isMultiSet)
					{
						return PropertyEntity.PropertyAccess.ReadWrite;
					}
					else
					{
						if (isScanSupport)
						{
							return PropertyEntity.PropertyAccess.ReadWrite;
						}
						else
						{
							return PropertyEntity.PropertyAccess.ReadOnly;
						}
					}
				}
				else if (localDeviceGeneration == LocalDeviceGeneration.WC1 ||
					localDeviceGeneration == LocalDeviceGeneration.WC2 ||
					localDeviceGeneration == LocalDeviceGeneration.WC3_MFP ||
					localDeviceGeneration == LocalDeviceGeneration.WC4_MFP)
				{
					// Scan on the WC MFP generations is always ReadOnly, so GetPropertyValue shows
					// it as "ON".
					return PropertyEntity.PropertyAccess.ReadOnly;
				}
				else
				{
					return PropertyEntity.PropertyAccess.Unavailable;
				}
			}
			else if (id == COPY_JOB)
			{
				if(localDeviceGeneration == LocalDeviceGeneration.SF_MFP)
				{
					return PropertyEntity.PropertyAccess.ReadWrite;
				}
				else if (localDeviceGeneration == LocalDeviceGeneration.WC1 ||
					localDeviceGeneration == LocalDeviceGeneration.WC2 ||
					localDeviceGeneration == LocalDeviceGeneration.WC3_MFP||
					localDeviceGeneration == LocalDeviceGeneration.WC4_MFP)
				{
					return PropertyEntity.PropertyAccess.ReadOnly;
				}
				else
				{
					return PropertyEntity.PropertyAccess.Unavailable;
				}
			}
			else if (id == PRINT_JOB)
			{
				// SF models and the WC3/WC4 printers can edit PRINT_JOB. The WC MFP generations,
				// WC1 and WC2 included, show it read-only. GDI3 hides it.
				if (localDeviceGeneration == LocalDeviceGeneration.SF_MFP ||
					localDeviceGeneration == LocalDeviceGeneration.SF_Printer ||
					localDeviceGeneration == LocalDeviceGeneration.WC3_Printer||
					localDeviceGeneration == LocalDeviceGeneration.WC4_Printer)
				{
					return PropertyEntity.PropertyAccess.ReadWrite;
				}
				else if (localDeviceGeneration == LocalDeviceGeneration.WC1 ||
					localDeviceGeneration == LocalDeviceGeneration.WC2 ||
					localDeviceGeneration == LocalDeviceGeneration.WC3_MFP||
					localDeviceGeneration == LocalDeviceGeneration.WC4_MFP)
				{
					return PropertyEntity.PropertyAccess.ReadOnly;
				}
				else
				{
					return PropertyEntity.PropertyAccess.Unavailable;
				}
			}
			else if (id == ERROR_REPORT)
			{
				if (model.Support_ErrorReport)
				{
					return PropertyEntity.PropertyAccess.ReadWrite;
				}
				else
				{
					return PropertyEntity.PropertyAccess.ReadOnly;
				}
			}
			else if (id == LIMIT_REPORT)
			{
				if(model.Support_ErrorReport_EachSetting)
				{
					return PropertyEntity.PropertyAccess.ReadWrite;
				}
				else
				{
					return PropertyEntity.PropertyAccess.ReadOnly;
				}
			}
			else if (id == JOB_ERROR)
			{
				if (model.Support_Cancel_IllegalAccount)
				{
					return PropertyEntity.PropertyAccess.ReadWrite;
				}
				else
				{
					return PropertyEntity.PropertyAccess.ReadOnly;
				}
			}
			else if (id == JOB_LIMMIT)
			{
				// JOB_LIMMIT and PRINT_PERMITTION are ReadWrite for every generation and multi-set
				// state.
				return PropertyEntity.PropertyAccess.ReadWrite;
			}
			else if (id == PRINT_PERMITTION)
			{
				return PropertyEntity.PropertyAccess.ReadWrite;
			}
			else if (id == COPY_COUNTER)
			{
				// Of the constructed generations, only SF_Printer, WC3_Printer and WC4_Printer
				// reach Unavailable.
				if (localDeviceGeneration == LocalDeviceGeneration.SF_MFP			// MFP, set "ReadWrite" always
					|| localDeviceGeneration == LocalDeviceGeneration.WC1 			// true MFP, set "ReadWrite" always
					|| localDeviceGeneration == LocalDeviceGeneration.WC2 			// true MFP, set "ReadWrite" always
					|| localDeviceGeneration == LocalDeviceGeneration.WC3_MFP		// true MFP, set "ReadWrite" always
					|| localDeviceGeneration == LocalDeviceGeneration.WC4_MFP		 // true MFP, set "ReadWrite" always
					|| localDeviceGeneration == LocalDeviceGeneration.GDI3)			// true Printer, set "ReadWrite" always
				{
					return PropertyEntity.PropertyAccess.ReadWrite;
				}
				else
				{
					return PropertyEntity.PropertyAccess.Unavailable;
				}
			}
            else if (id == MEDIA_TYPE || id == PAPER_SIZE)
            {
				// Both model lists must be non-null and non-empty for either media property to be
				// editable, so one empty list hides both.
				if (model.Media_Size == null || model.Media_Type == null ||
					model.Media_Size.Count == 0 || model.Media_Type.Count == 0)
				{
					return PropertyEntity.PropertyAccess.Unavailable;
				}
                return PropertyEntity.PropertyAccess.ReadWrite;
            }
			else if (id == ADMIN_CODE_OLD)
			{
				// The admin code entries are editable only on a single SF device, printer or MFP.
				if (!isMultiSet && model.DeviceGeneration == AccountModel.DeviceGenerations.SF)
				{
					return PropertyEntity.PropertyAccess.ReadWrite;
				}
				else
				{
					return PropertyEntity.PropertyAccess.Unavailable;
				}
			}
			else if (id == ADMIN_CODE_NEW)
			{
				if (!isMultiSet && model.DeviceGeneration == AccountModel.DeviceGenerations.SF)
				{
					return PropertyEntity.PropertyAccess.ReadWrite;
				}
				else
				{
					return PropertyEntity.PropertyAccess.Unavailable;
				}
			}
			else if (id == ADMIN_CODE_CONF_NEW)
			{
				if (!isMultiSet && model.DeviceGeneration == AccountModel.DeviceGenerations.SF)
				{
					return PropertyEntity.PropertyAccess.ReadWrite;
				}
				else
				{
					return PropertyEntity.PropertyAccess.Unavailable;
				}
			}
			else if (id == LOCAL_DEVICE_GENERATION)
			{
				// The derived generation is exposed for reading only.
				return PropertyEntity.PropertyAccess.ReadOnly;
			}
			else
			{
				return PropertyEntity.PropertyAccess.ReadWrite;
			}
		}

		/// <summary>
		/// Maps the model's job-account support flag to access; it never returns ReadOnly.
		/// </summary>
		PropertyEntity.PropertyAccess ManagementTypePropertyAccess()
		{
			PropertyEntity.PropertyAccess propertyAccess;

			if (model.Support_JobAccountAccess)
			{
					propertyAccess = PropertyEntity.PropertyAccess.ReadWrite;
			}
			else
			{
				propertyAccess = PropertyEntity.PropertyAccess.Unavailable;
			}

			return propertyAccess;
		}

		/// <summary>
		/// Builds the choice lists. The strings must match the ones SaveSingleProperty and
		/// GetPropertyValue compare against, such as "Permit_Accounts". Ids without a case return
		/// null.
		/// </summary>
		private List<string> GetPropertyValues(int id)
		{
			List<string> values = new List<string>();

			switch (id)
			{
				case MANAGEMENT_TYPE:
					values.Add("On_Device");
					values.Add("Job_Accounting_Server");
					return values;

				case JOB_LIMMIT:
					values.Add("Subsequently");
					values.Add("Cancel immediately");
					// "Warning only" is offered last, and only when the model supports an
					// alert-only limit.
					if (model.Support_Cancel_Exceeded_AlertOnly)
					{
						values.Add("Warning only");
					}
					return values;

				case JOB_ERROR:
					values.Add("Cancel account error");
					values.Add("Warning only");
					return values;

				case PRINT_PERMITTION:
					values.Add("Permit_Accounts");
					values.Add("Prohibit_Accounts");
					return values;

				case COPY_COUNTER:
					values.Add("Total_Accounts");
					values.Add("Split_Accounts");
					return values;

                case PAPER_SIZE:
					// The device list is used only for a single device whose list is non-empty;
					// for example, a device list with 0 sizes falls back to model.Media_Size.
					if (isMultiSet || deviceMediaList == null || deviceMediaList.PaperSizes.Count == 0)  // multi settings always use model list and not device list
					{
						return model.Media_Size;
					}
					else
					{
						return deviceMediaList.PaperSizes;
					}

                case MEDIA_TYPE:
					if (isMultiSet || deviceMediaList == null || deviceMediaList.MediaTypes.Count == 0)  // multi settings always use model list and not device list
					{
						return model.Media_Type;
					}
					else
					{
						return deviceMediaList.MediaTypes;
					}
				
				default:
					return null;
			}
		}
		#endregion

		#region Public property
		/// <summary>
		/// Read-only access to the model passed in at construction.
		/// </summary>
		public AccountModel Model
		{
			get { return model; }
		}

		/// <summary>
		/// The setter replaces the whole record; unlike the constructor, it does not check for
		/// null.
		/// </summary>
		public AccountsDeviceValue Value
		{
			get { return value; }

			set { this.value = value; }
		}

		/// <summary>
		/// Exposes the flag that a COPY_COUNTER save sets.
		/// </summary>
		public bool IsNeedToRefresh
		{
			get { return isNeedToRefresh; }
		}
		#endregion

	}
}
