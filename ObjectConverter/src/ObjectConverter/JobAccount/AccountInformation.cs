/*
 * Holds a list of weldatro.ACCOUNT_INFORMATION_ENTRY items and converts it to and from
 * account_information XML files through the ObjectConverterBase hooks. act_preProcessDeserialize
 * clears the list, and act_notifyDeserializedObject appends the entries of each decoded
 * add_account_informationRequest in the order the objects arrive. Saving splits the list into
 * requests of at most 50 entries, one numbered file each.
 */
using System.Collections.Generic;
using System.IO;
using ObjectConverter.Debug;
using ObjectConverter.HeaderConverter;
using ObjectConverter.Common;

namespace ObjectConverter.JobAccount
{
    public class AccountInformation : ObjectConverterBase
    {
        // -- １ファイル当りのアカウント数 --
        private const int acc_num_at_one_file_ = 50;

        // -- アカウント情報 --
        private List<weldatro.ACCOUNT_INFORMATION_ENTRY> info_ = new List<weldatro.ACCOUNT_INFORMATION_ENTRY>();


        // -- PUBLIC --
        //
        // 概要：アカウント情報を設定
        // 引数：info（設定するアカウント情報）
        // 戻値：無し
        //
        public void setAccountInformation(weldatro.ACCOUNT_INFORMATION_ENTRY[] info)
        {
            // Replaces the held list with the entries of info in order; the array itself is not
            // kept, so later reassignments of its slots do not reach info_.
            info_.Clear();

            foreach (weldatro.ACCOUNT_INFORMATION_ENTRY entry in info)
            {
                info_.Add(entry);
            }
        }

        //
        // 概要：アカウント情報を取得
        // 引数：無し
        // 戻値：アカウント情報
        //
        public weldatro.ACCOUNT_INFORMATION_ENTRY[] getAccountInformation()
        {
            // Returns a new array on every call, so resizing it or reassigning its slots does not
            // change info_.
            return info_.ToArray();
        }


        // -- PROTECTED --
        //
        // 概要：復号前処理
        // 引数：無し
        // 戻値：RETCODE
        //
        protected override RETCODE act_preProcessDeserialize()
        {
            // -- 格納されているアカウント情報をクリア --
            info_.Clear();

            return RETCODE.OK;
        }

        //
        // 概要：ヘッダー情報チェック
        // 引数：info（ヘッダー情報）
        // 戻値：RETCODE
        //
        protected override RETCODE act_checkHeaderInfo(HeaderInfoFull info)
        {
            RETCODE ret = RETCODE.ERR;

            // A header passes only with category DEPARTMENT and file type ACCOUNT_INFORMATION; any
            // other value is logged and gives ERR.
            if (info.public_info.category_type == CATEGORY_TYPE.DEPARTMENT)
            {
                if (info.public_info.file_type == FILE_TYPE.ACCOUNT_INFORMATION)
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
        // 引数：file_paths（入力ファイル一覧）
        //       infos（復号情報）
        // 戻値：RETCODE
        //
        protected override RETCODE act_setDeserializationInfo(string[] file_paths, ref List<DeserializeInfo> infos)
        {
            RETCODE ret = RETCODE.OK;

            foreach (string file_path in file_paths)
            {
                string file_name = Path.GetFileName(file_path);

                // The prefix covers the numbered names act_setSerializationInfo produces, such as
                // account_information1.xml; other names are skipped with a warning and the result
                // stays OK.
                if (file_name.StartsWith("account_information"))
                {
                    infos.Add(new DeserializeInfo(file_path, typeof(weldatro.add_account_informationRequest)));
                }
                else
                {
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

            if (info.xml_root_type == typeof(weldatro.add_account_informationRequest))
            {
                weldatro.add_account_informationRequest m = (weldatro.add_account_informationRequest)obj;

                // Entries are appended, so several files build one list; a request without
                // account_information returns ERR and adds nothing.
                if (m.account_information != null)
                {
                    foreach (weldatro.ACCOUNT_INFORMATION_ENTRY entry in m.account_information)
                    {
                        info_.Add(entry);
                    }

                    ret = RETCODE.OK;
                }
            }
            else
            {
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

            // An empty list adds no request at all, so no account_information file is produced.
            if (info_.Count > 0)
            {
                int start_pos = 0;
                int file_index = 1;

                while (start_pos < info_.Count)
                {
                    int acc_num = 0;
                    // Each pass takes 50 entries or whatever remains. With 120 entries the files
                    // are account_information1.xml with items 0 to 49, account_information2.xml
                    // with 50 to 99 and account_information3.xml with the last 20.
                    if ((info_.Count - start_pos) > acc_num_at_one_file_)
                    {
                        acc_num = acc_num_at_one_file_;
                    }
                    else
                    {
                        acc_num = (info_.Count - start_pos);
                    }


                    // --シリアライズ用情報作成（リクエスト）--
                    weldatro.add_account_informationRequest request = new weldatro.add_account_informationRequest();

                    request.account_information = new weldatro.ACCOUNT_INFORMATION_ENTRY[acc_num];
                    // Each request gets its own array filled from start_pos, and start_pos then
                    // moves by acc_num, so no entry is written twice or skipped.
                    info_.CopyTo(start_pos, request.account_information, 0, acc_num);

                    SerializeInfo item = new SerializeInfo("account_information" + file_index.ToString() + ".xml",
                        request, typeof(weldatro.add_account_informationRequest), XmlNameSpaceDefine.AccountManagement);
                    infos.Add(item);

                    ++file_index;
                    start_pos += acc_num;
                }
            }

            return ret;
        }


    }
}
