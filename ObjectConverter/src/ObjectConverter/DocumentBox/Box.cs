/*
 * Holds three separate lists of box information entries (user, confidential-fax-receive and easy)
 * and converts them to and from add_boxRequest XML files. The public setters replace a list's
 * contents and the getters hand out arrays built from it. On import, the lists are emptied in
 * act_preProcessDeserialize, every file whose name starts with box_information is queued as an
 * add_boxRequest, and each decoded request appends its entries to the list chosen by its type
 * field. On export, setSerializeInfo cuts each list into requests of up to 100 entries, with file
 * numbers that keep counting across the three types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using ObjectConverter.Common;
using ObjectConverter.Debug;
using ObjectConverter.HeaderConverter;

namespace ObjectConverter.DocumentBox
{
    /// <summary>
    /// Keeps user, confidential-fax and easy boxes in separate lists and exports them in files of
    /// at most 100 entries.
    /// </summary>
    public class Box : ObjectConverterBase
    {
        /// <summary>
        /// Upper bound on entries per exported file: with 250 user entries setSerializeInfo
        /// produces files holding 100, 100 and 50 entries.
        /// </summary>
        private const int box_num_at_one_file_ = 100;
        /// <summary>
        /// Filled either by setUserBox, which replaces the contents, or by USER requests on import,
        /// which append.
        /// </summary>
        private List<telbelia_box_information.BOX_INFORMATION_ENTRY> user_box_ = new List<telbelia_box_information.BOX_INFORMATION_ENTRY>();
        /// <summary>
        /// Filled by setFaxConfidentialBox or by FAX_CONFIDENTIAL_RX requests on import.
        /// </summary>
        private List<telbelia_box_information.BOX_INFORMATION_ENTRY> fax_confidential_box_ = new List<telbelia_box_information.BOX_INFORMATION_ENTRY>();
        /// <summary>
        /// Filled by setEasyBox or by EASY requests on import.
        /// </summary>
        private List<telbelia_box_information.BOX_INFORMATION_ENTRY> easy_box_ = new List<telbelia_box_information.BOX_INFORMATION_ENTRY>();
        /// <summary>
        /// ユーザボックス情報を保持
        /// </summary>
        /// <param name="user_box">ユーザボックス</param>
        public void setUserBox(telbelia_box_information.BOX_INFORMATION_ENTRY[] user_box)
        {
            // Clearing first makes this a replace rather than an append; an empty array leaves the
            // list empty, and a null array makes the foreach below throw.
            user_box_.Clear();
            foreach (telbelia_box_information.BOX_INFORMATION_ENTRY box in user_box)
            {
                user_box_.Add(box);
            }
        }

        /// <summary>
        /// 保持しているユーザボックス情報を取得
        /// </summary>
        /// <returns></returns>
        public telbelia_box_information.BOX_INFORMATION_ENTRY[] getUserBox()
        {
            // Returns a new array each time, but the entries themselves are shared.
            return user_box_.ToArray();
        }

        /// <summary>
        /// FAX機密受信ボックス情報を保持
        /// </summary>
        /// <param name="fax_confidential_box">FAX機密受信ボックス</param>
        public void setFaxConfidentialBox(telbelia_box_information.BOX_INFORMATION_ENTRY[] fax_confidential_box)
        {
            // Same replace pattern as setUserBox, for the confidential-fax list.
            fax_confidential_box_.Clear();
            foreach (telbelia_box_information.BOX_INFORMATION_ENTRY box in fax_confidential_box)
            {
                fax_confidential_box_.Add(box);
            }
        }

        /// <summary>
        /// 保持しているFAX機密受信ボックス情報を取得
        /// </summary>
        /// <returns></returns>
        public telbelia_box_information.BOX_INFORMATION_ENTRY[] getFaxConfidentialBox()
        {
            return fax_confidential_box_.ToArray();
        }

        /// <summary>
        /// かんたんボックス情報を保持
        /// </summary>
        /// <param name="easy_box">かんたんボックス</param>
        public void setEasyBox(telbelia_box_information.BOX_INFORMATION_ENTRY[] easy_box)
        {
            // Same replace pattern as setUserBox, for the easy list.
            easy_box_.Clear();
            foreach (telbelia_box_information.BOX_INFORMATION_ENTRY box in easy_box)
            {
                easy_box_.Add(box);
            }
        }

        /// <summary>
        /// 保持しているかんたんボックス情報を取得
        /// </summary>
        /// <returns></returns>
        public telbelia_box_information.BOX_INFORMATION_ENTRY[] getEasyBox()
        {
            return easy_box_.ToArray();
        }

        /// <summary>
        /// シリアライズ保持情報をクリア
        /// </summary>
        /// <returns></returns>
        protected override RETCODE act_preProcessDeserialize()
        {
            // act_notifyDeserializedObject only ever appends, so all three lists are emptied here
            // to keep a new import from adding onto entries already held.
            user_box_.Clear();
            fax_confidential_box_.Clear();
            easy_box_.Clear();

            return RETCODE.OK;
        }

        /// <summary>
        /// ヘッダ情報チェック
        /// </summary>
        /// <param name="info">ヘッダ情報</param>
        /// <returns></returns>
        protected override RETCODE act_checkHeaderInfo(HeaderInfoFull info)
        {
            RETCODE ret = RETCODE.ERR;

            // Only a document-box category with a BOX file type passes; any other pair is logged
            // and rejected.
            if (info.public_info.category_type == CATEGORY_TYPE.DOC_BOX)
            {
                if (info.public_info.file_type == FILE_TYPE.BOX)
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
        /// <param name="file_paths">ファイルパス</param>
        /// <param name="infos">デシリアライズ情報</param>
        /// <returns></returns>
        protected override RETCODE act_setDeserializationInfo(string[] file_paths, ref List<DeserializeInfo> infos)
        {
            // File names without the box_information prefix are only logged; the result stays OK,
            // so a stray file does not fail the whole import.
            RETCODE ret = RETCODE.OK;

            foreach (string path in file_paths)
            {
                string fileName = Path.GetFileName(path);
                // Every numbered box_information file matches this prefix.
                if (fileName.StartsWith("box_information"))
                {
                    // Every matching file is read as an add_boxRequest whatever box type it holds;
                    // the type inside the decoded request picks the target list later.
                    infos.Add(new DeserializeInfo(path, typeof(telbelia_box_information.add_boxRequest)));
                }
                else
                {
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

            // Any other root type is logged and leaves the result at ERR.
            if (info.xml_root_type == typeof(telbelia_box_information.add_boxRequest))
            {
                telbelia_box_information.add_boxRequest request = (telbelia_box_information.add_boxRequest)obj;
                // A request with null information adds nothing and returns ERR.
                if (request.information != null)
                {
                    // A box type not listed here adds nothing and returns ERR.
                    switch (request.type)
                    {
                        case telbelia_box_information.BOX_TYPE.USER:
                            // Entries are appended, so several files of one type, such as
                            // box_information1.xml and box_information2.xml both holding USER
                            // entries, join into one list in the order they are notified.
                            foreach (telbelia_box_information.BOX_INFORMATION_ENTRY entry in request.information)
                            {
                                user_box_.Add(entry);
                            }
                            ret = RETCODE.OK;
                            break;
                        case telbelia_box_information.BOX_TYPE.FAX_CONFIDENTIAL_RX:
                            foreach (telbelia_box_information.BOX_INFORMATION_ENTRY entry in request.information)
                            {
                                fax_confidential_box_.Add(entry);
                            }
                            ret = RETCODE.OK;
                            break;
                        case telbelia_box_information.BOX_TYPE.EASY:
                            foreach (telbelia_box_information.BOX_INFORMATION_ENTRY entry in request.information)
                            {
                                easy_box_.Add(entry);
                            }
                            ret = RETCODE.OK;
                            break;
                    }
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
            // base_num carries the file count across the three box types, so file numbers never
            // repeat.
            int base_num = 0;

            // Each step runs only if the previous one returned OK; setSerializeInfo as shown
            // always returns OK.
            if (ret == RETCODE.OK)
            {
                // This order fixes the numbering: with 150 user, 20 fax and 0 easy entries, USER
                // gets box_information1.xml and box_information2.xml, FAX_CONFIDENTIAL_RX gets
                // box_information3.xml, and the empty easy list adds no file.
                ret = setSerializeInfo(user_box_, ref infos, telbelia_box_information.BOX_TYPE.USER, ref base_num);
            }

            if (ret == RETCODE.OK)
            {
                ret = setSerializeInfo(fax_confidential_box_, ref infos, telbelia_box_information.BOX_TYPE.FAX_CONFIDENTIAL_RX, ref base_num);
            }

            if (ret == RETCODE.OK)
            {
                ret = setSerializeInfo(easy_box_, ref infos, telbelia_box_information.BOX_TYPE.EASY, ref base_num);
            }
            return ret;
        }

        /// <summary>
        /// シリアライズ情報を登録
        /// </summary>
        /// <param name="box">保持ボックス情報</param>
        /// <param name="infos">シリアライズ情報リスト</param>
        /// <param name="box_type">ボックスタイプ</param>
        /// <param name="num_base">登録済みボックスファイル数</param>
        /// <returns></returns>
        private RETCODE setSerializeInfo(List<telbelia_box_information.BOX_INFORMATION_ENTRY> box, ref List<SerializeInfo> infos, telbelia_box_information.BOX_TYPE box_type, ref int num_base)
        {
            RETCODE ret = RETCODE.OK;
            // pos is the index of the first entry not yet placed in a file; the loop ends once it
            // reaches box.Count, and an empty list makes no file.
            int	pos = 0;
            int register_file_count = 1;

            //1ファイルあたりの指定数ごとに分割して登録し、ファイル番号を増やす
            while(pos < box.Count)
            {
                int reg_num = 0;

                // Takes a full 100 while more than 100 remain, otherwise the remainder: with 230
                // entries reg_num is 100, 100, then 30, and with exactly 100 left the else branch
                // takes all 100.
                if (box.Count - pos > box_num_at_one_file_)
                {
                    reg_num = box_num_at_one_file_;
                }
                else
                {
                    reg_num = box.Count - pos;
                }

                telbelia_box_information.add_boxRequest request = new telbelia_box_information.add_boxRequest();
                request.type = box_type;
                // Each request gets its own array sized to reg_num, and CopyTo fills it from index
                // pos, so a file holds only its slice of the list.
                request.information = new telbelia_box_information.BOX_INFORMATION_ENTRY[reg_num];
                box.CopyTo(pos, request.information, 0, reg_num);
                // The file number is register_file_count + num_base: with num_base 2, this type's
                // first file is box_information3.xml and its second box_information4.xml.
                SerializeInfo tempInfo = new SerializeInfo("box_information" + (register_file_count + num_base).ToString() + ".xml", request, typeof(telbelia_box_information.add_boxRequest), XmlNameSpaceDefine.BoxInformation);
                infos.Add(tempInfo);
                register_file_count++;

                // Advancing by reg_num makes pos land exactly on box.Count after the last slice.
                pos = pos + reg_num;
            }

            // register_file_count starts at 1, so the number of files added is register_file_count
            // - 1.
            num_base = num_base + (register_file_count - 1);

            return ret;
        }

    }
}
