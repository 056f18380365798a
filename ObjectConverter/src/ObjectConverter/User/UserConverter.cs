/*
 * Two converters move lists of user-related entries between memory and XML, each keeping a List
 * that is cleared before a load and then filled by appending the entries of every matching
 * deserialized request. SimpleLoginInformation saves all its entries into one
 * simple_login_information.xml file, even when the list is empty. UserInformation splits its list
 * into files of at most user_num_at_one_file_ entries, numbered from 1, and writes no file when
 * the list is empty. On load both classes match files by name prefix, so all the numbered files
 * are picked up.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;

using ObjectConverter.Debug;
using ObjectConverter.Common;
using ObjectConverter.HeaderConverter;

namespace ObjectConverter.User {
	// for simple login information
	public class SimpleLoginInformation : ObjectConverterBase {
		/// <summary>
		/// Replaces the held list with the array's entries in order; the list is new storage but
		/// the entries are shared with the caller, and a null array throws from the foreach.
		/// </summary>
		public void setSimpleLoginInformation(galsabex.SIMPLE_LOGIN_INFORMATION_ENTRY[] simple_login) {
			simple_login_.Clear();
			foreach (var tmp in simple_login ) {
				simple_login_.Add(tmp);
			}
		}
		/// <summary>
		/// ToArray gives a fresh array on each call, so resizing or reordering it does not change
		/// the held list.
		/// </summary>
		public galsabex.SIMPLE_LOGIN_INFORMATION_ENTRY[] getSimpleLoginInformation() {
			return simple_login_.ToArray();
		}

		private const int simple_login_num_at_one_file_ = 50;
		private List<galsabex.SIMPLE_LOGIN_INFORMATION_ENTRY > simple_login_ = new List<galsabex.SIMPLE_LOGIN_INFORMATION_ENTRY>();

		/// <summary>
		/// Clearing here keeps a later load from appending onto entries from an earlier load or
		/// from setSimpleLoginInformation.
		/// </summary>
		protected override RETCODE act_preProcessDeserialize() {
			simple_login_.Clear();
			return RETCODE.OK;
		}

		protected override RETCODE act_checkHeaderInfo(HeaderInfoFull info) {
			RETCODE ret = RETCODE.ERR;
			if ( info.public_info.category_type == CATEGORY_TYPE.USER ) {
				if ( info.public_info.file_type == FILE_TYPE.SIMPLE_LOGIN_INFORMATION ) {
					ret = RETCODE.OK;
				} else {
					Log.e("File type error [{0}]", info.public_info.file_type);
				}
			} else {
				Log.e("Category type error [{0}]", info.public_info.category_type);
			}

			return ret;
		}

		protected override RETCODE act_setDeserializationInfo(string[] file_paths, ref List<DeserializeInfo> infos) {
			RETCODE ret = RETCODE.OK;
			foreach ( var path in file_paths ) {
				string file_name = Path.GetFileName(path);
				// The prefix matches the single file that act_setSerializationInfo writes; any
				// other name is warned about and skipped, still returning OK.
				if ( file_name.StartsWith("simple_login_information")) {
					infos.Add(new DeserializeInfo(path, typeof(galsabex.add_simple_login_informationRequest)));
				} else {
					Log.w("unknown file name [{0}]", file_name);
				}
			}
			return ret;
		}

		/// <summary>
		/// Entries are appended, so several matching files add up to one list in the order the
		/// files were given. A file with no information element, as an empty list is written,
		/// adds nothing.
		/// </summary>
		protected override RETCODE act_notifyDeserializedObject(object obj, DeserializeInfo info) {
			RETCODE ret = RETCODE.ERR;
			if ( info.xml_root_type == typeof(galsabex.add_simple_login_informationRequest) ) {
				galsabex.add_simple_login_informationRequest a = (galsabex.add_simple_login_informationRequest)obj;
				if ( a.information != null ) {
					foreach( var tmp in a.information ) {
						simple_login_.Add(tmp);
					}
				}

				ret = RETCODE.OK;
			} else {
				Log.w("unknown root type [{0}]", info.xml_root_type);
			}
			return ret;
		}

		protected override RETCODE act_setSerializationInfo(ref List<SerializeInfo> infos) {
			RETCODE ret = RETCODE.OK;

			galsabex.add_simple_login_informationRequest a = new galsabex.add_simple_login_informationRequest();
			// The array is sized to the list, so an empty list still produces one file holding a
			// zero-length information array.
			a.information = new galsabex.SIMPLE_LOGIN_INFORMATION_ENTRY[simple_login_.Count];
			simple_login_.CopyTo(a.information);
			SerializeInfo info = new SerializeInfo("simple_login_information.xml", a, typeof(galsabex.add_simple_login_informationRequest), XmlNameSpaceDefine.AuthenticationAuthorizationSetting);
			infos.Add(info);

			return ret;
		}
	}

	// for user information
	public class UserInformation : ObjectConverterBase {
		/// <summary>
		/// Same copying rule as setSimpleLoginInformation: the list is rebuilt from the array, and
		/// the entries are shared.
		/// </summary>
		public void setUserInformation(zennofen.USER_INFORMATION_ENTRY[] user_list) {
			user_list_.Clear();
			foreach( var tmp in user_list ) {
				user_list_.Add(tmp);
			}
		}
		public zennofen.USER_INFORMATION_ENTRY[] getUserInformation() {
			return user_list_.ToArray();
		}


		private const int user_num_at_one_file_ = 50;
		private List<zennofen.USER_INFORMATION_ENTRY> user_list_ = new List<zennofen.USER_INFORMATION_ENTRY>();

		/// <summary>
		/// Clearing here lets entries from several numbered files build up one list without keeping
		/// anything from before the load.
		/// </summary>
		protected override RETCODE act_preProcessDeserialize() {
			user_list_.Clear();
			return RETCODE.OK;
		}


		protected override RETCODE act_checkHeaderInfo(HeaderInfoFull info) {
			RETCODE ret = RETCODE.ERR;
			if ( info.public_info.category_type == CATEGORY_TYPE.USER ) {
				if ( info.public_info.file_type == FILE_TYPE.USER_INFORMATION ) {
					ret = RETCODE.OK;
				} else {
					Log.e("File type error [{0}]", info.public_info.file_type);
				}
			} else {
				Log.e("Category type error [{0}]", info.public_info.category_type);
			}

			return ret;
		}

		protected override RETCODE act_setDeserializationInfo(string[] file_paths, ref List<DeserializeInfo> infos) {
			RETCODE ret = RETCODE.OK;
			foreach ( var path in file_paths ) {
				string file_name = Path.GetFileName(path);
				// The prefix catches every numbered file, for example user_information1.xml and
				// user_information2.xml.
				if ( file_name.StartsWith("user_information")) {
					infos.Add(new DeserializeInfo(path, typeof(zennofen.add_user_informationRequest)));
				} else {
					Log.w("unknown file name [{0}]", file_name);
				}
			}
			return ret;
		}

		protected override RETCODE act_notifyDeserializedObject(object obj, DeserializeInfo info) {
			RETCODE ret = RETCODE.ERR;
			if ( info.xml_root_type == typeof(zennofen.add_user_informationRequest) ) {
				zennofen.add_user_informationRequest a = (zennofen.add_user_informationRequest)obj;
				// Unlike the simple login list, a request with no user_information returns ERR;
				// entries from each accepted file are appended after those already held.
				if ( a.user_information != null ) {
					foreach( var tmp in a.user_information ) {
						user_list_.Add(tmp);
					}

					ret = RETCODE.OK;
				}
			} else {
				Log.w("unknown root type [{0}]", info.xml_root_type);
			}
			return ret;
		}

		protected override RETCODE act_setSerializationInfo(ref List<SerializeInfo> infos) {
			RETCODE ret = RETCODE.OK;

			// start_num indexes the first list entry not yet written; file_num_count numbers the
			// files from 1.
			int start_num = 0;
			int file_num_count = 1;

			while ( start_num < user_list_.Count ) {
				int length = 0;
				// Example with 120 entries: lengths 50, 50 and 20 go to user_information1.xml
				// through user_information3.xml. Exactly 50 entries give one file, since 50 is not
				// greater than 50, and an empty list skips the loop and adds no SerializeInfo.
				if ( user_list_.Count - start_num > user_num_at_one_file_ ) {
					length = user_num_at_one_file_;
				} else {
					length = user_list_.Count - start_num;
				}

				zennofen.add_user_informationRequest a = new zennofen.add_user_informationRequest();
				a.user_information = new zennofen.USER_INFORMATION_ENTRY[length];
				// Copies length entries starting at start_num; the entries themselves are shared
				// with the list, not cloned.
				user_list_.CopyTo(start_num, a.user_information, 0, length);

				SerializeInfo info = new SerializeInfo("user_information"+file_num_count.ToString()+".xml", a, typeof(zennofen.add_user_informationRequest), XmlNameSpaceDefine.UserList);
				infos.Add(info);

				file_num_count++;
				// Advancing by length ends the loop exactly at Count, because the last chunk is
				// cut to the remainder.
				start_num += length;
			}

			return ret;
		}
	}
}
