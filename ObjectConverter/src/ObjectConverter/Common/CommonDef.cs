using System.IO;
using System.Xml.Serialization;

namespace ObjectConverter.Common
{
	/// <summary>
	/// Work files of one serialize or deserialize. All lie in one fixed temp folder, which
	/// FileUtility.deleteTempDir removes as a whole; two conversions must not run at once.
	/// </summary>
	public static class CommonDef
	{
		private static readonly string temp_dir_ = Path.Combine(Path.GetTempPath(), "ObjectConverter");

		public static string getTempFolderPath() { return temp_dir_; }
		public static string getXMLTempFolderPath() { return Path.Combine(temp_dir_, "xml"); }
		public static string getBrankFilePath() { return Path.Combine(getXMLTempFolderPath(), "blank"); }
		public static string getZipFilePath() { return Path.Combine(temp_dir_, "data.zip"); }
		public static string getU917TempFilePath() { return Path.Combine(temp_dir_, "data.u917"); }
	}

	/// <summary>
	/// Default XML namespace of each kind of setting file (the root element's namespace).
	/// </summary>
	public static class XmlNameSpaceDefine
	{
		private const string base_ = "http://www.cydalio.com/ws/km-wsdl/setting/";

		public static readonly XmlSerializerNamespaces AccountManagement = create("account_management");
		public static readonly XmlSerializerNamespaces AddressBook = create("address_book");
		public static readonly XmlSerializerNamespaces AuthenticationAuthorizationSetting = create("authentication_authorization_setting");
		public static readonly XmlSerializerNamespaces BoxInformation = create("box_information");
		public static readonly XmlSerializerNamespaces DeviceSetting = create("device_setting");
		public static readonly XmlSerializerNamespaces FaxSetting = create("fax_setting");
		public static readonly XmlSerializerNamespaces PanelSetting = create("panel_setting");
		public static readonly XmlSerializerNamespaces UserList = create("user_list");

		private static XmlSerializerNamespaces create(string name)
		{
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("", base_ + name);
			return ns;
		}
	}
}
