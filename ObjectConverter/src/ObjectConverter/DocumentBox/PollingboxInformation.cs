/*
 * Keeps one polling-box information entry and converts it to and from a polling box XML file
 * through the ObjectConverterBase overrides. polling_box_ is the single piece of shared state.
 * setPollingBox or a successful parse replaces it, getPollingBox returns it, and
 * act_setSerializationInfo wraps it in an update request for output. The header check admits only
 * the document-box category paired with the polling-box file type, and the file-name filter
 * decides which inputs reach the parser.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ObjectConverter.Common;
using ObjectConverter.Debug;
using ObjectConverter.HeaderConverter;


namespace ObjectConverter.DocumentBox
{
    public class PollingboxInformation : ObjectConverterBase
    {
        /// <summary>
        /// Begins as a new empty entry, so getPollingBox never returns null unless null is passed
        /// to setPollingBox or assigned elsewhere.
        /// </summary>
        private telbelia_box_information.POLLINGBOX_INFORMATION_ENTRY polling_box_ = new telbelia_box_information.POLLINGBOX_INFORMATION_ENTRY();
        /// <summary>
        /// ポーリングBOX情報を保持
        /// </summary>
        /// <param name="polling_box">ポーリングBOX情報</param>
        public void setPollingBox(telbelia_box_information.POLLINGBOX_INFORMATION_ENTRY polling_box)
        {
            // No check or copy is made; the held value is exactly what serialization will put in
            // the request's information field.
            polling_box_ = polling_box;
        }

        /// <summary>
        /// 保持しているポーリングBOX情報を取得
        /// </summary>
        /// <returns>ポーリングBOX情報</returns>
        public telbelia_box_information.POLLINGBOX_INFORMATION_ENTRY getPollingBox()
        {
            return polling_box_;
        }

        /// <summary>
        /// ヘッダ情報チェック
        /// </summary>
        /// <param name="info">ヘッダ情報</param>
        /// <returns></returns>
        protected override RETCODE act_checkHeaderInfo(HeaderInfoFull info)
        {
            RETCODE ret = RETCODE.ERR;

            // Only a document-box category with a POLLINGBOX_INFORMATION file type passes; any
            // other pair is logged and rejected.
            if (info.public_info.category_type == CATEGORY_TYPE.DOC_BOX)
            {
                if (info.public_info.file_type == FILE_TYPE.POLLINGBOX_INFORMATION)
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

            // Only the last path segment is tested, so "in/pollingbox_information_a.xml" is queued
            // as update_pollingbox_informationRequest, while any other name is skipped with a
            // warning.
            foreach (string path in files_path)
            {
                string fileName = Path.GetFileName(path);
                if (fileName.StartsWith("pollingbox_information"))
                {
                    infos.Add(new DeserializeInfo(path, typeof(telbelia_box_information.update_pollingbox_informationRequest)));
                }
                else
                {
                    // Skipped files do not change the return value, which is OK even if the list
                    // ends up with no new entries.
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

            // The root type recorded when the file was queued selects the cast below; any other
            // type is only logged, and ERR is returned.
            if (info.xml_root_type == typeof(telbelia_box_information.update_pollingbox_informationRequest))
            {
                telbelia_box_information.update_pollingbox_informationRequest request = (telbelia_box_information.update_pollingbox_informationRequest)obj;
                // When the parsed request carries no information, the old entry is kept and ERR is
                // returned without a log line.
                if (request.information != null)
                {
                    polling_box_ = request.information;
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

            // Always produces a single pollingbox_information.xml entry in the box-information
            // namespace, even when the held entry is still the initial empty one.
            telbelia_box_information.update_pollingbox_informationRequest request = new telbelia_box_information.update_pollingbox_informationRequest();
            request.information = polling_box_;
            SerializeInfo tempInfo = new SerializeInfo("pollingbox_information.xml", request, typeof(telbelia_box_information.update_pollingbox_informationRequest), XmlNameSpaceDefine.BoxInformation);
            infos.Add(tempInfo);

            return ret;
        }
    }
}
