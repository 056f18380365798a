/*
 * Turns an XML settings file into settings objects and writes settings objects back out in the
 * same XML layout. Reading takes three steps: Init parses the file into the document field, Load
 * walks /settings/features and fills the hashFeatures table with one entry per feature id, and the
 * Get methods turn those entries into settings objects. The table holds plain records, either a
 * FEATURE or an SNMP object, and some entries carry a list of nested item records. CreateNKXP is
 * static and shares no state with the reader. It walks a DeviceSettingsObject and emits the same
 * feature ids, attribute names and numeric codes that Load and the Get methods decode. A file it
 * writes can normally be read back by the reader.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;

namespace Fenvevo.Host.HostController
{
	/// <summary>
	/// Reads a settings file into a table of feature entries keyed by feature id, then builds
	/// settings objects from that table. Call Init, then Load, then the Get methods. Each Get
	/// method builds a new object on every call and reads nothing from the file itself.
	/// </summary>
	internal class NkxpHelper
	{
		/// <summary>
		/// Within this class, only Init assigns this field, and only while it is null. Each
		/// instance therefore parses at most one file, and Load reads whatever document that first
		/// successful assignment left here.
		/// </summary>
		protected XmlDocument document;
		/// <summary>
		/// Nothing is read here. hashFeatures starts empty through its field initializer, and
		/// document stays null until Init runs.
		/// </summary>
		public NkxpHelper()
		{
		}


		/// <summary>
		/// Returns true once a document is held. If a document is already loaded, the file name is
		/// ignored and the call returns true without reading anything. An empty name returns false.
		/// A missing file throws FileNotFoundException. A file that fails to parse returns false,
		/// but the document field keeps the empty XmlDocument created for it, so every later call
		/// returns true.
		/// </summary>
		public bool Init( string sFile )
		{
			// bRet turns true on only two paths: a document already present, or a Load call that
			// did not throw.
			bool bRet = false;
			if ( document == null )	
			{
				// Only the empty string is tested. A null name passes this check and reaches the
				// FileInfo constructor, which throws ArgumentNullException.
				if ( sFile != "" )
				{
					// FileInfo resolves a relative name against the current directory, so FullName
					// is the absolute path used both for the exception and for the load.
					FileInfo fi = new FileInfo( sFile );
					if ( !fi.Exists )
					{
						// The fixed text goes into the exception message and the resolved path
						// into its FileName property. This throw comes before the try block, so
						// the catch below does not swallow it.
						throw new FileNotFoundException( "exc_user_file_not_found", fi.FullName );
					}
 
					try
					{
						// The document is assigned before parsing. After a failed parse, Load
						// finds no /settings/features node in the empty document and adds nothing
						// to the table.
						document = new XmlDocument ();
						// With no resolver, the parser does not fetch external DTDs or entities
						// named by the file.
						document.XmlResolver = null;
						// XmlDocument.Load throws XmlException for malformed markup and IO
						// exceptions for read failures. The catch below turns any of them into a
						// false result.
						document.Load ( fi.FullName );
						bRet = true;
					}
					catch ( Exception )
					{
					}
				}
			}
			else
			{
				bRet = true;
			}

			return bRet;


		}
		/// <summary>
		/// Fills the feature table from /settings/features/feature elements. Does nothing if Init
		/// has not produced a document. A second call on the same document, or two features with
		/// the same name, makes Hashtable.Add throw ArgumentException for the repeated key. A
		/// missing required attribute makes the indexer return null, so reading .Value throws
		/// NullReferenceException.
		/// </summary>
		public void Load ()
		{
			// With no document, Load returns without touching the table, and every Get method then
			// returns objects that hold only their constructor defaults.
			if (document != null )
			{
				// The XPath is absolute, so the root element must be named settings. Only the
				// first features element under it is read.
				XmlNode node = document.SelectSingleNode( @"/settings/features" );
				if ( node != null)
				{
					// ChildNodes also returns whitespace, text and comment nodes, which is why
					// each loop level below filters by node type and element name.
					XmlNodeList list = node.ChildNodes;
					if ( list != null )
					{
						foreach ( XmlNode item in list )
						{
							// Comment nodes are skipped by type. Any other child, such as
							// whitespace or a differently named element, is skipped by the name
							// test.
							if ( item.NodeType != XmlNodeType.Comment && NODE_FEATURE == item.Name )
							{
								// The name attribute is required on every feature element. Its raw
								// text becomes the table key, so ids are compared as exact strings
								// and " 3102" would not match "3102".
								string sFeatureName = item.Attributes[ATTR_NAME].Value;

								// PDL options are the only FEATURE entries whose list holds
								// PDLOPTION objects, each carrying its own list of id/value items.
								if ( sFeatureName == KCPD_FID_PS_PDL_OPTIONS )
								{
									// The value attribute is required here as well, although
									// GetPdlSettingsFeature never reads it back.
									string sFeatureVal = item.Attributes[ATTR_VALUE].Value;

									FEATURE fv = new FEATURE ();
									fv.name = sFeatureName;
									fv.val = sFeatureVal;

									// The entry goes into the table before its pdl children are
									// parsed. If a child lacks a required attribute, the exception
									// escapes with this partly filled FEATURE already stored.
									hashFeatures.Add( sFeatureName, fv );

									DebugOut.DbgOut( " {0} {1}\n", sFeatureName, sFeatureName );

									// Each pdl child becomes one PDLOPTION. Its item children
									// become PDLITEMOPTION records that keep id and value as text.
									XmlNodeList list2 = item.ChildNodes;
									if ( list2 != null )
									{
										foreach ( XmlNode item2 in list2 )
										{
											// Children whose element name is not exactly pdl, such
											// as item elements placed directly under the feature,
											// are skipped without error.
											if ( item2.NodeType != XmlNodeType.Comment && "pdl" == item2.Name )
											{
												PDLOPTION pdlOption = new PDLOPTION ();

												// The id stays text here. GetPdlSettingsFeature
												// later converts it with Convert.ToInt32 and casts
												// it to EPDLType, so it must be integer text.
												pdlOption.id = item2.Attributes[ATTR_ID].Value;
												XmlNodeList item2List = item2.ChildNodes;
												if ( item2List != null )
												{
													foreach (XmlNode item3 in item2List )
													{
														if ( item3.NodeType != XmlNodeType.Comment && "item" == item3.Name )
														{
															// Both id and value are required on each item. A
															// missing one throws NullReferenceException and
															// aborts the rest of Load.
															string id = item3.Attributes[ATTR_ID].Value;
															string val  = item3.Attributes[ATTR_VALUE].Value;

															PDLITEMOPTION pio = new PDLITEMOPTION ();
															pio.id   = id;
															pio.value = val;
															pdlOption.alItems.Add ( pio );
														}

													}

												}
												// Options are appended in document order, and
												// GetPdlSettingsFeature rebuilds its PDLOptionList
												// in that same order.
												fv.alList.Add( pdlOption );
											}

										}
										
									}
								}
								else if ( sFeatureName == KCPD_FID_PS_SNMP_SETTINGS )
								{
									// All seven required attributes are read before the SNMP
									// object is created. A missing one throws before anything is
									// added for this feature, unlike the other branches.
									string val = item.Attributes[ATTR_VALUE].Value;
									string readVal = item.Attributes[ATTR_READ].Value;
									string writeVal = item.Attributes[ATTR_WRITE].Value;
									string usernameVal = item.Attributes[ATTR_USERNAME].Value;
									string passwordVal = item.Attributes[ATTR_PASSWORD].Value;
									string authenticationVal = item.Attributes[ATTR_AUTHENTICATION].Value;
									string privacyVal = item.Attributes[ATTR_PRIVACY].Value;
									// sdkresult is optional and defaults to "0". The other SNMP
									// attributes are all required.
									string sdkresultVal = "0";
									if ( item.Attributes[ATTR_SDKRESULT] != null )
									{
										sdkresultVal = item.Attributes[ATTR_SDKRESULT].Value;
									}

									// This is the only branch that stores a type other than
									// FEATURE, and it reads no child elements.
									SNMP fv = new SNMP ();
									fv.name = sFeatureName;
									fv.val = val;
									fv.readcommunity = readVal;
									fv.writecommunity = writeVal;
									fv.username = usernameVal;
									fv.password = passwordVal;
									fv.authentication = authenticationVal;
									fv.privacy = privacyVal;
									fv.sdkresult = sdkresultVal;

									hashFeatures.Add( sFeatureName, fv );

									DebugOut.DbgOut( " {0} {1}\n", sFeatureName, sFeatureName );

								}								
								else
								{
									// Every feature id not handled above comes through here. Any
									// value attribute is required, even for list features, which
									// is why CreateNKXP writes value="" on them.
									string sFeatureVal = item.Attributes[ATTR_VALUE].Value;

									FEATURE fv = new FEATURE ();
									fv.name = sFeatureName;
									fv.val = sFeatureVal;

									// The entry is stored first and then filled by whichever
									// id-specific block below matches. The Get methods therefore
									// see the same object these blocks modify.
									hashFeatures.Add( sFeatureName, fv );

									DebugOut.DbgOut( " {0} {1}\n", sFeatureName, sFeatureName );

									// The job accounting id is kept only when the value is exactly
									// 1 (use specific account). The empty-string check keeps
									// Convert.ToInt32 from throwing on value="". Any other
									// non-numeric text still throws FormatException.
									if ( sFeatureName == KCPD_FID_PS_JOB_ACCOUNTING_SETTING )
									{
										// Example: value="1" with JobAccountingID="A7" sets
										// addiAttri1 to "A7". Value "01" also parses to 1. Value
										// "2" leaves addiAttri1 unset even when the attribute is
										// present.
										if ( fv.val != "" && Convert.ToInt32( fv.val ) == 1 && item.Attributes["JobAccountingID"] != null )
										{
											fv.addiAttri1 = item.Attributes["JobAccountingID"].Value;
										}

										// Each account item holds nested username elements. Note
										// that the element name reuses the ATTR_USERNAME text.
										XmlNodeList list2 = item.ChildNodes;
										if ( list2 != null )
										{
											foreach ( XmlNode item2 in list2 )
											{
												if ( item2.NodeType != XmlNodeType.Comment && "item" == item2.Name )
												{
													// code and description are both required on each
													// account item. Each item then gathers its nested
													// user names in document order.
													string code = item2.Attributes[ATTR_CODE].Value;
													string description = item2.Attributes[ATTR_DESCRIPTION].Value;

													JOBACCOUNTITEM ji = new JOBACCOUNTITEM ();
													ji.code = code;
													ji.description = description;

													XmlNodeList list3 = item2.ChildNodes;
													if ( list3 != null )
													{
														foreach ( XmlNode item3 in list3 )
														{
															if ( item3.NodeType != XmlNodeType.Comment && ATTR_USERNAME == item3.Name )
															{
																// The user name comes from the name attribute of the
																// nested element, not from the element's text.
																string username = item3.Attributes[ATTR_NAME].Value;
																JOBACCOUNTITEMUSERNAME jiu = new JOBACCOUNTITEMUSERNAME ();
																jiu.username = username;

																ji.alItems.Add ( jiu );

															}

														}

													}

													// The account is appended after all of its user
													// names have been collected.
													fv.alList.Add ( ji );

												}

											}

										}


									}
									// These id checks are separate if statements rather than
									// else-if, but each compares against a different id, so at
									// most one block runs per feature.
									if ( sFeatureName == KCPD_FID_PS_USER_LOGIN_SETTING )
									{
										// The fixed user name and password are kept only in
										// use-specific mode (value 1). In other modes they are
										// dropped even if present in the file.
										if ( fv.val != "" && Convert.ToInt32( fv.val ) == 1 )
										{
											// Both attributes are optional. A missing one leaves
											// the matching addiAttri field null, and
											// GetAdminstratorFeature copies that null into
											// LoginParams.
											if ( item.Attributes[ATTR_USERNAME] != null )
											{
												fv.addiAttri1 = item.Attributes[ATTR_USERNAME].Value;
											}
											if ( item.Attributes[ATTR_PASSWORD] != null )
											{
												fv.addiAttri2 = item.Attributes[ATTR_PASSWORD].Value;
											}
										}


										// The user list is parsed whatever the login mode, so
										// users survive a load even when login is disabled.
										XmlNodeList list2 = item.ChildNodes;
										if ( list2 != null )
										{
											foreach ( XmlNode item2 in list2 )
											{
												if ( item2.NodeType != XmlNodeType.Comment && "item" == item2.Name )
												{
													// userid, password and username are all required on
													// each user item. The order of the attributes in the
													// file does not matter.
													string userid = item2.Attributes[ATTR_USERID].Value;
													string password = item2.Attributes[ATTR_PASSWORD].Value;
													string username = item2.Attributes[ATTR_USERNAME].Value;

													USERLOGINITEM jiu = new USERLOGINITEM ();
													jiu.userid = userid;
													jiu.username = username;
													jiu.password = password;

													fv.alList.Add ( jiu );

												}

											}
										}
									}

									// Each item carries an id and a name, and
									// GetPdlSettingsFeature copies them into PdlValue.ID and
									// PdlValue.PDL.
									if ( sFeatureName == KCPD_FID_PDL_LIST )
									{
										XmlNodeList list2 = item.ChildNodes;
										if ( list2 != null )
										{
											foreach ( XmlNode item2 in list2 )
											{
												if ( item2.NodeType != XmlNodeType.Comment && "item" == item2.Name )
												{
													// A missing id or name attribute throws
													// NullReferenceException, as for the other list
													// items.
													string id = item2.Attributes[ATTR_ID].Value;
													string name = item2.Attributes[ATTR_NAME].Value;

													PDLITEM pi = new PDLITEM ();
													pi.id = id;
													pi.name = name;

													fv.alList.Add( pi );
												}

											}
										}
									}

									// Bin items need id, value and name.
									// GetCompatibilitySettingsFeature copies them field by field
									// into new BINITEM objects.
									if ( sFeatureName == KCPD_FID_PS_BIN_REASSIGN_LIST )
									{
										XmlNodeList list2 = item.ChildNodes;
										if ( list2 != null )
										{
											foreach ( XmlNode item2 in list2 )
											{
												if ( item2.NodeType != XmlNodeType.Comment && "item" == item2.Name )
												{
													// BINITEM is the same type that
													// CompatibilitySettingsObject.BinList holds, and
													// CreateNKXP reads the same three fields back out of
													// that list.
													string id = item2.Attributes[ATTR_ID].Value;
													string val = item2.Attributes[ATTR_VALUE].Value;
													string name = item2.Attributes[ATTR_NAME].Value;

													BINITEM bi = new BINITEM ();
													bi.id   = id;
													bi.value = val;
													bi.name =  name;

													fv.alList.Add( bi );
												}

											}
										}
									}

									// The BoxName, BoxUserName and isShared attribute names are
									// literal strings that must match the ones CreateNKXP writes.
									if ( sFeatureName == KCPD_FID_PS_CUSTOM_BOX_LIST )
									{
										XmlNodeList list2 = item.ChildNodes;
										if ( list2 != null )
										{
											foreach ( XmlNode item2 in list2 )
											{
												if ( item2.NodeType != XmlNodeType.Comment && "item" == item2.Name )
												{
													string id = item2.Attributes[ATTR_ID].Value;
													string realBoxName = item2.Attributes["BoxName"].Value;
													string realBoxUserName = item2.Attributes["BoxUserName"].Value;
													string isShared = item2.Attributes["isShared"].Value;
													string password = item2.Attributes[ATTR_PASSWORD].Value;
													
													CUSTOMBOXITEM cooi = new CUSTOMBOXITEM ();
													cooi.id   = id;
													cooi.boxName = realBoxName;
													cooi.boxUserName = realBoxUserName;
													// isShared starts false, so only a match on "1"
													// below changes it.
													cooi.isShared = false;
													// Only the exact text "1" means shared. "true" or
													// any other value reads as not shared.
													if ( isShared == "1" )
													{
														cooi.isShared = true;
													}
													cooi.password =  password;

													fv.alList.Add( cooi );
												}

											}
										}
									}

									// Each item becomes a DeviceOption directly.
									// GetDeviceOptionsObject copies these into new objects rather
									// than handing out the stored ones.
									if ( sFeatureName == KCPD_FID_PS_DEVICE_INFOTABLE )
									{
										XmlNodeList list2 = item.ChildNodes;
										if ( list2 != null )
										{
											foreach ( XmlNode item2 in list2 )
											{
												if ( item2.NodeType != XmlNodeType.Comment && "item" == item2.Name )
												{
													string id = item2.Attributes[ATTR_ID].Value;
													string name = item2.Attributes[ATTR_NAME].Value;
													string val = item2.Attributes[ATTR_VALUE].Value;
													// Example: an item with confliction="2" and no
													// requirement attribute yields Confliction 2 and
													// Requirement 0.
													string confliction = item2.Attributes[ATTR_CONFLICTION] != null ? item2.Attributes[ATTR_CONFLICTION].Value : "0";
													string requirement = item2.Attributes[ATTR_REQUIREMENT] != null ? item2.Attributes[ATTR_REQUIREMENT].Value : "0";
													
													DeviceOption di = new DeviceOption ();
													di.ID   = id;
													di.Name = name;
													di.Value =  val;
													// Confliction and requirement must be numeric text,
													// otherwise Convert.ToInt32 throws FormatException.
													di.Confliction =  Convert.ToInt32( confliction );
													di.Requirement =  Convert.ToInt32( requirement );

													fv.alList.Add( di );

												}

											}
										}
									}

								}
							}

						}

					}
				}
			}

		}

		/// <summary>
		/// Writes a complete settings file from deviceSettings, overwriting sSaveToFile. The XML is
		/// built in memory first, so a failure while building it leaves the target file untouched.
		/// Every sub-object reached through deviceSettings must be non-null.
		/// </summary>
		public static void CreateNKXP( DeviceSettingsObject deviceSettings, string sSaveToFile )
		{
			// The whole document is built in this MemoryStream, and the target file is opened only
			// after every element has been written without error.
			MemoryStream memFile = new MemoryStream ();
			// Indent places each element on its own line. Load skips the whitespace nodes this
			// produces through its name checks.
			XmlWriterSettings ws = new XmlWriterSettings ();
			ws.Indent = true;
			// The declaration is omitted, so WriteStartDocument adds no prolog line.
			ws.OmitXmlDeclaration = true;
			// The writer writes into memFile. The bytes are copied out only after the writer is
			// closed below.
			XmlWriter writer = XmlWriter.Create( memFile, ws );

			writer.WriteStartDocument();
			// The settings root and the features element directly under it give the
			// /settings/features path that Load selects.
			writer.WriteStartElement( "settings" );
			

			//features

			writer.WriteStartElement ( "features" );

			//quick print
			writer.WriteStartElement ( NODE_FEATURE );
			// Convert.ToString on a string constant returns the same text. Every feature element
			// follows the same pattern: a name attribute with the id, then a value attribute.
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_QUICK_PRINT_TAB  ) );
			// Quick print value is a bit set. For example, other tabs shown (1) plus quick print
			// tab shown (2) plus quick print as default (4) writes 7, and GetAdminstratorFeature
			// decodes those same bits. Note that bit 1 is set when HideOtherTabs is false.
			int val = 0;

			// Example: HideOtherTabs true, ShowQuickPrintTab true, SetQuickTabAsDefault false and
			// HideEditQuickPrintControl true give 0 | 2 | 8, so value="10".
			if (! deviceSettings.AdministratorSettingsObject.ShowQuickPrintParams.HideOtherTabs )
			{
				val = val | KCPD_PRINTERSETUP_QPBITFLAG_OLDTABS;
			}
			if (deviceSettings.AdministratorSettingsObject.ShowQuickPrintParams.ShowQuickPrintTab )
			{
				val = val | KCPD_PRINTERSETUP_QPBITFLAG_QUICKPRINT;
			}
			if (deviceSettings.AdministratorSettingsObject.ShowQuickPrintParams.SetQuickTabAsDefault )
			{
				val = val | KCPD_PRINTERSETUP_QPBITFLAG_QUICKPRINT_DEFAULT;
			}
			if (deviceSettings.AdministratorSettingsObject.ShowQuickPrintParams.HideEditQuickPrintControl )
			{
				val = val | KCPD_PRINTERSETUP_QPBITFLAG_HIDEEDIT;
			}
			writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( val  ) );
			writer.WriteEndElement ();

			//color page count
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_COLOR_PAGE_CNT  ) );
			// Each on/off setting below is written as "1" or "0". The reader treats only the exact
			// text "1" as on.
			if ( deviceSettings.AdministratorSettingsObject.SendCountInformation )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 1  ) );
			}
			else
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 0  ) );
			}
			writer.WriteEndElement ();

			//application name
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_SEND_APP_NAME  ) );
			if ( deviceSettings.AdministratorSettingsObject.SendApplicationName )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 1  ) );
			}
			else
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 0  ) );
			}
			writer.WriteEndElement ();
			
			//associateprofilewithapplication
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_ASSOCIATE_PROFILE_W_APP  ) );
			if ( deviceSettings.AdministratorSettingsObject.AssociateProfileWithApplication )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 1  ) );
			}
			else
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 0  ) );
			}
			writer.WriteEndElement ();
			
			//hide factory default profile
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_HIDE_FACTORY_DEFAULT_PROFILE ) );
			if ( deviceSettings.AdministratorSettingsObject.HideFactoryDefaultProfile )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 1  ) );
			}
			else
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 0  ) );
			}
			writer.WriteEndElement ();

			// JobEmailNotification
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_JOB_EMAIL_NOTIFICATION_MODE ) );
			// The value attribute is written only if the mode matches one of these three cases.
			// Any other enum value writes a feature element with no value, and reading that file
			// back fails at the required value attribute.
			if ( deviceSettings.AdministratorSettingsObject.JobEmailNotificationMode ==  JobEmailNotificationTypes.OFF )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( KCPD_JOB_EMAIL_NOTIFICATION_OFF ) );
			}
			if ( deviceSettings.AdministratorSettingsObject.JobEmailNotificationMode ==  JobEmailNotificationTypes.UseSpecific )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( KCPD_JOB_EMAIL_NOTIFICATION_USE_SPECIFIC ) );
			}
			if ( deviceSettings.AdministratorSettingsObject.JobEmailNotificationMode ==  JobEmailNotificationTypes.Prompt )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( KCPD_JOB_EMAIL_NOTIFICATION_PROMPT ) );
			}
			writer.WriteEndElement ();

			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_JOB_EMAIL_NOTIFICATION_EMAIL_ADDRESS ) );
			writer.WriteAttributeString( ATTR_VALUE, deviceSettings.AdministratorSettingsObject.JobEmailNotificationAddress );
			writer.WriteEndElement ();
			
			// Front panel message
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_FRONT_PANEL_MESSAGE ) );
			// The four cases follow the same pattern as the email mode above. On reading, the
			// number is cast straight back to FontPanelMessageTypes, so the round trip holds when
			// the enum's numbers equal these constants.
			if ( deviceSettings.AdministratorSettingsObject.FrontPanelMode ==  FontPanelMessageTypes.OFF )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( KCPD_FRONT_PANEL_MESSAGE_OFF ) );
			}
			if ( deviceSettings.AdministratorSettingsObject.FrontPanelMode ==  FontPanelMessageTypes.JobName )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( KCPD_FRONT_PANEL_MESSAGE_JOBNAME ) );
			}
			if ( deviceSettings.AdministratorSettingsObject.FrontPanelMode ==  FontPanelMessageTypes.UserName )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( KCPD_FRONT_PANEL_MESSAGE_USERNAME ) );
			}
			if ( deviceSettings.AdministratorSettingsObject.FrontPanelMode ==  FontPanelMessageTypes.Department )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( KCPD_FRONT_PANEL_MESSAGE_DEPARTMENT ) );
			}
			writer.WriteEndElement ();


			// Administration Print Settings
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_ADMIN_PASSWORD  ) );
			if ( deviceSettings.AdministratorSettingsObject.PasswordProtectAdministratorSettings  )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 1  ) );
			}else{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 0  ) );
			}
			// Password and old password are written as plain attribute text. The reader keeps only
			// the on/off value of this feature.
			writer.WriteAttributeString( ATTR_PASSWORD, deviceSettings.AdministratorSettingsObject.Password );
			// The oldpassword attribute name is a literal string with no ATTR constant.
			writer.WriteAttributeString( "oldpassword", deviceSettings.AdministratorSettingsObject.OldPassword );
			writer.WriteEndElement ();

			//snmp
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_SNMP_SETTINGS  ) );
			// Load requires every attribute written for this feature except sdkresult, which is
			// not written here and therefore reads back as "0".
			SNMPSettings snmpSetting = deviceSettings.AdministratorSettingsObject.SNMPSettings;
			// 2 means SNMP v3 and 1 means earlier versions. The reader treats anything other than
			// "2" as not v3.
			if ( snmpSetting.IsUseSnmpV3  )
			{
				writer.WriteAttributeString( ATTR_VALUE, "2" );
			}else{
				writer.WriteAttributeString( ATTR_VALUE, "1" );
			}
			// Community names and v3 credentials are written for both SNMP versions, and the
			// reader copies them back whatever the version.
			writer.WriteAttributeString( ATTR_READ, snmpSetting.ReadCommunity  );
			writer.WriteAttributeString( ATTR_WRITE, snmpSetting.WriteCommunity );
			writer.WriteAttributeString( ATTR_USERNAME, snmpSetting.V3Username   );
			writer.WriteAttributeString( ATTR_PASSWORD, snmpSetting.V3Password   );
			// Authentication codes are 0 = off, 1 = MD5, 2 = SHA. If authentication is on but the
			// method is neither MD5 nor SHA, no authentication attribute is written, and Load then
			// throws on reading it.
			if ( snmpSetting.V3Authentication    )
			{
				if ( snmpSetting.V3AuthenticationMethod ==  SNMPSettings.AuthProtocol.MD5 )
				{
					writer.WriteAttributeString( ATTR_AUTHENTICATION, Convert.ToString ( 1 )   );
				}
				if ( snmpSetting.V3AuthenticationMethod ==  SNMPSettings.AuthProtocol.SHA )
				{
					writer.WriteAttributeString( ATTR_AUTHENTICATION, Convert.ToString ( 2 )   );
				}
			}
			else
			{
				writer.WriteAttributeString( ATTR_AUTHENTICATION, Convert.ToString ( 0 )   );
			}
			// Privacy codes are 0 = off, 1 = DES, 2 = AES. An unmatched type leaves the privacy
			// attribute out, with the same effect on Load.
			if ( snmpSetting.V3Encryption    )
			{
				if ( snmpSetting.V3EncryptionType ==  SNMPSettings.PrivProtocol.DES )
				{
					writer.WriteAttributeString( ATTR_PRIVACY, Convert.ToString ( 1 )   );
				}
				if ( snmpSetting.V3EncryptionType ==  SNMPSettings.PrivProtocol.AES )
				{
					writer.WriteAttributeString( ATTR_PRIVACY, Convert.ToString ( 2 )   );
				}

			}
			else
			{
				writer.WriteAttributeString( ATTR_PRIVACY, Convert.ToString ( 0 )   );
			}
			writer.WriteEndElement ();

			//LOCK security
			writer.WriteStartElement ( NODE_FEATURE );
			// The on/off value and both passwords are written, but GetAdminstratorFeature restores
			// only the on/off value of this feature.
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_GUILOCK_PASSWORD  ) );
			if ( deviceSettings.AdministratorSettingsObject.LockSettings.PasswordSettings )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 1  ) );
			}
			else
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 0  ) );
			}
			// In this feature the current password goes to oldpassword and the new one to
			// password. This is the opposite order to the admin password feature above.
			writer.WriteAttributeString( "oldpassword", deviceSettings.AdministratorSettingsObject.LockSettings.Password );
			writer.WriteAttributeString( ATTR_PASSWORD, deviceSettings.AdministratorSettingsObject.LockSettings.NewPassword );
			
			writer.WriteEndElement ();
			
			writer.WriteStartElement ( NODE_FEATURE );
			// The lock-security flags that follow each get their own feature element with a "1" or
			// "0" value, read back by matching blocks in GetAdminstratorFeature.
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_LOCKSEC_BLACKNWHITE   ) );
			if ( deviceSettings.AdministratorSettingsObject.LockSettings.BlackWhiteMode )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 1  ) );
			}
			else
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 0  ) );
			}
			writer.WriteEndElement ();
			
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_LOCKSEC_ECOPRINT  ) );
			if ( deviceSettings.AdministratorSettingsObject.LockSettings.LockEcoPrint  )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 1  ) );
			}
			else
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 0  ) );
			}
			writer.WriteEndElement ();
			
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_LOCKSEC_DUPLEX   ) );
			if ( deviceSettings.AdministratorSettingsObject.LockSettings.LockDuplex    )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 1  ) );
			}
			else
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 0  ) );
			}
			writer.WriteEndElement ();
			
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_LOCKSEC_NUP   ) );
			if ( deviceSettings.AdministratorSettingsObject.LockSettings.LockMultiplePagesPerSheet    )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 1  ) );
			}
			else
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 0  ) );
			}
			writer.WriteEndElement ();
			
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_LOCKSEC_ASSOCIATEPROFIL   ) );
			if ( deviceSettings.AdministratorSettingsObject.LockSettings.LockProfileWithApplication    )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 1  ) );
			}
			else
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 0  ) );
			}
			writer.WriteEndElement ();
			
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_LOCKSEC_JOBTAB   ) );
			if ( deviceSettings.AdministratorSettingsObject.LockSettings.LockJobTab    )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 1  ) );
			}
			else
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 0  ) );
			}
			writer.WriteEndElement ();
			
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_LOCKSEC_SECURITY  ) );
			if ( deviceSettings.AdministratorSettingsObject.LockSettings.LockSecurity    )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 1  ) );
			}
			else
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 0  ) );
			}
			writer.WriteEndElement ();
			


			//user login
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_USER_LOGIN_SETTING  ) );
			// Login codes 0 to 4 match the KCPD_PRINTERSETUP_USERLOGIN constants used by the
			// reader. Only code 1 carries a user name and password.
			if ( deviceSettings.AdministratorSettingsObject.LoginParams.LoginType ==  LoginParams.LoginTypes.Disable )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 0  ) );
			}
			// The username and password attributes are written only in this mode, and Load stores
			// them in addiAttri1 and addiAttri2 only when the value is 1.
			if ( deviceSettings.AdministratorSettingsObject.LoginParams.LoginType ==  LoginParams.LoginTypes.UseSpecific )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 1  ) );
				writer.WriteAttributeString( ATTR_USERNAME, deviceSettings.AdministratorSettingsObject.LoginParams.UserName );
				writer.WriteAttributeString( ATTR_PASSWORD,  deviceSettings.AdministratorSettingsObject.LoginParams.Password );
			}
			if ( deviceSettings.AdministratorSettingsObject.LoginParams.LoginType ==  LoginParams.LoginTypes.PromptForLogin )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 2  ) );
			}
			if ( deviceSettings.AdministratorSettingsObject.LoginParams.LoginType ==  LoginParams.LoginTypes.PromptForLoginAndValidate )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 3  ) );
			}
			if ( deviceSettings.AdministratorSettingsObject.LoginParams.LoginType ==  LoginParams.LoginTypes.VerifyLogin )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 4  ) );
			}

			// Each user becomes an item with userid, password and username, the three attributes
			// Load requires.
			foreach ( UserValue uv in deviceSettings.AdministratorSettingsObject.LoginParams.Users )
			{
				writer.WriteStartElement ( "item" );
				writer.WriteAttributeString( ATTR_USERID, uv.LoginUserName );
				writer.WriteAttributeString( ATTR_PASSWORD, uv.Password );
				writer.WriteAttributeString( ATTR_USERNAME, uv.UserName );
				writer.WriteEndElement ();
			}
			// The feature element is closed only after the user items, so they are written as its
			// children, which is where Load looks for them.
			writer.WriteEndElement ();

			//job accounting
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_JOB_ACCOUNTING_SETTING  ) );
			// Job accounting codes: 0 = disable, 1 = specific (with JobAccountingID), 2 = prompt,
			// 4 = prompt and validate, 3 = display list, 5 = verify user/PC. These are not written
			// in enum order, but they match the reader's constants.
			if ( deviceSettings.AdministratorSettingsObject.JobAccountingParams.AccountType ==  JobAccountingParams.AccountTypes.Disable )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 0  ) );
			}
			if ( deviceSettings.AdministratorSettingsObject.JobAccountingParams.AccountType ==  JobAccountingParams.AccountTypes.UseSpecificAccount )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 1  ) );
				// JobAccountingID is a literal attribute name and must match the one Load checks.
				writer.WriteAttributeString( "JobAccountingID", deviceSettings.AdministratorSettingsObject.JobAccountingParams.AccountID );
			}
			if ( deviceSettings.AdministratorSettingsObject.JobAccountingParams.AccountType ==  JobAccountingParams.AccountTypes.PromptForAccountID )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 2  ) );
			}			
			if ( deviceSettings.AdministratorSettingsObject.JobAccountingParams.AccountType ==  JobAccountingParams.AccountTypes.PromptForAccountIDAndValidate )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 4  ) );
			}
			if ( deviceSettings.AdministratorSettingsObject.JobAccountingParams.AccountType ==  JobAccountingParams.AccountTypes.DisplayAccountList )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 3  ) );
			}
			if ( deviceSettings.AdministratorSettingsObject.JobAccountingParams.AccountType ==  JobAccountingParams.AccountTypes.VerifyUserPC )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 5  ) );
			}

			// Each account becomes an item with code and description. Every user name becomes a
			// child element named username that holds the text in a name attribute.
			foreach ( AccountValue av in deviceSettings.AdministratorSettingsObject.JobAccountingParams.Accounts )
			{
				writer.WriteStartElement ( "item" );
				writer.WriteAttributeString( ATTR_CODE, av.AccountID );
				writer.WriteAttributeString( ATTR_DESCRIPTION, av.Description );
				foreach ( string str in av.UserNames )
				{
					writer.WriteStartElement ( ATTR_USERNAME );
					writer.WriteAttributeString( ATTR_NAME, str );
					writer.WriteEndElement ();
				}

				writer.WriteEndElement ();
			}
			writer.WriteEndElement ();


			// Print Settings
			writer.WriteStartElement ( NODE_FEATURE );
			// The user name and department are written as plain text values and copied back
			// unchanged by GetUserSettingsFeature.
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_USERNAME  ) );
			writer.WriteAttributeString( ATTR_VALUE, deviceSettings.UserSettingObject.UserName );
			writer.WriteEndElement ();
			
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_DEPARTMENT  ) );
			writer.WriteAttributeString( ATTR_VALUE, deviceSettings.UserSettingObject.Department );
			writer.WriteEndElement ();
			
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_UNITS  ) );
			// Inches are written as 0 and millimetres as 2. The reader maps only 2 to millimetres
			// and every other number to inches.
			if ( deviceSettings.UserSettingObject.Unit ==  UserSettingsObject.EUnit.eInches )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( KCPD_CPS_UNITS_INCHES  ) );
			}
			if ( deviceSettings.UserSettingObject.Unit ==  UserSettingsObject.EUnit.eMillmeters )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( KCPD_CPS_UNITS_MM  ) );
			}
			writer.WriteEndElement ();
			
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_LANGUAGE  ) );
			// The language enum is written as its integer value. The reader treats 0 as unset and
			// keeps its own default.
			writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( (int) deviceSettings.UserSettingObject.Language ) );
			writer.WriteEndElement ();

			// PDL variable---------------------------
			PdlSettingsObject pdlSettings = deviceSettings.PdlSettingObject;
			
			// GDI compatible mode is a "1"/"0" feature like the others.
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_GDI_MODE  ) );
			if ( pdlSettings.GdiCompatibleMode )
			{
				writer.WriteAttributeString( ATTR_VALUE, "1" );
			}
			else
			{
				writer.WriteAttributeString( ATTR_VALUE, "0" );
			}
			writer.WriteEndElement ();
			//selected pdl
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_PDL  ) );
			// The selected PDL type is written as the integer value of EPDLType and cast straight
			// back on reading.
			writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( (int) pdlSettings.PdlType  ) );
			writer.WriteEndElement ();

			// all pdl
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_PDL_OPTIONS  ) );
			// The PDL options feature also carries the selected PDL type as its value. The reader
			// ignores that value.
			writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( (int) pdlSettings.PdlType  ) );

			// Each PDLOptionList entry is cast to PdlOption, so an entry of another type throws
			// InvalidCastException partway through building the document.
			for ( int idx = 0; idx < pdlSettings.PDLOptionList.Count; idx++ )
			{
				PdlOption option = (PdlOption )pdlSettings.PDLOptionList[idx];
				writer.WriteStartElement ( "pdl" );
				// The pdl id is the numeric EPDLType value. GetPdlSettingsFeature converts it back
				// with Convert.ToInt32 and a cast.
				writer.WriteAttributeString( ATTR_ID, Convert.ToString ( (int) option.PdlType ) );

				// XL writes SkipPrintingBlankPages, DisableMediaTypeSwitching, SmartDuplex and
				// PrintArea. Other PDL types write only their own items, or none. Items not
				// written keep the PdlOption defaults on reading.
				if ( option.PdlType ==  PdlSettingsObject.EPDLType.KCPD_PDL_ID_XL )
				{
					{
						if ( option.SkipPrintingBlankPages )
						{
							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "SkipPrintingBlankPages"  );
							writer.WriteAttributeString( ATTR_VALUE, "1" );
							writer.WriteEndElement ();
						}
						else
						{
							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "SkipPrintingBlankPages"  );
							writer.WriteAttributeString( ATTR_VALUE, "0" );
							writer.WriteEndElement ();
						}
					}
					// When media type switching is not supported, 0 is written whatever the option
					// holds.
					if ( pdlSettings.DisableMediaTypeSwitchingSupported )
					{
						if ( option.DisableMediaTypeSwitching )
						{
							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "DisableMediaTypeSwitching"  );
							writer.WriteAttributeString( ATTR_VALUE, "1" );
							writer.WriteEndElement ();
						}
						else
						{
							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "DisableMediaTypeSwitching"  );
							writer.WriteAttributeString( ATTR_VALUE, "0" );
							writer.WriteEndElement ();
						}
					}
					else
					{
						writer.WriteStartElement ( "item" );
						writer.WriteAttributeString( ATTR_ID, "DisableMediaTypeSwitching"  );
						writer.WriteAttributeString( ATTR_VALUE, "0" );
						writer.WriteEndElement ();

					}
					if ( option.SmartDuplex )
					{
						writer.WriteStartElement ( "item" );
						writer.WriteAttributeString( ATTR_ID, "SmartDuplex"  );
						writer.WriteAttributeString( ATTR_VALUE, "1" );
						writer.WriteEndElement ();
					}
					else
					{
						writer.WriteStartElement ( "item" );
						writer.WriteAttributeString( ATTR_ID, "SmartDuplex"  );
						writer.WriteAttributeString( ATTR_VALUE, "0" );
						writer.WriteEndElement ();
					}
					if ( option.PrintArea )
					{
						writer.WriteStartElement ( "item" );
						writer.WriteAttributeString( ATTR_ID, "PrintArea"  );
						writer.WriteAttributeString( ATTR_VALUE, "1" );
						writer.WriteEndElement ();
					}
					else
					{
						writer.WriteStartElement ( "item" );
						writer.WriteAttributeString( ATTR_ID, "PrintArea"  );
						writer.WriteAttributeString( ATTR_VALUE, "0" );
						writer.WriteEndElement ();
					}
				}
				// KPDL writes SkipPrintingBlankPages, AllowPassthrough and SmartDuplex. PrintArea
				// and DisableMediaTypeSwitching are not written for this type.
				if ( option.PdlType ==  PdlSettingsObject.EPDLType.KCPD_PDL_ID_KPDL )
				{
					{
						if ( option.SkipPrintingBlankPages )
						{
							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "SkipPrintingBlankPages"  );
							writer.WriteAttributeString( ATTR_VALUE, "1" );
							writer.WriteEndElement ();
						}
						else
						{
							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "SkipPrintingBlankPages"  );
							writer.WriteAttributeString( ATTR_VALUE, "0" );
							writer.WriteEndElement ();
						}
					}
					if ( option.AllowPassthrough )
					{
						writer.WriteStartElement ( "item" );
						writer.WriteAttributeString( ATTR_ID, "AllowPassthrough"  );
						writer.WriteAttributeString( ATTR_VALUE, "1" );
						writer.WriteEndElement ();
					}
					else
					{
						writer.WriteStartElement ( "item" );
						writer.WriteAttributeString( ATTR_ID, "AllowPassthrough"  );
						writer.WriteAttributeString( ATTR_VALUE, "0" );
						writer.WriteEndElement ();
					}
					if ( option.SmartDuplex )
					{
						writer.WriteStartElement ( "item" );
						writer.WriteAttributeString( ATTR_ID, "SmartDuplex"  );
						writer.WriteAttributeString( ATTR_VALUE, "1" );
						writer.WriteEndElement ();
					}
					else
					{
						writer.WriteStartElement ( "item" );
						writer.WriteAttributeString( ATTR_ID, "SmartDuplex"  );
						writer.WriteAttributeString( ATTR_VALUE, "0" );
						writer.WriteEndElement ();
					}
				}
				// PDF writes eight items: EmbedFonts, CompressData, the three security items and
				// the three print-and-save items. Both branches of each group write the same ids.
				if ( option.PdlType ==  PdlSettingsObject.EPDLType.KCPD_PDL_ID_PDF )
				{
					{
						if ( option.EmbedFonts )
						{
							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "EmbedFonts"  );
							writer.WriteAttributeString( ATTR_VALUE, "1" );
							writer.WriteEndElement ();
						}
						else
						{
							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "EmbedFonts"  );
							writer.WriteAttributeString( ATTR_VALUE, "0" );
							writer.WriteEndElement ();
						}
					}
					{
						if ( option.CompressData )
						{
							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "CompressData"  );
							writer.WriteAttributeString( ATTR_VALUE, "1" );
							writer.WriteEndElement ();
						}
						else
						{
							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "CompressData"  );
							writer.WriteAttributeString( ATTR_VALUE, "0" );
							writer.WriteEndElement ();
						}
					}
					{
						// With encryption disabled, both passwords are still written, as empty
						// strings, so the item set stays the same.
						if ( option.Security_Encryption != PdlSettingsObject.EPDL_PDF_OPTION_ENCRYPTION.KCPD_PDL_OPTIONS_PDF_ENCRYPTION_OFF )
						{
							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "Security_Encryption"  );
							// The encryption setting is written as its enum integer. The reader
							// casts that integer back to EPDL_PDF_OPTION_ENCRYPTION without a
							// range check.
							writer.WriteAttributeString( ATTR_VALUE, Convert.ToString(  (int) option.Security_Encryption ) );
							writer.WriteEndElement ();

							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "Security_OwnerPassword"  );
							writer.WriteAttributeString( ATTR_VALUE,  option.Security_OwnerPassword  );
							writer.WriteEndElement ();

							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "Security_UserPassword"  );
							writer.WriteAttributeString( ATTR_VALUE,  option.Security_UserPassword );
							writer.WriteEndElement ();
						}
						else
						{
							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "Security_Encryption"  );
							writer.WriteAttributeString( ATTR_VALUE, Convert.ToString(  (int) option.Security_Encryption ) );
							writer.WriteEndElement ();

							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "Security_OwnerPassword"  );
							writer.WriteAttributeString( ATTR_VALUE,  ""  );
							writer.WriteEndElement ();

							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "Security_UserPassword"  );
							writer.WriteAttributeString( ATTR_VALUE,  "" );
							writer.WriteEndElement ();
						}
					}
					{
						// With saving skipped, the auto-save mode is written as 0 and the file
						// name as empty.
						if ( option.PrintAndSave_SaveMode != PdlSettingsObject.EPDL_PDF_OPTION_PRINTSAVE_SAVEMODE.KCPD_PDL_OPTIONS_PDF_PRINTSAVE_SAVEMODE_OFF )
						{
							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "PrintAndSave_SaveMode"  );
							// The save mode is written as its enum integer in both branches. Only
							// the auto-save mode and file name are blanked when saving is off.
							writer.WriteAttributeString( ATTR_VALUE, Convert.ToString(  (int) option.PrintAndSave_SaveMode ));
							writer.WriteEndElement ();

							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "PrintAndSave_AutoSaveMode"  );
							writer.WriteAttributeString( ATTR_VALUE, Convert.ToString(  (int) option.PrintAndSave_AutoSaveMode )  );
							writer.WriteEndElement ();

							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "PrintAndSave_DefaultFilename"  );
							writer.WriteAttributeString( ATTR_VALUE,  option.PrintAndSave_DefaultFilename );
							writer.WriteEndElement ();

						}
						else
						{
							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "PrintAndSave_SaveMode"  );
							writer.WriteAttributeString( ATTR_VALUE, Convert.ToString(  (int) option.PrintAndSave_SaveMode ));
							writer.WriteEndElement ();

							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "PrintAndSave_AutoSaveMode"  );
							writer.WriteAttributeString( ATTR_VALUE,  "0" );
							writer.WriteEndElement ();

							writer.WriteStartElement ( "item" );
							writer.WriteAttributeString( ATTR_ID, "PrintAndSave_DefaultFilename"  );
							writer.WriteAttributeString( ATTR_VALUE,  "" );
							writer.WriteEndElement ();
						}

					}
			   }
					
				// This closes the pdl element. The option items written above are its children,
				// and Load collects them into one PDLOPTION.
				writer.WriteEndElement ();
			}
			// This closes the PDL options feature, which holds one pdl child for each entry in
			// PDLOptionList.
			writer.WriteEndElement ();

			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PDL_LIST  ) );
			// List features carry an empty value. Load still requires the value attribute to be
			// present on every feature except SNMP's extra attributes.
			writer.WriteAttributeString( ATTR_VALUE, ""  );

			// foreach casts each PDLList entry to PdlValue. The ID and PDL fields become the id
			// and name attributes that Load requires.
			foreach (PdlValue obj in pdlSettings.PDLList )
			{
				writer.WriteStartElement ( "item" );
				writer.WriteAttributeString( ATTR_ID, obj.ID );
				writer.WriteAttributeString( ATTR_NAME, obj.PDL  );
				writer.WriteEndElement ();
			}
			writer.WriteEndElement ();
			//-------------------------------------------------------
			CompatibilitySettingsObject cso = deviceSettings.CompatibilitySettingObject;
			
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_FACE_UP_REVERSE   ) );

			// DisableFaceUp is stored under the face-up reverse id and read back by
			// GetCompatibilitySettingsFeature as "1" or "0".
			if ( cso.DisableFaceUp )
			{
				writer.WriteAttributeString( ATTR_VALUE, "1" );
			}
			else
			{
				writer.WriteAttributeString( ATTR_VALUE, "0" );
			}
			writer.WriteEndElement ();
			
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_IGNORE_APP_COLLATE   ) );

			if ( cso.IgnoreAppCollate )
			{
				writer.WriteAttributeString( ATTR_VALUE, "1" );
			}
			else
			{
				writer.WriteAttributeString( ATTR_VALUE, "0" );
			}
			writer.WriteEndElement ();
			
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_COMBINE_SOURCE_MEDIA  ) );

			if ( cso.CombineSourceMediaList )
			{
				writer.WriteAttributeString( ATTR_VALUE, "1" );
			}
			else
			{
				writer.WriteAttributeString( ATTR_VALUE, "0" );
			}
			writer.WriteEndElement ();
			
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_BIN_REASSIGN_LIST  ) );
			writer.WriteAttributeString( ATTR_VALUE, ""  );

			// BinList entries must be BINITEM objects. id, name and value are all written because
			// Load requires all three.
			foreach (BINITEM obj in cso.BinList )
			{
				writer.WriteStartElement ( "item" );
				writer.WriteAttributeString( ATTR_ID, obj.id );
				writer.WriteAttributeString( ATTR_NAME, obj.name  );
				writer.WriteAttributeString( ATTR_VALUE, obj.value  );
				writer.WriteEndElement ();
			}
			writer.WriteEndElement ();
			//-------------------------------------------------------
			DeviceOptionsObject doo = deviceSettings.DeviceOptionObject;
			
			//Device Information
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_DEVICE_INFOTABLE  ) );
			writer.WriteAttributeString( ATTR_VALUE, ""  );

			// Confliction and requirement are not written here; Load reads a missing one as 0.
			foreach (DeviceOption obj in doo.DeviceOptions )
			{
				writer.WriteStartElement ( "item" );
				writer.WriteAttributeString( ATTR_ID, obj.ID );
				writer.WriteAttributeString( ATTR_NAME, obj.Name  );
				writer.WriteAttributeString( ATTR_VALUE, obj.Value  );
				writer.WriteEndElement ();
			}
			writer.WriteEndElement ();

			//Custom Boxes
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_CUSTOM_BOX_LIST  ) );
			writer.WriteAttributeString( ATTR_VALUE, ""  );

			// Each custom box writes id, BoxName, BoxUserName, isShared and password, the five
			// attributes Load reads for this feature.
			foreach (CustomBox obj in doo.CustomBoxes )
			{
				writer.WriteStartElement ( "item" );
				writer.WriteAttributeString( ATTR_ID, obj.ID );
				writer.WriteAttributeString( "BoxName", obj.BoxName );
				writer.WriteAttributeString( "BoxUserName", obj.BoxUsername  );
				if ( obj.IsShared )
				{
					writer.WriteAttributeString( "isShared", "1" );
				}
				else
				{
					writer.WriteAttributeString( "isShared", "0" );
				}
				writer.WriteAttributeString( ATTR_PASSWORD, obj.Password );
				writer.WriteEndElement ();
			}

			writer.WriteEndElement ();
			//PolicyManager
			PolicyManagerObject pmo = deviceSettings.PolicyManagerObject;
			
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_POLICY_MANAGER  ) );
			// The Policy Manager features follow. The on/off flags use "1"/"0", while the user
			// name, password, server and port are written as text.
			if ( pmo.PolicyManager )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 1  ) );
			}
			else
			{
				writer.WriteAttributeString( ATTR_VALUE,  Convert.ToString ( 0  ) );
			}
			writer.WriteEndElement ();

			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_POLICY_MANAGER_USERNAME  ) );
			writer.WriteAttributeString( ATTR_VALUE, pmo.UserName );
			writer.WriteEndElement ();
			
			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_POLICY_MANAGER_PASSWORD  ) );
			writer.WriteAttributeString( ATTR_VALUE, pmo.Password );
			writer.WriteEndElement ();

			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_POLICY_MANAGER_SERVER  ) );
			writer.WriteAttributeString( ATTR_VALUE, pmo.Server );
			writer.WriteEndElement ();

			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_POLICY_MANAGER_PORT  ) );
			writer.WriteAttributeString( ATTR_VALUE, pmo.Port );
			writer.WriteEndElement ();

			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_POLICY_MANAGER_AUTHENT  ) );
			// Only SPECIFY (0) and WINDOWS (1) write a value. Any other authentication type leaves
			// the value attribute out, and Load then throws.
			if ( pmo.Authent ==  PolicyManagerObject.AuthentTypes.SPECIFY )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( KCPD_KMPM_AUTHENTICATION_SPECIFY  ) );
			}
			if ( pmo.Authent ==  PolicyManagerObject.AuthentTypes.WINDOWS )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( KCPD_KMPM_AUTHENTICATION_WINDOWS  ) );
			}
			writer.WriteEndElement ();

			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_POLICY_MANAGER_NOTIFY  ) );
			// As with the authentication type, a notification type other than these three writes
			// no value attribute.
			if ( pmo.Notify ==  PolicyManagerObject.NotificationTypes.POPUP )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( KCPD_KMPM_NOTIFICATION_POPUP  ) );
			}
			if ( pmo.Notify ==  PolicyManagerObject.NotificationTypes.NOPOPUP_CONTINUE_PRINT )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( KCPD_KMPM_NOTIFICATION_NOPOPUP_CONTINUE_PRINT  ) );
			}
			if ( pmo.Notify ==  PolicyManagerObject.NotificationTypes.NOPOPUP_CANCEL_PRINT )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( KCPD_KMPM_NOTIFICATION_NOPOPUP_CANCEL_PRINT  ) );
			}
			writer.WriteEndElement ();

			writer.WriteStartElement ( NODE_FEATURE );
			writer.WriteAttributeString( ATTR_NAME, Convert.ToString ( KCPD_FID_PS_POLICY_MANAGER_DISPLAY_USER_ACCT_INFO  ) );
			if ( pmo.DisplayUserAcctInfo )
			{
				writer.WriteAttributeString( ATTR_VALUE, Convert.ToString ( 1  ) );
			}
			else
			{
				writer.WriteAttributeString( ATTR_VALUE,  Convert.ToString ( 0  ) );
			}
			writer.WriteEndElement ();

			// The first call closes features and the next closes the settings root, which leaves
			// the document well formed.
			writer.WriteEndElement();

			writer.WriteEndElement();

			// ToArray below needs every buffered byte in memFile, so the writer is flushed and
			// closed first. MemoryStream.ToArray works whether or not the stream is closed.
			writer.Flush();
			writer.Close();

			byte[] buffer = memFile.ToArray();
			// FileMode.Create truncates an existing file. The streams are closed only on success,
			// so an exception while writing leaves the handle open until it is finalized.
			BinaryWriter bw = new BinaryWriter ( new FileStream ( sSaveToFile, FileMode.Create ) );
			// The whole buffer is written in one call to the freshly truncated file.
			bw.Write ( buffer );
			bw.Flush();
			bw.Close();

		}
		/// <summary>
		/// Keyed by feature id text. Values are FEATURE objects, except the SNMP id, which holds an
		/// SNMP object.
		/// </summary>
		private	Hashtable hashFeatures = new Hashtable ();

		/// <summary>
		/// Attribute names shared by the reader and the writer. Changing one changes the file
		/// format in both directions.
		/// </summary>
		private const string ATTR_NAME = "name";
		private const string ATTR_ID = "id";
		private const string ATTR_CODE = "code";
		private const string ATTR_DESCRIPTION = "description";
		private const string ATTR_VALUE = "value";
		private const string ATTR_READ = "read";		//community name
		private const string ATTR_WRITE = "write";		//community name
		private const string ATTR_USERNAME = "username";
		private const string ATTR_USERNAMES = "usernames";
		private const string ATTR_USERID = "userid";
		private const string ATTR_PASSWORD = "password";
		private const string ATTR_AUTHENTICATION = "authentication";
		private const string ATTR_PRIVACY = "privacy";
		private const string ATTR_SDKRESULT = "sdkresult";
		private const string ATTR_CONFLICTION = "confliction";
		private const string ATTR_REQUIREMENT = "requirement";


		/// <summary>
		/// Element name of each entry under features. Load's name test skips any child with a
		/// different name.
		/// </summary>
		private const string NODE_FEATURE = "feature";


		/// <summary>
		/// Feature ids are kept as strings because they serve as Hashtable keys and are compared
		/// with the name attribute text.
		/// </summary>
		private const string KCPD_FID_PS_MEMORY						   = "3000";	
		private const string KCPD_FID_PS_RAM						   = "3001";	
		private const string KCPD_FID_PS_DEVICE_COUNT				   = "3002";	
		private const string KCPD_FID_PS_DEVICE_INFO				   = "3003";	
		private const string KCPD_FID_PS_DEVICE_INFOTABLE			   = "3004";	
		private const string KCPD_FID_PS_DEVICE_ENABLELIST    		   = "3005";	
		private const string KCPD_FID_PS_CUSTOM_BOX_LIST    		   = "3006";	
		private const string KCPD_FID_PS_CUSTOM_BOX_ITEM_ADD   		   = "3007";	
		private const string KCPD_FID_PS_CUSTOM_BOX_ITEM_DEL    		   = "3008";	

		private const string KCPD_FID_PS_MEMORY_LIST				   = "3014";	
		private const string KCPD_FID_PS_RAM_LIST					   = "3015";
		private const string KCPD_FID_PS_USER_LOGIN					   = "3100";
		private const string KCPD_FID_PS_JOB_ACCOUNTING				   = "3101";
		private const string KCPD_FID_PS_QUICK_PRINT_TAB			   = "3102";
		private const string KCPD_FID_PS_COLOR_PAGE_CNT				   = "3103";
		private const string KCPD_FID_PS_MONO_UI_LOCKDOWN			   = "3104";
		private const string KCPD_FID_PS_ADMIN_PASSWORD				   = "3105";
		private const string KCPD_FID_PS_SNMP_SETTINGS                 = "3106";
		private const string KCPD_FID_PS_LOCK_SECURITY_SETTINGS        = "3107";
		private const string KCPD_FID_PS_PRINT_PREVIEW                 = "3108";

		/// <summary>
		/// This has the same id text as KCPD_FID_PS_JOB_ACCOUNTING.
		/// </summary>
		private const string KCPD_FID_PS_JOB_ACCOUNTING_CODE	       = "3101";
		private const string KCPD_FID_PS_JOB_ACCOUNTING_SETTING        = "3109";
		private const string KCPD_FID_PS_USER_LOGIN_CODE			   = "3110";
		private const string KCPD_FID_PS_USER_LOGIN_SETTING			   = "3111";
		private const string KCPD_FID_PS_ASSOCIATE_PROFILE_W_APP	   = "3112";
		private const string KCPD_FID_PS_SEND_APP_NAME				   = "3113";
		private const string KCPD_FID_PS_GUILOCK_PASSWORD			   = "3114";
		private const string KCPD_FID_PS_JOB_ACCOUNTING_LIST		   = "3115";
		private const string KCPD_FID_PS_USER_LOGIN_LIST			   = "3116";
		private const string KCPD_FID_PS_JOB_ACCOUNTING_ITEM_ADD	   = "3117";
		private const string KCPD_FID_PS_USER_LOGIN_ITEM_ADD		   = "3118";
		private const string KCPD_FID_PS_JOB_ACCOUNTING_ITEM_DEL	   = "3119";
		private const string KCPD_FID_PS_USER_LOGIN_ITEM_DEL		   = "3120";

		private const string KCPD_FID_PS_LOCKSEC_BLACKNWHITE           = "3121";
		private const string KCPD_FID_PS_LOCKSEC_ECOPRINT              = "3122";
		private const string KCPD_FID_PS_LOCKSEC_DUPLEX                = "3123";
		private const string KCPD_FID_PS_LOCKSEC_NUP                   = "3124";
		private const string KCPD_FID_PS_LOCKSEC_ASSOCIATEPROFIL       = "3125";
		private const string KCPD_FID_PS_LOCKSEC_JOBTAB                = "3126";
		private const string KCPD_FID_PS_LOCKSEC_SECURITY              = "3127";

		private const string KCPD_FID_PS_USER_LOGIN_SPECIFIC_USERNAME  = "3128";
		private const string KCPD_FID_PS_USER_LOGIN_SPECIFIC_PASSWORD  = "3129";
		private const string KCPD_FID_PS_JOB_ACCOUNTING_SPECIFIC_ACCOUNTID = "3130";


		private const string KCPD_FID_PS_TEMP_UNLOCK_ADMIN_PASSWORD    = "3131";
		private const string KCPD_FID_PS_TEMP_UNLOCK_LOCK_SECURITY     = "3132";

		private const string KCPD_FID_PS_HIDE_FACTORY_DEFAULT_PROFILE  = "3133";
		private const string KCPD_FID_PS_JOB_EMAIL_NOTIFICATION_MODE   = "3134";
		private const string KCPD_FID_PS_JOB_EMAIL_NOTIFICATION_EMAIL_ADDRESS = "3135";
		private const string KCPD_FID_PS_FRONT_PANEL_MESSAGE          = "3136";

		private const string KCPD_FID_PS_USERNAME				   = "3200";
		private const string KCPD_FID_PS_DEPARTMENT				   = "3201";
		private const string KCPD_FID_PS_UNITS					   = "3202";
		private const string KCPD_FID_PS_LANGUAGE				   = "3203";
		private const string KCPD_FID_PS_PDL					   = "3300";
		private const string KCPD_FID_PS_GDI_MODE				   = "3301";
		private const string KCPD_FID_PS_PDL_OPTIONS			   = "3302";
		private const string KCPD_FID_PS_FACE_UP_REVERSE		   = "3400";
		private const string KCPD_FID_PS_IGNORE_APP_COLLATE			   = "3401";
		private const string KCPD_FID_PS_COMBINE_SOURCE_MEDIA		   = "3402";
		private const string KCPD_FID_PS_RESET_COMPATIBILITY		   = "3403";
		private const string KCPD_FID_PS_BIN_REASSIGN_LIST			   = "3404";
		/// <summary>
		/// The PDL list id is outside the 3xxx range used by the other print settings ids.
		/// </summary>
		private const string KCPD_FID_PDL_LIST						   = "1011";

		private const string KCPD_FID_PS_POLICY_MANAGER_INSTALL					   = "10002";
		private const string KCPD_FID_PS_POLICY_MANAGER					   = "10003";
		private const string KCPD_FID_PS_POLICY_MANAGER_USERNAME					   = "10004";
		private const string KCPD_FID_PS_POLICY_MANAGER_PASSWORD					   = "10005";
		private const string KCPD_FID_PS_POLICY_MANAGER_SERVER					   = "10006";
		private const string KCPD_FID_PS_POLICY_MANAGER_PORT					   = "10007";
		private const string KCPD_FID_PS_POLICY_MANAGER_AUTHENT					   = "10008";
		private const string KCPD_FID_PS_POLICY_MANAGER_NOTIFY					   = "10009";
		private const string KCPD_FID_PS_POLICY_MANAGER_DISPLAY_USER_ACCT_INFO					   = "10010";

		//////////////////////////////////////////////////////
		//
		//	values for ID_PS_QUICK_PRINT_TAB
		//
		//////////////////////////////////////////////////////
		private	const int	KCPD_PRINTERSETUP_QPBITFLAG_OLDTABS			= 0x0001;
		/// <summary>
		/// Each flag is a distinct power of two, so any combination ORs into one value from 0 to 15
		/// and can be tested bit by bit.
		/// </summary>
		private	const int	KCPD_PRINTERSETUP_QPBITFLAG_QUICKPRINT		= 0x0002;
		private	const int	KCPD_PRINTERSETUP_QPBITFLAG_QUICKPRINT_DEFAULT= 0x0004;
		private	const int	KCPD_PRINTERSETUP_QPBITFLAG_HIDEEDIT		= 0x0008;

		/// <summary>
		/// Login codes written by CreateNKXP and matched by GetAdminstratorFeature. Only code 1
		/// carries a stored user name and password.
		/// </summary>
		private	const int	KCPD_PRINTERSETUP_USERLOGIN_DISABLE			= 0;
		private	const int	KCPD_PRINTERSETUP_USERLOGIN_USESPECIFIC		= 1;
		private	const int	KCPD_PRINTERSETUP_USERLOGIN_PROMPT			= 2;
		private	const int	KCPD_PRINTERSETUP_USERLOGIN_PROMPT_N_VALIDATE = 3;
		private	const int	KCPD_PRINTERSETUP_USERLOGIN_VERIFY_USER_N_PC = 4;

		/// <summary>
		/// Job accounting codes. MANAGELIST is 3 and MANAGELIST_PROMPT is 4, so the writer emits 4
		/// for prompt-and-validate and 3 for display-list.
		/// </summary>
		private	const int	KCPD_PRINTERSETUP_JOBACCOUNTING_DISABLE		= 0;
		private	const int	KCPD_PRINTERSETUP_JOBACCOUNTING_USESPECIFIC	= 1;
		private	const int	KCPD_PRINTERSETUP_JOBACCOUNTING_PROMPTCODE	= 2;
		private	const int	KCPD_PRINTERSETUP_JOBACCOUNTING_MANAGELIST	= 3;
		private	const int	KCPD_PRINTERSETUP_JOBACCOUNTING_MANAGELIST_PROMPT = 4;
		private	const int	KCPD_PRINTERSETUP_JOBACCOUNTING_VERIFY_USER_N_PC = 5;

		/// <summary>
		/// Only these two unit codes are written. On reading, 2 maps to millimetres and every other
		/// number to inches.
		/// </summary>
		private	const int	KCPD_CPS_UNITS_INCHES						= 0;
		private	const int	KCPD_CPS_UNITS_MM							= 2;

		private	const int	KCPD_PDL_ID_XL								= 0;
		private	const int	KCPD_PDL_ID_5C								= 1;
		private	const int	KCPD_PDL_ID_5E								= 2;
		private	const int	KCPD_PDL_ID_KPDL							= 3;
		private	const int	KCPD_PDL_ID_PRESCRIBE						= 4;
		private	const int	KCPD_PDL_ID_TIFF6							= 5;
		private	const int	KCPD_PDL_ID_CANON							= 6;
		private	const int	KCPD_PDL_ID_PDF								= 7;
		private	const int	KCPD_PDL_ID_MGDI							= 8;
		private	const int	KCPD_PDL_ID_OAKT							= 9;
		private	const int	KCPD_PDL_ID_FAX								= 10;
		private	const int	KCPD_PDL_ID_XPS								= 11;

		/// <summary>
		/// Authentication and notification codes for the Policy Manager features. Notification
		/// numbering starts at 1, while authentication starts at 0.
		/// </summary>
		private	const int	KCPD_KMPM_AUTHENTICATION_SPECIFY				= 0;
		private	const int	KCPD_KMPM_AUTHENTICATION_WINDOWS			= 1;
		private	const int	KCPD_KMPM_NOTIFICATION_POPUP				= 1;
		private	const int	KCPD_KMPM_NOTIFICATION_NOPOPUP_CONTINUE_PRINT= 2;
		private	const int	KCPD_KMPM_NOTIFICATION_NOPOPUP_CANCEL_PRINT	= 3;

		// JobEmailNotification
		private	const int	KCPD_JOB_EMAIL_NOTIFICATION_OFF				= 0;
		/// <summary>
		/// The email notification mode is written as one of these numbers and cast straight back to
		/// JobEmailNotificationTypes on reading.
		/// </summary>
		private	const int	KCPD_JOB_EMAIL_NOTIFICATION_USE_SPECIFIC	= 1;
		private	const int	KCPD_JOB_EMAIL_NOTIFICATION_PROMPT			= 2;
		private	const int	KCPD_JOB_EMAIL_MAX_EMAIL_LENGTH				= 128;

		// FrontPanelMessage
		private	const int	KCPD_FRONT_PANEL_MESSAGE_OFF				= 0;
		/// <summary>
		/// Front panel codes 0 to 3, written by CreateNKXP and cast straight back to
		/// FontPanelMessageTypes on reading.
		/// </summary>
		private	const int	KCPD_FRONT_PANEL_MESSAGE_JOBNAME			= 1;
		private	const int	KCPD_FRONT_PANEL_MESSAGE_USERNAME			= 2;
		private	const int	KCPD_FRONT_PANEL_MESSAGE_DEPARTMENT			= 3;

		/// <summary>
		/// Returns null when the id was not loaded. Asking for the SNMP id throws
		/// InvalidCastException.
		/// </summary>
		public FEATURE GetFeature( string feature )
		{
			FEATURE retObj = null;
			if ( hashFeatures.ContainsKey( feature ) )
			{
				retObj = (FEATURE) hashFeatures[feature];
			}

			return retObj;
		}

		/// <summary>
		/// Settings whose feature is absent keep the defaults of a new
		/// AdministrationSettingsObject. Numeric features must hold integer text, or
		/// Convert.ToInt32 throws FormatException.
		/// </summary>
		public AdministrationSettingsObject GetAdminstratorFeature()
		{
			// Each feature block below is independent and writes only its own properties of the
			// new object, so the order of the blocks does not affect the result.
			AdministrationSettingsObject retObj = new AdministrationSettingsObject ();

			FEATURE fv = null;
			
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_QUICK_PRINT_TAB ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_QUICK_PRINT_TAB ];

				// Tabs start as hidden and are shown only when bit 1 is set.
				int qpValue =  Convert.ToInt32( fv.val );
				retObj.ShowQuickPrintParams.HideOtherTabs = true;
				// Example: qpValue 6 has bit 1 clear and bits 2 and 4 set, so HideOtherTabs stays
				// true, ShowQuickPrintTab and SetQuickTabAsDefault become true, and
				// HideEditQuickPrintControl keeps its default.
				if ( ( qpValue & KCPD_PRINTERSETUP_QPBITFLAG_OLDTABS ) == KCPD_PRINTERSETUP_QPBITFLAG_OLDTABS )
				{
					retObj.ShowQuickPrintParams.HideOtherTabs = false;
				}
				if ( ( qpValue & KCPD_PRINTERSETUP_QPBITFLAG_QUICKPRINT ) == KCPD_PRINTERSETUP_QPBITFLAG_QUICKPRINT )
				{
					retObj.ShowQuickPrintParams.ShowQuickPrintTab = true;
				}
				if ( ( qpValue & KCPD_PRINTERSETUP_QPBITFLAG_QUICKPRINT_DEFAULT ) == KCPD_PRINTERSETUP_QPBITFLAG_QUICKPRINT_DEFAULT )
				{
					retObj.ShowQuickPrintParams.SetQuickTabAsDefault = true;
				}
				if ( ( qpValue & KCPD_PRINTERSETUP_QPBITFLAG_HIDEEDIT ) == KCPD_PRINTERSETUP_QPBITFLAG_HIDEEDIT )
				{
					retObj.ShowQuickPrintParams.HideEditQuickPrintControl = true;
				}
			}
			
			//	FID_PS_COLOR_PAGE_CNT						= 3103;	
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_COLOR_PAGE_CNT ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_COLOR_PAGE_CNT ];

				// Like the other on/off features, this is set false first and becomes true only
				// for the exact text "1". "true", "01" and " 1" all read as false.
				retObj.SendCountInformation = false;

				if ( fv.val == "1" )
				{
					retObj.SendCountInformation = true;
				}
			}
			
			//	KCPD_FID_PS_SEND_APP_NAME			= 3113;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_SEND_APP_NAME ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_SEND_APP_NAME ];

				retObj.SendApplicationName = false;

				if ( fv.val == "1" )
				{
					retObj.SendApplicationName = true;
				}
			}
			
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_ASSOCIATE_PROFILE_W_APP ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_ASSOCIATE_PROFILE_W_APP ];

				retObj.AssociateProfileWithApplication = false;

				if ( fv.val == "1" )
				{
					retObj.AssociateProfileWithApplication = true;
				}
			}
	

			if ( hashFeatures.ContainsKey( KCPD_FID_PS_HIDE_FACTORY_DEFAULT_PROFILE ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_HIDE_FACTORY_DEFAULT_PROFILE ];

				retObj.HideFactoryDefaultProfile = false;

				if ( fv.val == "1" )
				{
					retObj.HideFactoryDefaultProfile = true;
				}
			}


			if ( hashFeatures.ContainsKey( KCPD_FID_PS_JOB_EMAIL_NOTIFICATION_MODE ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_JOB_EMAIL_NOTIFICATION_MODE ];
				// The number is cast straight to the enum without a range check, so an unknown
				// number gives an unnamed enum value.
				retObj.JobEmailNotificationMode = (JobEmailNotificationTypes) Convert.ToInt32(fv.val);
			}
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_JOB_EMAIL_NOTIFICATION_EMAIL_ADDRESS ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_JOB_EMAIL_NOTIFICATION_EMAIL_ADDRESS ];
				// The address is copied as text with no format or length check.
				retObj.JobEmailNotificationAddress = fv.val;
			}
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_FRONT_PANEL_MESSAGE ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_FRONT_PANEL_MESSAGE ];
				// The same direct cast as the email mode: any integer is accepted, including one
				// with no named enum member.
				retObj.FrontPanelMode = (FontPanelMessageTypes) Convert.ToInt32(fv.val);
			}

			//	KCPD_FID_PS_ADMIN_PASSWORD				   = 3105;

			if ( hashFeatures.ContainsKey( KCPD_FID_PS_ADMIN_PASSWORD ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_ADMIN_PASSWORD ];

				retObj.PasswordProtectAdministratorSettings = false;

				if ( fv.val == "1" )
				{
					retObj.PasswordProtectAdministratorSettings = true;
				}
			}

			//	KCPD_FID_PS_SNMP_SETTINGS                 = 3106;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_SNMP_SETTINGS ) )
			{
				// Load always stores an SNMP object under this id, so this cast matches what the
				// table holds.
				SNMP fvs = (SNMP) hashFeatures[ KCPD_FID_PS_SNMP_SETTINGS ];

				// sdkresult is always set, because Load defaults it to "0" when the attribute is
				// missing.
				if ( Convert.ToInt32( fvs.sdkresult ) == 1 )
				{
					retObj.SNMPSettings.SdkStatus = true;
				}
				else
				{
					retObj.SNMPSettings.SdkStatus = false;
				}

				retObj.SNMPSettings.IsUseSnmpV3 = false;
				// Example: value "1" leaves IsUseSnmpV3 false and "2" sets it true. Non-numeric
				// text is never converted here, so it just reads as not v3.
				if ( fvs.val != "" && fvs.val == "2" )
				{
					retObj.SNMPSettings.IsUseSnmpV3 = true;
				}

				// Communities and credentials are copied as text. The password held in the file is
				// passed on unchanged.
				retObj.SNMPSettings.ReadCommunity = fvs.readcommunity;
				retObj.SNMPSettings.WriteCommunity = fvs.writecommunity;
				retObj.SNMPSettings.V3Username = fvs.username;
				retObj.SNMPSettings.V3Password = fvs.password;
				// Codes outside 1 and 2 still turn authentication on, but leave the method at its
				// default. Negative codes leave authentication at its default.
				if ( Convert.ToInt32( fvs.authentication ) > 0 ) 
				{
					retObj.SNMPSettings.V3Authentication = true;
					// Example: authentication "2" is greater than 0, so V3Authentication becomes
					// true, and the method becomes SHA.
					if ( Convert.ToInt32( fvs.authentication ) == 1 )
					{
						retObj.SNMPSettings.V3AuthenticationMethod = SNMPSettings.AuthProtocol.MD5;
					}
					if ( Convert.ToInt32( fvs.authentication ) == 2 )
					{
						retObj.SNMPSettings.V3AuthenticationMethod = SNMPSettings.AuthProtocol.SHA;
					}
				} 
				// Privacy follows the same pattern: codes above 0 turn encryption on, 1 selects
				// DES and 2 selects AES.
				if ( Convert.ToInt32( fvs.privacy ) > 0 ) 
				{
					retObj.SNMPSettings.V3Encryption = true;
					if ( Convert.ToInt32( fvs.privacy ) == 1 )
					{
						retObj.SNMPSettings.V3EncryptionType = SNMPSettings.PrivProtocol.DES;
					}
					if ( Convert.ToInt32( fvs.privacy ) == 2 )
					{
						retObj.SNMPSettings.V3EncryptionType = SNMPSettings.PrivProtocol.AES;
					}

				}
			}

			//	KCPD_FID_PS_GUILOCK_PASSWORD			   = 3114;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_GUILOCK_PASSWORD ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_GUILOCK_PASSWORD ];

				// The lock-security blocks below all follow the on/off rule: false unless the
				// value is exactly "1".
				retObj.LockSettings.PasswordSettings = false;

				if ( fv.val == "1" )
				{
					retObj.LockSettings.PasswordSettings = true;
				}
			}

			//	KCPD_FID_PS_LOCKSEC_BLACKNWHITE           = 3121;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_LOCKSEC_BLACKNWHITE ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_LOCKSEC_BLACKNWHITE ];

				retObj.LockSettings.BlackWhiteMode = false;

				if ( fv.val == "1" )
				{
					retObj.LockSettings.BlackWhiteMode = true;
				}
			}

			
			//	KCPD_FID_PS_LOCKSEC_ECOPRINT              = 3122;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_LOCKSEC_ECOPRINT ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_LOCKSEC_ECOPRINT ];

				retObj.LockSettings.LockEcoPrint = false;

				if ( fv.val == "1" )
				{
					retObj.LockSettings.LockEcoPrint = true;
				}
			}

						
			//	KCPD_FID_PS_LOCKSEC_DUPLEX                = 3123;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_LOCKSEC_DUPLEX ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_LOCKSEC_DUPLEX ];

				retObj.LockSettings.LockDuplex = false;

				if ( fv.val == "1" )
				{
					retObj.LockSettings.LockDuplex = true;
				}
			}

						
			//	KCPD_FID_PS_LOCKSEC_NUP                   = 3124;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_LOCKSEC_NUP ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_LOCKSEC_NUP ];

				retObj.LockSettings.LockMultiplePagesPerSheet = false;

				if ( fv.val == "1" )
				{
					retObj.LockSettings.LockMultiplePagesPerSheet = true;
				}
			}

						
			//	KCPD_FID_PS_LOCKSEC_ASSOCIATEPROFIL       = 3125;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_LOCKSEC_ASSOCIATEPROFIL ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_LOCKSEC_ASSOCIATEPROFIL ];

				retObj.LockSettings.LockProfileWithApplication = false;

				if ( fv.val == "1" )
				{
					retObj.LockSettings.LockProfileWithApplication = true;
				}
			}

						
			//	KCPD_FID_PS_LOCKSEC_JOBTAB                = 3126;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_LOCKSEC_JOBTAB ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_LOCKSEC_JOBTAB ];

				retObj.LockSettings.LockJobTab = false;

				if ( fv.val == "1" )
				{
					retObj.LockSettings.LockJobTab = true;
				}
			}

						
			//	KCPD_FID_PS_LOCKSEC_SECURITY              = 3127;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_LOCKSEC_SECURITY ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_LOCKSEC_SECURITY ];

				retObj.LockSettings.LockSecurity = false;

				if ( fv.val == "1" )
				{
					retObj.LockSettings.LockSecurity = true;
				}
			}

			//	KCPD_FID_PS_USER_LOGIN_SETTING			= 3111;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_USER_LOGIN_SETTING ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_USER_LOGIN_SETTING ];

				// Codes outside 0 to 4 match no type, yet any non-zero code sets EnableLogin.
				int iUSerLogin = Convert.ToInt32 ( fv.val );
				if ( iUSerLogin == KCPD_PRINTERSETUP_USERLOGIN_DISABLE )
				{
					retObj.LoginParams.LoginType = LoginParams.LoginTypes.Disable;
				}
				if ( iUSerLogin == KCPD_PRINTERSETUP_USERLOGIN_USESPECIFIC )
				{
					retObj.LoginParams.LoginType = LoginParams.LoginTypes.UseSpecific;
					// addiAttri1 and addiAttri2 are set by Load only when the value was 1 and the
					// attributes were present, so either may be null here.
					retObj.LoginParams.UserName = fv.addiAttri1;
					retObj.LoginParams.Password = fv.addiAttri2;
				}
				if ( iUSerLogin == KCPD_PRINTERSETUP_USERLOGIN_PROMPT )
				{
					retObj.LoginParams.LoginType = LoginParams.LoginTypes.PromptForLogin;
				}
				if ( iUSerLogin == KCPD_PRINTERSETUP_USERLOGIN_PROMPT_N_VALIDATE )
				{
					retObj.LoginParams.LoginType = LoginParams.LoginTypes.PromptForLoginAndValidate;
				}

				if ( iUSerLogin == KCPD_PRINTERSETUP_USERLOGIN_VERIFY_USER_N_PC )
				{
					retObj.LoginParams.LoginType = LoginParams.LoginTypes.VerifyLogin;
				}
				if ( iUSerLogin != KCPD_PRINTERSETUP_USERLOGIN_DISABLE )
				{
					retObj.LoginParams.EnableLogin = true;
				}				
				// Each list entry is cast to USERLOGINITEM. Load adds only that type under this
				// id, and users are copied whatever the login type.
				foreach ( object obj in fv.alList )
				{
					UserValue userValue = new UserValue ();

					userValue.LoginUserName = ( (USERLOGINITEM) obj ).userid;
					userValue.Password = ( (USERLOGINITEM) obj ).password;
					userValue.UserName = ( (USERLOGINITEM) obj ).username;

					retObj.LoginParams.Users.Add( userValue );

				}
			}

			//	KCPD_FID_PS_JOB_ACCOUNTING_SETTING		= 3109;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_JOB_ACCOUNTING_SETTING ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_JOB_ACCOUNTING_SETTING ];

				// Example: code 3 gives DisplayAccountList and code 4 gives
				// PromptForAccountIDAndValidate. Both are non-zero, so both also set
				// EnableAccounting.
				int iJobAccounting = Convert.ToInt32 ( fv.val );
				if ( iJobAccounting == KCPD_PRINTERSETUP_JOBACCOUNTING_DISABLE )
				{
					retObj.JobAccountingParams.AccountType = JobAccountingParams.AccountTypes.Disable;
				}
				if ( iJobAccounting == KCPD_PRINTERSETUP_JOBACCOUNTING_USESPECIFIC )
				{
					retObj.JobAccountingParams.AccountType = JobAccountingParams.AccountTypes.UseSpecificAccount;
					// addiAttri1 holds JobAccountingID only when Load saw value 1 and the
					// attribute was present. Otherwise AccountID receives null.
					retObj.JobAccountingParams.AccountID = fv.addiAttri1;
				}
				if ( iJobAccounting == KCPD_PRINTERSETUP_JOBACCOUNTING_PROMPTCODE )
				{
					retObj.JobAccountingParams.AccountType = JobAccountingParams.AccountTypes.PromptForAccountID;
				}
				if ( iJobAccounting == KCPD_PRINTERSETUP_JOBACCOUNTING_MANAGELIST_PROMPT )
				{
					retObj.JobAccountingParams.AccountType = JobAccountingParams.AccountTypes.PromptForAccountIDAndValidate;
				}
				if ( iJobAccounting == KCPD_PRINTERSETUP_JOBACCOUNTING_MANAGELIST )
				{
					retObj.JobAccountingParams.AccountType = JobAccountingParams.AccountTypes.DisplayAccountList;
				}

				if ( iJobAccounting == KCPD_PRINTERSETUP_JOBACCOUNTING_VERIFY_USER_N_PC )
				{
					retObj.JobAccountingParams.AccountType = JobAccountingParams.AccountTypes.VerifyUserPC;
				}
				if ( iJobAccounting != KCPD_PRINTERSETUP_JOBACCOUNTING_DISABLE )
				{
					retObj.JobAccountingParams.EnableAccounting = true;
				}				

				// Each list entry must be a JOBACCOUNTITEM, which Load guarantees for this id.
				foreach ( JOBACCOUNTITEM item in fv.alList )
				{
					AccountValue val = new AccountValue ();

					val.AccountID    = item.code;
					val.Description = item.description;

					// Each nested entry is cast to JOBACCOUNTITEMUSERNAME, and its user name is
					// added to the account in file order.
					foreach( object item2 in item.alItems )
					{
						string username = ( (JOBACCOUNTITEMUSERNAME) ( item2 ) ).username;
						val.UserNames.Add ( username );
					}

					retObj.JobAccountingParams.Accounts.Add ( val );
				}
				

			}

			return retObj;
		}

		public UserSettingsObject GetUserSettingsFeature()
		{
			// A fresh object is returned each time. Features missing from the table keep the
			// UserSettingsObject defaults.
			UserSettingsObject retObj = new UserSettingsObject ();
			FEATURE fv = null;
			
			//	FID_PS_USERNAME				   = 3200;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_USERNAME ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_USERNAME ];

				retObj.UserName = fv.val;
			}
			
			//	FID_PS_DEPARTMENT			  = 3201;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_DEPARTMENT ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_DEPARTMENT ];

				retObj.Department = fv.val;
			}
			
			//	FID_PS_UNITS					  = 3202;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_UNITS ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_UNITS ];

				retObj.Unit = UserSettingsObject.EUnit.eInches;
				// Example: "2" gives millimetres, while "0" and "1" both give inches. Non-numeric
				// text throws FormatException.
				if ( Convert.ToInt32 ( fv.val ) == KCPD_CPS_UNITS_MM )
				{
					retObj.Unit = UserSettingsObject.EUnit.eMillmeters;
				}
			}		
			
			//	FID_PS_LANGUAGE				   = 3203;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_LANGUAGE ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_LANGUAGE ];
				// Language 0 is treated as unset and keeps the UserSettingsObject default.
				if ( Convert.ToInt32 ( fv.val ) != 0 )
				{
					retObj.Language = (UserSettingsObject.ELanguage)Convert.ToInt32 ( fv.val );
				}
			}

			return retObj;

		}


		public PdlSettingsObject GetPdlSettingsFeature()
		{
			// A fresh object is filled from four features: GDI mode, selected PDL, the PDL list
			// and the per-PDL options.
			PdlSettingsObject retObj = new PdlSettingsObject ();
			FEATURE fv = null;

			//KCPD_FID_PS_GDI_MODE
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_GDI_MODE ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_GDI_MODE ];

				retObj.GdiCompatibleMode = false;

				if ( fv.val == "1" )
				{
					retObj.GdiCompatibleMode = true;
				}
			}

			//	FID_PS_PDL					   = 3300;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_PDL ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_PDL ];
				// The integer is cast to EPDLType with no range check.
				retObj.PdlType = (PdlSettingsObject.EPDLType) Convert.ToInt32 ( fv.val );
			}

			//	KCPD_FID_PDL_LIST						   
			if ( hashFeatures.ContainsKey( KCPD_FID_PDL_LIST ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PDL_LIST ];

				// Each entry is cast to PDLITEM and copied into a new PdlValue, so editing the
				// result leaves the table unchanged.
				foreach ( object obj in fv.alList )
				{
					PdlValue pdlValue = new PdlValue ();
					pdlValue.ID = ( (PDLITEM) obj ).id ;
					pdlValue.PDL = ( (PDLITEM) obj ).name ;
					retObj.PDLList.Add ( pdlValue );
				}
			}



			//	FID_PS_PDL_OPTIONS			   = 3302;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_PDL_OPTIONS ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_PDL_OPTIONS ];

				// Item ids are matched case-sensitively. Unknown ids are ignored. Boolean items
				// are true only when the value is 1.
				foreach ( PDLOPTION option in fv.alList )
				{
					PdlOption pOption = new PdlOption ();
					// Each option starts from a new PdlOption, so any item its pdl element lacks
					// keeps the PdlOption default.
					pOption.PdlType = (PdlSettingsObject.EPDLType) Convert.ToInt32 ( option.id );

					foreach ( PDLITEMOPTION item in option.alItems )
					{
						if ( item.id == "SkipPrintingBlankPages" )
						{
							// Example: value "1" gives true, while "0" and "2" give false.
							// Non-numeric text throws FormatException.
							pOption.SkipPrintingBlankPages = ( Convert.ToInt32( item.value ) == 1 ? true : false );
						}
						if ( item.id == "DisableMediaTypeSwitching" )
						{
							pOption.DisableMediaTypeSwitching = ( Convert.ToInt32( item.value ) == 1 ? true : false );
						}
						if ( item.id == "SmartDuplex" )
						{
							pOption.SmartDuplex = ( Convert.ToInt32( item.value ) == 1 ? true : false );
						}
						if ( item.id == "PrintArea" )
						{
							pOption.PrintArea = ( Convert.ToInt32( item.value ) == 1 ? true : false );
						}
						if ( item.id == "AllowPassthrough" )
						{
							pOption.AllowPassthrough = ( Convert.ToInt32( item.value ) == 1 ? true : false );
						}
						if ( item.id == "EmbedFonts" )
						{
							pOption.EmbedFonts = ( Convert.ToInt32( item.value ) == 1 ? true : false );
						}
						if ( item.id == "CompressData" )
						{
							pOption.CompressData = ( Convert.ToInt32( item.value ) == 1 ? true : false );
						}
						if ( item.id == "Security_Encryption" )
						{
							// The encryption and save-mode items are cast straight to their enums,
							// and the passwords and file name are copied as text.
							pOption.Security_Encryption = (PdlSettingsObject.EPDL_PDF_OPTION_ENCRYPTION) Convert.ToInt32( item.value );
						}
						if ( item.id == "Security_OwnerPassword" )
						{
							pOption.Security_OwnerPassword = item.value;
						}
						if ( item.id == "Security_UserPassword" )
						{
							pOption.Security_UserPassword = item.value;
						}
						if ( item.id == "PrintAndSave_SaveMode" )
						{
							pOption.PrintAndSave_SaveMode = (PdlSettingsObject.EPDL_PDF_OPTION_PRINTSAVE_SAVEMODE) Convert.ToInt32( item.value );
						}
						if ( item.id == "PrintAndSave_AutoSaveMode" )
						{
							pOption.PrintAndSave_AutoSaveMode = 
								(PdlSettingsObject.EPDL_PDF_OPTION_PRINTSAVE_AUTOSAVEMODE )Convert.ToInt32( item.value );
						}
						if ( item.id == "PrintAndSave_DefaultFilename" )
						{
							pOption.PrintAndSave_DefaultFilename = item.value;
						}
					}

					// Options are added in the order Load stored them, which is their order in the
					// file.
					retObj.PDLOptionList.Add ( pOption );
				}
			}

			return retObj;

		}

		public CompatibilitySettingsObject GetCompatibilitySettingsFeature()
		{
			// A fresh object holds the three compatibility flags and a copy of the bin list.
			// Features missing from the table keep the defaults.
			CompatibilitySettingsObject retObj = new CompatibilitySettingsObject ();
			FEATURE fv = null;

			//	FID_PS_FACE_UP_REVERSE = 3400;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_FACE_UP_REVERSE ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_FACE_UP_REVERSE ];

				retObj.DisableFaceUp = false;

				if ( fv.val == "1" )
				{
					retObj.DisableFaceUp = true;
				}
			}
	
			//	FID_PS_IGNORE_APP_COLLATE= 3401;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_IGNORE_APP_COLLATE ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_IGNORE_APP_COLLATE ];

				retObj.IgnoreAppCollate = false;

				if ( fv.val == "1" )
				{
					retObj.IgnoreAppCollate = true;
				}
			}
			//	FID_PS_COMBINE_SOURCE_MEDIA = 3402;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_COMBINE_SOURCE_MEDIA ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_COMBINE_SOURCE_MEDIA ];

				retObj.CombineSourceMediaList = false;

				if ( fv.val == "1" )
				{
					retObj.CombineSourceMediaList = true;
				}
			}
					
			//FID_PS_BIN_REASSIGN_LIST				   = 3404;
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_BIN_REASSIGN_LIST ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_BIN_REASSIGN_LIST ];
				// Entries are copied into new BINITEM objects, so editing the result leaves the
				// loaded table unchanged.
				foreach ( BINITEM item in fv.alList )
				{
					BINITEM bin = new BINITEM ();
					bin.id   = item.id ;
					bin.name = item.name ;
					bin.value = item.value ;

					retObj.BinList.Add ( bin );
				}
			}

			return retObj;

		}

		/// <summary>
		/// Both lists are rebuilt from the table. Each entry is cast to the type Load stored for
		/// that id.
		/// </summary>
		public DeviceOptionsObject GetDeviceOptionsObject()
		{
			DeviceOptionsObject retObj = new DeviceOptionsObject ();
			//KCPD_FID_PS_DEVICE_INFOTABLE 
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_DEVICE_INFOTABLE ) )
			{
				// Entries are copied, so the loaded table is not shared with the returned object.
				foreach ( DeviceOption devOption in ( (FEATURE)hashFeatures[ KCPD_FID_PS_DEVICE_INFOTABLE  ] ).alList )
				{
					DeviceOption itemO = new DeviceOption ();
					itemO.ID = devOption.ID;
					itemO.Name = devOption.Name;
					itemO.Value = devOption.Value;
					itemO.Confliction = devOption.Confliction;
					itemO.Requirement = devOption.Requirement;
					retObj.DeviceOptions.Add ( itemO );
				}
			}
					
			//KCPD_FID_PS_CUSTOM_BOX_LIST 
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_CUSTOM_BOX_LIST ) )
			{
				// Each entry is cast to CUSTOMBOXITEM, and its fields are copied into a new
				// CustomBox. isShared is already a bool from Load.
				foreach ( CUSTOMBOXITEM cbObj in ( (FEATURE)hashFeatures[ KCPD_FID_PS_CUSTOM_BOX_LIST  ] ).alList )
				{
					CustomBox itmeB = new CustomBox ();
					itmeB.ID = cbObj.id;
					itmeB.BoxName = cbObj.boxName;
					itmeB.BoxUsername = cbObj.boxUserName;
					itmeB.Password = cbObj.password;
					itmeB.IsShared = cbObj.isShared;
					retObj.CustomBoxes.Add ( itmeB );
				}
			}

			return retObj;
		}

		/// <summary>
		/// The install flag is only read here. CreateNKXP never writes it.
		/// </summary>
		public PolicyManagerObject GetPolicyManagerObject()
		{
			// The on/off flags use the exact-"1" rule. The text settings are copied unchanged, and
			// the coded settings accept only their listed numbers.
			PolicyManagerObject retObj = new PolicyManagerObject ();
			FEATURE fv = null;
			//	FID_PS_POLICY_MANAGER_INSTALL 
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_POLICY_MANAGER_INSTALL ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_POLICY_MANAGER_INSTALL ];

				retObj.IsPolicyManagerInstall = false;

				if ( fv.val == "1" )
				{
					retObj.IsPolicyManagerInstall = true;
				}
			}

			//	FID_PS_POLICY_MANAGER 
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_POLICY_MANAGER ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_POLICY_MANAGER ];

				retObj.PolicyManager = false;

				if ( fv.val == "1" )
				{
					retObj.PolicyManager = true;
				}
			}
			
			//	FID_PS_POLICY_MANAGER_USERNAME 
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_POLICY_MANAGER_USERNAME ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_POLICY_MANAGER_USERNAME ];

				retObj.UserName = fv.val;
			}

			//	FID_PS_POLICY_MANAGER_PASSWORD 
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_POLICY_MANAGER_PASSWORD ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_POLICY_MANAGER_PASSWORD ];

				retObj.Password = fv.val;
			}
			//	FID_PS_POLICY_MANAGER_SERVER 
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_POLICY_MANAGER_SERVER ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_POLICY_MANAGER_SERVER ];

				retObj.Server = fv.val;
			}
			//	FID_PS_POLICY_MANAGER_PORT 
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_POLICY_MANAGER_PORT ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_POLICY_MANAGER_PORT ];

				// The port is kept as text and is not checked as a number here.
				retObj.Port = fv.val;
			}
			
			//	FID_PS_POLICY_MANAGER_AUTHENT 
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_POLICY_MANAGER_AUTHENT ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_POLICY_MANAGER_AUTHENT ];

				// Codes other than 0 and 1 keep the default authentication.
				int authent =  Convert.ToInt32( fv.val );
				// Example: "1" gives WINDOWS, "0" gives SPECIFY, and "5" leaves Authent at its
				// default. Non-numeric text throws FormatException.
				if ( authent == KCPD_KMPM_AUTHENTICATION_SPECIFY )
				{
					retObj.Authent = PolicyManagerObject.AuthentTypes.SPECIFY;
				}
				if ( authent == KCPD_KMPM_AUTHENTICATION_WINDOWS )
				{
					retObj.Authent = PolicyManagerObject.AuthentTypes.WINDOWS;
				}
			}
			
			//	FID_PS_POLICY_MANAGER_NOTIFY 
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_POLICY_MANAGER_NOTIFY ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_POLICY_MANAGER_NOTIFY ];

				// Notification codes start at 1. A value of 0 or above 3 keeps the default.
				int notify =  Convert.ToInt32( fv.val );
				if ( notify == KCPD_KMPM_NOTIFICATION_POPUP )
				{
					retObj.Notify = PolicyManagerObject.NotificationTypes.POPUP;
				}
				if ( notify == KCPD_KMPM_NOTIFICATION_NOPOPUP_CONTINUE_PRINT )
				{
					retObj.Notify = PolicyManagerObject.NotificationTypes.NOPOPUP_CONTINUE_PRINT;
				}
				if ( notify == KCPD_KMPM_NOTIFICATION_NOPOPUP_CANCEL_PRINT )
				{
					retObj.Notify = PolicyManagerObject.NotificationTypes.NOPOPUP_CANCEL_PRINT;
				}
			}
			
			//	FID_PS_POLICY_MANAGER_DISPLAY_USER_ACCT_INFO 
			if ( hashFeatures.ContainsKey( KCPD_FID_PS_POLICY_MANAGER_DISPLAY_USER_ACCT_INFO ) )
			{
				fv = (FEATURE) hashFeatures[ KCPD_FID_PS_POLICY_MANAGER_DISPLAY_USER_ACCT_INFO ];

				retObj.DisplayUserAcctInfo = false;

				if ( fv.val == "1" )
				{
					retObj.DisplayUserAcctInfo = true;
				}
			}

			// Each call builds a new object, so two calls never share instances with each other or
			// with the table.
			return retObj;
		}
	}
}
