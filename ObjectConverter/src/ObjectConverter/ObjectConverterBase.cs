/*
 * Packs subclass-supplied objects into one file and unpacks them again. serialize asks the
 * subclass for SerializeInfo entries, writes each to its own XML file in a temp folder, zips the
 * files with a password, then builds the output from a header, the zip bytes and, for IC_CARD, a
 * text footer in a temp file, which is moved over file_path. deserialize runs the same path
 * backwards: it reads the header, lets the subclass accept or reject it, strips header and footer,
 * unzips, and feeds each XML entry back to the subclass. Both methods clear and recreate the temp
 * folder first. Each stage runs only while the running result is still SUCCESS.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ObjectConverter
{
    /// <summary>
    /// Template for save and load; subclasses supply the objects and the file names and root types
    /// of each XML entry.
    /// </summary>
    public abstract class ObjectConverterBase
    {
        /// <summary>
        /// GetType() returns the runtime subclass, so the log names the concrete converter rather
        /// than this abstract base.
        /// </summary>
        public ObjectConverterBase()
        {
            Debug.Log.l("Created converter class name [{0}]", GetType().FullName);
        }
        /*****************************************
         * 外部インタフェース                      *
         *****************************************/
        public CONVERT_RESULT serialize(String file_path, HeaderInfo info, SerializeOption option, string zip_password, bool flag = true)
        {
            // Acts as a gate: every later stage checks it, so the first error set here skips all
            // remaining stages and is the value returned.
            CONVERT_RESULT conv_ret = CONVERT_RESULT.SUCCESS;
            List<SerializeInfo> serialize_infos = new List<SerializeInfo>();
            List<string> xml_file_paths = new List<string>();
            List<Byte> zip_byte_list = new List<Byte>();

            Debug.Log.l("ObjectConverter serialize  [{0}] <<<", file_path);
            Debug.ScopeTrace time = new Debug.ScopeTrace();

            // Clearing and then recreating the temp folder through this object means each run
            // starts from an empty working area, whatever an earlier failed run left there.
            Common.FileUtility fu_target = new Common.FileUtility(file_path);

            //  一時フォルダ削除
            //
            fu_target.deleteTempDir();

            //  一時フォルダ作成
            //
            fu_target.createTempDir();

            //
            //  XML作成
            //
            if (act_setSerializationInfo(ref serialize_infos) != Common.RETCODE.OK)
            {
                // A subclass failure here means no XML is written, nothing is zipped and the
                // target file is left untouched.
                conv_ret = CONVERT_RESULT.ERROR_OTHER;
            }

            if (conv_ret == CONVERT_RESULT.SUCCESS)
            {
                // With nothing to serialize, one blank file is still zipped so the archive is
                // never empty.
                if (serialize_infos.Count == 0)
                {
                    //--- 空のファイルを１つ作る
                    //
                    Common.FileUtility fu = new Common.FileUtility(Common.CommonDef.getBrankFilePath());
                    // The blank file's path goes into xml_file_paths like any XML file, so the zip
                    // step below receives exactly one entry.
                    fu.createBrankFile();
                    xml_file_paths.Add(Common.CommonDef.getBrankFilePath());
                }
                else
                {
                    // For entries named a.xml and b.xml, xml_file_paths ends up as the temp-folder
                    // paths of a.xml then b.xml, in the order the subclass added them.
                    foreach (var serialize_info in serialize_infos)
                    {
                        // Rewrites the name in place into a full temp-folder path; calling this
                        // twice on the same SerializeInfo would prefix it twice.
                        serialize_info.xml_file_name = Common.CommonDef.getXMLTempFolderPath() + "\\" + serialize_info.xml_file_name;
                        xml_file_paths.Add(serialize_info.xml_file_name);
                        // Stops at the first failure; files written before it stay in the temp
                        // folder.
                        conv_ret = serializeXmlFile(serialize_info);
                        if (conv_ret != CONVERT_RESULT.SUCCESS)
                        {
                            // conv_ret keeps the error from serializeXmlFile, which is ERROR_OTHER
                            // for any exception, and the zip, build and save stages are skipped.
                            break;
                        }
                    }
                }
            }

            //
            //  ZIP作成(一時フォルダ XML => 一時フォルダ ZIP)
            //
            if (conv_ret == CONVERT_RESULT.SUCCESS)
            {
                Common.ZipUtility zip = new Common.ZipUtility();
                // Zips exactly the paths in xml_file_paths and writes the temporary zip that
                // createU917File later reads through getZipFilePath; flag is passed through
                // unchanged.
                if (zip.compressTempZipFile(xml_file_paths, zip_password, flag) != Common.RETCODE.OK)
                {
                    conv_ret = CONVERT_RESULT.ERROR_OTHER;
                }
            }

            //
            //  U917構築(一時フォルダ ZIP => 一時フォルダ U917)
            //
            String u917_tmp_path = Common.CommonDef.getU917TempFilePath();
            // The temp path is fetched even after a failure but is used only on the success path.
            if (conv_ret == CONVERT_RESULT.SUCCESS)
            {
                // Writes header, zip bytes and optional footer into the temp file, not into
                // file_path, so the target is touched only after the whole build succeeds.
                conv_ret = createU917File(u917_tmp_path, info, option);
            }

            //
            // 保存
            //
            if (conv_ret == CONVERT_RESULT.SUCCESS)
            {
                Common.FileUtility fu_tmp = new Common.FileUtility(u917_tmp_path);

                //--- ファイルが存在しているとリネームできないため
                if (fu_target.isExist())
                {
                    // The existing target is deleted before the move, so if moveFile then fails
                    // the old file at file_path is already gone and ERROR_FILE_ACCESS is returned.
                    fu_target.deleteFile();
                }

                //--- 一時フォルダ U917 => U917
                //
                if (fu_tmp.moveFile(file_path) == Common.RETCODE.ERR)
                {
                    conv_ret = CONVERT_RESULT.ERROR_FILE_ACCESS;
                }

                //--- 一時フォルダ削除
                //
                fu_target.deleteTempDir();
            }
            // The temp folder is removed only inside the success branch above; after a failure its
            // files stay until the next serialize or deserialize deletes the folder first.
            Debug.Log.l("ObjectConverter serialize  [{0}] >>>", conv_ret);
            time.checkTime();	
            return conv_ret;
        }

        /// <summary>
        /// Reverse of serialize: read header, strip header and optional footer, unpack with
        /// password, load each XML and hand it to the subclass.
        /// </summary>
        public CONVERT_RESULT deserialize(String file_path, ref HeaderInfo info, string zip_password, bool flag = true)
        {
            // Same gating rule as in serialize: later stages run only while this stays SUCCESS,
            // and the first error is returned.
            CONVERT_RESULT conv_ret = CONVERT_RESULT.SUCCESS;
            HeaderConverter.HeaderInfoFull full_info = new HeaderConverter.HeaderInfoFull();
            List<DeserializeInfo> deserialize_infos = new List<DeserializeInfo>();
            List<string> xml_file_paths = new List<string>();

			Debug.ScopeTrace time = new Debug.ScopeTrace();
            Debug.Log.l("ObjectConverter deserialize  [{0}] <<<", file_path);

            Common.FileUtility fu_target = new Common.FileUtility(file_path);

            //  一時フォルダ削除
            //
            fu_target.deleteTempDir();

            //  一時フォルダ作成
            //
            fu_target.createTempDir();

            //--- 事前処理
            //
            act_preProcessDeserialize();

            //
            //  ヘッダー情報取得
            //
            if (conv_ret == CONVERT_RESULT.SUCCESS)
            {
                // Header codes are mapped to CONVERT_RESULT by getHeaderInfo, so a version the
                // header reader rejects arrives here as ERROR_NOT_SUPPORT_VERSION.
                conv_ret = getHeaderInfo(file_path, ref full_info);
                // Copied out even when the header read failed, so the caller can still inspect
                // partial header data.
                info = full_info.public_info;
            }

            if (conv_ret == CONVERT_RESULT.SUCCESS)
            {
                // Header read fine but belongs to another kind of data; reported as ERROR_OTHER,
                // not a format error.
                if (act_checkHeaderInfo(full_info) != Common.RETCODE.OK)
                {
                    conv_ret = CONVERT_RESULT.ERROR_OTHER;
                }
                // Logged whether or not the subclass accepted the header, so the log shows which
                // file type was rejected.
                Debug.Log.l("File Type [{0}]", full_info.public_info.file_type);
            }

            //
            //  U917展開(U917 => 一時フォルダ XML)
            //
            if (conv_ret == CONVERT_RESULT.SUCCESS)
            {
                // Uses full_info.header_size from the header read above to know how many leading
                // bytes to strip before unzipping.
                conv_ret = decompressU917File(file_path, full_info, ref xml_file_paths, zip_password, flag);
            }

            //
            //  デシリアライズ情報設定
            //
            if (conv_ret == CONVERT_RESULT.SUCCESS)
            {
                // The returned code is not checked; unknown file names only shrink the list that
                // gets loaded.
                act_setDeserializationInfo(xml_file_paths.ToArray(), ref deserialize_infos);
            }

            //
            //  XML展開(一時フォルダ XML => オブジェクト)
            //
            if (conv_ret == CONVERT_RESULT.SUCCESS)
            {
                // The same variable is reused for every entry; deserializeXmlFile overwrites it
                // each time before it is passed to the subclass.
                Object obj = null;
                // Objects are handed over in list order, so the subclass sees entries in the order
                // act_setDeserializationInfo added them.
                foreach (var deserialize_info in deserialize_infos)
                {
                    conv_ret = deserializeXmlFile(deserialize_info, ref obj);
                    if (conv_ret == CONVERT_RESULT.SUCCESS)
                    {
                        // A subclass rejection becomes ERROR_OTHER and, through the check below,
                        // ends the loop; objects already handed over stay with the subclass.
                        if (act_notifyDeserializedObject(obj, deserialize_info) != Common.RETCODE.OK)
                        {
                            conv_ret = CONVERT_RESULT.ERROR_OTHER;
                        }
                    }
                    if (conv_ret != CONVERT_RESULT.SUCCESS)
                    {
                        break;
                    }
                }
            }
            //
            //  一時フォルダ削除
            //
            if (conv_ret == CONVERT_RESULT.SUCCESS)
            {
                // On any failure the temp folder, including extracted XML, is left until the next
                // run clears it.
                fu_target.deleteTempDir();
            }
            Debug.Log.l("ObjectConverter deserialize  [{0}] >>>", conv_ret);
            time.checkTime();	
            return conv_ret;
        }

        /*****************************************
         * 派生クラス実装部                        *
         *****************************************/
        // データの事前処理
        protected virtual Common.RETCODE act_preProcessDeserialize()
        {
            // Does nothing by default; deserialize ignores the returned code, so an override
            // cannot stop the load through this value.
            return Common.RETCODE.OK;
        }
        // ヘッダー情報解析
        protected abstract Common.RETCODE act_checkHeaderInfo(HeaderConverter.HeaderInfoFull info);
        // デシリアライズ情報設定
        protected abstract Common.RETCODE act_setDeserializationInfo(String[] file_names, ref List<DeserializeInfo> infos);
        // デシリアライズ通知
        protected abstract Common.RETCODE act_notifyDeserializedObject(Object obj, DeserializeInfo info);
        // シリアライズ情報設定
        protected abstract Common.RETCODE act_setSerializationInfo(ref List<SerializeInfo> infos);


        /*****************************************
         * 内部処理                                *
         *****************************************/
        // ヘッダ情報処理
        private CONVERT_RESULT getHeaderInfo(String file_path, ref HeaderConverter.HeaderInfoFull info)
        {
            CONVERT_RESULT conv_ret = CONVERT_RESULT.SUCCESS;
            HeaderConverter.HeaderConverter converter = new HeaderConverter.HeaderConverter();
            // Fills info through ref; the caller copies info.public_info out whatever code comes
            // back.
            HeaderConverter.HEADER_CONV_RESULT ret_hc = converter.deserialize(file_path, ref info);
            switch (ret_hc)
            {
                case HeaderConverter.HEADER_CONV_RESULT.SUCCESS:
                    conv_ret = CONVERT_RESULT.SUCCESS;
                    break;
                case HeaderConverter.HEADER_CONV_RESULT.ERROR_FILE_ACCESS:
                    conv_ret = CONVERT_RESULT.ERROR_FILE_ACCESS;
                    break;
                case HeaderConverter.HEADER_CONV_RESULT.ERROR_NOT_SUPPORT_VERSION:
                    conv_ret = CONVERT_RESULT.ERROR_NOT_SUPPORT_VERSION;
                    break;
                case HeaderConverter.HEADER_CONV_RESULT.ERROR_OTHER:
                    conv_ret = CONVERT_RESULT.ERROR_OTHER;
                    break;
                // Any header code not listed above, including values added to that enum later, is
                // reported as ERROR_OTHER.
                default:
                    conv_ret = CONVERT_RESULT.ERROR_OTHER;
                    break;
            }
            return conv_ret;
        }
        // ZIP展開
        private CONVERT_RESULT decompressU917File(String zip_path, HeaderConverter.HeaderInfoFull info, ref List<String> xml_file_paths, string zip_password, bool flag)
        {
            CONVERT_RESULT conv_ret = CONVERT_RESULT.SUCCESS;
            Common.RETCODE ret_fc = Common.RETCODE.OK;
            Common.FileUtility fu_zip = new Common.FileUtility(zip_path);
            List<Byte> zip_byte_list = new List<Byte>();

            // Reads the whole file, from offset 0 up to its full size, into memory before any
            // bytes are stripped.
            ret_fc = fu_zip.readFile(ref zip_byte_list, fu_zip.getFileSize(), 0);
            if (ret_fc != Common.RETCODE.OK)
            {
                conv_ret = CONVERT_RESULT.ERROR_FILE_ACCESS;
                Debug.Log.e("U917 file load error.");
            }
            if (conv_ret == CONVERT_RESULT.SUCCESS)
            {
                // Set by isKCFGFormatData to the length of the card prefix when that format is
                // detected; otherwise it stays 0 and is not used.
                int header_size = 0;
                // The card prefix and the 10-byte exit footer come off first, so info.header_size
                // is then measured from the start of the header.
                if (fu_zip.isKCFGFormatData(ref header_size))
                {
                    //--- EXITコードデータの削除
                    zip_byte_list.RemoveRange(0, header_size);
                    // Drops the trailing footer written by createU917File; its length is the 10
                    // characters of "WRED;EXIT;".
                    zip_byte_list.RemoveRange(zip_byte_list.Count - "WRED;EXIT;".Length, "WRED;EXIT;".Length);
                }
                //--- ヘッダデータの削除
                zip_byte_list.RemoveRange(0, info.header_size);
            }
            if (conv_ret == CONVERT_RESULT.SUCCESS)
            {
                // Writes the stripped bytes to the temp zip location that decompressTempZipFile
                // reads next.
                ret_fc = fu_zip.saveTempZipFile(zip_byte_list);
                if (ret_fc != Common.RETCODE.OK)
                {
                    conv_ret = CONVERT_RESULT.ERROR_FILE_ACCESS;
                    Debug.Log.e("zip file save error.");
                }
            }
            if (conv_ret == CONVERT_RESULT.SUCCESS)
            {
                Common.ZipUtility zip = new Common.ZipUtility();
                int result = -1;
                // On success xml_file_paths holds the extracted file paths, which deserialize
                // hands to the subclass as the file list.
                ret_fc = zip.decompressTempZipFile(ref xml_file_paths, zip_password, out result, flag);
                if (ret_fc != Common.RETCODE.OK)
                {
                    // The unpacker's code 1 means wrong password; every other failure counts as a
                    // bad file format.
                    switch (result)
                    {
                        case Common.ZipUtility.RESULT_BAD_PASSWORD: conv_ret = CONVERT_RESULT.ERROR_BADPASSWORD;
                            break;
                        default: conv_ret = CONVERT_RESULT.ERROR_FILE_FORMAT;
                            break;
                    }
                    Debug.Log.e("zip file decomp error.");
                }
            }
            return conv_ret;
        }
        // XML変換(一時ファイル => オブジェクト)
        private CONVERT_RESULT deserializeXmlFile(DeserializeInfo info, ref Object obj)
        {
            // Exceptions map to ERROR_FILE_FORMAT, while a parse that succeeds but yields null
            // maps to ERROR_OTHER.
            CONVERT_RESULT conv_ret = CONVERT_RESULT.SUCCESS;
            try
            {
                //--- deserialize
                XmlSerializer serializer = new XmlSerializer(info.xml_root_type);
                // Not in a using block, so if Deserialize throws the stream stays open until it is
                // collected.
                FileStream fs = new FileStream(info.xml_file_path, FileMode.Open);
                XmlReaderSettings xml_reader_settings = new XmlReaderSettings();
                // With DTDs prohibited the reader throws on a DOCTYPE, so such an entry fails as
                // ERROR_FILE_FORMAT; a null resolver keeps the reader from fetching external
                // resources.
                xml_reader_settings.DtdProcessing = DtdProcessing.Prohibit;
                xml_reader_settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(fs, xml_reader_settings))
                {
                    // XmlSerializer throws InvalidOperationException when the root element does
                    // not match xml_root_type, which the catch below turns into ERROR_FILE_FORMAT.
                    obj = serializer.Deserialize(reader);
                }
                fs.Close();
                if (obj == null)
                {
                    Debug.Log.e("Deserialize Error Obj is NULL. {0} {1}", info.xml_file_path, info.xml_root_type);
                    conv_ret = CONVERT_RESULT.ERROR_OTHER;
                }
            }
            catch (Exception ex)
            {
                Debug.Log.e("Deserialize Exception [{0}]", ex);
                conv_ret = CONVERT_RESULT.ERROR_FILE_FORMAT;
            }

            return conv_ret;
        }
        // XML変換(オブジェクト => 一時ファイル)
        private CONVERT_RESULT serializeXmlFile(SerializeInfo info)
        {
            // Unlike the load path, every exception on save is reported as ERROR_OTHER, not as a
            // format error.
            CONVERT_RESULT conv_ret = CONVERT_RESULT.SUCCESS;
            try
            {
                //--- serialize
                XmlSerializer serializer = new XmlSerializer(info.xml_root_type);
                XmlWriterSettings xml_writer_settings = new XmlWriterSettings();
                // With Indent false, IndentChars has no effect on the output.
                xml_writer_settings.Indent = false;              //インデントしない
                xml_writer_settings.IndentChars = "  ";          //インデント文字
                xml_writer_settings.Encoding = Encoding.UTF8;
                // Files are written without an XML declaration and in UTF-8.
                xml_writer_settings.OmitXmlDeclaration = true;

                // FileMode.Create truncates any existing file of the same name, so a name repeated
                // by the subclass keeps only the last object written.
                FileStream fs = new FileStream(info.xml_file_name, FileMode.Create);
                using (XmlWriter writer = XmlWriter.Create(fs, xml_writer_settings))
                {
                    serializer.Serialize(writer, info.class_obj, info.xml_namespace);
                }
                fs.Close();
            }
            catch (Exception ex)
            {
                Debug.Log.e("Serialize Exception [{0}]", ex);
                conv_ret = CONVERT_RESULT.ERROR_OTHER;
            }
            return conv_ret;
        }
        // U917作成
        private CONVERT_RESULT createU917File(String file_path, HeaderInfo info, SerializeOption option)
        {
            // Later steps test ret_fc rather than conv_ret, so a failed header write still lets
            // the zip and footer be appended; the value returned is the last error set.
            CONVERT_RESULT conv_ret = CONVERT_RESULT.SUCCESS;
            Common.FileUtility fu_zip_target = new Common.FileUtility(file_path);

            //--- ZIPファイル読み込み
            Common.FileUtility fu_zip = new Common.FileUtility(Common.CommonDef.getZipFilePath());
            List<Byte> zip_byte_list = new List<Byte>();
            // Reads the entire temporary zip produced by compressTempZipFile into memory before
            // the header is written.
            Common.RETCODE ret_fc = fu_zip.readFile(ref zip_byte_list, fu_zip.getFileSize(), 0);

            //------ ヘッダ作成
            //
            if (ret_fc == Common.RETCODE.OK)
            {
                HeaderConverter.HeaderConverter converter = new HeaderConverter.HeaderConverter();
                HeaderConverter.HeaderInfoFull full_info = new HeaderConverter.HeaderInfoFull();
                full_info.public_info = info;
                // Writes the header to file_path first; the zip and footer writes below append
                // after it.
                HeaderConverter.HEADER_CONV_RESULT ret_hc = converter.serialize(file_path, full_info, option);
                if (ret_hc != HeaderConverter.HEADER_CONV_RESULT.SUCCESS)
                {
                    conv_ret = CONVERT_RESULT.ERROR_OTHER;
                    Debug.Log.e("Header create fail. [{0}]", ret_hc);
                }
            }
            else
            {
                // When the zip cannot be read, the header, zip and footer steps are all skipped
                // because ret_fc is not OK.
                conv_ret = CONVERT_RESULT.ERROR_FILE_ACCESS;
            }

            //------　ZIPデータ追加
            //
            if (ret_fc == Common.RETCODE.OK)
            {
                // Appends after the header already written to file_path, giving the layout header
                // then zip, followed by the footer when it is written.
                ret_fc = fu_zip_target.writeAddFile(zip_byte_list, zip_byte_list.Count);
                if (ret_fc != Common.RETCODE.OK)
                {
                    conv_ret = CONVERT_RESULT.ERROR_FILE_ACCESS;
                    Debug.Log.e("Zip create fail. [{0}]", ret_fc);
                }
            }

            //------　フッタデータ追加
            //
            if (ret_fc == Common.RETCODE.OK)
            {
                // The footer is written only for IC_CARD, matching the stripping done on load by
                // isKCFGFormatData.
                if (option.kcfg_header == KCFG_HEADER_SETTING.IC_CARD)
                {
                    // ASCII encoding gives one byte per character, so the footer is exactly the 10
                    // bytes that decompressU917File removes from the end.
                    List<Byte> exit_code = new List<Byte>(Encoding.ASCII.GetBytes("WRED;EXIT;"));
                    ret_fc = fu_zip_target.writeAddFile(exit_code, exit_code.Count);
                    if (ret_fc != Common.RETCODE.OK)
                    {
                        conv_ret = CONVERT_RESULT.ERROR_FILE_ACCESS;
                        Debug.Log.e("Footer create fail. [{0}]", ret_fc);
                    }
                }
            }

            return conv_ret;
        }
    }
}
