/*
 * Holds one box-setting entry and moves it to and from a box configuration XML file through the
 * ObjectConverterBase overrides. The entry in box_setting_ is the state all members share: callers
 * fill it with setBoxSetting or through deserialization, and read it back with getBoxSetting,
 * while act_setSerializationInfo wraps it for writing. act_checkHeaderInfo accepts only the
 * document-box category with the box-configuration file type. act_setDeserializationInfo chooses
 * which input files get parsed, and act_notifyDeserializedObject stores the parsed result.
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
    public class BoxConfiguration : ObjectConverterBase
    {
        /// <summary>
        /// Starts as an empty entry rather than null, so getBoxSetting returns an object even
        /// before any set or successful parse.
        /// </summary>
        private telbelia_box_information.BOX_SETTING_ENTRY box_setting_ = new telbelia_box_information.BOX_SETTING_ENTRY();
        /// <summary>
        /// ボックス設定情報を保持
        /// </summary>
        /// <param name="box_setting">ボックス設定情報</param>
        public void setBoxSetting(telbelia_box_information.BOX_SETTING_ENTRY box_setting)
        {
            // Stored as given with no null check; whatever is held here is what
            // act_setSerializationInfo writes out next.
            box_setting_ = box_setting;
        }

        /// <summary>
        /// 保持しているボックス設定情報を取得
        /// </summary>
        /// <returns>ボックス設定情報</returns>
        public telbelia_box_information.BOX_SETTING_ENTRY getBoxSetting()
        {
            return box_setting_;
        }

        /// <summary>
        /// ヘッダ情報チェック
        /// </summary>
        /// <param name="info">ヘッダ情報</param>
        /// <returns></returns>
        protected override RETCODE act_checkHeaderInfo(HeaderInfoFull info)
        {
            RETCODE ret = RETCODE.ERR;

            // Only a document-box category with a BOX_CONFIGURATION file type passes; any other
            // pair is logged and rejected.
            if (info.public_info.category_type == CATEGORY_TYPE.DOC_BOX)
            {
                if (info.public_info.file_type == FILE_TYPE.BOX_CONFIGURATION)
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
        /// <param name="files_path">ファイルパス</param>
        /// <param name="infos">デシリアライズ情報</param>
        /// <returns></returns>
        protected override RETCODE act_setDeserializationInfo(string[] files_path, ref List<DeserializeInfo> infos)
        {
            RETCODE ret = RETCODE.OK;

            // Paths are matched by file name only, so directories are ignored:
            // "out/box_configuration_1.xml" is queued to parse as set_box_configurationRequest,
            // while "out/readme.txt" only logs a warning.
            foreach (string path in files_path)
            {
                string fileName = Path.GetFileName(path);
                if (fileName.StartsWith("box_configuration"))
                {
                    infos.Add(new DeserializeInfo(path, typeof(telbelia_box_information.set_box_configurationRequest)));
                }
                else
                {
                    // An unmatched file is skipped without failing the call, so the result stays
                    // OK even when nothing was matched or added.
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

            // A result whose root type differs from the one queued above is logged and gives ERR.
            if (info.xml_root_type == typeof(telbelia_box_information.set_box_configurationRequest))
            {
                telbelia_box_information.set_box_configurationRequest request = (telbelia_box_information.set_box_configurationRequest)obj;
                // A request without a setting gives ERR with no log and keeps the previously held
                // entry.
                if (request.setting != null)
                {
                    box_setting_ = request.setting;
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

            {
                // Each call adds exactly one output entry, box_configuration.xml, holding the
                // current setting, whether it came from setBoxSetting, a parse, or the initial
                // empty entry.
                telbelia_box_information.set_box_configurationRequest request = new telbelia_box_information.set_box_configurationRequest();
                request.setting = box_setting_;
                SerializeInfo tempInfo = new SerializeInfo("box_configuration.xml", request, typeof(telbelia_box_information.set_box_configurationRequest), XmlNameSpaceDefine.BoxInformation);
                infos.Add(tempInfo);
            }

            return ret;
        }
    }
}
