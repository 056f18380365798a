/*
 * Turns device accounting data into typed value objects, builds database update objects from them,
 * writes debug logs of them, and resolves localized display strings. Polled AccountingDevice
 * strings are parsed by GetAccountsDeviceValue into enum-based settings, which
 * PrepareAccountsDeviceValueToUpdate maps back to flag columns of an ACC_DEVICE update with one
 * ACC_MEDIA child per media. GetAccountsValue parses an account's "limit(count)" restriction
 * strings into limit and item objects. Both kinds of value can be dumped by the AddLog methods.
 * All these methods share one static logger; some error paths write to AccountPolling.logger
 * instead. GetLocalized derives resource keys through TranslateString.
 */
using ICSharpCode.Core;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Device.Data.DeviceInfoData;
using System;
using System.Collections;
using System.Text;
using System.Threading;

namespace Fenvevo.Account.Services.AccountInfoPolling
{
	/// <summary>
	/// Accounting management util functions. 
	/// </summary>
	public static class AccountUtilites
	{
		#region paper size & type

		// Paper Size
		const string NONE = "NONE";
		const string A3 = "A3";
		const string A4 = "A4";
		const string A5 = "A5";
		const string B4 = "B4";
		const string B5 = "B5";
		const string LEDGER = "LEDGER";
		const string LETTER = "LETTER";
		const string LEGAL = "LEGAL";
		const string STATEMENT = "STATEMENT";
		const string FOLIO = "FOLIO";
		/// <summary>
		/// Text logged for an error report or job cancel setting that matches none of the known
		/// combinations.
		/// </summary>
		const string UNKNOWN = "Unknown";
		const string ALL = "ALL";

		// Media Type
		const string PLAIN = "PLAIN";
		const string TRANSPARENCY = "TRANSPARENCY";
		const string PREPRINTED = "PREPRINTED";
		const string LABELS = "LABELS";
		const string BOND = "BOND";
		const string RECYCLE = "RECYCLE";
		const string VELLUM = "VELLUM";
		const string ROUGH = "ROUGH";
		const string LETTERHEAD = "LETTERHEAD";
		const string COLOR = "COLOR";
		const string PREPUNCHED = "PREPUNCHED";
		const string ENVELOPE = "ENVELOPE";
		const string CARDSTOCK = "CARDSTOCK";
		const string COATED = "COATED";
		const string _2ND_SIDE = "_2ND_SIDE";
		const string THICK = "THICK";
		const string HIGH_QUALITY = "HIGH_QUALITY";
		const string CUSTOM1 = "CUSTOM1";
		const string CUSTOM2 = "CUSTOM2";
		const string CUSTOM3 = "CUSTOM3";
		const string CUSTOM4 = "CUSTOM4";
		const string CUSTOM5 = "CUSTOM5";
		const string CUSTOM6 = "CUSTOM6";
		const string CUSTOM7 = "CUSTOM7";
		const string CUSTOM8 = "CUSTOM8";

		#endregion

		#region Functions

		/// <summary>
		/// Get Tranlated string
		/// </summary>
		/// <param name="orig"></param>
		/// <returns></returns>
		internal static string GetLocalized(string orig)
		{
			// Tries a series of key variants and returns the first one the resource service
			// resolves; if all fail, orig comes back unchanged. The variants are the translated
			// key, then upper case, lower case and first-letter-capital forms of it, then orig
			// title-cased before translation, then each word title-cased. For "plain paper" that
			// is "plain_paper", "PLAIN_PAPER", "plain_paper", "Plain_paper", "Plain_paper", then
			// "Plain_Paper".
			string str = TranslateString(orig);
			try
			{
				// The thread's UI culture is set from its formatting culture before each lookup,
				// so the resource is read in that culture; the change stays on the calling thread
				// after the method returns.
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				return ResourceService.GetString(str);
			}
			catch (ResourceNotFoundException)
			{
				// Only the first miss is logged; every later variant fails silently. For a null
				// orig, the steps from the second onward dereference the null string, and the
				// NullReferenceException is swallowed at each step.
				logger.ErrorFormat("Not localized string found!\r\nKey: {0}\r\nValue: {1}", TranslateString(orig), orig);
			}
			catch (NullReferenceException)
			{
			}
			try
			{
				// str still holds the translated key, so this tries that key in upper case.
				str = str.ToUpper();
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				return ResourceService.GetString(str);
			}
			catch (ResourceNotFoundException)
			{
			}
			catch (NullReferenceException)
			{
			}
			try
			{
				// Lower-casing the upper-case form gives the translated key in all lower case.
				str = str.ToLower();
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				return ResourceService.GetString(str);
			}
			catch (ResourceNotFoundException)
			{
			}
			catch (NullReferenceException)
			{
			}
			try
			{
				// An empty key has no first letter, so this step is skipped.
				if (str.Length > 0)
				{
					// Capitalizes only the first letter of the lower-cased key, e.g. "PAPER_SIZE"
					// becomes "paper_size" and then "Paper_size".
					str = str.Substring(0, 1).ToUpper() + str.Substring(1);
					Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
					return ResourceService.GetString(str);
				}
			}
			catch (ResourceNotFoundException)
			{
			}
			catch (NullReferenceException)
			{
			}
			try
			{
				if (orig.Length > 0)
				{
					// Title-cases orig before translating, so the translation's "res" prefix stays
					// lower case: "1abc" gives "res1abc" here but "Res1abc" in the step before.
					str = TranslateString(orig.Substring(0, 1).ToUpper() + orig.Substring(1).ToLower());
					Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
					return ResourceService.GetString(str);
				}
			}
			catch (ResourceNotFoundException)
			{
			}
			catch (NullReferenceException)
			{
			}
			try
			{
				if (orig.Length > 0)
				{
					// Splits on single spaces; the empty pieces left by runs of spaces are skipped
					// below. Each word gets a capital first letter, a lower-case rest and a
					// trailing space.
					string[] splits = orig.Split(new string[]{" "}, StringSplitOptions.None);
					str = "";
					foreach(string s in splits)
					{
						if (s.Length > 0)
						{
							str = str + s.Substring(0, 1).ToUpper() + s.Substring(1).ToLower() + " ";
						}
					}

					// Drops the space left after the last word, e.g. "Plain Paper " becomes "Plain
					// Paper".
					string newValue = str.Substring(0, str.Length - 1);

					try
					{
						Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
						// Tries the trimmed form first; its miss falls through to the untrimmed
						// one.
						return ResourceService.GetString(TranslateString(newValue));
					}
					catch (ResourceNotFoundException)
					{
					}
					catch (NullReferenceException)
					{
					}
					Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
					// The untrimmed form still has its trailing space, which TranslateString turns
					// into '_', e.g. "Plain_Paper_". A miss here is caught by the outer handlers
					// and orig is returned.
					return ResourceService.GetString(TranslateString(str));
				}
			}
			catch (ResourceNotFoundException)
			{
			}
			catch (NullReferenceException)
			{
			}
			return orig;
		}

		/// <summary>
		/// Builds a resource key from free text. Null strings and strings of 0 or 1 characters come
		/// back as they are. Other strings get every character that is not a letter or digit, or
		/// has a code of 128 or above, replaced by '_'. A leading digit then gets "res" in front:
		/// "A4 Paper" becomes "A4_Paper" and "3-Hole" becomes "res3_Hole".
		/// </summary>
		private static string TranslateString(string source)
		{
			if ((source != null) && (source.Length > 1))
			{
				bool changed = false;
				StringBuilder build = new StringBuilder(source);
				for (int i = 0; i < build.Length; i++)
				{
					// char.IsLetterOrDigit also accepts non-ASCII letters, so the code check is
					// what turns them into '_'.
					if ((!char.IsLetterOrDigit(build[i])) || (build[i] >= 128))
					{
						build[i] = '_';
						changed = true;
					}
				}
				if (char.IsDigit(build[0]))
				{
					build.Insert(0, "res");
					changed = true;
				}
				// When nothing changed, the original string instance is returned, not a copy built
				// from the builder.
				if (changed)
				{
					source = build.ToString();
				}
			}
			return source;
		}

		/// <summary>
		/// Converts the string fields of a polled AccountingDevice into typed settings. Counts use
		/// TryParse, so an unparsable count keeps the default the AccountsDeviceValue constructor
		/// gives it. Each enum field maps null to Unknown, but a non-null non-numeric string makes
		/// int.Parse throw FormatException out of the method. obj itself must not be null.
		/// </summary>
		public static AccountsDeviceValue GetAccountsDeviceValue(AccountingDevice obj)
		{
			AccountsDeviceValue info = new AccountsDeviceValue();

			int num;
				// num is reused for all three fields; when TryParse fails the assignment is
				// skipped and the property keeps its constructor value.
				if (int.TryParse(obj.NumberAccounts, out num)) info.AccountsNum = num;
				if (int.TryParse(obj.LimitCounterUnit, out num)) info.CountLimit_Base = num;
				if (int.TryParse(obj.LimitCounterMax, out num)) info.CountLimit_Max = num;

				// The cast does not check that the number names a defined member, so "7" becomes
				// (accountModesMain)7 whether or not such a member exists.
				if (obj.AccountModeMain == null) info.AccountModeMain =
					accountModesMain.Unknown;
				else info.AccountModeMain =
						(accountModesMain) int.Parse(obj.AccountModeMain);

				if (obj.ManagementType == null) info.ManagementType =
					ManagementTypes.Unknown;
				else info.ManagementType =
						(ManagementTypes)int.Parse(obj.ManagementType);

				if (obj.AccountMode == null) info.AccountMode = accountModes.Unknown; 
				else info.AccountMode = (accountModes)int.Parse(obj.AccountMode);

			// Two device flags are combined into one enum. If either is null the result is
			// Unknown, and so is any pair outside 0 and 1. For example ErrorReport "1" with
			// LimitReport "0" gives Illegal_ON_Exceed_OFF.
			if (obj.ErrorReport == null || obj.LimitReport == null ) info.ErrorReport = errorReports.Unknown;
			else {
				int _errorReport = int.Parse(obj.ErrorReport);
				int _limitReport = int.Parse(obj.LimitReport);

				if (_errorReport == 0 && _limitReport == 0) info.ErrorReport = errorReports.Illegal_OFF_Exceed_OFF;
				else if (_errorReport == 0 && _limitReport == 1) info.ErrorReport = errorReports.Illegal_OFF_Exceed_ON;
				else if (_errorReport == 1 && _limitReport == 0) info.ErrorReport = errorReports.Illegal_ON_Exceed_OFF;
				else if (_errorReport == 1 && _limitReport == 1) info.ErrorReport = errorReports.Illegal_ON_Exceed_ON;
				else info.ErrorReport = errorReports.Unknown;
			}
			
			// JobError 0 or 1 paired with JobLimmit 0, 1 or 2 gives six settings, e.g. "0" with
			// "2" gives Illegal_OFF_Exceeded_Immediately. Any other pair gives Unknown.
			if (obj.JobError == null || obj.JobLimmit == null) info.ErrorCancel = errorCancels.Unknown;
			else
			{
				int _errorCancel = int.Parse(obj.JobError);
				int _limitCancel = int.Parse(obj.JobLimmit);

				if (_errorCancel == 0 && _limitCancel == 0) info.ErrorCancel = errorCancels.Illegal_OFF_Exceeded_OFF;
				else if (_errorCancel == 0 && _limitCancel == 1) info.ErrorCancel = errorCancels.Illegal_OFF_Exceeded_Subsequently;
				else if (_errorCancel == 0 && _limitCancel == 2) info.ErrorCancel = errorCancels.Illegal_OFF_Exceeded_Immediately;
				else if (_errorCancel == 1 && _limitCancel == 0) info.ErrorCancel = errorCancels.Illegal_ON_Exceeded_OFF_MFPAlert;
				else if (_errorCancel == 1 && _limitCancel == 1) info.ErrorCancel = errorCancels.Illegal_ON_Exceeded_Subsequently;
				else if (_errorCancel == 1 && _limitCancel == 2) info.ErrorCancel = errorCancels.Illegal_ON_Exceeded_Immediately;
				else info.ErrorCancel = errorCancels.Unknown;
			}
			
				if (obj.PrintPermittion == null) info.PrintPermittion = printPermittions.Unknown;
				else info.PrintPermittion = (printPermittions)int.Parse(obj.PrintPermittion);
				
				// BalancePattern is read from the CopyCounter field;
				// PrepareAccountsDeviceValueToUpdate writes it back under COPY_COUNTER.
				if (obj.CopyCounter == null) info.BalancePattern = balancePatterns.Unknown;
				else info.BalancePattern = (balancePatterns)int.Parse(obj.CopyCounter);

			// The lists are created only when the device reports at least one media; otherwise
			// MediaSize and MediaType keep their constructor values. Both lists are filled in the
			// same loop, so index i of one pairs with index i of the other, and the update and log
			// loops rely on that pairing.
			if (obj.Medias != null && obj.Medias.Count > 0)
			{
				info.MediaSize = new System.Collections.Generic.List<string>();
				info.MediaType = new System.Collections.Generic.List<string>();
				foreach (var media in obj.Medias)
				{
					info.MediaSize.Add(media.PaperSize);
					info.MediaType.Add(media.MediaType);
				}
			}
			
			return info;
		}
		
		/// <summary>
		/// Builds an AccountsValue from one account record. Each restriction field has the form
		/// "limit(count)": "1(500)" splits on '(' and ')' into "1", "500" and "", so the limit
		/// becomes (balanceLimits)1 and the count 500. Each field is parsed in its own try, so a
		/// malformed one is logged and skipped while the rest are still read. A value such as "2"
		/// with no parentheses sets the limit, then throws on index 1, leaving the count at its
		/// initial value. acc must not be null.
		/// </summary>
		public static AccountsValue GetAccountsValue(
			Fenvevo.Account.Data.AccountInfoData.Account acc, bool isTotal, AccountModel model)
		{
			bool _isMFP = false;
			int _deviceGeneration = 0;

			// Without a model the account is treated as non-MFP, so the copy and printer branch
			// below is taken.
			if (model != null) 
			{
				_isMFP = model.IsMFP;
				_deviceGeneration = (int)model.DeviceGeneration;
			}

			AccountsValue info = new AccountsValue(acc.AccountID);
			info.AccountID = acc.AccountID;
			info.AccountName = acc.AccountName;
			info.AccountSubName = acc.AccountSubName;
			// Both objects start from 0, so any field the chosen branch does not parse keeps its
			// initial value.
			info.BalLimitValue = new AccountsBalanceLimitValue(0);
			info.BalItemValue = new AccountsBalanceItemValue(0);
			
			// Only when isTotal is set and the model is an MFP are the print strings stored in the
			// Total fields. In every other case the same PrintTotalR and PrintFullColorR strings
			// go to the Printer fields, next to the copy fields. PrintSingleColorR is read only in
			// this branch.
			if(isTotal & _isMFP)
			{
				try
				{
					if(!string.IsNullOrEmpty(acc.PrintTotalR))
					{
						info.BalLimitValue.BalLim_TotalPrint = (balanceLimits)int.Parse(acc.PrintTotalR.Split('(', ')')[0]);
						info.BalItemValue.BalItem_TotalPrint = int.Parse(acc.PrintTotalR.Split('(', ')')[1]);
					}
				} 
				catch
				{
	        		logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce PrintTotalR: " + acc.PrintTotalR);
				}

				try
				{
					if(!string.IsNullOrEmpty(acc.PrintFullColorR))
					{
						info.BalLimitValue.BalLim_TotalFullColorPrint = (balanceLimits)int.Parse(acc.PrintFullColorR.Split('(', ')')[0]);
						info.BalItemValue.BalItem_TotalFullColorPrint = int.Parse(acc.PrintFullColorR.Split('(', ')')[1]);
					}
				} 
				catch
				{
	        		logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce PrintFullColorR: " + acc.PrintFullColorR);
				}

				try
				{
					if(!string.IsNullOrEmpty(acc.PrintSingleColorR))
					{
						info.BalLimitValue.BalLim_TotalMonoColorPrint = (balanceLimits)int.Parse(acc.PrintSingleColorR.Split('(', ')')[0]);
						info.BalItemValue.BalItem_TotalMonoColorPrint = int.Parse(acc.PrintSingleColorR.Split('(', ')')[1]);
					}
				} 
				catch
				{
	        		logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce PrintSingleColorR: " + acc.PrintSingleColorR);
				}
			}
			else
			{
				try
				{
					if(!string.IsNullOrEmpty(acc.CopyTotalR))
					{
						info.BalLimitValue.BalLim_CopyTotal = (balanceLimits)int.Parse(acc.CopyTotalR.Split('(', ')')[0]);
						info.BalItemValue.BalItem_CopyTotal = int.Parse(acc.CopyTotalR.Split('(', ')')[1]);
					}
				} 
				catch
				{
	        		logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce CopyTotalR: " + acc.CopyTotalR);
				}

				try
				{
					if(!string.IsNullOrEmpty(acc.CopyFullColorR))
					{
						info.BalLimitValue.BalLim_CopyFullColor = (balanceLimits)int.Parse(acc.CopyFullColorR.Split('(', ')')[0]);
						info.BalItemValue.BalItem_CopyFullColor = int.Parse(acc.CopyFullColorR.Split('(', ')')[1]);
					}
				} 
				catch
				{
	        		logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce CopyFullColorR: " + acc.CopyFullColorR);
				}

				try
				{
					if(!string.IsNullOrEmpty(acc.CopySinglecolorR))
					{
						info.BalLimitValue.BalLim_CopyMonoColor = (balanceLimits)int.Parse(acc.CopySinglecolorR.Split('(', ')')[0]);
						info.BalItemValue.BalItem_CopyMonoColor = int.Parse(acc.CopySinglecolorR.Split('(', ')')[1]);
					}
				} 
				catch
				{
	        		logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce CopySinglecolorR: " + acc.CopySinglecolorR);
				}

				try
				{
					if(!string.IsNullOrEmpty(acc.PrintTotalR))
					{
						info.BalLimitValue.BalLim_PrinterTotal = (balanceLimits)int.Parse(acc.PrintTotalR.Split('(', ')')[0]);
						info.BalItemValue.BalItem_PrinterTotal = int.Parse(acc.PrintTotalR.Split('(', ')')[1]);
					}
				} 
				catch
				{
	        		logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce PrintTotalR: " + acc.PrintTotalR);
				}

				try
				{
					if(!string.IsNullOrEmpty(acc.PrintFullColorR))
					{
						info.BalLimitValue.BalLim_PrinterFullColor = (balanceLimits)int.Parse(acc.PrintFullColorR.Split('(', ')')[0]);
						info.BalItemValue.BalItem_PrinterColor = int.Parse(acc.PrintFullColorR.Split('(', ')')[1]);
					}
				} 
				catch
				{
	        		logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce PrintFullColorR: " + acc.PrintFullColorR);
				}
			}

			// Scan and fax restrictions are parsed in both branches.
			try
			{
				if(!string.IsNullOrEmpty(acc.ScanOtherR))
				{
					info.BalLimitValue.BalLim_ScanOther = (balanceLimits)int.Parse(acc.ScanOtherR.Split('(', ')')[0]);
					info.BalItemValue.BalItem_ScanOther = int.Parse(acc.ScanOtherR.Split('(', ')')[1]);
				}
			} 
			catch
			{
				logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce ScanOtherR: " + acc.ScanOtherR);
			}

			try
			{
				if(!string.IsNullOrEmpty(acc.ScanTotalR))
				{
					info.BalLimitValue.BalLim_ScanTotal = (balanceLimits)int.Parse(acc.ScanTotalR.Split('(', ')')[0]);
					info.BalItemValue.BalItem_ScanTotal = int.Parse(acc.ScanTotalR.Split('(', ')')[1]);
				}
			} 
			catch
			{
				logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce ScanOtherR: " + acc.ScanOtherR);
			}

			try
			{
				if(!string.IsNullOrEmpty(acc.FAXTransmissionR))
				{
					info.BalLimitValue.BalLim_FaxSend = (balanceLimits)int.Parse(acc.FAXTransmissionR.Split('(', ')')[0]);
					info.BalItemValue.BalItem_FaxSend = int.Parse(acc.FAXTransmissionR.Split('(', ')')[1]);
				}
			} 
			catch
			{
	        	logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce FAXTransmissionR: " + acc.FAXTransmissionR);
			}

			try
			{
				// Unlike the other fields, the port restriction is a plain integer with no
				// parentheses.
				if(!string.IsNullOrEmpty(acc.FAXTransmissionPortR))
				{
					info.FaxPortRestriction = (faxPortRestrictions)int.Parse(acc.FAXTransmissionPortR);
				}
			} 
			catch
			{
	        	logger.Error("AccountInfoPolling.AccountUtilites.GetAccountsValue(): Error parce FAXTransmissionR: " + acc.FAXTransmissionR);
			}
			
			return info;
		}
		
		/// <summary>
		/// Builds the ACC_DEVICE update keyed by deviceID from a settings object, after logging the
		/// settings. Unknown values are marked with -1 and left out, so the stored column keeps its
		/// value. When isSF_MPF is set, some report and cancel settings are written with different
		/// flag values. An exception is logged and the partly filled object is still returned, so
		/// the caller may get only the properties added before the failure.
		/// </summary>
		public static ObjectE PrepareAccountsDeviceValueToUpdate(
			AccountsDeviceValue deviceValue, string deviceID,
			bool isSF_MPF
			)
		{
			ObjectE objE = new ObjectE(new object[1]
			                           {
			                           	deviceID
			                           });
			objE.TableName = "ACC_DEVICE";
			
			logger.DebugFormat("AccountInfoPolling.AccountUtilites.PrepareAccountsDeviceValueToSave. Start Preparing device accounting settings for {0} to database.", deviceID);
			AddLogForAccountsDeviceValue(deviceValue);
			try
			{
				// -1 marks a count that was not set; such a field adds no property.
				if (deviceValue.CountLimit_Base != -1)
				{
					objE.Properties.Add("LIMIT_COUNTER_UNIT", deviceValue.CountLimit_Base);
				}
				if (deviceValue.CountLimit_Max != -1)
				{
					objE.Properties.Add("LIMITCOUNTER_MAX", deviceValue.CountLimit_Max); 
				}
				if ((int)deviceValue.AccountModeMain != -1)
				{
					objE.Properties.Add("ACCOUNT_MODE_MAIN", (int)deviceValue.AccountModeMain);
				}
				if ((int)deviceValue.AccountMode != -1)
				{

					objE.Properties.Add("ACCOUNT_MODE", (int)deviceValue.AccountMode); 
				}

				// Written without a -1 check, unlike the other enum fields.
				objE.Properties.Add("MANAGEMENT_TYPE", (int)deviceValue.ManagementType); 
				// Reverses the mapping in GetAccountsDeviceValue. With isSF_MPF, the two mixed
				// settings write LIMIT_REPORT equal to ERROR_REPORT, so Illegal_ON_Exceed_OFF
				// writes 1 and 1, and Illegal_OFF_Exceed_ON writes 0 and 0. Any other value, such
				// as Unknown, adds neither key.
				switch (deviceValue.ErrorReport)
				{
					case errorReports.Illegal_OFF_Exceed_OFF:
						objE.Properties.Add("ERROR_REPORT", 0);
						objE.Properties.Add("LIMIT_REPORT", 0);
						break;
					case errorReports.Illegal_ON_Exceed_OFF:
						objE.Properties.Add("ERROR_REPORT", 1);
						if(isSF_MPF)
						{
							objE.Properties.Add("LIMIT_REPORT", 1);
						}
						else
						{
							objE.Properties.Add("LIMIT_REPORT", 0);
						}
						break;
					case errorReports.Illegal_OFF_Exceed_ON:
						objE.Properties.Add("ERROR_REPORT", 0);
						if(isSF_MPF)
						{
							objE.Properties.Add("LIMIT_REPORT", 0);
						}
						else
						{
							objE.Properties.Add("LIMIT_REPORT", 1);
						}
						break;
					case errorReports.Illegal_ON_Exceed_ON:
						objE.Properties.Add("ERROR_REPORT", 1);
						objE.Properties.Add("LIMIT_REPORT", 1);
						break;
				}

				// JOB_LIMMIT follows the setting's suffix: OFF is 0, Subsequently is 1 and
				// Immediately is 2. For the three Illegal_OFF settings, isSF_MPF writes JOB_ERROR
				// 1 instead of 0. A value matching no case adds neither key.
				switch (deviceValue.ErrorCancel)
				{
					case errorCancels.Illegal_OFF_Exceeded_OFF:
						if(isSF_MPF)
						{
							objE.Properties.Add("JOB_ERROR", 1);
						}
						else
						{
							objE.Properties.Add("JOB_ERROR", 0);
						}
						objE.Properties.Add("JOB_LIMMIT", 0);
						break;
					case errorCancels.Illegal_ON_Exceeded_OFF_MFPAlert:
						objE.Properties.Add("JOB_ERROR", 1);
						objE.Properties.Add("JOB_LIMMIT", 0);
						break;
					case errorCancels.Illegal_OFF_Exceeded_Subsequently:
						if(isSF_MPF)
						{
							objE.Properties.Add("JOB_ERROR", 1);
						}
						else
						{
							objE.Properties.Add("JOB_ERROR", 0);
						}
						objE.Properties.Add("JOB_LIMMIT", 1);
						break;
					case errorCancels.Illegal_ON_Exceeded_Subsequently:
						objE.Properties.Add("JOB_ERROR", 1);
						objE.Properties.Add("JOB_LIMMIT", 1);
						break;
					case errorCancels.Illegal_OFF_Exceeded_Immediately:
						if(isSF_MPF)
						{
							objE.Properties.Add("JOB_ERROR", 1);
						}
						else
						{
							objE.Properties.Add("JOB_ERROR", 0);
						}
						objE.Properties.Add("JOB_LIMMIT", 2);
						break;
					case errorCancels.Illegal_ON_Exceeded_Immediately:
						objE.Properties.Add("JOB_ERROR", 1);
						objE.Properties.Add("JOB_LIMMIT", 2);
						break;
				}
				
					if ((int)deviceValue.PrintPermittion != -1)
					{
						objE.Properties.Add("PRINT_PERMITTION", (int)deviceValue.PrintPermittion);
					}

					if ((int)deviceValue.BalancePattern != -1)
					{
						objE.Properties.Add("COPY_COUNTER", (int)deviceValue.BalancePattern); 
					}
				
				// Adds one ACC_MEDIA child per media, keyed by deviceID and a 1-based number as a
				// string, so sizes ["A4", "A3"] give MEDIA_ID "1" and "2". The first null size
				// ends the loop and drops the entries after it. MediaType is read at the same
				// index, so it must be at least as long as MediaSize; otherwise the outer catch
				// stops the loop and keeps the children already added.
				if(deviceValue.MediaSize != null && deviceValue.MediaType != null)
				{
					for (int mi = 0; mi < deviceValue.MediaSize.Count; mi++)
					{
						if (deviceValue.MediaSize[mi] == null) break;
						ObjectE innerObj = new ObjectE(new object[2] {
							deviceID,
							(mi + 1).ToString()
						});
						
						innerObj.Properties.Add("MEDIA_ID", (mi + 1).ToString());
						string paper = deviceValue.MediaSize[mi];
						innerObj.Properties.Add("PAPER_SIZE", paper);
						string media = deviceValue.MediaType[mi];
						innerObj.Properties.Add("MEDIA_TYPE", media);
						innerObj.TableName = "ACC_MEDIA";
						objE.InnerObjects.Add(innerObj);
					}
				}
			}
			catch (Exception ex)
			{
				AccountPolling.logger.Error("AccountInfoPolling.AccountUtilites.PrepareAccountsDeviceValueToSave().", ex);
			}
			
			return objE;
		}
		
		/// <summary>
		/// Writes each device setting at debug level; a null argument does nothing. Any exception
		/// is caught and logged to AccountPolling.logger if error logging is on, so logging never
		/// breaks the caller. PrepareAccountsDeviceValueToUpdate calls this before building its
		/// update.
		/// </summary>
		public static void AddLogForAccountsDeviceValue(AccountsDeviceValue deviceValue)
		{
			if (deviceValue == null) return;
			
			try
			{
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Start logging device accounting settings.");
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Accounts Number - {0}", deviceValue.AccountsNum);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Counter limit base - {0}", deviceValue.CountLimit_Base);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Counter limit max - {0}", deviceValue.CountLimit_Max);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Account mode main - {0}", deviceValue.AccountModeMain);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Account mode - {0}", deviceValue.AccountMode);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. FaxPortNum - {0}", deviceValue.FaxPortNum);
				// MediaTypeList and MediaSizeList are different properties from the MediaType and
				// MediaSize lists used below. Any exception while listing them, such as
				// enumerating a null list, is swallowed so the remaining settings are still
				// logged.
				try
				{
					int i = 0;
					foreach (string str in deviceValue.MediaTypeList)
					{
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. MediaTypeList[{0}] - {1}", i++, str);
					}

					i = 0;
					foreach (string str in deviceValue.MediaSizeList)
					{
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. MediaSizeList[{0}] - {1}", i++, str);
					}

					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. MediaTypeList Count {0}", deviceValue.MediaTypeList.Count);
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. MediaSizeList Count {0}", deviceValue.MediaSizeList.Count);
				}
				catch
				{ }
				
					// Shows the combined setting as its two ON/OFF flags; an unmatched value logs
					// UNKNOWN for both.
					switch (deviceValue.ErrorReport)
					{
						case errorReports.Illegal_OFF_Exceed_OFF:
							logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Error report - {0}", "OFF");
							logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Limit report - {0}", "OFF");
							break;
						case errorReports.Illegal_ON_Exceed_OFF:
							logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Error report - {0}", "ON");
							logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Limit report - {0}", "OFF");
							break;
						case errorReports.Illegal_OFF_Exceed_ON:
							logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Error report - {0}", "OFF");
							logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Limit report - {0}", "ON");
							break;
						case errorReports.Illegal_ON_Exceed_ON:
							logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Error report - {0}", "ON");
							logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Limit report - {0}", "ON");
							break;
						default:
							logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Error report - {0}", UNKNOWN);
							logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Limit report - {0}", UNKNOWN);
							break;
					}

				// Each half of the cancel setting is logged as "Warning only", "Cancel" or "Cancel
				// immediately".
				switch (deviceValue.ErrorCancel)
				{
					case errorCancels.Illegal_OFF_Exceeded_OFF:
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Job error - {0}", "Warning only");
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Job limit - {0}", "Warning only");
						break;
					case errorCancels.Illegal_ON_Exceeded_OFF_MFPAlert:
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Job error - {0}", "Cancel");
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Job limit - {0}", "Warning only");
						break;
					case errorCancels.Illegal_OFF_Exceeded_Subsequently:
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Job error - {0}", "Warning only");
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Job limit - {0}", "Cancel");
						break;
					case errorCancels.Illegal_ON_Exceeded_Subsequently:
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Job error - {0}", "Cancel");
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Job limit - {0}", "Cancel");
						break;
					case errorCancels.Illegal_OFF_Exceeded_Immediately:
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Job error - {0}", "Warning only");
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Job limit - {0}", "Cancel immediately");
						break;
					case errorCancels.Illegal_ON_Exceeded_Immediately:
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Job error - {0}", "Cancel");
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Job limit - {0}", "Cancel immediately");
						break;
					default:
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Job error - {0}", UNKNOWN);
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue.. Job limit - {0}", UNKNOWN);
						break;
				}

					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Print permittion - {0}", deviceValue.PrintPermittion);
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Copy counter - {0}", deviceValue.BalancePattern);
				
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Japan_Metric - {0}", deviceValue.Japan_Metric);

				// Stops at the first null size, as the update loop does, so the log lists the same
				// media that would be written to ACC_MEDIA.
				if (deviceValue.MediaSize != null && deviceValue.MediaType != null)
				{
					if (deviceValue.MediaSize.Count < 1)
					{
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. AccountsDeviceValue object does not contain medias");
					}

					for (int mi = 0; mi < deviceValue.MediaSize.Count; mi++)
					{
						if (deviceValue.MediaSize[mi] == null) break;
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Number {0} of paper size - {1}", mi + 1, deviceValue.MediaSize[mi]);
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. Number {0} of media type - {1}", mi + 1, deviceValue.MediaType[mi]);
					}
				}

				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue. End logging device accounting settings.");
			}
			catch (Exception ex)
			{
				if (AccountPolling.logger.IsErrorEnabled)
				{
					AccountPolling.logger.Error("AccountInfoPolling.AccountUtilites.AddLogForAccountsDeviceValue().", ex);
				}
			}
		}
		
		/// <summary>
		/// Logs every counter and restriction of one account at debug level, labelled with the
		/// model name read from DeviceInfoMemoryDB for deviceID. The account status is looked up
		/// only when deviceID is non-empty. Account names pass through LogProtector.Protect before
		/// logging. A null value does nothing, and exceptions are caught and logged.
		/// </summary>
		public static void AddLogForAccountsValue(string deviceID, AccountsValue value)
		{
			if (value == null) return;
			try
			{
				object modelID = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceID, "MODEL_NAME");

				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Start logging account for {0} device.", modelID);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Account ID - {0}", value.AccountID);
				if(!string.IsNullOrEmpty(deviceID))
				{
					// The status comes from the PollingManager singleton and is logged twice,
					// first as its number and then as the name GetAccountStatusByInt gives it.
					int status = (int)Fenvevo.Account.Services.AccountInfoPolling.PollingManager.Instance.GetAccountStatus(deviceID, value);
					
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Account status - {0}", status);
					string statusName = AccountInfoDBConstant.GetAccountStatusByInt(status);
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Account status - {0}", statusName);
				}
				
				// Only the name fields pass through LogProtector; every other field logged here is
				// a counter or a setting.
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Account name - {0}", Fenvevo.Core.Security.Protection.LogProtector.Protect(value.AccountName));
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Account sub name - {0}", Fenvevo.Core.Security.Protection.LogProtector.Protect(value.AccountSubName));

				// SF
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Total Print - {0}", value.Count_TotalPrint);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Total Full Color Print - {0}", value.Count_TotalFullColorPrint);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Total Black & White - {0}", value.Count_TotalBlackWhite);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Total Mono Color Print - {0}", value.Count_TotalMonoColorPrint);
				
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Copy Total - {0}", value.Count_CopyTotal);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Copy Full color - {0}", value.Count_CopyFullColor);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Copy Black & White - {0}", value.Count_CopyBlackWhite);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Copy Mono Color - {0}", value.Count_CopyMonoColor);

				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Printer Total - {0}", value.Count_PrinterTotal);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Printer Full Color - {0}", value.Count_PrinterFullColor);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Printer Black & White - {0}", value.Count_PrinterBlackWhite);
				
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Scan Copy - {0}", value.Count_ScanCopy);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Scan FAX - {0}", value.Count_ScanFax);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Scan Other - {0}", value.Count_ScanOther);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Scan (Total) - {0}", value.Count_ScanTotal);

				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. FAx Receive - {0}", value.Count_FaxReceivePrint);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. FAX transmission pages - {0}", value.Count_FaxSend);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. FAX transmission time - {0}", value.FaxSendTime);
				
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Combine (4 in 1) - {0}", value.Count_NupFourInOne);
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Combine (2 in 1) - {0}", value.Count_NupTwoInOne);
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Combine None - {0}", value.Count_NupNone);
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Duplex (2 sided) - {0}", value.Count_Duplex);
					logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Duplex (1 sided) - {0}", value.Count_Simplex);

				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Media 1 - {0}", value.Count_Media1);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Media 2 - {0}", value.Count_Media2);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Media 3 - {0}", value.Count_Media3);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Media 4 - {0}", value.Count_Media4);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Media 5 - {0}", value.Count_Media5);
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Media Other - {0}", value.Count_MediaOther);
				
					// Restrictions are logged only when both objects exist; GetAccountsValue
					// always creates both, so only values built elsewhere can skip this block.
					if(value.BalItemValue != null && value.BalLimitValue != null)
					{
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Usage restrictions by BalLim_TotalPrint - {0}, limit BalItem_TotalPrint - {1}", 
						                                         value.BalLimitValue.BalLim_TotalPrint, value.BalItemValue.BalItem_TotalPrint);
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Usage restrictions by BalLim_TotalFullColorPrint - {0}, limit BalItem_TotalFullColorPrint - {1}", 
						                                         value.BalLimitValue.BalLim_TotalFullColorPrint, value.BalItemValue.BalItem_TotalFullColorPrint);
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Usage restrictions by BalLim_TotalMonoColorPrint - {0}, limit BalItem_TotalMonoColorPrint - {1}", 
						                                         value.BalLimitValue.BalLim_TotalMonoColorPrint, value.BalItemValue.BalItem_TotalMonoColorPrint);

						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Usage restrictions by BalLim_PrinterTotal - {0}, limit BalItem_PrinterTotal - {1}", 
						                                         value.BalLimitValue.BalLim_PrinterTotal, value.BalItemValue.BalItem_PrinterTotal);
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Usage restrictions by BalLim_PrinterFullColor - {0}, limit BalItem_PrinterColor - {1}", 
						                                         value.BalLimitValue.BalLim_PrinterFullColor, value.BalItemValue.BalItem_PrinterColor);

						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Usage restrictions by BalLim_CopyTotal - {0}, BalItem_CopyTotal limit - {1}", 
						                                         value.BalLimitValue.BalLim_CopyTotal, value.BalItemValue.BalItem_CopyTotal);
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Usage restrictions by BalLim_CopyFullColor - {0}, BalItem_CopyFullColor limit - {1}", 
						                                         value.BalLimitValue.BalLim_CopyFullColor, value.BalItemValue.BalItem_CopyFullColor);
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.v. Usage restrictions by BalLim_CopyMonoColor - {0}, BalItem_CopyMonoColor limit - {1}", 
						                                         value.BalLimitValue.BalLim_CopyMonoColor, value.BalItemValue.BalItem_CopyMonoColor);

						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Usage restrictions by Scan (Total) - {0}, limit - {1}", 
						                                         value.BalLimitValue.BalLim_ScanTotal, value.BalItemValue.BalItem_ScanTotal);
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Usage restrictions by Scan (Other) - {0}, limit - {1}", 
						                                         value.BalLimitValue.BalLim_ScanOther, value.BalItemValue.BalItem_ScanOther);

						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Usage restrictions by FAX transmission - {0}, limit - {1}", 
						                                         value.BalLimitValue.BalLim_FaxSend, value.BalItemValue.BalItem_FaxSend);
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Usage restrictions by FAX transmission port - {0}", 
						                                         value.FaxPortRestriction);

						// The Total Counter line shows the same PrinterTotal limit and count as
						// the Printer Total line above.
						logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. Usage restrictions by Total Counter - {0}, limit - {1}", 
						                                         value.BalLimitValue.BalLim_PrinterTotal, value.BalItemValue.BalItem_PrinterTotal);
					}

				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue. End logging account for {0} device.", modelID);
			}
			catch (Exception ex)
			{
				if (AccountPolling.logger.IsErrorEnabled)
				{
					AccountPolling.logger.Error("AccountInfoPolling.AccountUtilites.AddLogForAccountsValue().", ex);
				}
			}
		}
		
		/// <summary>
		/// Logs each element of values with a 0-based index, then the count. foreach casts each
		/// element to AccountsValue, so an element of another type throws InvalidCastException,
		/// which is not caught here. deviceID is passed as null, so no account status is logged.
		/// Null elements are skipped by AddLogForAccountsValue but still counted.
		/// </summary>
		public static void AddLogForAccountsValueList(IEnumerable values)
		{
			if (values == null)
			{
				logger.Debug("AccountInfoPolling.AccountUtilites.AddLogForAccountsValueList: values is NULL");
				return;
			}
			
			int counter = 0;
			foreach (AccountsValue item in values)
			{
				logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValueList: value ¹ {0}", counter);
				AddLogForAccountsValue(null, item);
				counter++;
			}
			logger.DebugFormat("AccountInfoPolling.AccountUtilites.AddLogForAccountsValueList: Count: {0}", counter);
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Shares the class logger so callers write to the same "fenvevo.log" logger.
		/// </summary>
		public static log4net.ILog Logger
		{
			get { return logger; }
		}
		#endregion
		
		#region Members
		/// <summary>
		/// Static initializer, so the logger is set before any method or the Logger property runs.
		/// </summary>
		private static log4net.ILog logger = log4net.LogManager.GetLogger("fenvevo.log");
		#endregion
	}
}
