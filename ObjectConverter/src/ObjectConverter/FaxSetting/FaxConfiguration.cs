/*
 * Holds the fax settings as five FAX_SETTING_ENTRY objects, one per section type, used for export,
 * plus fax_setting_all, which gathers the sections read on import. getFaxSettingEntry for a
 * section type resets that section's sub-entries to new empty objects and returns the held object
 * itself, so the caller fills it in place; setFaxSettingEntry swaps in a whole object instead.
 * act_setSerializationInfo writes five set_fax_configurationRequest files, each tagged with its
 * section type. On import, files matching five name prefixes are read as that same request type,
 * and each decoded request copies only the section named by its type into fax_setting_all, which a
 * caller reads back through getFaxSettingEntry with a type outside the five sections.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ObjectConverter.Common;
using ObjectConverter.Debug;
using ObjectConverter.HeaderConverter;


namespace ObjectConverter.FaxSetting
{
	/// <summary>
	/// Holds the fax settings as five separately typed sections for export, plus fax_setting_all,
	/// which collects the sections read on import.
	/// </summary>
	public class FaxConfiguration:ObjectConverterBase
	{
		/// <summary>
		/// Source of the COMMON_SETTING export file; getFaxSettingEntry(COMMON_SETTING) resets its
		/// common_setting and returns this same object.
		/// </summary>
		private pritano.FAX_SETTING_ENTRY fax_setting_common = new pritano.FAX_SETTING_ENTRY();
		private pritano.FAX_SETTING_ENTRY fax_setting_fax_detail = new pritano.FAX_SETTING_ENTRY();
		private pritano.FAX_SETTING_ENTRY fax_setting_fax_country_setting = new pritano.FAX_SETTING_ENTRY();
		private pritano.FAX_SETTING_ENTRY fax_setting_fax_forward_setting = new pritano.FAX_SETTING_ENTRY();
		private pritano.FAX_SETTING_ENTRY fax_setting_fax_restriction_setting = new pritano.FAX_SETTING_ENTRY();
        /// <summary>
        /// Import target: act_notifyDeserializedObject writes one section into it per file, and
        /// getFaxSettingEntry or setFaxSettingEntry reach it with any type outside the five
        /// sections.
        /// </summary>
        private pritano.FAX_SETTING_ENTRY fax_setting_all = new pritano.FAX_SETTING_ENTRY();
		/// <summary>
		/// FAX設定情報を取得
		/// </summary>
		/// <param name="type">FAX設定情報の種類</param>
		/// <returns>FAX設定情報</returns>
		public pritano.FAX_SETTING_ENTRY getFaxSettingEntry(pritano.FAX_SETTING_ENTRY_TYPE type)
		{
			pritano.FAX_SETTING_ENTRY ret = new pritano.FAX_SETTING_ENTRY();

			switch (type)
			{
				case pritano.FAX_SETTING_ENTRY_TYPE.COMMON_SETTING:
					// Every call replaces common_setting and its four sub-entries with new empty
					// objects, dropping any values filled before, then returns the held object
					// itself; what the caller fills in is what act_setSerializationInfo later
					// writes.
					fax_setting_common.common_setting = new pritano.FAX_COMMON_SETTING_ENTRY();
					fax_setting_common.common_setting.local_fax_name = new pritano.LOCAL_FAX_NAME_ENTRY();
					fax_setting_common.common_setting.local_fax_name_for_communication = new pritano.LOCAL_FAX_NAME_FOR_COMMUNICATION_ENTRY();
					fax_setting_common.common_setting.tti_setting = new pritano.TTI_SETTING_ENTRY();
					fax_setting_common.common_setting.output_setting = new pritano.OUTPUT_SETTING_ENTRY();
					ret = fax_setting_common;
					break;
				case pritano.FAX_SETTING_ENTRY_TYPE.FAX_SETTING:
					// Same pattern for the fax detail section: all sub-entries are new, so calling
					// this twice wipes whatever was set after the first call.
					fax_setting_fax_detail.fax_setting = new pritano.FAX_DETAIL_ENTRY();
					fax_setting_fax_detail.fax_setting.local_phone_number = new pritano.LOCAL_PHONE_NUMBER_SETTING_ENTRY();
					fax_setting_fax_detail.fax_setting.fax_line = new pritano.FAX_LINE_SETTING_ENTRY();
					fax_setting_fax_detail.fax_setting.bell_setting = new pritano.BELL_SETTING_ENTRY();
					fax_setting_fax_detail.fax_setting.dial_in = new pritano.DIAL_IN_SETTING_ENTRY();
					fax_setting_fax_detail.fax_setting.unusable_time_setting = new pritano.UNUSABLE_TIME_SETTING_ENTRY();
					fax_setting_fax_detail.fax_setting.encrypt_receive = new pritano.ENCRYPT_RECEIVE_ENTRY();
					// The encryption key list starts as an empty array rather than null.
					fax_setting_fax_detail.fax_setting.encryption_key_setting = new pritano.ENCRYPTION_KEY_ENTRY[0];
					fax_setting_fax_detail.fax_setting.number_display = new pritano.NUMBER_DISPLAY_ENTRY();
					fax_setting_fax_detail.fax_setting.ecm_tx = new pritano.ECM_TX_ENTRY();
					fax_setting_fax_detail.fax_setting.tx_start_speed = new pritano.TX_START_SPEED_ENTRY();
					fax_setting_fax_detail.fax_setting.ecm_rx = new pritano.ECM_RX_ENTRY();
					fax_setting_fax_detail.fax_setting.rx_start_speed = new pritano.RX_START_SPEED_ENTRY();
					ret = fax_setting_fax_detail;
					break;
				case pritano.FAX_SETTING_ENTRY_TYPE.FAX_COUNTRY_SETTING:
					// The country, forward and restriction sections each get just one new entry
					// object and no nested sub-entries.
					fax_setting_fax_country_setting.fax_country_setting = new pritano.FAX_COUNTRY_SETTING_ENTRY();
					ret = fax_setting_fax_country_setting;
					break;
				case pritano.FAX_SETTING_ENTRY_TYPE.FAX_FORWARD_SETTING:
					fax_setting_fax_forward_setting.fax_forward_setting = new pritano.FAX_FORWARD_SETTING_ENTRY();
					ret = fax_setting_fax_forward_setting;
					break;
				case pritano.FAX_SETTING_ENTRY_TYPE.FAX_RESTRICTION_SETTING:
					fax_setting_fax_restriction_setting.fax_restriction_setting = new pritano.FAX_RESTRICTION_ENTRY();
					ret = fax_setting_fax_restriction_setting;
					break;
				// Any type not listed returns fax_setting_all without resetting it.
				default:
					ret = fax_setting_all;
					break;
			}
			return ret;
		}

		/// <summary>
		/// FAX設定情報を設定
		/// </summary>
		/// <param name="fax_setting_entry">FAX設定情報</param>
		/// <param name="type">FAX設定情報の種類</param>
		public void setFaxSettingEntry(pritano.FAX_SETTING_ENTRY fax_setting_entry, pritano.FAX_SETTING_ENTRY_TYPE type)
		{
			// Stores the given object itself for that type; a later getFaxSettingEntry with the
			// same type resets the sub-entries inside this very object.
			switch (type)
			{
				case pritano.FAX_SETTING_ENTRY_TYPE.COMMON_SETTING:
					fax_setting_common = fax_setting_entry;
					break;
				case pritano.FAX_SETTING_ENTRY_TYPE.FAX_SETTING:
					fax_setting_fax_detail = fax_setting_entry;
					break;
				case pritano.FAX_SETTING_ENTRY_TYPE.FAX_COUNTRY_SETTING:
					fax_setting_fax_country_setting = fax_setting_entry;
					break;
				case pritano.FAX_SETTING_ENTRY_TYPE.FAX_FORWARD_SETTING:
					fax_setting_fax_forward_setting = fax_setting_entry;
					break;
				case pritano.FAX_SETTING_ENTRY_TYPE.FAX_RESTRICTION_SETTING:
					fax_setting_fax_restriction_setting = fax_setting_entry;
					break;
				// Any type outside the five sections replaces fax_setting_all, the object that
				// imports write into, so sections gathered from earlier files are dropped.
				default:
					fax_setting_all = fax_setting_entry;
					break;
			}
		}

        /// <summary>
        /// ヘッダ情報チェック
        /// </summary>
        /// <param name="info">ヘッダ情報</param>
        /// <returns></returns>
        protected override RETCODE act_checkHeaderInfo(HeaderInfoFull info)
        {
            RETCODE ret = RETCODE.ERR;

            // Only a fax-setting category with a fax-setting file type passes; any other pair is
            // logged and rejected.
            if (info.public_info.category_type == CATEGORY_TYPE.FAX_SETTING)
            {
                if (info.public_info.file_type == FILE_TYPE.FAX_SETTING)
                {
                    ret = RETCODE.OK;
                }
                else
                {
                    Log.e("File type error [{0}]", info.public_info.file_type);
                }
            }
            else
            {
                Log.e("Category type error [{0}]", info.public_info.category_type);
            }

            return ret;
        }

        /// <summary>
        /// XMLデシリアライズ設定
        /// </summary>
        /// <param name="file_names">ファイル名</param>
        /// <param name="infos">デシリアライズ情報</param>
        /// <returns></returns>
        protected override RETCODE act_setDeserializationInfo(string[] file_names, ref List<DeserializeInfo> infos)
        {
            // All five prefixes map to the same root type; the section is later told apart by the
            // request's type field, not by the file name.
            RETCODE ret = RETCODE.OK;

            foreach (string path in file_names)
            {
                string fileName = Path.GetFileName(path);
                // None of these prefixes is a prefix of another (after FAX_ the names go on with
                // S, C, F or R), so each exported file name lands in exactly one branch.
                if (fileName.StartsWith("fax_configurationCOMMON_SETTING"))
                {
                    infos.Add(new DeserializeInfo(path, typeof(pritano.set_fax_configurationRequest)));
                }
                else if (fileName.StartsWith("fax_configurationFAX_SETTING"))
                {
                    infos.Add(new DeserializeInfo(path, typeof(pritano.set_fax_configurationRequest)));
                }
                else if (fileName.StartsWith("fax_configurationFAX_COUNTRY_SETTING"))
                {
                    infos.Add(new DeserializeInfo(path, typeof(pritano.set_fax_configurationRequest)));
                }
                else if (fileName.StartsWith("fax_configurationFAX_FORWARD_SETTING"))
                {
                    infos.Add(new DeserializeInfo(path, typeof(pritano.set_fax_configurationRequest)));
                }
                else if (fileName.StartsWith("fax_configurationFAX_RESTRICTION_SETTING"))
                {
                    infos.Add(new DeserializeInfo(path, typeof(pritano.set_fax_configurationRequest)));
                }
                else
                {
                    // Unmatched names are only logged and the result stays OK.
                    Log.w("unknown file name [{0}]", fileName);
                }
            }

            return ret;
        }

        /// <summary>
        /// デシリアライズ結果書込み
        /// </summary>
        /// <param name="obj">デシリアライズ結果</param>
        /// <param name="info">デシリアライズ情報</param>
        /// <returns></returns>
        protected override RETCODE act_notifyDeserializedObject(object obj, DeserializeInfo info)
        {
            RETCODE ret = RETCODE.ERR;
			

            if (info.xml_root_type == typeof(pritano.set_fax_configurationRequest))
            {
                pritano.set_fax_configurationRequest request = (pritano.set_fax_configurationRequest)obj;
                // A request with no fax_configuration leaves the stored data unchanged and returns
                // ERR.
                if (request.fax_configuration != null)
                {
                    // Only the section named by type is copied; the request's other sections are
                    // ignored, sections stored from earlier files stay in fax_setting_all, and a
                    // second file of the same type overwrites the earlier copy of that section.
                    switch(request.type)
                    {
                        case pritano.FAX_SETTING_ENTRY_TYPE.FAX_SETTING:
                            fax_setting_all.fax_setting = request.fax_configuration.fax_setting;
                            break;
                        case pritano.FAX_SETTING_ENTRY_TYPE.FAX_COUNTRY_SETTING:
                            fax_setting_all.fax_country_setting = request.fax_configuration.fax_country_setting;
                            break;
                        case pritano.FAX_SETTING_ENTRY_TYPE.FAX_FORWARD_SETTING:
                            fax_setting_all.fax_forward_setting = request.fax_configuration.fax_forward_setting;
                            break;
                        case pritano.FAX_SETTING_ENTRY_TYPE.FAX_RESTRICTION_SETTING:
                            fax_setting_all.fax_restriction_setting = request.fax_configuration.fax_restriction_setting;
                            break;
                        // COMMON_SETTING and any unlisted type fill common_setting.
                        default:
                            fax_setting_all.common_setting = request.fax_configuration.common_setting;
                            break;
                    }
					// OK is returned for any non-null fax_configuration, even when the copied
					// section itself is null.
					ret = RETCODE.OK;
                }
            }
            else
            {
                Log.w("unknown root type [{0}]", info.xml_root_type);
            }

            return ret;
        }


        /// <summary>
        /// XMLシリアライズリスト作成
        /// </summary>
        /// <param name="infos">シリアライズ情報リスト</param>
        /// <returns></returns>
        protected override RETCODE act_setSerializationInfo(ref List<SerializeInfo> infos)
        {
            RETCODE ret = RETCODE.OK;

            // With a null list nothing is added and OK is still returned.
            if (infos != null)
            {
                // Each of the five requests pairs a section type with the held entry for that
                // section; the type written here is what act_notifyDeserializedObject switches on
                // when the file is read back.
                pritano.set_fax_configurationRequest common_info = new pritano.set_fax_configurationRequest();
                common_info.type = pritano.FAX_SETTING_ENTRY_TYPE.COMMON_SETTING;
                common_info.fax_configuration = fax_setting_common;
                // The file name starts with the matching import prefix, so
                // act_setDeserializationInfo accepts the exported file.
                SerializeInfo commonTempInfo = new SerializeInfo("fax_configurationCOMMON_SETTING.xml", common_info, typeof(pritano.set_fax_configurationRequest), XmlNameSpaceDefine.FaxSetting);
                infos.Add(commonTempInfo);

                pritano.set_fax_configurationRequest fax_info = new pritano.set_fax_configurationRequest();
                fax_info.type = pritano.FAX_SETTING_ENTRY_TYPE.FAX_SETTING;
                fax_info.fax_configuration = fax_setting_fax_detail;
                SerializeInfo faxTempInfo = new SerializeInfo("fax_configurationFAX_SETTING.xml", fax_info, typeof(pritano.set_fax_configurationRequest), XmlNameSpaceDefine.FaxSetting);
                infos.Add(faxTempInfo);

                pritano.set_fax_configurationRequest faxcountry_info = new pritano.set_fax_configurationRequest();
                faxcountry_info.type = pritano.FAX_SETTING_ENTRY_TYPE.FAX_COUNTRY_SETTING;
                faxcountry_info.fax_configuration = fax_setting_fax_country_setting;
                SerializeInfo faxCountryTempInfo = new SerializeInfo("fax_configurationFAX_COUNTRY_SETTING.xml", faxcountry_info, typeof(pritano.set_fax_configurationRequest), XmlNameSpaceDefine.FaxSetting);
                infos.Add(faxCountryTempInfo);

                pritano.set_fax_configurationRequest fax_forward_info = new pritano.set_fax_configurationRequest();
                fax_forward_info.type = pritano.FAX_SETTING_ENTRY_TYPE.FAX_FORWARD_SETTING;
                fax_forward_info.fax_configuration = fax_setting_fax_forward_setting;
                SerializeInfo faxForwardTempInfo = new SerializeInfo("fax_configurationFAX_FORWARD_SETTING.xml", fax_forward_info, typeof(pritano.set_fax_configurationRequest), XmlNameSpaceDefine.FaxSetting);
                infos.Add(faxForwardTempInfo);

                pritano.set_fax_configurationRequest fax_restriction_info = new pritano.set_fax_configurationRequest();
                fax_restriction_info.type = pritano.FAX_SETTING_ENTRY_TYPE.FAX_RESTRICTION_SETTING;
                fax_restriction_info.fax_configuration = fax_setting_fax_restriction_setting;
                SerializeInfo faxRestrictionTempInfo = new SerializeInfo("fax_configurationFAX_RESTRICTION_SETTING.xml", fax_restriction_info, typeof(pritano.set_fax_configurationRequest), XmlNameSpaceDefine.FaxSetting);
                // Files are queued in the order common, fax detail, country, forward, restriction.
                infos.Add(faxRestrictionTempInfo);
            }

            return ret;
        }
	}
}
