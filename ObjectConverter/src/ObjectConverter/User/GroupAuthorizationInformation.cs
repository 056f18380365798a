/*
 * Converts a list of group authorization entries to and from XML through the ObjectConverterBase
 * hooks. On load the list is cleared, the header must be USER category with
 * GROUP_AUTHORIZATION_INFORMATION file type, files whose names start with
 * group_authorization_information are chosen, and each deserialized request's entries are
 * appended. On save the whole list is copied into one request written to
 * group_authorization_information.xml with the AuthenticationAuthorizationSetting namespaces. The
 * list is the only state, shared by the public setter and getter and by both paths.
 */
using System;
using System.Collections.Generic;

namespace ObjectConverter.User
{
    public class GroupAuthorizationInformation : ObjectConverterBase
    {
        private const int group_num_at_one_file_ = 50;
        //--- 操作
        public void setGroupAuthorizationProperty(galsabex.GROUP_AUTHORIZATION_PROPERTY_ENTRY[] group_auth)
        {
            // Replaces rather than merges, so earlier entries are dropped; a null array throws at
            // the foreach after the list is already cleared.
            group_auth_.Clear();
            foreach (var auth in group_auth)
            {
                group_auth_.Add(auth);
            }
        }
        public galsabex.GROUP_AUTHORIZATION_PROPERTY_ENTRY[] getGroupAuthorizationProperty()
        {
            // ToArray builds a new array on each call; an empty list yields a zero-length array,
            // never null.
            return group_auth_.ToArray();
        }


        /*****************************************
        * オーバーライド                          *
        *****************************************/
        // データの事前処理
        protected override Common.RETCODE act_preProcessDeserialize()
        {
            // Clearing first makes a load replace the in-memory list, since the notify hook only
            // appends.
            group_auth_.Clear();
            return Common.RETCODE.OK;
        }
        // ヘッダ情報解析
        protected override Common.RETCODE act_checkHeaderInfo(HeaderConverter.HeaderInfoFull info)
        {
            Common.RETCODE ret = Common.RETCODE.ERR;
            // Both the category and the file type must match; a mismatch logs whichever failed and
            // returns ERR.
            if (info.public_info.category_type == CATEGORY_TYPE.USER)
            {
                if (info.public_info.file_type == FILE_TYPE.GROUP_AUTHORIZATION_INFORMATION)
                {
                    ret = Common.RETCODE.OK;
                }
                else
                {
                    Debug.Log.e("File type error [{0}]", info.public_info.file_type);
                }
            }
            else
            {
                Debug.Log.e("Category type error [{0}]", info.public_info.category_type);
            }
            return ret;
        }
        // デシリアライズ情報設定
        protected override Common.RETCODE act_setDeserializationInfo(String[] file_paths, ref List<DeserializeInfo> infos)
        {
            Common.RETCODE ret = Common.RETCODE.OK;

            foreach (var path in file_paths)
            {
                string file_name = System.IO.Path.GetFileName(path);
                // Matching is a case-sensitive prefix test on the file name alone, so names such
                // as group_authorization_information_2.xml are also read; other files are logged
                // and skipped, and the method still returns OK.
                if (file_name.StartsWith("group_authorization_information"))
                {
					infos.Add(new DeserializeInfo(path, typeof(galsabex.add_group_authorization_informationRequest)));
                }
                else
                {
					Debug.Log.w("unknown file name [{0}]", file_name);
                }
            }
            return ret;
        }
        // デシリアライズ通知
        protected override Common.RETCODE act_notifyDeserializedObject(Object obj, DeserializeInfo info)
        {
            Common.RETCODE ret = Common.RETCODE.ERR;
			
			// Only the root type registered in act_setDeserializationInfo is accepted; any other
			// type logs a warning and returns ERR without touching the list.
			if (info.xml_root_type == typeof(galsabex.add_group_authorization_informationRequest))
			{
				galsabex.add_group_authorization_informationRequest request = (galsabex.add_group_authorization_informationRequest)obj;

				// An XML entry with no information elements is the empty list that serialization
				// writes, so it loads as an empty list.
				if (request.information != null)
				{
					foreach (var auth in request.information)
					{
						// Entries from every matched file go into the same list, so reading two
						// matching files combines their entries.
						group_auth_.Add(auth);
					}
				}
				ret = Common.RETCODE.OK;
			}
			else
			{
				Debug.Log.w("unknown root type [{0}]", info.xml_root_type);
			}
            return ret;
        }
        // シリアライズ情報設定
        protected override Common.RETCODE act_setSerializationInfo(ref List<SerializeInfo> infos)
        {
            Common.RETCODE ret = Common.RETCODE.OK;

            galsabex.add_group_authorization_informationRequest add_users =
                new galsabex.add_group_authorization_informationRequest();

            // An empty list gives a zero-length array, written as no information elements.
            add_users.information = new galsabex.GROUP_AUTHORIZATION_PROPERTY_ENTRY[group_auth_.Count];
            //--- コピー
            group_auth_.CopyTo(add_users.information);

            // All entries go into this single file whatever their count.
            SerializeInfo info = new SerializeInfo(
                "group_authorization_information.xml",
                add_users,
				typeof(galsabex.add_group_authorization_informationRequest),
                Common.XmlNameSpaceDefine.AuthenticationAuthorizationSetting);

            // Appended rather than assigned, so any entries already in infos are kept.
            infos.Add(info);

            return ret;
        }

        /*****************************************
        * 内部変数                                *
        *****************************************/
        private List<galsabex.GROUP_AUTHORIZATION_PROPERTY_ENTRY> group_auth_ =
            new List<galsabex.GROUP_AUTHORIZATION_PROPERTY_ENTRY>();
    }
}
