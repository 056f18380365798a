/*
 * Converts two account settings between objects and XML request files through the
 * ObjectConverterBase hooks. Account management travels in account_configuration files as
 * weldatro.set_account_configurationRequest, and the job accounting setting travels in
 * system_settingJOB_ACCOUNTING files as fennero.set_system_settingRequest.
 * act_setDeserializationInfo maps each input file to its root type by name prefix.
 * act_notifyDeserializedObject stores the matching part of each decoded object, and
 * act_setSerializationInfo builds the two requests from the held fields.
 */
using System.Collections.Generic;
using System.IO;
using ObjectConverter.Debug;
using ObjectConverter.HeaderConverter;
using ObjectConverter.Common;

namespace ObjectConverter.JobAccount
{
    public class AccountConfiguration : ObjectConverterBase
    {
        // -- アカウント管理 --
        private weldatro.ACCOUNT_MANAGEMENT_ENTRY management_ = new weldatro.ACCOUNT_MANAGEMENT_ENTRY();

        // -- アカウント集計 --
        private fennero.SYSTEM_SETTING_ENTRY system_setting_ = new fennero.SYSTEM_SETTING_ENTRY();


        // -- PUBLIC --
        //
        // 概要：アカウント管理を設定
        // 引数：management（設定するアカウント管理）
        // 戻値：無し
        //
        public void setAccountManagement(weldatro.ACCOUNT_MANAGEMENT_ENTRY management)
        {
            // null is accepted here and is then returned by getAccountManagement.
            management_ = management;
        }

        //
        // 概要：アカウント管理を取得
        // 引数：無し
        // 戻値：アカウント管理（未設定はNULL）
        //
        public weldatro.ACCOUNT_MANAGEMENT_ENTRY getAccountManagement()
        {
            // Returns the instance created with the field until setAccountManagement or a loaded
            // file replaces it, so it is null only after null was set.
            return management_;
        }

        //
        // 概要：アカウント集計を設定
        // 引数：job_acc_setting（設定するアカウント集計）
        // 戻値：無し
        //
        public void setJobAccountingSetting(fennero.JOB_ACCOUNTING_SETTING_ENTRY job_acc_setting)
        {
            // Only the job_accounting_setting part of system_setting_ is held and written; this
            // class sets no other part of that entry.
            system_setting_.job_accounting_setting = job_acc_setting;
        }

        //
        // 概要：アカウント集計を取得
        // 引数：無し
        // 戻値：アカウント集計（未設定はNULL）
        //
        public fennero.JOB_ACCOUNTING_SETTING_ENTRY getJobAccountingSetting()
        {
            return system_setting_.job_accounting_setting;
        }


        // -- PROTECTED --
        //
        // 概要：ヘッダー情報チェック
        // 引数：info（ヘッダー情報）
        // 戻値：RETCODE
        //
        protected override RETCODE act_checkHeaderInfo(HeaderInfoFull info)
        {
            RETCODE ret = RETCODE.ERR;

            // Both the category and the file type must match; any other pair is logged and rejected.
            if (info.public_info.category_type == CATEGORY_TYPE.DEPARTMENT)
            {
                if (info.public_info.file_type == FILE_TYPE.ACCOUNT_CONFIGURATION)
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

        //
        // 概要：復号情報設定
        // 引数：files_path（入力ファイル一覧）
        //       infos（復号情報）
        // 戻値：RETCODE
        //
        protected override RETCODE act_setDeserializationInfo(string[] files_path, ref List<DeserializeInfo> infos)
        {
            RETCODE ret = RETCODE.OK;

            foreach (string file_path in files_path)
            {
                // Only the file name is tested, case-sensitively, so the directory does not
                // matter; the names act_setSerializationInfo produces start with these prefixes,
                // which lets written files be read back.
                string file_name = Path.GetFileName(file_path);

                // -- アカウント管理 --
                if (file_name.StartsWith("account_configuration"))
                {
                    infos.Add(new DeserializeInfo(file_path, typeof(weldatro.set_account_configurationRequest)));
                }
                // -- アカウント集計 --
                else if (file_name.StartsWith("system_settingJOB_ACCOUNTING"))
                {
                    infos.Add(new DeserializeInfo(file_path, typeof(fennero.set_system_settingRequest)));
                }
                else
                {
                    // Unknown files are skipped with a warning and do not change the OK result.
                    Log.w("unknown file name [{0}]", file_name);
                    continue;
                }
            }

            return ret;
        }

        //
        // 概要：復号済みオブジェクト通知
        // 引数：obj（オブジェクト）
        //       info（復号情報）
        // 戻値：RETCODE
        //
        protected override RETCODE act_notifyDeserializedObject(object obj, DeserializeInfo info)
        {
            RETCODE ret = RETCODE.ERR;

            // ---- アカウント管理 ----
            if (info.xml_root_type == typeof(weldatro.set_account_configurationRequest))
            {
                // obj is cast to the root type recorded for its file, and a later file of the same
                // kind replaces the value taken from an earlier one.
                weldatro.set_account_configurationRequest m = (weldatro.set_account_configurationRequest)obj;

                // A request without account_management returns ERR and leaves management_
                // unchanged.
                if (m.account_management != null)
                {
                    management_ = m.account_management;

                    ret = RETCODE.OK;
                }
            }
            // ---- アカウント集計 ----
            else if (info.xml_root_type == typeof(fennero.set_system_settingRequest))
            {
                fennero.set_system_settingRequest m = (fennero.set_system_settingRequest)obj;

                // Likewise, a missing job_accounting_setting returns ERR and keeps the earlier
                // value.
                if (m.information.job_accounting_setting != null)
                {
                    system_setting_.job_accounting_setting = m.information.job_accounting_setting;
                    ret = RETCODE.OK;
                }
            }
            else
            {
                // Any other root type returns ERR.
                Log.w("unknown root type [{0}]", info.xml_root_type);
            }

            return ret;
        }

        //
        // 概要：暗号化情報取得
        // 引数：infos（暗号化情報）
        // 戻値：RETCODE
        //
        protected override RETCODE act_setSerializationInfo(ref List<SerializeInfo> infos)
        {
            RETCODE ret = RETCODE.OK;

            // ---- アカウント管理 ----
            weldatro.set_account_configurationRequest request = new weldatro.set_account_configurationRequest();

            // --シリアライズ用情報作成（リクエスト）--
            request.account_management = management_;

            // Both requests are added even if the held values were never set, so infos always
            // gains these two entries.
            SerializeInfo item = new SerializeInfo("account_configuration.xml",
                request, typeof(weldatro.set_account_configurationRequest), XmlNameSpaceDefine.AccountManagement);
            infos.Add(item);

            // ---- アカウント集計 ----
            fennero.set_system_settingRequest request2 = new fennero.set_system_settingRequest();

            // --シリアライズ用情報作成（リクエスト）--
            request2.information = new fennero.SYSTEM_SETTING_ENTRY();
            // The fresh SYSTEM_SETTING_ENTRY carries only job_accounting_setting, and type is set
            // to the JOB_ACCOUNTING kind.
            request2.type = fennero.SYSTEM_SETTING_ENTRY_TYPE.JOB_ACCOUNTING;
            request2.information.job_accounting_setting = system_setting_.job_accounting_setting;

            SerializeInfo item2 = new SerializeInfo("system_settingJOB_ACCOUNTING.xml",
                request2, typeof(fennero.set_system_settingRequest), XmlNameSpaceDefine.DeviceSetting);
            infos.Add(item2);

            return ret;
        }


    }
}
