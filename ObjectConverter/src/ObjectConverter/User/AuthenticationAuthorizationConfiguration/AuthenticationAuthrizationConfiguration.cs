/*
 * Five converters move single parts of the authentication and authorization settings between
 * objects and XML files, each overriding the same ObjectConverterBase hooks. Each class keeps a
 * whole AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY in auth_setting_ but exposes only one member of
 * it through its getter and setter. On load, file names are matched by prefix and queued with the
 * set_authentication_authorization_configurationRequest root type, and the deserialized request
 * then replaces auth_setting_ wholesale. On save, auth_setting_ is wrapped in a new request tagged
 * with the class's entry type and written under one fixed file name.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;

using ObjectConverter.Debug;
using ObjectConverter.Common;
using ObjectConverter.HeaderConverter;


namespace ObjectConverter.User.AuthenticationAuthorizationConfiguration {
	// for EACH_FUNCTION_LOGIN
	public class EachFunctionLogin : ObjectConverterBase {
		/// <summary>
		/// Writes into whatever entry auth_setting_ holds at the time, so a value set before a file
		/// is loaded is lost when act_notifyDeserializedObject swaps in the loaded entry.
		/// </summary>
		public void setEachFunctionLoginSetting(galsabex.EACH_FUNCTION_LOGIN_SETTING_ENTRY each_function_login_setting ) {
			auth_setting_.each_function_login_setting = each_function_login_setting;
		}
		/// <summary>
		/// Returns the member of the current entry, which after a successful load is the one read
		/// from the file.
		/// </summary>
		public galsabex.EACH_FUNCTION_LOGIN_SETTING_ENTRY getEachFunctionLoginSetting() {
			return auth_setting_.each_function_login_setting;
		}

		/// <summary>
		/// Starts as an empty entry so the getter and setter work before any load; it is the only
		/// state the class keeps, and both directions of conversion go through it.
		/// </summary>
		private galsabex.AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY auth_setting_ = new galsabex.AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY();

		/// <summary>
		/// Accepts only a header whose category is USER and whose file type is
		/// EACH_FUNCTION_LOGIN_CONFIGURATION; any other pair returns ERR, and the log names
		/// whichever check failed, the category being tested first.
		/// </summary>
		protected override RETCODE act_checkHeaderInfo(HeaderInfoFull info) {
			RETCODE ret = RETCODE.ERR;
			if (info.public_info.category_type == CATEGORY_TYPE.USER ) {
				if (info.public_info.file_type == FILE_TYPE.EACH_FUNCTION_LOGIN_CONFIGURATION ) {
					ret = RETCODE.OK;
				} else {
					Log.e("File type error [{0}]", info.public_info.file_type);
				}
			} else {
				Log.e("Category type error [{0}]", info.public_info.category_type);
			}
			return ret;
		}

		/// <summary>
		/// Queues each path whose file name starts with the EACH_FUNCTION_LOGIN prefix; other names
		/// are only warned about and the result stays OK, so input with no matching file yields an
		/// empty queue rather than an error.
		/// </summary>
		protected override RETCODE act_setDeserializationInfo(string[] files_path, ref List<DeserializeInfo> infos) {
			RETCODE ret = RETCODE.OK;
			foreach ( var file_path in files_path) {
				// Only the file name is matched, not the directory, so
				// dir/authentication_authorization_configurationEACH_FUNCTION_LOGIN.xml is queued
				// whatever dir is.
				string file_name = Path.GetFileName(file_path);
				if ( file_name.StartsWith("authentication_authorization_configurationEACH_FUNCTION_LOGIN")) {
					infos.Add(new DeserializeInfo(file_path, typeof(galsabex.set_authentication_authorization_configurationRequest)));
				} else {
					Log.w("unknown file name [{0}]", file_name);
				}
			}
			return ret;
		}

		protected override RETCODE act_notifyDeserializedObject(object obj, DeserializeInfo info) {
			RETCODE ret = RETCODE.ERR;
			// Compares against the root type recorded when the path was queued; any other type
			// returns ERR after a warning.
			if ( info.xml_root_type == typeof(galsabex.set_authentication_authorization_configurationRequest) ) {
				galsabex.set_authentication_authorization_configurationRequest a = (galsabex.set_authentication_authorization_configurationRequest)obj;
				// A request without information returns ERR and leaves auth_setting_ untouched;
				// otherwise the loaded entry replaces the whole current one, including members
				// this class never exposes, and when several matching files are notified the last
				// one wins.
				if ( a.information != null ) {
					auth_setting_ = a.information;
					ret = RETCODE.OK;
				}
			} else {
				Log.w("unknown root type [{0}]", info.xml_root_type);
			}
			return ret;
		}

		protected override RETCODE act_setSerializationInfo(ref List<SerializeInfo> infos) {
			RETCODE ret = RETCODE.OK;

			// On load only the file name prefix and root type are checked, so the type value set
			// below is written out but not read back by this class.
			galsabex.set_authentication_authorization_configurationRequest a = new galsabex.set_authentication_authorization_configurationRequest();
			// The request and auth_setting_ now share one entry object rather than holding
			// separate copies.
			a.information = auth_setting_;
			a.type = galsabex.AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY_TYPE.EACH_FUNCTION_LOGIN;
			// The fixed name begins with the prefix tested in act_setDeserializationInfo, so a
			// file saved here is picked up again on load.
			SerializeInfo info = new SerializeInfo("authentication_authorization_configurationEACH_FUNCTION_LOGIN.xml", a, typeof(galsabex.set_authentication_authorization_configurationRequest), XmlNameSpaceDefine.AuthenticationAuthorizationSetting);

			infos.Add(info);

			return ret;
		}
	}


	/// <summary>
	/// Same flow as EachFunctionLogin, applied to the group authorization member with file type
	/// GROUP_AUTHORIZATION_CONFIGURATION and the GROUP_AUTHORIZATION prefix and entry type.
	/// </summary>
	public class GroupAuthorization : ObjectConverterBase {
		public void setGroupAuthorizationSetting(galsabex.GROUP_AUTHORIZATION_SETTING_ENTRY group_auth_setting ) {
			auth_setting_.group_authorization_setting = group_auth_setting;
		}
		public galsabex.GROUP_AUTHORIZATION_SETTING_ENTRY getGroupAuthorizationSetting() {
			return auth_setting_.group_authorization_setting;
		}

		/// <summary>
		/// Separate from the entries held by the other converters; a load here does not affect
		/// them.
		/// </summary>
		private galsabex.AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY auth_setting_ = new galsabex.AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY();

		protected override RETCODE act_checkHeaderInfo(HeaderInfoFull info) {
			RETCODE ret = RETCODE.ERR;
			if (info.public_info.category_type == CATEGORY_TYPE.USER ) {
				if (info.public_info.file_type == FILE_TYPE.GROUP_AUTHORIZATION_CONFIGURATION ) {
					ret = RETCODE.OK;
				} else {
					Log.e("File type error [{0}]", info.public_info.file_type);
				}
			} else {
				Log.e("Category type error [{0}]", info.public_info.category_type);
			}
			return ret;
		}

		/// <summary>
		/// The GROUP_AUTHORIZATION prefix below must stay in step with the file name written in
		/// act_setSerializationInfo, or saved files would no longer be found.
		/// </summary>
		protected override RETCODE act_setDeserializationInfo(string[] files_path, ref List<DeserializeInfo> infos) {
			RETCODE ret = RETCODE.OK;
			foreach ( var file_path in files_path) {
				string file_name = Path.GetFileName(file_path);
				if ( file_name.StartsWith("authentication_authorization_configurationGROUP_AUTHORIZATION")) {
					infos.Add(new DeserializeInfo(file_path, typeof(galsabex.set_authentication_authorization_configurationRequest)));
				} else {
					Log.w("unknown file name [{0}]", file_name);
				}
			}
			return ret;
		}

		protected override RETCODE act_notifyDeserializedObject(object obj, DeserializeInfo info) {
			RETCODE ret = RETCODE.ERR;
			if ( info.xml_root_type == typeof(galsabex.set_authentication_authorization_configurationRequest) ) {
				galsabex.set_authentication_authorization_configurationRequest a = (galsabex.set_authentication_authorization_configurationRequest)obj;
				// Loading replaces the entry, so an object returned earlier by
				// getGroupAuthorizationSetting is no longer the one held afterwards.
				if ( a.information != null ) {
					auth_setting_ = a.information;
					ret = RETCODE.OK;
				}
			} else {
				Log.w("unknown root type [{0}]", info.xml_root_type);
			}
			return ret;
		}

		protected override RETCODE act_setSerializationInfo(ref List<SerializeInfo> infos) {
			RETCODE ret = RETCODE.OK;

			galsabex.set_authentication_authorization_configurationRequest a = new galsabex.set_authentication_authorization_configurationRequest();
			a.information = auth_setting_;
			// This entry type and the file name below are what mark the output as group
			// authorization; root type and namespace match the other four classes.
			a.type = galsabex.AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY_TYPE.GROUP_AUTHORIZATION;
			SerializeInfo info = new SerializeInfo("authentication_authorization_configurationGROUP_AUTHORIZATION.xml", a, typeof(galsabex.set_authentication_authorization_configurationRequest), XmlNameSpaceDefine.AuthenticationAuthorizationSetting);

			infos.Add(info);

			return ret;
		}
	}

	/// <summary>
	/// Same flow again, for the network user property member, keyed by
	/// NETWORK_USER_PROPERTY_CONFIGURATION and the NETWORK_USER_PROPERTY prefix.
	/// </summary>
	public class NetworkUserProperty : ObjectConverterBase {
		public void setNetworkUserPropertySetting(galsabex.NETWORK_USER_PROPERTY_SETTING_ENTRY network_user_property ) {
			auth_setting_.network_user_property_setting = network_user_property;
		}
		public galsabex.NETWORK_USER_PROPERTY_SETTING_ENTRY getNetworkUserPropertySetting() {
			return auth_setting_.network_user_property_setting;
		}

		private galsabex.AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY auth_setting_ = new galsabex.AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY();

		protected override RETCODE act_checkHeaderInfo(HeaderInfoFull info) {
			RETCODE ret = RETCODE.ERR;
			if (info.public_info.category_type == CATEGORY_TYPE.USER ) {
				if (info.public_info.file_type == FILE_TYPE.NETWORK_USER_PROPERTY_CONFIGURATION ) {
					ret = RETCODE.OK;
				} else {
					Log.e("File type error [{0}]", info.public_info.file_type);
				}
			} else {
				Log.e("Category type error [{0}]", info.public_info.category_type);
			}
			return ret;
		}

		protected override RETCODE act_setDeserializationInfo(string[] files_path, ref List<DeserializeInfo> infos) {
			RETCODE ret = RETCODE.OK;
			foreach ( var file_path in files_path) {
				string file_name = Path.GetFileName(file_path);
				// A name such as
				// authentication_authorization_configurationNETWORK_USER_PROPERTY.xml matches; the
				// comparison is case-sensitive as written.
				if ( file_name.StartsWith("authentication_authorization_configurationNETWORK_USER_PROPERTY")) {
					infos.Add(new DeserializeInfo(file_path, typeof(galsabex.set_authentication_authorization_configurationRequest)));
				} else {
					Log.w("unknown file name [{0}]", file_name);
				}
			}
			return ret;
		}

		protected override RETCODE act_notifyDeserializedObject(object obj, DeserializeInfo info) {
			RETCODE ret = RETCODE.ERR;
			if ( info.xml_root_type == typeof(galsabex.set_authentication_authorization_configurationRequest) ) {
				galsabex.set_authentication_authorization_configurationRequest a = (galsabex.set_authentication_authorization_configurationRequest)obj;
				// Null information gives ERR and keeps the previous entry, including any value
				// passed to setNetworkUserPropertySetting.
				if ( a.information != null ) {
					auth_setting_ = a.information;
					ret = RETCODE.OK;
				}
			} else {
				Log.w("unknown root type [{0}]", info.xml_root_type);
			}
			return ret;
		}

		protected override RETCODE act_setSerializationInfo(ref List<SerializeInfo> infos) {
			RETCODE ret = RETCODE.OK;

			galsabex.set_authentication_authorization_configurationRequest a = new galsabex.set_authentication_authorization_configurationRequest();
			a.information = auth_setting_;
			// Tags the saved request as NETWORK_USER_PROPERTY even though the full entry, with any
			// other members it holds, is written.
			a.type = galsabex.AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY_TYPE.NETWORK_USER_PROPERTY;
			SerializeInfo info = new SerializeInfo("authentication_authorization_configurationNETWORK_USER_PROPERTY.xml", a, typeof(galsabex.set_authentication_authorization_configurationRequest), XmlNameSpaceDefine.AuthenticationAuthorizationSetting);

			infos.Add(info);

			return ret;
		}
	}

	/// <summary>
	/// Handles the simple login setting member; the list of simple login entries is kept by the
	/// separate SimpleLoginInformation converter.
	/// </summary>
	public class SimpleLogin : ObjectConverterBase {
		public void setSimpleLoginSetting(galsabex.SIMPLE_LOGIN_SETTING_ENTRY simple_login_setting) {
			auth_setting_.simple_login_setting = simple_login_setting;
		}
		public galsabex.SIMPLE_LOGIN_SETTING_ENTRY getSimpleLoginSetting() {
			return auth_setting_.simple_login_setting;
		}

		private galsabex.AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY auth_setting_ = new galsabex.AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY();

		protected override RETCODE act_checkHeaderInfo(HeaderInfoFull info) {
			RETCODE ret = RETCODE.ERR;
			if (info.public_info.category_type == CATEGORY_TYPE.USER ) {
				// Requires SIMPLE_LOGIN_CONFIGURATION, not SIMPLE_LOGIN_INFORMATION, which belongs
				// to the list converter.
				if (info.public_info.file_type == FILE_TYPE.SIMPLE_LOGIN_CONFIGURATION ) {
					ret = RETCODE.OK;
				} else {
					Log.e("File type error [{0}]", info.public_info.file_type);
				}
			} else {
				Log.e("Category type error [{0}]", info.public_info.category_type);
			}
			return ret;
		}

		protected override RETCODE act_setDeserializationInfo(string[] files_path, ref List<DeserializeInfo> infos) {
			RETCODE ret = RETCODE.OK;
			foreach ( var file_path in files_path) {
				string file_name = Path.GetFileName(file_path);
				// This prefix does not match simple_login_information file names, so the two
				// simple login converters do not pick up each other's files.
				if ( file_name.StartsWith("authentication_authorization_configurationSIMPLE_LOGIN")) {
					infos.Add(new DeserializeInfo(file_path, typeof(galsabex.set_authentication_authorization_configurationRequest)));
				} else {
					Log.w("unknown file name [{0}]", file_name);
				}
			}
			return ret;
		}

		protected override RETCODE act_notifyDeserializedObject(object obj, DeserializeInfo info) {
			RETCODE ret = RETCODE.ERR;
			if ( info.xml_root_type == typeof(galsabex.set_authentication_authorization_configurationRequest) ) {
				galsabex.set_authentication_authorization_configurationRequest a = (galsabex.set_authentication_authorization_configurationRequest)obj;
				if ( a.information != null ) {
					// The entry read from the file replaces the whole held entry, so a later
					// getSimpleLoginSetting returns the member loaded from the file.
					auth_setting_ = a.information;
					ret = RETCODE.OK;
				}
			} else {
				Log.w("unknown root type [{0}]", info.xml_root_type);
			}
			return ret;
		}

		protected override RETCODE act_setSerializationInfo(ref List<SerializeInfo> infos) {
			RETCODE ret = RETCODE.OK;

			galsabex.set_authentication_authorization_configurationRequest a = new galsabex.set_authentication_authorization_configurationRequest();
			a.information = auth_setting_;
			a.type = galsabex.AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY_TYPE.SIMPLE_LOGIN;
			// Written with the same namespace as the other setting files; only the name and the
			// SIMPLE_LOGIN type differ.
			SerializeInfo info = new SerializeInfo("authentication_authorization_configurationSIMPLE_LOGIN.xml", a, typeof(galsabex.set_authentication_authorization_configurationRequest), XmlNameSpaceDefine.AuthenticationAuthorizationSetting);

			infos.Add(info);

			return ret;
		}
	}

	/// <summary>
	/// Same flow, for the user authentication member, with file type
	/// USER_AUTHENTICATION_CONFIGURATION and the USER_AUTHENTICATION prefix.
	/// </summary>
	public class UserAuthentication : ObjectConverterBase {
		public void setUserAuthenticationSetting(galsabex.USER_AUTHENTICATION_SETTING_ENTRY auth_setting) {
			auth_setting_.user_authentication_setting = auth_setting;
		}
		/// <summary>
		/// Returns the user_authentication_setting member, the one written by
		/// setUserAuthenticationSetting.
		/// </summary>
		public galsabex.USER_AUTHENTICATION_SETTING_ENTRY getUserAuthorizationSetting() {
			return auth_setting_.user_authentication_setting;
		}

		private galsabex.AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY auth_setting_ = new galsabex.AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY();

		protected override RETCODE act_checkHeaderInfo(HeaderInfoFull info) {
			RETCODE ret = RETCODE.ERR;
			if (info.public_info.category_type == CATEGORY_TYPE.USER ) {
				if (info.public_info.file_type == FILE_TYPE.USER_AUTHENTICATION_CONFIGURATION ) {
					ret = RETCODE.OK;
				} else {
					Log.e("File type error [{0}]", info.public_info.file_type);
				}
			} else {
				Log.e("Category type error [{0}]", info.public_info.category_type);
			}
			return ret;
		}

		protected override RETCODE act_setDeserializationInfo(string[] files_path, ref List<DeserializeInfo> infos) {
			RETCODE ret = RETCODE.OK;
			foreach ( var file_path in files_path) {
				string file_name = Path.GetFileName(file_path);
				if ( file_name.StartsWith("authentication_authorization_configurationUSER_AUTHENTICATION")) {
					infos.Add(new DeserializeInfo(file_path, typeof(galsabex.set_authentication_authorization_configurationRequest)));
				} else {
					Log.w("unknown file name [{0}]", file_name);
				}
			}
			return ret;
		}

		protected override RETCODE act_notifyDeserializedObject(object obj, DeserializeInfo info) {
			RETCODE ret = RETCODE.ERR;
			if ( info.xml_root_type == typeof(galsabex.set_authentication_authorization_configurationRequest) ) {
				galsabex.set_authentication_authorization_configurationRequest a = (galsabex.set_authentication_authorization_configurationRequest)obj;
				// A request whose information is missing leaves the current entry in place and
				// reports ERR.
				if ( a.information != null ) {
					auth_setting_ = a.information;
					ret = RETCODE.OK;
				}
			} else {
				Log.w("unknown root type [{0}]", info.xml_root_type);
			}
			return ret;
		}

		protected override RETCODE act_setSerializationInfo(ref List<SerializeInfo> infos) {
			RETCODE ret = RETCODE.OK;

			galsabex.set_authentication_authorization_configurationRequest a = new galsabex.set_authentication_authorization_configurationRequest();
			a.information = auth_setting_;
			// USER_AUTHENTICATION tags this request; the file name below carries the same suffix
			// that act_setDeserializationInfo looks for.
			a.type = galsabex.AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY_TYPE.USER_AUTHENTICATION;
			SerializeInfo info = new SerializeInfo("authentication_authorization_configurationUSER_AUTHENTICATION.xml", a, typeof(galsabex.set_authentication_authorization_configurationRequest), XmlNameSpaceDefine.AuthenticationAuthorizationSetting);

			infos.Add(info);

			return ret;
		}
	}
}
