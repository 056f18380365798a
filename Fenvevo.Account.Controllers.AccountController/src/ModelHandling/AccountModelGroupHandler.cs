/*
 * Builds per-model capability records from an XML list of device models and caches each record by
 * model name. GetAcconutModel checks the cache and, on a miss, LoadAccountModel finds the
 * model-list entry whose name attribute matches. LoadAccountModel copies that entry's attributes
 * into a new AccountModel and then calls SupportHandle to fill the balance-counter list and
 * feature flags from the MFP, color and generation values. It then calls SupportMediaHandle to
 * append media type and size lists from two numeric codes, and finally sets source and destination
 * flags. The inherited document must be populated before any lookup, and four instance fields
 * carry the parsed MFP, color and media values between those steps.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.BackupRestoreController.ModelHandling;
using Fenvevo.Log;

namespace Fenvevo.Account.Controllers.AccountController.ModelHandling
{
    /// <summary>
    /// AccountModelGroup setting information
    /// </summary>
    public class AccountModelGroupHandler : BaseHandler
    {

        /// <summary>
        /// RESTful - name attribute name
        /// </summary>
        #region private constant info
        private const String name = "name";
        /// <summary>
        /// RESTful - model-list node name
        /// </summary>
        private const String model_list = "model-list";
        /// <summary>
        /// RESTful - the maximum number attirbute name
        /// </summary>
        private const String MaxAccount = "maxaccount";
        /// <summary>
        ///RESTful - Availability attribute name of cation
        /// </summary>
        private const String Caption = "caption";
        /// <summary> 
        /// RESTful - Color / monochrome model attribute name
        /// </summary>
        private const String SingleColor = "singlecolor";
        /// <summary>
        /// RESTful - Device Generation Attribute Name
        /// </summary>
        private const String Modeltype = "modeltype";
        /// <summary>
        /// RESTful - For model classification attribute names
        /// </summary>
        private const String Group = "modelgroup";
        /// <summary>
        /// RESTful - MFP model attribute Name
        /// </summary>
        private const String MFP = "MFP";
        /// <summary>
        /// RESTful - color model attribute name
        /// </summary>
        private const String Color = "color";
        /// <summary>
        /// RESTful - mediatype Attribute name
        /// </summary>
        private const String Mediatype = "mediatype";
        /// <summary>
        /// RESTful - mediasize Attribute name
        /// </summary>
        private const String Mwdiasize = "mediasize";
        /// <summary>
        /// RESTful - maximum number of fax ports that can be attaached - Attribute name
        /// </summary>
        private const String Maxfaxport = "maxfaxport";
        /// <summary>
        /// RESTful - Job ID-based accounting record support / support attribute name
        /// </summary>
        private const String JobAccountAccess = "jobaccountaccess";

        /// <summary>
        /// RESTful - detailed counter support/support attribute name
        /// </summary>
        private const String DetailedCountersAccess = "detailedcounterssupport";

        /// <summary>
        /// RESTful - Media counter Support/Support attribute name
        /// </summary>
        private const String MediaCounters = "mediacounters";

        #region totalBalances
        /// <summary>
        /// RESTful - Print(Total printed counter) Support/Support attribute name
        /// </summary>
        private const String TOTAL_PRINT = "TotalPrint";
        /// <summary>
        /// RESTful - Color Print(Color print counters) Support/Support attribute name
        /// </summary>
        private const String TOTAL_FULL_COLOR = "TotalFullColorPrint";
        /// <summary>
        /// RESTful - Mono Color Print(Monochrome print counters) Support /support attribute name
        /// </summary>
        private const String TOTAL_MONO_COLOR = "TotalMonoColorPrint";
        /// <summary>
        ///RESTful - Copy(Total copy counter) Support/Support attribute name
        /// </summary>
        private const String COPY_TOTAL = "CopyTotal";
        /// <summary>
        ///RESTful - Copy Full Color(Color Copy Counter) Support/Support attribute name
        /// </summary>
        private const String COPY_FULL_COLOR = "CopyFullColor";
        /// <summary>
        ///RESTful - Copy Mono Color(Black and White Copy Counter) Support/Support attribute name
        /// </summary>
        private const String COPY_MONO_COLOR = "CopyMonoColor";
        /// <summary>
        ///RESTful - Printer Total(Total printer counter) Support/Support attribute name
        /// </summary>
        private const String PRINTER_TOTAL = "PrinterTotal";
        /// <summary>
        ///RESTful - Printer Full Color(Printer Color Counter) Support/Support attribute name
        /// </summary>
        private const String PRINTER_FULL_COLOR = "PrinterFullColor";
        /// <summary>
        ///RESTful - Scanner Other(SCAN) Support/Support attribute name
        /// </summary>
        private const String SCAN_OTHER = "ScanOther";
        /// <summary>
        ///RESTful - Scan Total(SCAN Total) Support/Support attribute name
        /// </summary>
        private const String SCAN_TOTAL = "ScanTotal";
        /// <summary>
        ///RESTful - Fax Send(FAX transmission) attribute/Support attribute name
        /// </summary>
        private const String FAX_SEND = "FaxSend";
        #endregion


        #region mediasize
        /// <summary>
        /// RESTful - NONE Attribute Constant
        /// </summary>
        private const String NONE = "NONE";
        /// <summary>
        /// RESTful - A3 Attribute Constant
        /// </summary>
        private const String A3 = "A3";
        /// <summary>
        /// RESTful - A4 Attribute Constant
        /// </summary>
        private const String A4 = "A4";
        /// <summary>
        /// RESTful - A5 Attribute Constant
        /// </summary>
        private const String A5 = "A5";
        /// <summary>
        /// RESTful - B4 Attribute Constant
        /// </summary>
        private const String B4 = "B4";
        /// <summary>
        /// RESTful - B5 Attribute Constant
        /// </summary>
        private const String B5 = "B5";
        /// <summary>
        /// RESTful - LEDGER Attribute Constant
        /// </summary>
        private const String LEDGER = "LEDGER";
        /// <summary>
        /// RESTful - LETTER Attribute Constant
        /// </summary>
        private const String LETTER = "LETTER";
        /// <summary>
        /// RESTful - LEGAL Attribute Constant
        /// </summary>
        private const String LEGAL = "LEGAL";
        /// <summary>
        /// RESTful - STATEMENT Attribute Constant
        /// </summary>
        private const String STATEMENT = "STATEMENT";
        /// <summary>
        /// RESTful - FOLIO Attribute Constant
        /// </summary>
        private const String FOLIO = "FOLIO";
        /// <summary>
        /// RESTful - Unknown Attribute Constant
        /// </summary>
        private const String UNKNOWN = "Unknown";
        #endregion

        #region mediatype
        /// <summary>
        /// RESTful - ALL Attribute Constant
        /// </summary>
        private const String ALL = "ALL";
        /// <summary>
        /// RESTful - PLAIN Attribute Constant
        /// </summary>
        private const String PLAIN = "PLAIN";
        /// <summary>
        /// RESTful - TRANSPARENCY Attribute Constant
        /// </summary>
        private const String TRANSPARENCY = "TRANSPARENCY";
        /// <summary>
        /// RESTful - PREPRINTED Attribute Constant
        /// </summary>
        private const String PREPRINTED = "PREPRINTED";
        /// <summary>
        /// RESTful - LABELS Attribute Constant
        /// </summary>
        private const String LABELS = "LABELS";
        /// <summary>
        /// RESTful - BOND Attribute Constant
        /// </summary>
        private const String BOND = "BOND";
        /// <summary>
        /// RESTful - RECYCLE Attribute Constant
        /// </summary>
        private const String RECYCLE = "RECYCLE";
        /// <summary>
        /// RESTful - VELLUM Attribute Constant
        /// </summary>
        private const String VELLUM = "VELLUM";
        /// <summary>
        /// RESTful - ROUGH Attribute Constant
        /// </summary>
        private const String ROUGH = "ROUGH";
        /// <summary>
        /// RESTful - LETTERHEAD Attribute Constant
        /// </summary>
        private const String LETTERHEAD = "LETTERHEAD";
        /// <summary>
        /// RESTful - COLOR Attribute Constant
        /// </summary>
        private const String COLOR = "COLOR";
        /// <summary>
        /// RESTful - PREPUNCHED Attribute Constant
        /// </summary>
        private const String PREPUNCHED = "PREPUNCHED";
        /// <summary>
        /// RESTful - ENVELOPE Attribute Constant
        /// </summary>
        private const String ENVELOPE = "ENVELOPE";
        /// <summary>
        /// RESTful - CARDSTOCK Attribute Constant
        /// </summary>
        private const String CARDSTOCK = "CARDSTOCK";
        /// <summary>
        /// RESTful - COATED Attribute Constant
        /// </summary>
        private const String COATED = "COATED";
        /// <summary>
        /// RESTful - INDEX_TAB_DIVIDERS Attribute Constant
        /// </summary>
        private const String INDEX_TAB_DIVIDERS = "INDEX_TAB_DIVIDERS";
        /// <summary>
        /// RESTful - _2ND_SIDE Attribute Constant
        /// </summary>
        private const String _2ND_SIDE = "_2ND_SIDE";
        /// <summary>
        /// RESTful - THICK Attribute Constant
        /// </summary>
        private const String THICK = "THICK";
        /// <summary>
        /// RESTful - HIGH_QUALITY Attribute Constant
        /// </summary>
        private const String HIGH_QUALITY = "HIGH_QUALITY";
        /// <summary>
        /// RESTful - CUSTOM1 Attribute Constant
        /// </summary>
        private const String CUSTOM1 = "CUSTOM1";
        /// <summary>
        /// RESTful - CUSTOM2 Attribute Constant
        /// </summary>
        private const String CUSTOM2 = "CUSTOM2";
        /// <summary>
        /// RESTful - CUSTOM3 Attribute Constant
        /// </summary>
        private const String CUSTOM3 = "CUSTOM3";
        /// <summary>
        /// RESTful - CUSTOM4 Attribute Constant
        /// </summary>
        private const String CUSTOM4 = "CUSTOM4";
        /// <summary>
        /// RESTful - CUSTOM5 Attribute Constant
        /// </summary>
        private const String CUSTOM5 = "CUSTOM5";
        /// <summary>
        /// RESTful - CUSTOM6 Attribute Constant
        /// </summary>
        private const String CUSTOM6 = "CUSTOM6";
        /// <summary>
        /// RESTful - CUSTOM7 Attribute Constant
        /// </summary>
        private const String CUSTOM7 = "CUSTOM7";
        /// <summary>
        /// RESTful - CUSTOM8 Attribute Constant
        /// </summary>
        private const String CUSTOM8 = "CUSTOM8";
        /// <summary>
        /// RESTful - THIN Attribute Constant
        /// </summary>
        private const String THIN = "THIN_PAPER";
        #endregion

        /// <summary>
        /// Use a dictionary instead of loading the same model into the xml document (document).
        /// </summary>
        private Dictionary<string, AccountModel> modelDictionary;

        /// <summary>
        /// IsMFP and IsColor are scratch state for LoadAccountModel: they are set from the matched
        /// entry's MFP and color attributes and then passed to SupportHandle, so they hold the last
        /// loaded model's values between calls.
        /// </summary>
        bool IsMFP;
        bool IsColor;
        /// <summary>
        /// The two media codes are parsed from the mediatype and mediasize attributes and passed to
        /// SupportMediaHandle; a value of 0, which is also the reset value, matches no case there,
        /// so no media entries are added.
        /// </summary>
        uint mediatype;
        uint mediasize;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public AccountModelGroupHandler()
        {
            // The cache uses the default string comparer, so keys are case-sensitive and "ABC" and
            // "abc" become separate entries, each loaded on its own first request.
            modelDictionary = new Dictionary<string, AccountModel>();
            // Sets the inherited HANDLER_FILENAME to a relative path. Every query in this class
            // starts from model-list relative to document, so that element must be a direct child
            // of whatever document holds.
            HANDLER_FILENAME = "Conf\\AccountModelGroup.xml";
        }

        /// <summary>
        /// Check if the model name of the model argument is loaded
        /// </summary>
        /// <param name="modeName">model name</param>
        /// <returns>true : exists model, false : does not exists model</returns>
        public bool CheckModel(String modeName)
        {
            // The guard runs before document is dereferenced, so a lookup made before the
            // handler's document is set goes through ThrowNotInitedException instead of the XPath
            // call.
            if (document == null) ThrowNotInitedException(this);

            // The XPath matches any child element of model-list whose name attribute equals the
            // argument exactly, including case. For example, CheckModel("X1") is true only if an
            // element such as <model name="X1"/> sits under model-list. No other attribute is
            // checked.
            return document.SelectSingleNode(String.Format(model_list + "/*[@name='{0}']", modeName)) != null;
        }

        /// <summary>
        /// Get the account model value of the model name of the model argument
        /// </summary>
        /// <param name="modelName">model name</param>
        /// <returns>AccountModel</returns>
        public AccountModel GetAcconutModel(String modelName)
        {
            //If not contained in dictionary
            if (!modelDictionary.ContainsKey(modelName))
            {
                //load and add dictionary
                modelDictionary[modelName] = LoadAccountModel(modelName);

            }
            // Each name is loaded at most once per handler instance. Whatever LoadAccountModel
            // returns is stored, including null when there is no model-list node, and a bare
            // record when no entry matches, and later calls return that same stored object.
            // AccountModel is a reference type, so a caller that changes the returned record
            // changes what every later caller gets. A null modelName makes ContainsKey throw
            // ArgumentNullException.
            return modelDictionary[modelName];
        }

        /// <summary>
        /// Load Account Model
        /// </summary>
        /// <param name="modeName">model name</param>
        /// <returns>AccountModel</returns>
        private AccountModel LoadAccountModel(String modeName)
        {
            // Stays null only when document has no model-list child. In that case the method
            // returns null and the caller caches that null.
            AccountModel result = null;

            // The document check comes after the cache lookup in GetAcconutModel, so it only
            // matters on a cache miss.
            if (document == null) ThrowNotInitedException(this);

            // The whole list is read here and then scanned by hand, unlike CheckModel, which
            // filters by name inside the XPath.
            XmlNode nd = document.SelectSingleNode(model_list);
            if (nd != null)
            {
                // The record is created before any match is found, so an unknown name still yields
                // a non-null AccountModel carrying only ModelName and whatever defaults
                // AccountModel gives its other members.
                result = new AccountModel();
                result.ModelName = modeName;
                // An entry without the MFP, color, mediatype or mediasize attribute takes these
                // defaults, not the value of the model loaded before.
                IsMFP = IsColor = false;
                mediatype = mediasize = 0;
                // Children are scanned in document order. Every child is expected to be an element
                // with a name attribute, because the comparison below reads Attributes[name].Value
                // without a null check.
                foreach (XmlNode child in nd.ChildNodes)
                {
                    // This is an ordinal, case-sensitive string comparison. If two entries share a
                    // name, only the first one is used, because the break below ends the scan.
                    if (child.Attributes[name].Value == modeName)
                    {
                        XmlAttribute maxAccount = child.Attributes[MaxAccount];
                        if (maxAccount != null)
                        {//Max account number
                            // Convert.ToInt32 on the attribute text accepts an optional sign and
                            // surrounding whitespace. Non-numeric text throws FormatException, and
                            // values outside the int range throw OverflowException. Either
                            // exception ends the load, so nothing is cached for that name.
                            result.MaxAccount = Convert.ToInt32(maxAccount.Value);
                        }

                        //Support for display title (tc setting)
                        XmlAttribute caption = child.Attributes[Caption];
                        if (caption != null)
                        {
                            // Convert.ToBoolean(string) accepts only "True" or "False", ignoring
                            // case and surrounding whitespace. Any other text, such as "1" or
                            // "yes", throws FormatException.
                            result.Caption = Convert.ToBoolean(caption.Value);
                        }

                        XmlAttribute modeltype = child.Attributes[Modeltype];
                        if (modeltype != null)
                        {
                            // Enum.Parse is case-sensitive here and also accepts a numeric string.
                            // Text that names no member of AccountModel.DeviceGenerations throws
                            // ArgumentException. When the attribute is absent, DeviceGeneration
                            // keeps its default, which then drives the SF checks in SupportHandle
                            // and below.
                            AccountModel.DeviceGenerations modelgen = (AccountModel.DeviceGenerations)Enum.Parse(typeof(AccountModel.DeviceGenerations), modeltype.Value);
                            result.DeviceGeneration = modelgen;
                        }

                        XmlAttribute group = child.Attributes[Group];
                        if (group != null)
                        {
                            // ModelGroup is compared against fixed group codes further down, but
                            // only for SF-generation entries.
                            result.ModelGroup = group.Value;
                        }

                        XmlAttribute mfp = child.Attributes[MFP];
                        if (mfp != null)
                        {
                            // The field is kept alongside result.IsMFP because SupportHandle takes
                            // the flag as a parameter, not from the record.
                            IsMFP = Convert.ToBoolean(mfp.Value);
                            result.IsMFP = IsMFP;
                        }

                        XmlAttribute color = child.Attributes[Color];
                        if (color != null)
                        {
                            // Both the record and the scratch field get the parsed value;
                            // SupportHandle receives the field, not the record's property.
                            result.IsColor = IsColor = Convert.ToBoolean(color.Value);
                        }

                        XmlAttribute mediatypeattr = child.Attributes[Mediatype];
                        if (mediatypeattr != null)
                        {
                            // Convert.ToUInt32 rejects negative text with OverflowException. A
                            // value between 1 and 12 selects a media type list in
                            // SupportMediaHandle, and any other number leaves the list untouched.
                            mediatype = Convert.ToUInt32(mediatypeattr.Value);
                        }

                        XmlAttribute mwdiasize = child.Attributes[Mwdiasize];
                        if (mwdiasize != null)
                        {
                            // A value of 1 or 2 selects a media size list in SupportMediaHandle;
                            // any other number adds no sizes.
                            mediasize = Convert.ToUInt32(mwdiasize.Value);
                        }

                        // This must be read before SupportHandle runs, because SupportHandle reads
                        // result.IsSingleColor to decide whether the monochrome print and copy
                        // counters are listed for a color MFP.
                        XmlAttribute singlecolor = child.Attributes[SingleColor];
                        if (singlecolor != null)
                        {
                            result.IsSingleColor = Convert.ToBoolean(singlecolor.Value);
                        }

                        XmlAttribute maxFaxPort = child.Attributes[Maxfaxport];
                        if (maxFaxPort != null)
                        {
                            // The fax port count is stored as given; no range check is applied
                            // here.
                            result.MaxFaxPortNum = Convert.ToInt32(maxFaxPort.Value);
                        }

                        XmlAttribute jobAccountID = child.Attributes[JobAccountAccess];
                        if (jobAccountID != null)
                        {
                            // Like the other optional flags, this is set only when the attribute
                            // is present; otherwise the record keeps AccountModel's default.
                            result.Support_JobAccountAccess = Convert.ToBoolean(jobAccountID.Value);
                        }

                        XmlAttribute detailedCountersAccess = child.Attributes[DetailedCountersAccess];
                        if (detailedCountersAccess != null)
                        {
                            result.DetailedCountersSupport = Convert.ToBoolean(detailedCountersAccess.Value);
                        }

                        XmlAttribute mdc = child.Attributes[MediaCounters];
                        if (mdc != null)
                        {
                            // The media counter value is parsed as a signed integer and stored
                            // without interpretation in this class.
                            result.MediaCounters = Convert.ToInt32(mdc.Value);
                        }

                        // Runs only after every attribute is copied, because it depends on
                        // DeviceGeneration and IsSingleColor already being on the record. Its
                        // return value is the same object and is not used here.
                        SupportHandle(result, IsMFP, IsColor);
                        // Appends to Media_Type and Media_Size without clearing them first, so the
                        // lists hold only these entries when AccountModel starts them empty.
                        SupportMediaHandle(result, mediatype, mediasize);
                        // SF models are both source and destination by default, except for the
                        // listed model groups. All models of any other generation are both source
                        // and destination.
                        if (result.DeviceGeneration == AccountModel.DeviceGenerations.SF)
                        {
                            result.CanBeDestination = true;
                            result.CanBeSource = true;

                            // The modelgroup attribute is read without a null check, so SF entries
                            // rely on it being set. For example, an SF entry with
                            // modelgroup="MF012" ends with CanBeSource true and CanBeDestination
                            // false, while modelgroup="MF015" leaves both true.
                            if (result.ModelGroup.Equals("MF012")
                                || result.ModelGroup.Equals("MF013")
                                || result.ModelGroup.Equals("CP010")
                                || result.ModelGroup.Equals("CP011")
                                || result.ModelGroup.Equals("MF014")
                                || result.ModelGroup.Equals("CP013")
                                || result.ModelGroup.Equals("MF028")
                                || result.ModelGroup.Equals("MF029")
                                || result.ModelGroup.Equals("MF030")
                                || result.ModelGroup.Equals("CP015"))
                            {
                                //Color MFP, 2-line: only copy or both should be possible.
                                result.CanBeDestination = false;
                            }
                        }
                        else
                        {
                            // For models outside the SF generation, ModelGroup is not consulted.
                            result.CanBeDestination = true;
                            result.CanBeSource = true;
                        }
                        // Stopping at the first match keeps later entries with the same name from
                        // overwriting the record or appending a second set of media entries.
                        break;
                    }
                }
            }
            // Returns null only when model-list is missing. A name with no matching entry returns
            // the bare record with ModelName set, and no support lists or flags are filled in.
            return result;
        }

        /// <summary>
        /// Load Device Model Generation
        /// </summary>
        /// <param name="modelName">model name</param>
        /// <returns>model generation</returns>
        private AccountController.DeviceGenerations LoadModelGen(String modelName)
        {
            // Looks up only the modeltype attribute, using the AccountController.DeviceGenerations
            // enum rather than AccountModel's. It returns Unknown when the entry or the attribute
            // is missing, and lets Enum.Parse throw ArgumentException for text that names no
            // member.
            AccountController.DeviceGenerations result = AccountController.DeviceGenerations.Unknown;

            if (document == null) ThrowNotInitedException(this);

            // This uses the same exact-match XPath as CheckModel, so with duplicate names only the
            // first entry in document order is read.
            XmlNode nd = document.SelectSingleNode(String.Format(model_list + "/*[@name='{0}']", modelName));
            if (nd != null)
            {
                XmlAttribute modeltype = nd.Attributes[Modeltype];
                if (modeltype != null)
                {
                    String modeltypeValue = modeltype.Value;
                    result = (AccountController.DeviceGenerations)Enum.Parse(typeof(AccountController.DeviceGenerations), modeltypeValue);
                }
            }

            return result;
        }

        /// <summary>
        /// Setting the Total list of credit according to the conditions.
        /// </summary>
        /// <param name="modelInfo">AccountModel</param>
        /// <param name="isMFP">MFP model</param>
        /// <param name="isColor">Color model</param>
        private AccountModel SupportHandle(AccountModel modelInfo, bool isMFP, Boolean isColor)
        {
            ////Clear Supported Balances
            modelInfo.Supportlist_balance.Clear();

            //It is Color && MFP
            if (isMFP == true && isColor != false)
            {
                // The preceding Clear makes the balance list depend only on this call's inputs.
                // The four branches cover every combination of isMFP and isColor. For example, a
                // color SF MFP with IsSingleColor true gets 10 entries: TotalPrint,
                // TotalFullColorPrint, TotalMonoColorPrint, CopyTotal, CopyFullColor,
                // CopyMonoColor, PrinterTotal, PrinterFullColor, ScanTotal and FaxSend. A color
                // MFP that is neither SF nor single-color gets 8, ending with ScanOther and
                // FaxSend.
                modelInfo.Supportlist_balance.Add(TOTAL_PRINT);
                modelInfo.Supportlist_balance.Add(TOTAL_FULL_COLOR);
                // IsSingleColor affects only this color MFP branch. The other three branches
                // ignore it.
                if (modelInfo.IsSingleColor)
                {//Color/monochrome model is additionally processed
                    modelInfo.Supportlist_balance.Add(TOTAL_MONO_COLOR);
                }
                modelInfo.Supportlist_balance.Add(COPY_TOTAL);
                modelInfo.Supportlist_balance.Add(COPY_FULL_COLOR);
                if (modelInfo.IsSingleColor)
                {//Color/monochrome model is additionally processed
                    modelInfo.Supportlist_balance.Add(COPY_MONO_COLOR);
                }
                modelInfo.Supportlist_balance.Add(PRINTER_TOTAL);
                modelInfo.Supportlist_balance.Add(PRINTER_FULL_COLOR);
                // The generation only chooses which scan counter name is listed, ScanTotal for SF
                // and ScanOther otherwise. The scan counter keeps the same position in the list
                // either way.
                if (modelInfo.DeviceGeneration == AccountModel.DeviceGenerations.SF)
                {//In the case of SF model, it is put in item 3.
                    modelInfo.Supportlist_balance.Add(SCAN_TOTAL);
                } //End if
                else
                {//In the case of other models (S1), processed in Item 2.
                    modelInfo.Supportlist_balance.Add(SCAN_OTHER);
                }//End else
                modelInfo.Supportlist_balance.Add(FAX_SEND);
            } //END IF
            else if (isMFP == true && isColor == false)
            {
                // A monochrome MFP gets 5 entries in this order: TotalPrint, CopyTotal,
                // PrinterTotal, one scan counter and FaxSend.
                modelInfo.Supportlist_balance.Add(TOTAL_PRINT);
                modelInfo.Supportlist_balance.Add(COPY_TOTAL);
                modelInfo.Supportlist_balance.Add(PRINTER_TOTAL);
                if (modelInfo.DeviceGeneration == AccountModel.DeviceGenerations.SF)
                {//If it is an SF model, place it in item 4.
                    modelInfo.Supportlist_balance.Add(SCAN_TOTAL);
                } //End if
                else
                {//In the case of the other model (S1) handled it as item 3
                    modelInfo.Supportlist_balance.Add(SCAN_OTHER);
                }//End else
                modelInfo.Supportlist_balance.Add(FAX_SEND);
            } //END ELSE IF
            else if (isMFP == false && isColor != false)
            {
                // A color non-MFP gets only PrinterTotal and PrinterFullColor, with no copy, scan
                // or fax counters.
                modelInfo.Supportlist_balance.Add(PRINTER_TOTAL);
                modelInfo.Supportlist_balance.Add(PRINTER_FULL_COLOR);
            }//End else if
            else if (isMFP == false && isColor == false)
            {
                // A monochrome non-MFP gets the single entry PrinterTotal.
                modelInfo.Supportlist_balance.Add(PRINTER_TOTAL);
            }//End else if


            // Support_AccountModeMain simply mirrors isMFP.
            if (isMFP == true)
            {
                modelInfo.Support_AccountModeMain = true;
            }
            else
            {
                modelInfo.Support_AccountModeMain = false;
            }

            // Error reporting is supported only for SF models. Per-setting error reports are on
            // only for SF non-MFP models, so an SF MFP gets true for Support_ErrorReport and false
            // for Support_ErrorReport_EachSetting.
            if (modelInfo.DeviceGeneration.Equals(AccountModel.DeviceGenerations.SF))
            {
                modelInfo.Support_ErrorReport = true;
                //Support ErrorReportEachSetting
                if (isMFP)
                {
                    modelInfo.Support_ErrorReport_EachSetting = false;
                }
                else
                {
                    modelInfo.Support_ErrorReport_EachSetting = true;
                }
            }
            else
            {
                modelInfo.Support_ErrorReport = false;
                modelInfo.Support_ErrorReport_EachSetting = false;
            }
            #region Definition of support action according to model specific spec
            // The cancel flags come from three cases. An MFP of any generation gets IllegalAccount
            // false and AlertOnly true. An SF non-MFP gets both true. Any other non-MFP gets both
            // false.
            if (isMFP)
            {
                modelInfo.Support_Cancel_IllegalAccount = false;
                modelInfo.Support_Cancel_Exceeded_AlertOnly = true;    //<- Default
            }
            else
            {
                // Only non-MFP models reach this generation check; for MFPs the generation does
                // not affect the cancel flags.
                if (modelInfo.DeviceGeneration.Equals(AccountModel.DeviceGenerations.SF))
                {
                    modelInfo.Support_Cancel_IllegalAccount = true;
                    modelInfo.Support_Cancel_Exceeded_AlertOnly = true;    //<- Default
                }//END IF
                else
                {
                    modelInfo.Support_Cancel_IllegalAccount = false;
                    modelInfo.Support_Cancel_Exceeded_AlertOnly = false;    //<- Default
                }
            }
            #endregion
            // The same instance that was passed in is returned after being changed in place, so
            // callers can ignore the return value, as LoadAccountModel does.
            return modelInfo;
        }//END FUNCTION SupportHandle

        /// <summary>
        ///Setting media type and size configuration list according to condition.
        /// </summary>
        /// <param name="modelInfo">AccountModel</param>
        /// <param name="mediatype">Media type</param>
        /// <param name="mediasize">Media size</param>
        private AccountModel SupportMediaHandle(AccountModel modelInfo, uint mediatype, uint mediasize)
        {
            #region Define mediatype based on mediatypeval attribute.
            // The parsed attribute number is matched directly as 1 to 12, so mediatype="3" selects
            // the third list. Every list starts with ALL and PLAIN and ends with CUSTOM1 through
            // CUSTOM8, and the order of adds is the order callers see. A code outside 1 to 12,
            // including the 0 reset value, adds nothing.
            switch (mediatype)
            {
                // This list has 25 entries and includes both ROUGH and COATED.
                case 1: //MEDIATYPE_DJ_SF(0x00000001)

                    modelInfo.Media_Type.Add(ALL);
                    modelInfo.Media_Type.Add(PLAIN);
                    modelInfo.Media_Type.Add(TRANSPARENCY);
                    modelInfo.Media_Type.Add(PREPRINTED);
                    modelInfo.Media_Type.Add(LABELS);
                    modelInfo.Media_Type.Add(BOND);
                    modelInfo.Media_Type.Add(RECYCLE);
                    modelInfo.Media_Type.Add(VELLUM);
                    modelInfo.Media_Type.Add(ROUGH);
                    modelInfo.Media_Type.Add(LETTERHEAD);
                    modelInfo.Media_Type.Add(COLOR);
                    modelInfo.Media_Type.Add(PREPUNCHED);
                    modelInfo.Media_Type.Add(ENVELOPE);
                    modelInfo.Media_Type.Add(CARDSTOCK);
                    modelInfo.Media_Type.Add(COATED);
                    modelInfo.Media_Type.Add(THICK);
                    modelInfo.Media_Type.Add(HIGH_QUALITY);
                    modelInfo.Media_Type.Add(CUSTOM1);
                    modelInfo.Media_Type.Add(CUSTOM2);
                    modelInfo.Media_Type.Add(CUSTOM3);
                    modelInfo.Media_Type.Add(CUSTOM4);
                    modelInfo.Media_Type.Add(CUSTOM5);
                    modelInfo.Media_Type.Add(CUSTOM6);
                    modelInfo.Media_Type.Add(CUSTOM7);
                    modelInfo.Media_Type.Add(CUSTOM8);

                    break;
                // This list matches case 1 without COATED, giving 24 entries.
                case 2: //MEDIATYPE_DJ_S1(0x00000002)

                    modelInfo.Media_Type.Add(ALL);
                    modelInfo.Media_Type.Add(PLAIN);
                    modelInfo.Media_Type.Add(TRANSPARENCY);
                    modelInfo.Media_Type.Add(PREPRINTED);
                    modelInfo.Media_Type.Add(LABELS);
                    modelInfo.Media_Type.Add(BOND);
                    modelInfo.Media_Type.Add(RECYCLE);
                    modelInfo.Media_Type.Add(VELLUM);
                    modelInfo.Media_Type.Add(ROUGH);
                    modelInfo.Media_Type.Add(LETTERHEAD);
                    modelInfo.Media_Type.Add(COLOR);
                    modelInfo.Media_Type.Add(PREPUNCHED);
                    modelInfo.Media_Type.Add(ENVELOPE);
                    modelInfo.Media_Type.Add(CARDSTOCK);
                    modelInfo.Media_Type.Add(THICK);
                    modelInfo.Media_Type.Add(HIGH_QUALITY);
                    modelInfo.Media_Type.Add(CUSTOM1);
                    modelInfo.Media_Type.Add(CUSTOM2);
                    modelInfo.Media_Type.Add(CUSTOM3);
                    modelInfo.Media_Type.Add(CUSTOM4);
                    modelInfo.Media_Type.Add(CUSTOM5);
                    modelInfo.Media_Type.Add(CUSTOM6);
                    modelInfo.Media_Type.Add(CUSTOM7);
                    modelInfo.Media_Type.Add(CUSTOM8);
                    break;
                // This list matches case 1 without ROUGH, giving 24 entries.
                case 3: //MEDIATYPE_DJ_S2(0x00000004)

                    modelInfo.Media_Type.Add(ALL);
                    modelInfo.Media_Type.Add(PLAIN);
                    modelInfo.Media_Type.Add(TRANSPARENCY);
                    modelInfo.Media_Type.Add(PREPRINTED);
                    modelInfo.Media_Type.Add(LABELS);
                    modelInfo.Media_Type.Add(BOND);
                    modelInfo.Media_Type.Add(RECYCLE);
                    modelInfo.Media_Type.Add(VELLUM);
                    modelInfo.Media_Type.Add(LETTERHEAD);
                    modelInfo.Media_Type.Add(COLOR);
                    modelInfo.Media_Type.Add(PREPUNCHED);
                    modelInfo.Media_Type.Add(ENVELOPE);
                    modelInfo.Media_Type.Add(CARDSTOCK);
                    modelInfo.Media_Type.Add(COATED);
                    modelInfo.Media_Type.Add(THICK);
                    modelInfo.Media_Type.Add(HIGH_QUALITY);
                    modelInfo.Media_Type.Add(CUSTOM1);
                    modelInfo.Media_Type.Add(CUSTOM2);
                    modelInfo.Media_Type.Add(CUSTOM3);
                    modelInfo.Media_Type.Add(CUSTOM4);
                    modelInfo.Media_Type.Add(CUSTOM5);
                    modelInfo.Media_Type.Add(CUSTOM6);
                    modelInfo.Media_Type.Add(CUSTOM7);
                    modelInfo.Media_Type.Add(CUSTOM8);
                    break;
                // This list matches case 1 without ROUGH and without COATED, giving 23 entries.
                case 4: //MEDIATYPE_DJ_S3(0x00000008)

                    modelInfo.Media_Type.Add(ALL);
                    modelInfo.Media_Type.Add(PLAIN);
                    modelInfo.Media_Type.Add(TRANSPARENCY);
                    modelInfo.Media_Type.Add(PREPRINTED);
                    modelInfo.Media_Type.Add(LABELS);
                    modelInfo.Media_Type.Add(BOND);
                    modelInfo.Media_Type.Add(RECYCLE);
                    modelInfo.Media_Type.Add(VELLUM);
                    modelInfo.Media_Type.Add(LETTERHEAD);
                    modelInfo.Media_Type.Add(COLOR);
                    modelInfo.Media_Type.Add(PREPUNCHED);
                    modelInfo.Media_Type.Add(ENVELOPE);
                    modelInfo.Media_Type.Add(CARDSTOCK);
                    modelInfo.Media_Type.Add(THICK);
                    modelInfo.Media_Type.Add(HIGH_QUALITY);
                    modelInfo.Media_Type.Add(CUSTOM1);
                    modelInfo.Media_Type.Add(CUSTOM2);
                    modelInfo.Media_Type.Add(CUSTOM3);
                    modelInfo.Media_Type.Add(CUSTOM4);
                    modelInfo.Media_Type.Add(CUSTOM5);
                    modelInfo.Media_Type.Add(CUSTOM6);
                    modelInfo.Media_Type.Add(CUSTOM7);
                    modelInfo.Media_Type.Add(CUSTOM8);
                    break;
                // This list is case 1 plus INDEX_TAB_DIVIDERS placed after COATED, giving 26
                // entries.
                case 5: //MEDIATYPE_DJ_CS2(0x00000010)

                    modelInfo.Media_Type.Add(ALL);
                    modelInfo.Media_Type.Add(PLAIN);
                    modelInfo.Media_Type.Add(TRANSPARENCY);
                    modelInfo.Media_Type.Add(PREPRINTED);
                    modelInfo.Media_Type.Add(LABELS);
                    modelInfo.Media_Type.Add(BOND);
                    modelInfo.Media_Type.Add(RECYCLE);
                    modelInfo.Media_Type.Add(VELLUM);
                    modelInfo.Media_Type.Add(ROUGH);
                    modelInfo.Media_Type.Add(LETTERHEAD);
                    modelInfo.Media_Type.Add(COLOR);
                    modelInfo.Media_Type.Add(PREPUNCHED);
                    modelInfo.Media_Type.Add(ENVELOPE);
                    modelInfo.Media_Type.Add(CARDSTOCK);
                    modelInfo.Media_Type.Add(COATED);
                    modelInfo.Media_Type.Add(INDEX_TAB_DIVIDERS);
                    modelInfo.Media_Type.Add(THICK);
                    modelInfo.Media_Type.Add(HIGH_QUALITY);
                    modelInfo.Media_Type.Add(CUSTOM1);
                    modelInfo.Media_Type.Add(CUSTOM2);
                    modelInfo.Media_Type.Add(CUSTOM3);
                    modelInfo.Media_Type.Add(CUSTOM4);
                    modelInfo.Media_Type.Add(CUSTOM5);
                    modelInfo.Media_Type.Add(CUSTOM6);
                    modelInfo.Media_Type.Add(CUSTOM7);
                    modelInfo.Media_Type.Add(CUSTOM8);
                    break;
                // This list matches case 5 without ROUGH, giving 25 entries.
                case 6: //MEDIATYPE_DJ_S4(0x00000020)

                    modelInfo.Media_Type.Add(ALL);
                    modelInfo.Media_Type.Add(PLAIN);
                    modelInfo.Media_Type.Add(TRANSPARENCY);
                    modelInfo.Media_Type.Add(PREPRINTED);
                    modelInfo.Media_Type.Add(LABELS);
                    modelInfo.Media_Type.Add(BOND);
                    modelInfo.Media_Type.Add(RECYCLE);
                    modelInfo.Media_Type.Add(VELLUM);
                    modelInfo.Media_Type.Add(LETTERHEAD);
                    modelInfo.Media_Type.Add(COLOR);
                    modelInfo.Media_Type.Add(PREPUNCHED);
                    modelInfo.Media_Type.Add(ENVELOPE);
                    modelInfo.Media_Type.Add(CARDSTOCK);
                    modelInfo.Media_Type.Add(COATED);
                    modelInfo.Media_Type.Add(INDEX_TAB_DIVIDERS);
                    modelInfo.Media_Type.Add(THICK);
                    modelInfo.Media_Type.Add(HIGH_QUALITY);
                    modelInfo.Media_Type.Add(CUSTOM1);
                    modelInfo.Media_Type.Add(CUSTOM2);
                    modelInfo.Media_Type.Add(CUSTOM3);
                    modelInfo.Media_Type.Add(CUSTOM4);
                    modelInfo.Media_Type.Add(CUSTOM5);
                    modelInfo.Media_Type.Add(CUSTOM6);
                    modelInfo.Media_Type.Add(CUSTOM7);
                    modelInfo.Media_Type.Add(CUSTOM8);

                    break;
                // This list drops TRANSPARENCY, PREPRINTED, LETTERHEAD and PREPUNCHED but keeps
                // ROUGH and COATED, giving 21 entries.
                case 7: //MEDIATYPE_DJ_D1(0x00000040)

                    modelInfo.Media_Type.Add(ALL);
                    modelInfo.Media_Type.Add(PLAIN);
                    modelInfo.Media_Type.Add(LABELS);
                    modelInfo.Media_Type.Add(BOND);
                    modelInfo.Media_Type.Add(RECYCLE);
                    modelInfo.Media_Type.Add(VELLUM);
                    modelInfo.Media_Type.Add(ROUGH);
                    modelInfo.Media_Type.Add(COLOR);
                    modelInfo.Media_Type.Add(ENVELOPE);
                    modelInfo.Media_Type.Add(CARDSTOCK);
                    modelInfo.Media_Type.Add(COATED);
                    modelInfo.Media_Type.Add(THICK);
                    modelInfo.Media_Type.Add(HIGH_QUALITY);
                    modelInfo.Media_Type.Add(CUSTOM1);
                    modelInfo.Media_Type.Add(CUSTOM2);
                    modelInfo.Media_Type.Add(CUSTOM3);
                    modelInfo.Media_Type.Add(CUSTOM4);
                    modelInfo.Media_Type.Add(CUSTOM5);
                    modelInfo.Media_Type.Add(CUSTOM6);
                    modelInfo.Media_Type.Add(CUSTOM7);
                    modelInfo.Media_Type.Add(CUSTOM8);
                    break;
                // This list matches case 7 without ROUGH, giving 20 entries.
                case 8: //MEDIATYPE_DJ_D2(0x00000080)

                    modelInfo.Media_Type.Add(ALL);
                    modelInfo.Media_Type.Add(PLAIN);
                    modelInfo.Media_Type.Add(LABELS);
                    modelInfo.Media_Type.Add(BOND);
                    modelInfo.Media_Type.Add(RECYCLE);
                    modelInfo.Media_Type.Add(VELLUM);
                    modelInfo.Media_Type.Add(COLOR);
                    modelInfo.Media_Type.Add(ENVELOPE);
                    modelInfo.Media_Type.Add(CARDSTOCK);
                    modelInfo.Media_Type.Add(COATED);
                    modelInfo.Media_Type.Add(THICK);
                    modelInfo.Media_Type.Add(HIGH_QUALITY);
                    modelInfo.Media_Type.Add(CUSTOM1);
                    modelInfo.Media_Type.Add(CUSTOM2);
                    modelInfo.Media_Type.Add(CUSTOM3);
                    modelInfo.Media_Type.Add(CUSTOM4);
                    modelInfo.Media_Type.Add(CUSTOM5);
                    modelInfo.Media_Type.Add(CUSTOM6);
                    modelInfo.Media_Type.Add(CUSTOM7);
                    modelInfo.Media_Type.Add(CUSTOM8);
                    break;

                // This list is case 5 plus THIN, whose value is THIN_PAPER, placed after
                // HIGH_QUALITY, giving 27 entries.
                case 9: //MEDIATYPE_DJ_CX2(0x00000100)

                    modelInfo.Media_Type.Add(ALL);
                    modelInfo.Media_Type.Add(PLAIN);
                    modelInfo.Media_Type.Add(TRANSPARENCY);
                    modelInfo.Media_Type.Add(PREPRINTED);
                    modelInfo.Media_Type.Add(LABELS);
                    modelInfo.Media_Type.Add(BOND);
                    modelInfo.Media_Type.Add(RECYCLE);
                    modelInfo.Media_Type.Add(VELLUM);
                    modelInfo.Media_Type.Add(ROUGH);
                    modelInfo.Media_Type.Add(LETTERHEAD);
                    modelInfo.Media_Type.Add(COLOR);
                    modelInfo.Media_Type.Add(PREPUNCHED);
                    modelInfo.Media_Type.Add(ENVELOPE);
                    modelInfo.Media_Type.Add(CARDSTOCK);
                    modelInfo.Media_Type.Add(COATED);
                    modelInfo.Media_Type.Add(INDEX_TAB_DIVIDERS);
                    modelInfo.Media_Type.Add(THICK);
                    modelInfo.Media_Type.Add(HIGH_QUALITY);
                    modelInfo.Media_Type.Add(THIN);
                    modelInfo.Media_Type.Add(CUSTOM1);
                    modelInfo.Media_Type.Add(CUSTOM2);
                    modelInfo.Media_Type.Add(CUSTOM3);
                    modelInfo.Media_Type.Add(CUSTOM4);
                    modelInfo.Media_Type.Add(CUSTOM5);
                    modelInfo.Media_Type.Add(CUSTOM6);
                    modelInfo.Media_Type.Add(CUSTOM7);
                    modelInfo.Media_Type.Add(CUSTOM8);
                    break;
                // This list matches case 9 without ROUGH, giving 26 entries.
                case 10://MEDIATYPE_D1(0x00000200)

                    modelInfo.Media_Type.Add(ALL);
                    modelInfo.Media_Type.Add(PLAIN);
                    modelInfo.Media_Type.Add(TRANSPARENCY);
                    modelInfo.Media_Type.Add(PREPRINTED);
                    modelInfo.Media_Type.Add(LABELS);
                    modelInfo.Media_Type.Add(BOND);
                    modelInfo.Media_Type.Add(RECYCLE);
                    modelInfo.Media_Type.Add(VELLUM);
                    modelInfo.Media_Type.Add(LETTERHEAD);
                    modelInfo.Media_Type.Add(COLOR);
                    modelInfo.Media_Type.Add(PREPUNCHED);
                    modelInfo.Media_Type.Add(ENVELOPE);
                    modelInfo.Media_Type.Add(CARDSTOCK);
                    modelInfo.Media_Type.Add(COATED);
                    modelInfo.Media_Type.Add(INDEX_TAB_DIVIDERS);
                    modelInfo.Media_Type.Add(THICK);
                    modelInfo.Media_Type.Add(HIGH_QUALITY);
                    modelInfo.Media_Type.Add(THIN);
                    modelInfo.Media_Type.Add(CUSTOM1);
                    modelInfo.Media_Type.Add(CUSTOM2);
                    modelInfo.Media_Type.Add(CUSTOM3);
                    modelInfo.Media_Type.Add(CUSTOM4);
                    modelInfo.Media_Type.Add(CUSTOM5);
                    modelInfo.Media_Type.Add(CUSTOM6);
                    modelInfo.Media_Type.Add(CUSTOM7);
                    modelInfo.Media_Type.Add(CUSTOM8);
                    break;
                // This list has ROUGH and THIN but neither COATED nor INDEX_TAB_DIVIDERS, giving
                // 25 entries.
                case 11://MEDIATYPE_CS1(0x00000400)

                    modelInfo.Media_Type.Add(ALL);
                    modelInfo.Media_Type.Add(PLAIN);
                    modelInfo.Media_Type.Add(TRANSPARENCY);
                    modelInfo.Media_Type.Add(PREPRINTED);
                    modelInfo.Media_Type.Add(LABELS);
                    modelInfo.Media_Type.Add(BOND);
                    modelInfo.Media_Type.Add(RECYCLE);
                    modelInfo.Media_Type.Add(VELLUM);
                    modelInfo.Media_Type.Add(ROUGH);
                    modelInfo.Media_Type.Add(LETTERHEAD);
                    modelInfo.Media_Type.Add(COLOR);
                    modelInfo.Media_Type.Add(PREPUNCHED);
                    modelInfo.Media_Type.Add(ENVELOPE);
                    modelInfo.Media_Type.Add(CARDSTOCK);
                    modelInfo.Media_Type.Add(THICK);
                    modelInfo.Media_Type.Add(HIGH_QUALITY);
                    modelInfo.Media_Type.Add(THIN);
                    modelInfo.Media_Type.Add(CUSTOM1);
                    modelInfo.Media_Type.Add(CUSTOM2);
                    modelInfo.Media_Type.Add(CUSTOM3);
                    modelInfo.Media_Type.Add(CUSTOM4);
                    modelInfo.Media_Type.Add(CUSTOM5);
                    modelInfo.Media_Type.Add(CUSTOM6);
                    modelInfo.Media_Type.Add(CUSTOM7);
                    modelInfo.Media_Type.Add(CUSTOM8);
                    break;
                // This list drops VELLUM, ROUGH, COATED and INDEX_TAB_DIVIDERS but keeps THIN,
                // giving 23 entries.
                case 12://MEDIATYPE_CX(0x00000800)

                    modelInfo.Media_Type.Add(ALL);
                    modelInfo.Media_Type.Add(PLAIN);
                    modelInfo.Media_Type.Add(TRANSPARENCY);
                    modelInfo.Media_Type.Add(PREPRINTED);
                    modelInfo.Media_Type.Add(LABELS);
                    modelInfo.Media_Type.Add(BOND);
                    modelInfo.Media_Type.Add(RECYCLE);
                    modelInfo.Media_Type.Add(LETTERHEAD);
                    modelInfo.Media_Type.Add(COLOR);
                    modelInfo.Media_Type.Add(PREPUNCHED);
                    modelInfo.Media_Type.Add(ENVELOPE);
                    modelInfo.Media_Type.Add(CARDSTOCK);
                    modelInfo.Media_Type.Add(THICK);
                    modelInfo.Media_Type.Add(HIGH_QUALITY);
                    modelInfo.Media_Type.Add(THIN);
                    modelInfo.Media_Type.Add(CUSTOM1);
                    modelInfo.Media_Type.Add(CUSTOM2);
                    modelInfo.Media_Type.Add(CUSTOM3);
                    modelInfo.Media_Type.Add(CUSTOM4);
                    modelInfo.Media_Type.Add(CUSTOM5);
                    modelInfo.Media_Type.Add(CUSTOM6);
                    modelInfo.Media_Type.Add(CUSTOM7);
                    modelInfo.Media_Type.Add(CUSTOM8);
                    break;
            }//END SWITCH

            #endregion

            #region Handle media size based on mediasize property
            // The size code works like the type code: only 1 and 2 add entries, both lists start
            // with NONE, and entries are appended in the order shown.
            switch (mediasize)
            {
                // Code 1 gives 11 sizes, covering the A and B series as well as FOLIO, LEDGER,
                // LEGAL, LETTER and STATEMENT.
                case 1:
                    modelInfo.Media_Size.Add(NONE);
                    modelInfo.Media_Size.Add(A3);
                    modelInfo.Media_Size.Add(B4);
                    modelInfo.Media_Size.Add(A4);
                    modelInfo.Media_Size.Add(B5);
                    modelInfo.Media_Size.Add(A5);
                    modelInfo.Media_Size.Add(FOLIO);
                    modelInfo.Media_Size.Add(LEDGER);
                    modelInfo.Media_Size.Add(LEGAL);
                    modelInfo.Media_Size.Add(LETTER);
                    modelInfo.Media_Size.Add(STATEMENT);
                    break;
                // Code 2 is code 1 without A3, B4 and LEDGER, giving 8 sizes.
                case 2:
                    modelInfo.Media_Size.Add(NONE);
                    modelInfo.Media_Size.Add(A4);
                    modelInfo.Media_Size.Add(B5);
                    modelInfo.Media_Size.Add(A5);
                    modelInfo.Media_Size.Add(FOLIO);
                    modelInfo.Media_Size.Add(LEGAL);
                    modelInfo.Media_Size.Add(LETTER);
                    modelInfo.Media_Size.Add(STATEMENT);
                    break;
            }
            #endregion

            // As with SupportHandle, this returns the caller's own instance, and LoadAccountModel
            // ignores the return value.
            return modelInfo;
        }//END FUNCTION SupportMediaHandle
    }

}//END Controllers.AccountController.ModelHandling
