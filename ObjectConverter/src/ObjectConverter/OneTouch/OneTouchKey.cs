/*
 * Holds two lists, one-touch key entries and individual-address one-touch key entries, and
 * converts them to and from XML request files through the ObjectConverterBase hooks.
 * act_preProcessDeserialize clears both lists. Each input file is routed by its name prefix to
 * add_one_touch_keyRequest or import_individual_one_touch_key_listRequest, and
 * act_notifyDeserializedObject appends the decoded entries to the matching list. Saving splits
 * each list separately into numbered files of at most 50 entries.
 */
using System.Collections.Generic;
using System.IO;
using ObjectConverter.Debug;
using ObjectConverter.HeaderConverter;
using ObjectConverter.Common;

namespace ObjectConverter.OneTouch
{
    public class OneTouchKey : ObjectConverterBase
    {
        // -- １ファイル当りのワンタッチコード数 --
        private const int one_touch_num_at_one_file_ = 50;

        // -- １ファイル当りのＩＤ指定ワンタッチコード数 --
        private const int individual_one_touch_num_at_one_file_ = 50;

        // -- ワンタッチコード定義 --
        private List<lorrevik.ONE_TOUCH_KEY_ENTRY> one_touch_ = new List<lorrevik.ONE_TOUCH_KEY_ENTRY>();

        // -- ＩＤ指定ワンタッチコード定義 --
        private List<lorrevik.INDIVIDUAL_ADDRESS_ONE_TOUCH_KEY_ENTRY> import_individual_one_touch_ = new List<lorrevik.INDIVIDUAL_ADDRESS_ONE_TOUCH_KEY_ENTRY>();


        // -- PUBLIC --
        //
        // 概要：ワンタッチコードを設定
        // 引数：one_touch（設定するワンタッチコード）
        // 戻値：無し
        //
        public void setOneTouchKey(lorrevik.ONE_TOUCH_KEY_ENTRY[] one_touch)
        {
            // Replaces the held one-touch list with the array's entries in order; the individual
            // list is left as it is.
            one_touch_.Clear();

            foreach (lorrevik.ONE_TOUCH_KEY_ENTRY entry in one_touch)
            {
                one_touch_.Add(entry);
            }
        }

        //
        // 概要：ＩＤ指定ワンタッチコードを設定
        // 引数：individual_one_touch（設定するＩＤ指定ワンタッチコード）
        // 戻値：無し
        //
        public void setIndividualOneTouch(lorrevik.INDIVIDUAL_ADDRESS_ONE_TOUCH_KEY_ENTRY[] individual_one_touch)
        {
            // Replaces only the individual list; one_touch_ is untouched.
            import_individual_one_touch_.Clear();

            foreach (lorrevik.INDIVIDUAL_ADDRESS_ONE_TOUCH_KEY_ENTRY entry in individual_one_touch)
            {
                import_individual_one_touch_.Add(entry);
            }
        }

        //
        // 概要：ワンタッチコードを取得
        // 引数：無し
        // 戻値：ワンタッチコード
        //
        public lorrevik.ONE_TOUCH_KEY_ENTRY[] getOneTouchKey()
        {
            // Each getter returns a new array, so changing that array does not change the held
            // list.
            return one_touch_.ToArray();
        }

        //
        // 概要：ＩＤ指定ワンタッチコードを取得
        // 引数：無し
        // 戻値：ＩＤ指定ワンタッチコード
        //
        public lorrevik.INDIVIDUAL_ADDRESS_ONE_TOUCH_KEY_ENTRY[] getIndividualOneTouch()
        {
            return import_individual_one_touch_.ToArray();
        }


        // -- PROTECTED --
        //
        // 概要：復号前処理
        // 引数：無し
        // 戻値：RETCODE
        //
        protected override RETCODE act_preProcessDeserialize()
        {
            // -- 格納されているコードをクリア --
            one_touch_.Clear();
            // Both lists are cleared because the notify step only appends; without this, a second
            // load into the same object would keep the first load's entries.
            import_individual_one_touch_.Clear();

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

            // Both the category and the file type must match; any other pair is logged and rejected.
            if (info.public_info.category_type == CATEGORY_TYPE.ONE_TOUCH)
            {
                if (info.public_info.file_type == FILE_TYPE.ONE_TOUCH)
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
                // The prefixes do not overlap: individual_one_touch_key1.xml does not start with
                // one_touch_key, so each written file goes back to its own list. Names matching
                // neither prefix are skipped with a warning, and the result stays OK.
                string file_name = Path.GetFileName(file_path);

                // -- ワンタッチコード --
                if (file_name.StartsWith("one_touch_key"))
                {
                    infos.Add(new DeserializeInfo(file_path, typeof(lorrevik.add_one_touch_keyRequest)));
                }
                // -- ＩＤ指定ワンタッチコード --
                else if (file_name.StartsWith("individual_one_touch_key"))
                {
                    infos.Add(new DeserializeInfo(file_path, typeof(lorrevik.import_individual_one_touch_key_listRequest)));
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

            // ---- ワンタッチコード ----
            if (info.xml_root_type == typeof(lorrevik.add_one_touch_keyRequest))
            {
                lorrevik.add_one_touch_keyRequest m = (lorrevik.add_one_touch_keyRequest)obj;

                // A request with no information returns ERR; otherwise all of its entries are
                // appended to one_touch_ in their order.
                if (m.information != null)
                {
                    foreach (lorrevik.ONE_TOUCH_KEY_ENTRY code in m.information)
                    {
                        one_touch_.Add(code);
                    }

                    ret = RETCODE.OK;
                }
            }
            // ---- ＩＤ指定ワンタッチコード ----
            else if (info.xml_root_type == typeof(lorrevik.import_individual_one_touch_key_listRequest))
            {
                lorrevik.import_individual_one_touch_key_listRequest m = (lorrevik.import_individual_one_touch_key_listRequest)obj;

                // The cast yields null only when obj itself was null, and this branch treats that
                // as ERR too.
                if (m != null && m.information != null)
                {
                    foreach (lorrevik.INDIVIDUAL_ADDRESS_ONE_TOUCH_KEY_ENTRY code in m.information)
                    {
                        import_individual_one_touch_.Add(code);
                    }

                    ret = RETCODE.OK;
                }
            }
            else
            {
                // Any other root type gives ERR.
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

            // ---- ワンタッチコード ----
            if (one_touch_.Count > 0)
            {
                // Each pass takes one_touch_num_at_one_file_ entries or the rest, so 101 entries
                // give one_touch_key1.xml and one_touch_key2.xml with 50 each and
                // one_touch_key3.xml with 1.
                int start_pos = 0;
                int file_index = 1;

                while (start_pos < one_touch_.Count)
                {
                    int request_num = 0;
                    if ((one_touch_.Count - start_pos) > one_touch_num_at_one_file_)
                    {
                        request_num = one_touch_num_at_one_file_;
                    }
                    else
                    {
                        request_num = (one_touch_.Count - start_pos);
                    }

                    // --シリアライズ用情報作成（リクエスト）--
                    lorrevik.add_one_touch_keyRequest request = new lorrevik.add_one_touch_keyRequest();

                    // Each request gets its own array copied from start_pos, and start_pos then
                    // moves by request_num, so no entry is written twice or skipped.
                    request.information = new lorrevik.ONE_TOUCH_KEY_ENTRY[request_num];
                    one_touch_.CopyTo(start_pos, request.information, 0, request_num);

                    SerializeInfo item = new SerializeInfo("one_touch_key" + file_index.ToString() + ".xml",
                        request, typeof(lorrevik.add_one_touch_keyRequest), XmlNameSpaceDefine.PanelSetting);
                    infos.Add(item);

                    ++file_index;
                    start_pos += request_num;
                }
            }

            // ---- ＩＤ指定ワンタッチコード ----
            if (import_individual_one_touch_.Count > 0)
            {
                // The individual list is split the same way with its own file_index starting again
                // at 1, so names such as individual_one_touch_key1.xml sit beside
                // one_touch_key1.xml without clashing.
                int start_pos = 0;
                int file_index = 1;

                while (start_pos < import_individual_one_touch_.Count)
                {
                    int request_num = 0;
                    // Changing individual_one_touch_num_at_one_file_ affects only this loop; the
                    // two limits are separate constants, though both are 50.
                    if ((import_individual_one_touch_.Count - start_pos) > individual_one_touch_num_at_one_file_)
                    {
                        request_num = individual_one_touch_num_at_one_file_;
                    }
                    else
                    {
                        request_num = (import_individual_one_touch_.Count - start_pos);
                    }

                    // --シリアライズ用情報作成（リクエスト）--
                    lorrevik.import_individual_one_touch_key_listRequest request = new lorrevik.import_individual_one_touch_key_listRequest();

                    request.information = new lorrevik.INDIVIDUAL_ADDRESS_ONE_TOUCH_KEY_ENTRY[request_num];
                    import_individual_one_touch_.CopyTo(start_pos, request.information, 0, request_num);

                    SerializeInfo item = new SerializeInfo("individual_one_touch_key" + file_index.ToString() + ".xml",
                        request, typeof(lorrevik.import_individual_one_touch_key_listRequest), XmlNameSpaceDefine.PanelSetting);
                    infos.Add(item);

                    ++file_index;
                    start_pos += request_num;
                }
            }

            // The result is always OK; an object with both lists empty adds nothing to infos.
            return ret;
        }


    }
}
