/*
 * Exposes one account's identity, usage counters and balance settings as numbered properties of a
 * property dialog, either for a single account or, in multi-set mode, for several accounts at
 * once. LoadSingleProperty takes each property's value from GetPropertyValue and its visibility
 * from GetPropertyAccess. CheckSection then hides every property whose access is Unknown. Loading
 * also copies each current counter and balance value into ValueToSave, and SaveSingleProperty
 * overwrites fields there with edited values before raising DEVICE_SETTINGS_RESULT. IsTotal
 * together with IsMfp decides whether print and copy values use combined total fields or separate
 * ones; both read the device and model given to the constructors.
 */
namespace Fenvevo.Account.Applications.AccountProperties
{
	using System;
	using System.Text;
	using System.Collections.Generic;

	using Fenvevo.Core.Services.Messaging;
	using Fenvevo.Device.Services.DeviceSettings;
	using Fenvevo.Device.Applications.CommonDeviceProperties;
	using Fenvevo.Account.Data.AccountInfoData;
	using Fenvevo.Device.Data.DeviceInfoData;
	using Fenvevo.Device.Applications.DeviceInfo;
	using log4net;
	using ICSharpCode.Core;

	using Fenvevo.Account.Controllers.AccountController;
	using Fenvevo.Account.Controllers.AccountController.ValueObjects;

	using Fenvevo.Account.Services.AccountInfoPolling;

	using Fenvevo.Account.Applications.AccountProperties.Gui;

	using ControllerModel = Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel;

	/// <summary>
	/// Description of AccountPropertyController.
	/// </summary>
	public class AccountPropertyController : PropertyControllerBase
	{
		/// <summary>
		/// Property ids shared with the property sheet. The 0x01xx ids are the account identity
		/// fields. The 0x06xx ids further down are read-only twins of them.
		/// </summary>
		public const Int32 ACCOUNT_ID = 0x0101;
		public const Int32 ACCOUNT_NAME = 0x0102;
		public const Int32 ACCOUNT_SUBNAME = 0x0103;

		/// <summary>
		/// Read-only twins of the three identity ids. GetPropertyValue returns the same data for
		/// both ids of a pair. GetPropertyAccess never makes these writable and hides them in
		/// multi-set mode.
		/// </summary>
		public const Int32 ACCOUNT_ID_R = 0x0601;
		public const Int32 ACCOUNT_NAME_R = 0x0602;
		public const Int32 ACCOUNT_SUBNAME_R = 0x0603;


		/// <summary>
		/// Counter ids. When loading, each maps to one nullable counter on the Account. When
		/// saving, each maps to one Count_ field of AccountsValue. The print and copy totals, full
		/// color and mono counters pick a combined or a separate field depending on IsTotal and
		/// IsMfp.
		/// </summary>
		public const Int32 PRINT_TOTAL = 0x0201;
		public const Int32 PRINT_FULLCOLOR = 0x0202;

		public const Int32 PRINT_SINGLECOLOR = 0x0203;
		public const Int32 PRINT_MONOCOLOR = 0x0204;

		public const Int32 COPY_TOTAL = 0x0205;
		public const Int32 COPY_FULLCOLOR = 0x0206;

		public const Int32 COPY_SINGLECOLOR = 0x0207;
		public const Int32 COPY_MONOCOLOR = 0x0208;

		public const Int32 FAX_RECEIVE = 0x0209;

		public const Int32 SCAN_TOTAL = 0x0210;
		public const Int32 SCAN_COPY = 0x0211;
		public const Int32 SCAN_FAX = 0x0212;
		public const Int32 SCAN_OTHER = 0x0213;

		public const Int32 FAX_TRANSMISSION_PAGES = 0x0214;
		public const Int32 FAX_TRANSMISSION_TIME = 0x0215;

		/// <summary>
		/// Per-level full color counters. These ignore the IsTotal switch: each one is always
		/// stored in its own numbered Count_ field for print or copy.
		/// </summary>
		public const Int32 PRINT_FULLCOLOR_LEVEL1 = 0x0216;
		public const Int32 PRINT_FULLCOLOR_LEVEL2 = 0x0217;
		public const Int32 PRINT_FULLCOLOR_LEVEL3 = 0x0218;
		public const Int32 COPY_FULLCOLOR_LEVEL1 = 0x0219;
		public const Int32 COPY_FULLCOLOR_LEVEL2 = 0x0220;
		public const Int32 COPY_FULLCOLOR_LEVEL3 = 0x0221;

		/// <summary>
		/// Duplex and page combine counters, both read-only. Duplex shows on any generation except
		/// SarfaceView; combine shows only on BaseModernUI generations.
		/// </summary>
		public const Int32 DUPLEX_1_SIDED = 0x0301;
		public const Int32 DUPLEX_2_SIDED = 0x0302;

		public const Int32 COMBINE_NONE = 0x0303;
		public const Int32 COMBINE_2_IN_1 = 0x0304;
		public const Int32 COMBINE_4_IN_1 = 0x0305;

		/// <summary>
		/// Paper source counters PS_1 to PS_5 and PS_OTHER, plus the media collections. PS_1 to
		/// PS_5, PS_OTHER and PS_MEDIAS are hidden when the device reports no media.
		/// </summary>
		public const Int32 PS_1 = 0x0401;
		public const Int32 PS_2 = 0x0402;
		public const Int32 PS_3 = 0x0403;
		public const Int32 PS_4 = 0x0404;
		public const Int32 PS_5 = 0x0405;
		public const Int32 PS_OTHER = 0x0406;
		public const Int32 PS_MEDIAS = 0x0407;
		public const Int32 PS_MEDIASIZE = 0x0408;

		/// <summary>
		/// Last update time of the account. GetPropertyValue returns null when it equals
		/// DateTime.MinValue.
		/// </summary>
		public const Int32 TIMESTAMP = 0x0409;

		public const Int32 PS_MEDIALIST = 0x0410;

		/// <summary>
		/// Balance item ids. On load, the value is the part before the parentheses in an
		/// "item(limit)" string on the Account. On save, it is parsed into a balanceLimits enum
		/// member.
		/// </summary>
		public const Int32 PRINT_TOTAL_ITEM = 0x0502;
		public const Int32 PRINT_FULLCOLOR_ITEM = 0x0504;

		public const Int32 PRINT_SINGLECOLOR_ITEM = 0x0506;

		public const Int32 COPY_TOTAL_ITEM = 0x0508;
		public const Int32 COPY_FULLCOLOR_ITEM = 0x0510;

		public const Int32 COPY_SINGLECOLOR_ITEM = 0x0512;

		public const Int32 SCAN_TOTAL_ITEM = 0x0514;
		public const Int32 SCAN_OTHER_ITEM = 0x0516;

		public const Int32 FAX_TRANSMISSION_ITEM = 0x0518;
		public const Int32 FAX_TRANSMISSION_PORT = 0x0520;

		/// <summary>
		/// Balance limit ids, each paired with the item id of the same group. Loading takes the
		/// number inside the parentheses of the same "item(limit)" string. Saving an unparseable
		/// value stores -1.
		/// </summary>
		public const Int32 PRINT_TOTAL_LIMIT = 0x0501;
		public const Int32 PRINT_FULLCOLOR_LIMIT = 0x0503;

		public const Int32 PRINT_SINGLECOLOR_LIMIT = 0x0505;

		public const Int32 COPY_TOTAL_LIMIT = 0x0507;
		public const Int32 COPY_FULLCOLOR_LIMIT = 0x0509;

		public const Int32 COPY_SINGLECOLOR_LIMIT = 0x0511;

		public const Int32 SCAN_TOTAL_LIMIT = 0x0513;
		public const Int32 SCAN_OTHER_LIMIT = 0x0515;

		public const Int32 FAX_TRANSMISSION_LIMIT = 0x0517;

		public const Int32 LIMIT_RANGE = 0x0601;

		/// <summary>
		/// Paper source ids in slot order. GetSupportedMediaCounters returns a prefix of this list,
		/// so this order decides which slots a device with fewer counters gets. AsReadOnly keeps
		/// callers from changing the shared static list.
		/// </summary>
		public static readonly IList<Int32> MEDIA_COUNTERS =  new List<Int32>(new Int32[] {PS_1,PS_2,PS_3,PS_4,PS_5}).AsReadOnly();

		/// <summary>
		/// Collects what will be written back. GetPropertyValue and SaveSingleProperty both write
		/// into it, so each field holds the device value of a loaded property until an edit
		/// overwrites it.
		/// </summary>
		AccountsValue valueToSave;
		/// <summary>
		/// The account as read, and the source of every value that GetPropertyValue returns.
		/// </summary>
		Account valueToRead;
		ControllerModel model;
		/// <summary>
		/// True when the dialog edits several accounts at once. It forces fax and scan support on,
		/// makes IsTotal false, and changes which balance fields the limits are saved to.
		/// </summary>
		Boolean multiSetStyle;

		List<Int32> listNumbers = new List<Int32>();

		/// <summary>
		/// True when the account ID does not parse as an Int32. Such an account gets read-only
		/// names, and every balance item, limit and the fax port restriction are hidden.
		/// </summary>
		Boolean isOther;

		Boolean isFaxSupport;
		Boolean isScanSupport;

		/// <summary>
		/// Device the account lives on. Without the second constructor it stays null; then IsTotal
		/// is false and the paper source properties are hidden.
		/// </summary>
		AccountingDevice deviceToRead;
		/// <summary>
		/// Media type list for the device, taken from AccountInfoMemoryDB. It is the second source
		/// that can make PS_MEDIALIST visible.
		/// </summary>
		DeviceMediaList deviceMediaList;

		/// <summary>
		/// Set by SaveSingleProperty whenever a property other than the three identity fields is
		/// saved. Nothing in this class resets it.
		/// </summary>
		Boolean isNeedToRefresh = false;

		/// <summary>
		/// Backing field for isDataChanged. Only its setter writes it.
		/// </summary>
		Boolean _isDataChanged;

		// inherited
		public AccountPropertyController(ControllerModel model, Account account, Boolean multiSetStyle, Boolean isFaxSupport, Boolean isScanSupport)
		{
			// The flags are stored first because IsTotal and GetPropertyAccess read them. In
			// multi-set mode fax and scan support are assumed, so the isFaxSupport and
			// isScanSupport arguments only matter for a single account.
			this.multiSetStyle = multiSetStyle;
			this.isFaxSupport = multiSetStyle || isFaxSupport;
			this.isScanSupport = multiSetStyle || isScanSupport;
			this.model = model;

			// account is dereferenced here, so a null account throws. A null model only logs an
			// empty model name.
			AccountProperties.logger.DebugFormat("AccountPropertyController.AccountPropertyController: Show AccountProperties dialog for account {0} on device {1}",
			                                     account.AccountID,
			                                     this.model?.ModelName);

			// An ID that Int32 cannot parse marks the account as other. For example "0042" gives
			// false, while "other", an empty or null ID, or "99999999999" (beyond Int32) give
			// true.
			try
			{
				int.Parse(account.AccountID);
				isOther = false;
			}
			catch {
				isOther = true;
			}

			// ValueToRead must be set before the save object is built, because the multi-set
			// branch reads it.
			ValueToRead = account;

			// In multi-set mode AccountUtilites derives the save object from the account. IsTotal
			// is false here because multiSetStyle is set.
			if (multiSetStyle)
				ValueToSave = AccountUtilites.GetAccountsValue(ValueToRead, IsTotal, Model);
			else
			{
				// A single account starts with only its identity and with balance objects built
				// from 0. The counters and balances are filled in later, as GetPropertyValue loads
				// each property.
				ValueToSave = new AccountsValue(account.AccountID);
				ValueToSave.AccountName = account.AccountName;
				ValueToSave.AccountSubName = account.AccountSubName;

				ValueToSave.BalItemValue = new AccountsBalanceItemValue(0);
				ValueToSave.BalLimitValue = new AccountsBalanceLimitValue(0);
			}
		}

		// inherited
		public AccountPropertyController(ControllerModel model, Account account, Boolean multiSetStyle, Boolean isFaxSupport, Boolean isScanSupport, AccountingDevice accDev)
			: this(model, account, multiSetStyle, isFaxSupport, isScanSupport)
		{
			// This runs after the chained constructor, so deviceToRead was still null while that
			// one ran. A null accDev throws on DeviceID.
			this.deviceToRead = accDev;
			this.deviceMediaList = AccountInfoMemoryDB.GetDeviceMediaList(accDev.DeviceID);

			// IsTotal is logged only now, because it depends on the device that was just set.
			AccountProperties.logger.DebugFormat("AccountPropertyController.AccountPropertyController: Is Copy counter settings total - {0}", IsTotal);
			AccountProperties.logger.DebugFormat("AccountPropertyController.AccountPropertyController: Is MFP device  - {0}", IsMfp);
		}

		public override SectionEntity CheckSection(SectionEntity section)
		{
			// The section itself is always reported as available; visibility is decided per
			// property instead. A property whose access is Unknown is never available. In
			// multi-set mode a read-only property shows only if it opts in through
			// ReadOnlyAvailableInMultiSet, so one account's plain counters stay hidden for a
			// group.
			section.IsSectionAvailable = true;

			foreach (PropertyEntity p in section.Properties)
			{
				PropertyEntity.PropertyAccess access = GetPropertyAccess(p.PropertyID);

				if (multiSetStyle)
				{
					p.Available = access == PropertyEntity.PropertyAccess.ReadWrite
						|| (access == PropertyEntity.PropertyAccess.ReadOnly && p.ReadOnlyAvailableInMultiSet);
				}
				else
				{
					p.Available = access == PropertyEntity.PropertyAccess.ReadOnly
						|| access == PropertyEntity.PropertyAccess.ReadWrite;
				}

				p.PropertyAccessID = 0;
			}

			return section;
		}

		/// <summary>	Gets device generation. </summary>
		///
		/// <returns>	The device generation. </returns>
		public override DeviceGeneration GetDeviceGeneration()
		{
			// Maps the model's generation to this DeviceGeneration by member name, so both enums
			// must share names; a name missing here makes Enum.Parse throw ArgumentException.
			// Without a model the result is Undefinded, which IsSF, the combine check and the
			// trackbar bound treat as none of their generations.
			if (model == null)
				return DeviceGeneration.Undefinded;

			return (DeviceGeneration)Enum.Parse(typeof(DeviceGeneration), model.DeviceGeneration.ToString());
		}

		/// <summary>	Clears the cache. </summary>
		public override void ClearCache()
		{
		}

		/// <summary>	Loads the single property. </summary>
		///
		/// <param name="property">	The property. </param>
		public override void LoadSingleProperty(PropertyEntity property)
		{
			// inherited must have
			LoadSinglePropertyBaseOnly(property);

			// Value and access are set first for every property. List and trackbar kinds get their
			// extras afterwards. GetPropertyValues returns null for every id, so list properties
			// end with null Values.
			var list_property = property as ListPropertyEntity;
			if (list_property != null)
			{
				list_property.Values = GetPropertyValues(list_property.PropertyID);
			}

			var trackbar_property = property as TrackBarPropertyEntity;
			if (trackbar_property != null)
			{
				GetMinMaxForProperty(trackbar_property);
			}
		}

		/// <summary>	Get max value for TrackBarPropertyEntity entity. </summary>
		private void GetMinMaxForProperty(TrackBarPropertyEntity entity)
		{
			// The lower bound is always 1. The upper bound has seven digits, 9999999, on
			// BaseModernUI and BaseModernUI3 devices, and six, 999999, on any other generation,
			// including Undefinded. A null entity is ignored.
			if (entity != null)
			{
				entity.MinValue = 1;

				// only number currently used
				entity.MaxValue = (GetDeviceGeneration() == DeviceGeneration.BaseModernUI ||
					GetDeviceGeneration() == DeviceGeneration.BaseModernUI ||
					GetDeviceGeneration() == DeviceGeneration.BaseModernUI3)
					? 9999999 : 999999;
			}
		}

		/// <summary>	Loads the single property base only. </summary>
		///
		/// <param name="property">	The property. </param>
		public override void LoadSinglePropertyBaseOnly(PropertyEntity property)
		{
			// The value is read before the access. Reading the value also copies it into
			// ValueToSave, so loading a property seeds the save object with the current setting
			// even if the user never edits it.
			property.Value = GetPropertyValue(property.PropertyID);
			AccountProperties.logger.DebugFormat("AccountPropertyController.LoadSingleProperty: Get for property id {0}, value {1}",
			                         property.PropertyID,
			                         property.Value);

			// Access is computed independently of the value. A property can get a value and still
			// be Unknown, in which case CheckSection hides it.
			property.Access = GetPropertyAccess(property.PropertyID);
			AccountProperties.logger.DebugFormat("AccountPropertyController.LoadSingleProperty: Get for property id {0}, access {1}",
			                                     property.PropertyID,
			                                     property.Access);
		}

		/// <summary>	Saves the single property. </summary>
		///
		/// <param name="property">	The property. </param>
		public override Object SaveSingleProperty(PropertyEntity property)
		{
			// Any exception inside the switch is logged and swallowed. The finally block still
			// raises DEVICE_SETTINGS_RESULT with Result set to true, so the event reports true
			// whether or not the value was stored.
			try
			{
				// Only the identity fields leave isNeedToRefresh alone. Any other id sets it,
				// including ids that no case handles.
				if (property.PropertyID != AccountPropertyController.ACCOUNT_ID
				    && property.PropertyID != AccountPropertyController.ACCOUNT_NAME
				    && property.PropertyID != AccountPropertyController.ACCOUNT_SUBNAME)
				    isNeedToRefresh = true;

				// Scratch value shared by the counter cases. A value that Int32.TryParse rejects,
				// such as "abc" or a null Value converted to an empty string, leaves the counter
				// unchanged.
				int temp;
				switch (property.PropertyID)
				{
					case PRINT_TOTAL:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							// When the device counts copies together with prints on an MFP, prints
							// and copies share the Total fields. PRINT_TOTAL and COPY_TOTAL then
							// both land in Count_TotalPrint, and the one saved last wins.
							if (IsTotal && IsMfp) {
								ValueToSave.Count_TotalPrint = temp;
							} else {
								ValueToSave.Count_PrinterTotal = temp;
							}
						}
						break;
					}
					case AccountPropertyController.ACCOUNT_ID:
					{
						// The as cast yields null for a non-string value, and that null then
						// replaces the ID.
						ValueToSave.AccountID = property.Value as string;
						break;
					}
					case AccountPropertyController.ACCOUNT_NAME:
					{
						ValueToSave.AccountName = property.Value as string;
						break;
					}
					case AccountPropertyController.ACCOUNT_SUBNAME:
					{
						ValueToSave.AccountSubName = property.Value as string;
						break;
					}
					case PRINT_FULLCOLOR:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							if (IsTotal && IsMfp) {
								ValueToSave.Count_TotalFullColorPrint = temp;
							} else {
								ValueToSave.Count_PrinterFullColor = temp;
							}
						}
						break;
					}
					case PRINT_FULLCOLOR_LEVEL1:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_PrinterFullColor1 = temp;
						}
						break;
					}
					case PRINT_FULLCOLOR_LEVEL2:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_PrinterFullColor2 = temp;
						}
						break;
					}
					case PRINT_FULLCOLOR_LEVEL3:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_PrinterFullColor3 = temp;
						}
						break;
					}
					// Single color print always goes to Count_TotalMonoColorPrint, with no IsTotal
					// switch.
					case PRINT_SINGLECOLOR:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_TotalMonoColorPrint = temp;
						}
						break;
					}
					case PRINT_MONOCOLOR:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							if (IsTotal && IsMfp) {
								ValueToSave.Count_TotalBlackWhite = temp;
							} else {
								ValueToSave.Count_PrinterBlackWhite = temp;
							}
						}
						break;
					}
					case COPY_TOTAL:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{

							if (IsTotal && IsMfp) {
								ValueToSave.Count_TotalPrint = temp;
							} else {
								ValueToSave.Count_CopyTotal = temp;
							}
						}
						break;
					}
					case COPY_FULLCOLOR:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							if (IsTotal && IsMfp) {
								ValueToSave.Count_TotalFullColorPrint = temp;
							} else {
								ValueToSave.Count_CopyFullColor = temp;
							}
						}
						break;
					}
					case COPY_FULLCOLOR_LEVEL1:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_CopyFullColor1 = temp;
						}
						break;
					}
					case COPY_FULLCOLOR_LEVEL2:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_CopyFullColor2 = temp;
						}
						break;
					}
					case COPY_FULLCOLOR_LEVEL3:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_CopyFullColor3 = temp;
						}
						break;
					}
					case COPY_SINGLECOLOR:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							if (IsTotal && IsMfp) {
								ValueToSave.Count_TotalMonoColorPrint = temp;
							} else {
								ValueToSave.Count_CopyMonoColor = temp;
							}
						}
						break;
					}
					case COPY_MONOCOLOR:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							if (IsTotal && IsMfp) {
								ValueToSave.Count_TotalBlackWhite = temp;
							} else {
								ValueToSave.Count_CopyBlackWhite = temp;
							}
						}
						break;
					}
					case FAX_RECEIVE:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_FaxReceivePrint = temp;
						}
						break;
					}
					case SCAN_TOTAL:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_ScanTotal = temp;
						}
						break;
					}
					case SCAN_COPY:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_ScanCopy = temp;
						}
						break;
					}
					case SCAN_FAX:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_ScanFax = temp;
						}
						break;
					}
					case SCAN_OTHER:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_ScanOther = temp;
						}
						break;
					}
					case FAX_TRANSMISSION_PAGES:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							// Writes the backing field directly; it is the same object that
							// ValueToSave returns.
							valueToSave.Count_FaxSend = temp;
						}
						break;
					}
					case FAX_TRANSMISSION_TIME:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.FaxSendTime = temp;
						}
						break;
					}
					case DUPLEX_1_SIDED:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_Simplex = temp;
						}
						break;
					}
					case DUPLEX_2_SIDED:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_Duplex = temp;
						}
						break;
					}
					case COMBINE_NONE:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_NupNone = temp;
						}
						break;
					}
					case COMBINE_2_IN_1:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_NupTwoInOne = temp;
						}
						break;
					}
					case COMBINE_4_IN_1:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_NupFourInOne = temp;
						}
						break;
					}
					case PS_1:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_Media1 = temp;
						}
						break;
					}
					case PS_2:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_Media2 = temp;
						}
						break;
					}
					case PS_3:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_Media3 = temp;
						}
						break;
					}
					case PS_4:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_Media4 = temp;
						}
						break;
					}
					case PS_5:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_Media5 = temp;
						}
						break;
					}
					case PS_OTHER:
					{
						if (Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							ValueToSave.Count_MediaOther = temp;
						}
						break;
					}
					// Enum.Parse accepts a member name or its numeric text, such as the "2" that
					// GetPropertyValue returns for "2(500)". A null Value or an undefined name
					// throws; the exception is caught below and the item is left unchanged.
					case PRINT_TOTAL_ITEM:
					{
						if (IsTotal && IsMfp) {
							ValueToSave.BalLimitValue.BalLim_TotalPrint = (balanceLimits)Enum.Parse(typeof(balanceLimits), property.Value.ToString());
						} else {
							ValueToSave.BalLimitValue.BalLim_PrinterTotal = (balanceLimits)Enum.Parse(typeof(balanceLimits), property.Value.ToString());
						}
						break;
					}
					case PRINT_TOTAL_LIMIT:
					{
						// Unlike the counters, an unparseable limit is not skipped: it is stored
						// as -1. GetPropertyValue treats negative limits as having no value.
						if (!Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
						    temp = -1;
						}

						// For one account the target follows IsTotal and IsMfp. For example, a
						// CopyCounter of "1" on an MFP sends 500 to BalItem_TotalPrint instead of
						// BalItem_PrinterTotal.
						if (multiSetStyle) {
							// for multiset set we alway send totals in PrinterTotal
							ValueToSave.BalItemValue.BalItem_PrinterTotal = temp;
						} else {
							if (IsTotal && IsMfp) {
							    ValueToSave.BalItemValue.BalItem_TotalPrint = temp;
							} else {
							    ValueToSave.BalItemValue.BalItem_PrinterTotal = temp;
							}
						}
						break;
					}
					case PRINT_FULLCOLOR_ITEM:
					{
						if (IsTotal && IsMfp) {
							ValueToSave.BalLimitValue.BalLim_TotalFullColorPrint = (balanceLimits)Enum.Parse(typeof(balanceLimits), property.Value.ToString());
						} else {
							ValueToSave.BalLimitValue.BalLim_PrinterFullColor = (balanceLimits)Enum.Parse(typeof(balanceLimits), property.Value.ToString());
						}
						break;
					}
					case PRINT_FULLCOLOR_LIMIT:
					{
						if (!Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							temp = -1;
						}
						if (multiSetStyle) {
							// for multiset set we alway send totals in PrinterFullcolor
							ValueToSave.BalItemValue.BalItem_PrinterColor = temp;
						} else {
							if (IsTotal && IsMfp) {
								ValueToSave.BalItemValue.BalItem_TotalFullColorPrint = temp;
							} else {
								ValueToSave.BalItemValue.BalItem_PrinterColor = temp;
							}
						}
						break;
					}
					case PRINT_SINGLECOLOR_ITEM:
					{
						// The single color print item has one target field in every mode.
						ValueToSave.BalLimitValue.BalLim_TotalMonoColorPrint = (balanceLimits)Enum.Parse(typeof(balanceLimits), property.Value.ToString());
						break;
					}
					case PRINT_SINGLECOLOR_LIMIT:
					{
						if (!Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							temp = -1;
						}
						
						ValueToSave.BalItemValue.BalItem_TotalMonoColorPrint = temp;
						break;
					}
					case COPY_TOTAL_ITEM:
					{
						if (IsTotal && IsMfp) {
							ValueToSave.BalLimitValue.BalLim_TotalPrint = (balanceLimits)Enum.Parse(typeof(balanceLimits), property.Value.ToString());
						} else {
							ValueToSave.BalLimitValue.BalLim_CopyTotal = (balanceLimits)Enum.Parse(typeof(balanceLimits), property.Value.ToString());
						}
						break;
					}
					case COPY_TOTAL_LIMIT:
					{
						if (!Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							temp = -1;
						}
						// For a group the copy limit stays in the copy field. For one account in
						// total mode it merges into BalItem_TotalPrint, the same field
						// PRINT_TOTAL_LIMIT writes.
						if (multiSetStyle) {
							// for multiset set we alway send totals in PrinterTotal
							ValueToSave.BalItemValue.BalItem_CopyTotal = temp;
						} else {
							if (IsTotal && IsMfp) {
							    ValueToSave.BalItemValue.BalItem_TotalPrint = temp;
							} else {
							    ValueToSave.BalItemValue.BalItem_CopyTotal = temp;
							}
						}
						break;
					}
					case COPY_FULLCOLOR_ITEM:
					{
						if (IsTotal && IsMfp) {
							ValueToSave.BalLimitValue.BalLim_TotalFullColorPrint = (balanceLimits)Enum.Parse(typeof(balanceLimits), property.Value.ToString());
						} else {
							ValueToSave.BalLimitValue.BalLim_CopyFullColor = (balanceLimits)Enum.Parse(typeof(balanceLimits), property.Value.ToString());
						}			
						break;
					}
					case COPY_FULLCOLOR_LIMIT:
					{
						if (!Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							temp = -1;
						}
						if (multiSetStyle) {
							// for multiset set we alway send totals in PrinterFullcolor
							ValueToSave.BalItemValue.BalItem_CopyFullColor = temp;
						} else {
							if (IsTotal && IsMfp) {
							  ValueToSave.BalItemValue.BalItem_TotalFullColorPrint = temp;
							} else {
									  ValueToSave.BalItemValue.BalItem_CopyFullColor = temp;
							}
						}
						break;
					}
					case COPY_SINGLECOLOR_ITEM:
					{
						if (IsTotal && IsMfp) {
							ValueToSave.BalLimitValue.BalLim_TotalMonoColorPrint = (balanceLimits)Enum.Parse(typeof(balanceLimits), property.Value.ToString());
						} else {					
					ValueToSave.BalLimitValue.BalLim_CopyMonoColor = (balanceLimits)Enum.Parse(typeof(balanceLimits), property.Value.ToString());
						}
						break;
					}
					case COPY_SINGLECOLOR_LIMIT:
					{
						if (!Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							temp = -1;
						}

						if (multiSetStyle) {
							// for multiset set we alway send totals in PrinterFullcolor
							ValueToSave.BalItemValue.BalItem_CopyMonoColor = temp;
						} else {
								if (IsTotal && IsMfp) {
									ValueToSave.BalItemValue.BalItem_TotalMonoColorPrint = temp;
								}
								else {
									ValueToSave.BalItemValue.BalItem_CopyMonoColor = temp;
								}
						}
						break;
					}
					case SCAN_TOTAL_ITEM:
					{
						ValueToSave.BalLimitValue.BalLim_ScanTotal = (balanceLimits)Enum.Parse(typeof(balanceLimits), property.Value.ToString());
						break;
					}
					case SCAN_TOTAL_LIMIT:
					{
						if (!Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							temp = -1;
						}
						
						ValueToSave.BalItemValue.BalItem_ScanTotal = temp;
						break;
					}
					
					case SCAN_OTHER_ITEM:
					{
						ValueToSave.BalLimitValue.BalLim_ScanOther = (balanceLimits)Enum.Parse(typeof(balanceLimits), property.Value.ToString());
						break;
					}
					case SCAN_OTHER_LIMIT:
					{
						if (!Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							temp = -1;
						}
						
						ValueToSave.BalItemValue.BalItem_ScanOther = temp;
						break;
					}
					case FAX_TRANSMISSION_ITEM:
					{
						ValueToSave.BalLimitValue.BalLim_FaxSend = (balanceLimits)Enum.Parse(typeof(balanceLimits), property.Value.ToString());
						break;
					}
					case FAX_TRANSMISSION_LIMIT:
					{
						if (!Int32.TryParse(Convert.ToString(property.Value), out temp))
						{
							temp = -1;
						}
						
						ValueToSave.BalItemValue.BalItem_FaxSend = temp;
						break;
					}

					case FAX_TRANSMISSION_PORT:
					{
					    // The port restriction is parsed like the items, but into
					    // faxPortRestrictions. GetPropertyAccess shows it only for models with
					    // exactly two fax ports.
					    valueToSave.FaxPortRestriction = (faxPortRestrictions) Enum.Parse(typeof(faxPortRestrictions), property.Value.ToString());
						break;
					}
				}
			}
			catch (Exception except)
			{
				AccountProperties.logger.ErrorFormat("AccountPropertyController.SaveSingleProperty: Save property id {0}, exception {1}",
				                                     property.PropertyID,
				                                     except.Message);
			}
			finally
			{
				// Built in finally so the event fires on every call, including after a caught
				// exception. The device ID is left empty.
				UIResultEventArgs args = new UIResultEventArgs();
				args.PropertyEntity = property;
				args.Result = true;
				args.DeviceID = String.Empty;
				GlobalEventArgs gea = new GlobalEventArgs("DEVICE_SETTINGS_RESULT");
				gea.GetProperties().Add("DEVICE_SETTINGS_RESULT", args);
				EventManagerFactory.GetEventManager().FireEvent("DEVICE_SETTINGS_RESULT", this, gea);
			}

			// Always returns null; the result of the call lives in ValueToSave.
			return null;
		}


		/// <summary>
		/// Returns the display value for an id. For counter and balance ids it also copies that
		/// value into the matching ValueToSave field, using the same routing as SaveSingleProperty.
		/// Counters come back as the Account's nullable values, and one without a value copies
		/// nothing. An exception, or an id with no case, gives null.
		/// </summary>
		private Object GetPropertyValue(Int32 id)
		{
			Int32 temp;
			String val = null;

			try
			{
				switch (id)
				{
					case PRINT_TOTAL:
					{
						if (ValueToRead.PrintTotal.HasValue)
						{
							if (IsTotal && IsMfp) {
								ValueToSave.Count_TotalPrint = (Int32)ValueToRead.PrintTotal.Value;
							} else {
								ValueToSave.Count_PrinterTotal = (Int32)ValueToRead.PrintTotal.Value;
							}
						}
							
						return ValueToRead.PrintTotal;
					}
					case AccountPropertyController.ACCOUNT_ID:
					case AccountPropertyController.ACCOUNT_ID_R:
					{
						return ValueToRead.AccountID;
					}
					case AccountPropertyController.ACCOUNT_NAME:
					case AccountPropertyController.ACCOUNT_NAME_R:
					{
						// The account whose name and ID both read "other", in any letter case,
						// shows a localized name; any other name is returned unchanged. A null
						// name throws here and ends up as null from the catch.
						return (ValueToRead.AccountName.ToLowerInvariant() == "other" && ValueToRead.AccountID.ToLowerInvariant() == "other")
							? LocalizeManager.GetLocalized(ValueToRead.AccountName)
							: ValueToRead.AccountName;
					}
					case AccountPropertyController.ACCOUNT_SUBNAME:
					case AccountPropertyController.ACCOUNT_SUBNAME_R:
					{
						return ValueToRead.AccountSubName;
					}
					case PRINT_FULLCOLOR:
					{
						if (ValueToRead.PrintFullColor.HasValue)
						{
							if (IsTotal && IsMfp) {
								ValueToSave.Count_TotalFullColorPrint = (Int32)ValueToRead.PrintFullColor.Value;
							} else {
								ValueToSave.Count_PrinterFullColor = (Int32)ValueToRead.PrintFullColor.Value;
							}
						}

						return ValueToRead.PrintFullColor;
					}
					case PRINT_FULLCOLOR_LEVEL1:
					{
						if (ValueToRead.PrintFullColorLevel1.HasValue)
						{
							ValueToSave.Count_PrinterFullColor1 = (Int32)ValueToRead.PrintFullColorLevel1.Value;
						}

						return ValueToRead.PrintFullColorLevel1;
					}
					case PRINT_FULLCOLOR_LEVEL2:
					{
						if (ValueToRead.PrintFullColorLevel2.HasValue)
						{
							ValueToSave.Count_PrinterFullColor2 = (Int32)ValueToRead.PrintFullColorLevel2.Value;
						}

						return ValueToRead.PrintFullColorLevel2;
					}
					case PRINT_FULLCOLOR_LEVEL3:
					{
						if (ValueToRead.PrintFullColorLevel3.HasValue)
						{
							ValueToSave.Count_PrinterFullColor3 = (Int32)ValueToRead.PrintFullColorLevel3.Value;
						}

						return ValueToRead.PrintFullColorLevel3;
					}
					case PRINT_SINGLECOLOR:
					{
						if (ValueToRead.PrintSingleColor.HasValue)
						{
							ValueToSave.Count_TotalMonoColorPrint = (Int32)ValueToRead.PrintSingleColor.Value;
						}

						return ValueToRead.PrintSingleColor;
					}
					case PRINT_MONOCOLOR:
					{
						if (ValueToRead.PrintMonoColor.HasValue)
						{
							if (IsTotal && IsMfp) {
								ValueToSave.Count_TotalBlackWhite = (Int32)ValueToRead.PrintMonoColor.Value;
							} else {
								ValueToSave.Count_PrinterBlackWhite = (Int32)ValueToRead.PrintMonoColor.Value;
							}
						}

						return ValueToRead.PrintMonoColor;
					}
					case COPY_TOTAL:
					{
						if (ValueToRead.CopyTotal.HasValue)
						{
							if (IsTotal && IsMfp) {
								ValueToSave.Count_TotalPrint = (Int32)ValueToRead.CopyTotal.Value;
							} else {
								ValueToSave.Count_CopyTotal = (Int32)ValueToRead.CopyTotal.Value;
							}
						}

						return ValueToRead.CopyTotal;
					}
					case COPY_FULLCOLOR:
					{
						if (ValueToRead.CopyFullColor.HasValue)
						{
							if (IsTotal && IsMfp) {
								ValueToSave.Count_TotalFullColorPrint = (Int32)ValueToRead.CopyFullColor.Value;
							} else {
								ValueToSave.Count_CopyFullColor = (Int32)ValueToRead.CopyFullColor.Value;
							}
						}

						return ValueToRead.CopyFullColor;
					}
					case COPY_FULLCOLOR_LEVEL1:
					{
						if (ValueToRead.CopyFullColorLevel1.HasValue)
						{
							ValueToSave.Count_CopyFullColor1 = (Int32)ValueToRead.CopyFullColorLevel1.Value;
						}

						return ValueToRead.CopyFullColorLevel1;
					}
					case COPY_FULLCOLOR_LEVEL2:
					{
						if (ValueToRead.CopyFullColorLevel2.HasValue)
						{
							ValueToSave.Count_CopyFullColor2 = (Int32)ValueToRead.CopyFullColorLevel2.Value;
						}

						return ValueToRead.CopyFullColorLevel2;
					}
					case COPY_FULLCOLOR_LEVEL3:
					{
						if (ValueToRead.CopyFullColorLevel3.HasValue)
						{
							ValueToSave.Count_CopyFullColor3 = (Int32)ValueToRead.CopyFullColorLevel3.Value;
						}

						return ValueToRead.CopyFullColorLevel3;
					}
					case COPY_SINGLECOLOR:
					{
						if (ValueToRead.CopySingleColor.HasValue)
						{
							if (IsTotal && IsMfp) {
								ValueToSave.Count_TotalMonoColorPrint = (Int32)ValueToRead.CopySingleColor.Value;
							} else {
								ValueToSave.Count_CopyMonoColor = (Int32)ValueToRead.CopySingleColor.Value;
							}
						}

						return ValueToRead.CopySingleColor;
					}
					case COPY_MONOCOLOR:
					{
						if (ValueToRead.CopyMonoColor.HasValue)
						{
							if (IsTotal && IsMfp) {
								ValueToSave.Count_TotalBlackWhite = (Int32)ValueToRead.CopyMonoColor.Value;
							} else {
								ValueToSave.Count_CopyBlackWhite = (Int32)ValueToRead.CopyMonoColor.Value;
							}
						}

						return ValueToRead.CopyMonoColor;
					}
					case FAX_RECEIVE:
					{
						if (ValueToRead.FAXReceive.HasValue)
						{
							ValueToSave.Count_FaxReceivePrint = (Int32)ValueToRead.FAXReceive.Value;
						}

						return ValueToRead.FAXReceive;
					}
					case SCAN_TOTAL:
					{
						if (ValueToRead.ScanTotal.HasValue)
						{
							ValueToSave.Count_ScanTotal = (Int32)ValueToRead.ScanTotal.Value;
						}

						return ValueToRead.ScanTotal;
					}
					case SCAN_COPY:
					{
						if (ValueToRead.ScanCopy.HasValue)
						{
							ValueToSave.Count_ScanCopy = (Int32)ValueToRead.ScanCopy.Value;
						}

						return ValueToRead.ScanCopy;
					}
					case SCAN_FAX:
					{
						if (ValueToRead.ScanFAX.HasValue)
						{
							ValueToSave.Count_ScanFax = (Int32)ValueToRead.ScanFAX.Value;
						}

						return ValueToRead.ScanFAX;
					}
					case SCAN_OTHER:
					{
						if (ValueToRead.ScanOther.HasValue)
						{
							ValueToSave.Count_ScanOther = (Int32)ValueToRead.ScanOther.Value;
						}
							
						return ValueToRead.ScanOther;
					}
					case FAX_TRANSMISSION_PAGES:
					{
						if (ValueToRead.FAXTransmissionPages.HasValue)
						{
							valueToSave.Count_FaxSend = (Int32)ValueToRead.FAXTransmissionPages.Value;
						}

						return ValueToRead.FAXTransmissionPages;
					}
					case FAX_TRANSMISSION_TIME:
					{
						if (ValueToRead.FAXTransmissionTime.HasValue)
						{
							ValueToSave.FaxSendTime = (Int32)ValueToRead.FAXTransmissionTime.Value;
						}

						return ValueToRead.FAXTransmissionTime;
					}
					case DUPLEX_1_SIDED:
					{
						if (ValueToRead.Duplex1Sided.HasValue)
						{
							ValueToSave.Count_Simplex = (Int32)ValueToRead.Duplex1Sided.Value;
						}

						return ValueToRead.Duplex1Sided;
					}
					case DUPLEX_2_SIDED:
					{
						if (ValueToRead.Duplex2Sided.HasValue)
						{
							ValueToSave.Count_Duplex = (Int32)ValueToRead.Duplex2Sided.Value;
						}

						return ValueToRead.Duplex2Sided;
					}
					case COMBINE_NONE:
					{
						if (ValueToRead.CombineNone.HasValue)
						{
							ValueToSave.Count_NupNone = (Int32)ValueToRead.CombineNone.Value;
						}

						return ValueToRead.CombineNone;
					}
					case COMBINE_2_IN_1:
					{
						if (ValueToRead.Combine2In1.HasValue)
						{
							ValueToSave.Count_NupTwoInOne = (Int32)ValueToRead.Combine2In1.Value;
						}

						return ValueToRead.Combine2In1;
					}
					case COMBINE_4_IN_1:
					{
						if (ValueToRead.Combine4In1.HasValue)
						{
							ValueToSave.Count_NupFourInOne = (Int32)ValueToRead.Combine4In1.Value;
						}

						return ValueToRead.Combine4In1;
					}
					case PS_1:
					{
						if (ValueToRead.PS1.HasValue)
						{
							ValueToSave.Count_Media1 = (Int32)ValueToRead.PS1.Value;
						}

						return ValueToRead.PS1;
					}
					case PS_2:
					{
						if (ValueToRead.PS2.HasValue)
						{
							ValueToSave.Count_Media2 = (Int32)ValueToRead.PS2.Value;
						}

						return ValueToRead.PS2;
					}
					case PS_3:
					{
						if (ValueToRead.PS3.HasValue)
						{
							ValueToSave.Count_Media3 = (Int32)ValueToRead.PS3.Value;
						}

						return ValueToRead.PS3;
					}
					case PS_4:
					{
						if (ValueToRead.PS4.HasValue)
						{
							ValueToSave.Count_Media4 = (Int32)ValueToRead.PS4.Value;
						}

						return ValueToRead.PS4;
					}
					case PS_5:
					{
						if (ValueToRead.PS5.HasValue)
						{
							ValueToSave.Count_Media5 = (Int32)ValueToRead.PS5.Value;
						}

						return ValueToRead.PS5;
					}
					case PS_OTHER:
					{
						if (ValueToRead.PSOTHER.HasValue)
						{
							ValueToSave.Count_MediaOther = (Int32)ValueToRead.PSOTHER.Value;
						}

						return ValueToRead.PSOTHER;
					}
					// Returns the device's media collection, or null when there is no device.
					case PS_MEDIAS:
					{
					return (deviceToRead == null) ? null : deviceToRead.Medias;
					}
				case PS_MEDIALIST:
					{
						return (deviceMediaList == null) ? null : deviceMediaList.MediaTypes;
					}
					// Balance strings have the form item(limit). Splitting on both parentheses
					// turns "2(500)" into "2", "500" and an empty tail, so index 0 is the item and
					// index 1 the limit. A negative item such as "-1(0)" returns null and leaves
					// ValueToSave untouched. Text that is not a number throws FormatException,
					// which is caught below.
					case PRINT_TOTAL_ITEM:
					{
						val = ValueToRead.PrintTotalR.Split('(', ')')[0];
						temp = Convert.ToInt32(val);
						if (temp > -1) {
							if (IsTotal && IsMfp) {
								ValueToSave.BalLimitValue.BalLim_TotalPrint = (balanceLimits)temp;
							} else {
								ValueToSave.BalLimitValue.BalLim_PrinterTotal = (balanceLimits)temp;
							}
							// The item is returned as the split string, not the number;
							// SaveSingleProperty later hands that text to Enum.Parse.
							return val;
						}
						return null;
					}
					case PRINT_TOTAL_LIMIT:
					{
						// Without parentheses the split gives one element, and index 1 throws
						// IndexOutOfRangeException, so such a string loads as null.
						temp = Convert.ToInt32(ValueToRead.PrintTotalR.Split('(', ')')[1]);
						if (temp > -1)
						{
							if (IsTotal && IsMfp) {
								ValueToSave.BalItemValue.BalItem_TotalPrint = temp;
							} else {
								ValueToSave.BalItemValue.BalItem_PrinterTotal = temp;
							}
							// Limits are returned as an Int32, unlike items.
							return temp;
						}
						return null;
					}
					case PRINT_FULLCOLOR_ITEM:
					{
						val = ValueToRead.PrintFullColorR.Split('(', ')')[0];
						temp = Convert.ToInt32(val);
						if (temp > -1)
						{
							if (IsTotal && IsMfp) {
								ValueToSave.BalLimitValue.BalLim_TotalFullColorPrint = (balanceLimits)temp;
							} else {
								ValueToSave.BalLimitValue.BalLim_PrinterFullColor = (balanceLimits)temp;
							}
							
							return val;
						}
						return null;
					}
					case PRINT_FULLCOLOR_LIMIT:
					{
						temp = Convert.ToInt32(ValueToRead.PrintFullColorR.Split('(', ')')[1]);
						if (temp > -1)
						{
							if (IsTotal && IsMfp) {
								ValueToSave.BalItemValue.BalItem_TotalFullColorPrint = temp;
							} else {
								ValueToSave.BalItemValue.BalItem_PrinterColor = temp;
							}
							return temp;
						}
						return null;
					}

					case PRINT_SINGLECOLOR_ITEM:
					{
						val = ValueToRead.PrintSingleColorR.Split('(', ')')[0];
						temp = Convert.ToInt32(val);
						if (temp > -1)
						{
							ValueToSave.BalLimitValue.BalLim_TotalMonoColorPrint = (balanceLimits)temp;
							return val;
						}
						return null;
					}
					case PRINT_SINGLECOLOR_LIMIT:
					{
						temp = Convert.ToInt32(ValueToRead.PrintSingleColorR.Split('(', ')')[1]);
						if (temp > -1)
						{
							ValueToSave.BalItemValue.BalItem_TotalMonoColorPrint = temp;
							return temp;
						}
						return null;
					}

					case COPY_TOTAL_ITEM:
					{
						val = ValueToRead.CopyTotalR.Split('(', ')')[0];
						temp = Convert.ToInt32(val);
						if (temp > -1)
						{
							if (IsTotal && IsMfp) {
								ValueToSave.BalLimitValue.BalLim_TotalPrint = (balanceLimits)temp;
							} else {
								ValueToSave.BalLimitValue.BalLim_CopyTotal = (balanceLimits)temp;
							}
							return val;
						}
						return null;
					}
					case COPY_TOTAL_LIMIT:
					{
						temp = Convert.ToInt32(ValueToRead.CopyTotalR.Split('(', ')')[1]);
						if (temp > -1)
						{
							// Here the copy field is written in both modes, and BalItem_TotalPrint
							// is written as well when prints and copies share totals.
							if (IsTotal && IsMfp) {
								ValueToSave.BalItemValue.BalItem_TotalPrint = temp;
							}
							ValueToSave.BalItemValue.BalItem_CopyTotal = temp;
							return temp;
						}
						return null;
					}
					case COPY_FULLCOLOR_ITEM:
					{
						val = ValueToRead.CopyFullColorR.Split('(', ')')[0];
						temp = Convert.ToInt32(val);
						if (temp > -1)
						{
							if (IsTotal && IsMfp) {
								ValueToSave.BalLimitValue.BalLim_TotalFullColorPrint = (balanceLimits)temp;
							} else {
								ValueToSave.BalLimitValue.BalLim_CopyFullColor = (balanceLimits)temp;
							}
							return val;
						}
						return null;
					}
					case COPY_FULLCOLOR_LIMIT:
					{
						temp = Convert.ToInt32(ValueToRead.CopyFullColorR.Split('(', ')')[1]);
						if (temp > -1)
						{
							if (IsTotal && IsMfp) {
								ValueToSave.BalItemValue.BalItem_TotalFullColorPrint = temp;
							}
							ValueToSave.BalItemValue.BalItem_CopyFullColor = temp;
							return temp;
						}
						return null;
					}

					case COPY_SINGLECOLOR_ITEM:
					{
						val = ValueToRead.CopySinglecolorR.Split('(', ')')[0];
						temp = Convert.ToInt32(val);
						if (temp > -1)
						{
							if (IsTotal && IsMfp) {
								ValueToSave.BalLimitValue.BalLim_TotalMonoColorPrint = (balanceLimits)temp;
							} else {
								ValueToSave.BalLimitValue.BalLim_CopyMonoColor = (balanceLimits)temp;
							}
							return val;
						}
						return null;
					}
					case COPY_SINGLECOLOR_LIMIT:
					{
						temp = Convert.ToInt32(ValueToRead.CopySinglecolorR.Split('(', ')')[1]);
						if (temp > -1)
						{
							if (IsTotal && IsMfp) {
							ValueToSave.BalItemValue.BalItem_TotalMonoColorPrint = temp;
							} else {
								ValueToSave.BalItemValue.BalItem_CopyMonoColor = temp;
							}
							return temp;
						}
						return null;
					}

					case SCAN_TOTAL_ITEM:
					{
						val = ValueToRead.ScanTotalR.Split('(', ')')[0];
						temp = Convert.ToInt32(val);
						if (temp > -1)
						{
							ValueToSave.BalLimitValue.BalLim_ScanTotal = (balanceLimits)temp;
							return val;
						}
						return null;
					}
					case SCAN_TOTAL_LIMIT:
					{
						temp = Convert.ToInt32(ValueToRead.ScanTotalR.Split('(', ')')[1]);
						if (temp > -1)
						{
							ValueToSave.BalItemValue.BalItem_ScanTotal = temp;
							return temp;
						}
						return null;
					}

					case SCAN_OTHER_ITEM:
					{
						val = ValueToRead.ScanOtherR.Split('(', ')')[0];
						temp = Convert.ToInt32(val);
						if (temp > -1)
						{
							ValueToSave.BalLimitValue.BalLim_ScanOther = (balanceLimits)temp;
							return val;
						}
						return null;
					}
					case SCAN_OTHER_LIMIT:
					{
						temp = Convert.ToInt32(ValueToRead.ScanOtherR.Split('(', ')')[1]);
						if (temp > -1)
						{
							ValueToSave.BalItemValue.BalItem_ScanOther = temp;
							return temp;
						}

						return null;
					}

					case FAX_TRANSMISSION_ITEM:
					{
						val = ValueToRead.FAXTransmissionR.Split('(', ')')[0];
						temp = Convert.ToInt32(val);
						if (temp > -1)
						{
							ValueToSave.BalLimitValue.BalLim_FaxSend = (balanceLimits)temp;
							return val;
						}

						return null;
					}
					case FAX_TRANSMISSION_LIMIT:
					{
						temp = Convert.ToInt32(ValueToRead.FAXTransmissionR.Split('(', ')')[1]);
						if (temp > -1)
						{
							ValueToSave.BalItemValue.BalItem_FaxSend = temp;
							return temp;
						}

						return null;
					}

					case FAX_TRANSMISSION_PORT:
					{
						// Int32.Parse throws on a null or non-numeric port string, and the catch
						// turns that into null. A non-negative value is cast to
						// faxPortRestrictions, and the original string is returned.
						temp = Int32.Parse(ValueToRead.FAXTransmissionPortR);
						if (temp > -1)
						{
							valueToSave.FaxPortRestriction = (faxPortRestrictions) temp;
							return ValueToRead.FAXTransmissionPortR;
						}
							
						return null;
					}
					case TIMESTAMP:
					{
						// DateTime.MinValue marks an account without an update time, and it is
						// shown as empty.
						if(ValueToRead.Updated != DateTime.MinValue)
						{
							return ValueToRead.Updated;
						}
					
						return null;
					}
				}
			}
			catch (Exception except)
			{
				AccountProperties.logger.ErrorFormat("AccountPropertyController.GetPropertyValue: Get property id {0}, exception {1}",
				                                         id,
				                                         except.Message);
			}
			
			
			return null;
		}

		/// <summary>
		/// Decides how each id is shown: ReadOnly, ReadWrite, or Unknown, which CheckSection treats
		/// as hidden. The rules use the model's Supportlist_balance names, the MFP and generation
		/// flags, the support flags and isOther. model must not be null for the identity and
		/// balance ids, because its members are read directly.
		/// </summary>
		private PropertyEntity.PropertyAccess GetPropertyAccess(Int32 id)
		{
			Boolean canAccess = false;

			// for account properties
			if (id == ACCOUNT_ID)
			{
				return PropertyEntity.PropertyAccess.ReadOnly;
			}

			if (id == ACCOUNT_NAME || id == ACCOUNT_SUBNAME)
			{
				// Names stay read-only for an other account and when the model's Caption flag is
				// false.
				return (isOther || !model.Caption)
						? PropertyEntity.PropertyAccess.ReadOnly
						: PropertyEntity.PropertyAccess.ReadWrite;
			}

			if (id == ACCOUNT_ID_R)
			{
				if (multiSetStyle)
					return PropertyEntity.PropertyAccess.Unknown;

				return PropertyEntity.PropertyAccess.ReadOnly;
			}

			if (id == ACCOUNT_NAME_R || id == ACCOUNT_SUBNAME_R)
			{
				return multiSetStyle ? PropertyEntity.PropertyAccess.Unknown : PropertyEntity.PropertyAccess.ReadOnly;
			}

			// for counter properties
			if ( id == PRINT_TOTAL_ITEM || id == PRINT_TOTAL_LIMIT || id == PRINT_TOTAL)
			{
				// For one account, the required key depends on IsTotal and IsMfp. For a group,
				// either key is enough.
				if (!multiSetStyle)
				{
					canAccess = IsTotal && IsMfp
						? model.Supportlist_balance.Contains("TotalPrint")
						: model.Supportlist_balance.Contains("PrinterTotal");
				}
				else
				{
					canAccess = model.Supportlist_balance.Contains("TotalPrint")
						|| model.Supportlist_balance.Contains("PrinterTotal");
				}
				
				if (canAccess)
				{
					// The plain counter is only ever read-only. The item and limit are writable,
					// unless the account is other, which hides them.
					if (id == PRINT_TOTAL)
						return PropertyEntity.PropertyAccess.ReadOnly;
					else
					{
						if (isOther)
							return PropertyEntity.PropertyAccess.Unknown;
						else
							return PropertyEntity.PropertyAccess.ReadWrite;
					}
				}
				else
				{
					return PropertyEntity.PropertyAccess.Unknown;
				}
			}
			
			if ( id == PRINT_FULLCOLOR_ITEM || id == PRINT_FULLCOLOR_LIMIT || id == PRINT_FULLCOLOR)
			{
				if (!multiSetStyle)
				{
					canAccess = IsTotal && IsMfp
						? model.Supportlist_balance.Contains("TotalFullColorPrint")
						: model.Supportlist_balance.Contains("PrinterFullColor");
				}
				else
				{
					canAccess = model.Supportlist_balance.Contains("TotalFullColorPrint")
						|| model.Supportlist_balance.Contains("PrinterFullColor");
				}

				if (canAccess)
				{
					if (id == PRINT_FULLCOLOR)
						return PropertyEntity.PropertyAccess.ReadOnly;
					else
					{
						if (isOther)
							return PropertyEntity.PropertyAccess.Unknown;
						else
							return PropertyEntity.PropertyAccess.ReadWrite;
					}
				}
				else
				{
					return PropertyEntity.PropertyAccess.Unknown;
				}
			}
			
			if ( id == PRINT_SINGLECOLOR_ITEM || id == PRINT_SINGLECOLOR_LIMIT || id == PRINT_SINGLECOLOR)
			{
				if (!multiSetStyle)
				{
					// For one account, single color print is shown only on an MFP whose prints and
					// copies share totals.
					canAccess = IsTotal && IsMfp
						? model.Supportlist_balance.Contains("TotalMonoColorPrint")
						: false;
				}
				else
				{
					canAccess = model.Supportlist_balance.Contains("TotalMonoColorPrint");
				}

				if (canAccess)
				{
					if (id == PRINT_SINGLECOLOR)
						return PropertyEntity.PropertyAccess.ReadOnly;
					else
					{
						if (isOther)
							return PropertyEntity.PropertyAccess.Unknown;
						else
							return PropertyEntity.PropertyAccess.ReadWrite;
					}
				}
				else
				{
					return PropertyEntity.PropertyAccess.Unknown;
				}
			}
				
			if ( id == COPY_TOTAL_ITEM || id == COPY_TOTAL_LIMIT || id == COPY_TOTAL)
			{
				if (!multiSetStyle)
				{
					// Copy groups are the reverse: for one account they show only on an MFP that
					// keeps copies separate, since in total mode SaveSingleProperty routes copy
					// values into the print totals.
					canAccess = !IsTotal && IsMfp
						? model.Supportlist_balance.Contains("CopyTotal")
						: false;
				}
				else
				{
					canAccess = model.Supportlist_balance.Contains("CopyTotal");
				}

				if (canAccess)
				{
					if (id == COPY_TOTAL)
						return PropertyEntity.PropertyAccess.ReadOnly;
					else
					{
						if (isOther)
							return PropertyEntity.PropertyAccess.Unknown;
						else
							return PropertyEntity.PropertyAccess.ReadWrite;
					}
				}
				else
				{
					return PropertyEntity.PropertyAccess.Unknown;
				}
			}

			if ( id == COPY_FULLCOLOR_ITEM || id == COPY_FULLCOLOR_LIMIT || id == COPY_FULLCOLOR)
			{
				if (!multiSetStyle)
				{
					canAccess = !IsTotal && IsMfp
						? model.Supportlist_balance.Contains("CopyFullColor")
						: false;
				}
				else
				{
					canAccess = model.Supportlist_balance.Contains("CopyFullColor");
				}
				if (canAccess)
				{
					if (id == COPY_FULLCOLOR)
						return PropertyEntity.PropertyAccess.ReadOnly;
					else
					{
						if (isOther)
							return PropertyEntity.PropertyAccess.Unknown;
						else
							return PropertyEntity.PropertyAccess.ReadWrite;
					}
				}
				else
				{
					return PropertyEntity.PropertyAccess.Unknown;
				}

			}
			if ( id == COPY_SINGLECOLOR_ITEM || id == COPY_SINGLECOLOR_LIMIT || id == COPY_SINGLECOLOR)
			{
				if (!multiSetStyle)
				{
					canAccess = !IsTotal && IsMfp
						? model.Supportlist_balance.Contains("CopyMonoColor")
						: false;
				}
				else
				{
					canAccess = model.Supportlist_balance.Contains("CopyMonoColor");
				}

				if (canAccess)
				{
					if (id == COPY_SINGLECOLOR)
						return PropertyEntity.PropertyAccess.ReadOnly;
					else
					{
						if (isOther)
							return PropertyEntity.PropertyAccess.Unknown;
						else
							return PropertyEntity.PropertyAccess.ReadWrite;
					}
				}
				else
				{
					return PropertyEntity.PropertyAccess.Unknown;
				}
			}
				
			if (id == SCAN_OTHER_ITEM || id == SCAN_OTHER_LIMIT)
			{
				// Scan balances need both the ScanOther key and scan support. Multi-set mode
				// forces isScanSupport to true, which leaves the key as the only test.
				if (model.Supportlist_balance.Contains("ScanOther") && isScanSupport)
				{
					if (isOther)
						return PropertyEntity.PropertyAccess.Unknown;
					else
						return PropertyEntity.PropertyAccess.ReadWrite;
				}
				else
				{
					return PropertyEntity.PropertyAccess.Unknown;
				}
			}
			
			if (id == SCAN_OTHER)
			{
				// Scan other needs an MFP that is not a SarfaceView device.
				if (!IsSF && IsMfp)
					return PropertyEntity.PropertyAccess.ReadOnly;
				else
					return PropertyEntity.PropertyAccess.Unknown;
			}
				
			if (id == SCAN_TOTAL_ITEM || id == SCAN_TOTAL_LIMIT)
			{
				if (model.Supportlist_balance.Contains("ScanTotal") && isScanSupport)
				{
					if (isOther)
						return PropertyEntity.PropertyAccess.Unknown;
					else
						return PropertyEntity.PropertyAccess.ReadWrite;
				}
				else
				{
					return PropertyEntity.PropertyAccess.Unknown;
				}
			}
			
			// Scan total needs only an MFP, so it also shows on SarfaceView devices.
			if (id == SCAN_TOTAL)
			{
				if (IsMfp)
					return PropertyEntity.PropertyAccess.ReadOnly;
				else
					return PropertyEntity.PropertyAccess.Unknown;
			}

			if (id == SCAN_FAX)
			{
				// Besides the MFP and fax support checks, the numeric DeviceGeneration must have
				// none of the bits in 0x0E set.
				if (!IsSF && IsMfp && isFaxSupport && (((Int32)GetDeviceGeneration() & 0x0E) == 0))
					return PropertyEntity.PropertyAccess.ReadOnly;
				else
					return PropertyEntity.PropertyAccess.Unknown;
			}
				
			if (id == SCAN_COPY)
			{
				if (!IsSF && IsMfp)
					return PropertyEntity.PropertyAccess.ReadOnly;
				else
					return PropertyEntity.PropertyAccess.Unknown;
			}
			
			if (id == FAX_TRANSMISSION_ITEM || id == FAX_TRANSMISSION_LIMIT || id == FAX_TRANSMISSION_PORT)
			{
				// Fax balances need the FaxSend key, fax support and at least one fax port. The
				// port restriction also needs exactly two ports; with one or three ports it is
				// hidden while the item and limit stay writable.
				if (model.Supportlist_balance.Contains("FaxSend") && isFaxSupport && model.MaxFaxPortNum > 0)
				{
					if(isOther)
						return PropertyEntity.PropertyAccess.Unknown;
					else if (id == FAX_TRANSMISSION_PORT && model.MaxFaxPortNum != 2)
						return PropertyEntity.PropertyAccess.Unknown;
					else
						return PropertyEntity.PropertyAccess.ReadWrite;
				}
				else
				{
					return PropertyEntity.PropertyAccess.Unknown;
				}
			}
			
			if ( id == FAX_TRANSMISSION_PAGES || id == FAX_TRANSMISSION_TIME || id == FAX_RECEIVE)
			{
				// Fax counters follow fax support, which is always true in multi-set mode.
				if (IsMfp && isFaxSupport)
					return PropertyEntity.PropertyAccess.ReadOnly;
				else
					return PropertyEntity.PropertyAccess.Unknown;
			}
				
			
			if (id == DUPLEX_1_SIDED || id == DUPLEX_2_SIDED)
			{
				// Duplex counters show on every generation except SarfaceView.
				if (!IsSF)
					return PropertyEntity.PropertyAccess.ReadOnly;
				else
					return PropertyEntity.PropertyAccess.Unknown;
			}
			
			if (id == COMBINE_NONE || id == COMBINE_2_IN_1 || id == COMBINE_4_IN_1)
			{
				// Combine counters are read-only on BaseModernUI and BaseModernUI3 devices and
				// hidden on any other generation.
				if (GetDeviceGeneration() == DeviceGeneration.BaseModernUI || GetDeviceGeneration() == DeviceGeneration.BaseModernUI3 || GetDeviceGeneration() == DeviceGeneration.BaseModernUI)
					return PropertyEntity.PropertyAccess.ReadOnly;
				else
					return PropertyEntity.PropertyAccess.Unknown;
			}
			
			if ( id == PS_MEDIAS || id == PS_1 || id == PS_2 || id == PS_3 || id == PS_4 || id == PS_5 || id == PS_OTHER)
			{
				// Paper source counters need a device with at least one media. Without
				// DeviceToRead they are always hidden.
				if (deviceToRead == null || deviceToRead.Medias == null || deviceToRead.Medias.Count == 0)
				{
					return PropertyEntity.PropertyAccess.Unknown;
				}

				return PropertyEntity.PropertyAccess.ReadOnly;
			}
			
			if (id == PS_MEDIALIST)
			{
				// The media list shows if either the device medias or the cached device media list
				// is non-empty.
				if ((deviceToRead == null || deviceToRead.Medias == null || deviceToRead.Medias.Count == 0) &&
				    (deviceMediaList == null || deviceMediaList.MediaTypes == null || deviceMediaList.MediaTypes.Count == 0))
				{
					return PropertyEntity.PropertyAccess.Unknown;
				}

				return PropertyEntity.PropertyAccess.ReadOnly;
			}
			
			// Any id not matched above, including TIMESTAMP and PS_MEDIASIZE, is read-only.
			return PropertyEntity.PropertyAccess.ReadOnly;
		}

		/// <summary>
		/// Every id reaches the default branch, so this returns null and list properties get no
		/// values from it.
		/// </summary>
		private List<String> GetPropertyValues(Int32 id)
		{
			List<String> listValues = new List<string>();
			switch (id)
			{
				default:
					return null;
			}
		}

		/// <summary>	Gets a number copy off settings string. </summary>
		public static String AutoString
		{
			// Looked up from the resources with the key number_Auto each time it is read.
			get { return ResourceService.GetString("number_Auto"); }
		}


		/// <summary>	Gets or sets the list numbers. </summary>
		///
		/// <value>	The list numbers. </value>
		public List<Int32> ListNumbers
		{
			get { return listNumbers; }
			set { listNumbers = value; }
		}

		/// <summary>	Gets or sets the model. </summary>
		///
		/// <value>	The model. </value>
		public ControllerModel Model
		{
			// Replacing the model changes IsMfp, GetDeviceGeneration and every access rule. It
			// does not change isOther or the save object, which the constructor computed.
			get { return model; }
			set { model = value; }
		}

		/// <summary>	Gets or sets the value to save. </summary>
		///
		/// <value>	The value to save. </value>
		public AccountsValue ValueToSave
		{
			// Shared result object that both GetPropertyValue and SaveSingleProperty write into.
			get { return valueToSave; }
			set { valueToSave = value; }
		}

		/// <summary>	Gets or sets a value to read. </summary>
		///
		/// <value>	The value to read. </value>
		public Account ValueToRead
		{
			get { return valueToRead; }
			set { valueToRead = value; }
		}

		/// <summary>	Gets device to read. </summary>
		///
		/// <value>	Device to read. </value>
		public AccountingDevice DeviceToRead
		{
			// Setting it changes IsTotal, and with it where counters and limits are routed.
			// deviceMediaList is not reloaded.
			get { return deviceToRead; }
			set { deviceToRead = value; }
		}

		/// <summary>
		/// Returns a new Object for any id.
		/// </summary>
		private Object GetFieldDescription(Int32 id)
		{
			return new Object();
		}

		/// <summary>
		/// Only stored here; no method in this class changes it.
		/// </summary>
		public override Boolean isDataChanged
		{
			get { return _isDataChanged; }
			set { _isDataChanged = value; }
		}

		/// <summary>	Gets a value indicating whether this object is total. </summary>
		///
		/// <value>	true if this object is total, false if not. </value>
		public Boolean IsTotal
		{
			// True only for a single account whose device CopyCounter text parses to exactly 1.
			// For example "1" gives true, while "0", "2", an empty string or a missing device give
			// false. A group is never in total mode.
			get {
				if(multiSetStyle)
					return false;

				Boolean result = false;
				int temp;

				if (DeviceToRead != null && Int32.TryParse(DeviceToRead.CopyCounter, out temp))
				{
					result = (temp == 1);
				}
				return result;
			}
		}


		/// <summary>
		/// False when there is no model, which also hides every counter that needs an MFP.
		/// </summary>
		public Boolean IsMfp
		{
			get
			{
				if (model == null)
					return false;

				return model.IsMFP;
			}
		}

		/// <summary>	Gets a value indicating whether this object is SF. </summary>
		///
		/// <value>	true if this object is SF, false if not. </value>
		public Boolean IsSF
		{
			// Compared with the generation that GetDeviceGeneration parses, so a null model counts
			// as not SarfaceView.
			get { return GetDeviceGeneration() == DeviceGeneration.SarfaceView; }
		}

		/// <summary>	Gets a value indicating whether this object is WC. </summary>
		///
		/// <value>	true if this object is WC, false if not. </value>
		public Boolean IsWC
		{
			// The plain negation of IsSF, so it is also true for an undefined generation.
			get { return !IsSF; }
		}
		/// <summary>
		/// The device's base model name from DeviceInfo selects the model. Its MediaCounters count
		/// is clamped to the five ids in MEDIA_COUNTERS, and that prefix is returned: 3 gives PS_1
		/// to PS_3, 8 gives all five, and 0 or a negative count gives an empty list.
		/// </summary>
		public static List<Int32> GetSupportedMediaCounters(String deviceId)
		{
		    Int32 mediaCounters = AccountController.GetDeviceModel(DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "BASE_MODEL_NAME")).MediaCounters;
            var counters = new List<int>();
		    Int32 upper = mediaCounters < MEDIA_COUNTERS.Count ? mediaCounters : MEDIA_COUNTERS.Count;
		    for (Int32 i = 0; i < upper; ++i)
				counters.Add(MEDIA_COUNTERS[i]);
		    return counters;
		}
	    /// <summary>
	    /// Tells the caller whether a non-identity property was saved through this controller. It
	    /// stays true once set.
	    /// </summary>
	    public Boolean IsNeedToRefresh
	    {
	        get
	        {
	            return isNeedToRefresh;
	        }
	    }
	}
}
