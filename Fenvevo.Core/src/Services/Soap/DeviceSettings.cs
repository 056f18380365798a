using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;

namespace Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings
{
	public enum RESULT_CODE_TYPE
	{
		result_success
	}

	public enum JOB_ACCOUNTING_MODE_TYPE
	{
		local,
		server
	}

	[XmlType(Namespace = DeviceSettingService.Ns)]
	public class JOB_ACCOUNTING_SETTING_ENTRY
	{
		public JOB_ACCOUNTING_MODE_TYPE mode;
		[XmlIgnore]
		public bool modeSpecified;
	}

	[XmlType(Namespace = DeviceSettingService.Ns)]
	public class SYSTEM_SETTING_ENTRY
	{
		public JOB_ACCOUNTING_SETTING_ENTRY job_accounting_setting;
	}

	[XmlType(Namespace = DeviceSettingService.Ns)]
	public class get_system_settingRequest
	{
	}

	[XmlType(Namespace = DeviceSettingService.Ns)]
	public class get_system_settingResponse
	{
		public RESULT_CODE_TYPE result;
		public SYSTEM_SETTING_ENTRY information;
	}

	[XmlType(Namespace = DeviceSettingService.Ns)]
	public class set_system_settingRequest
	{
		public SYSTEM_SETTING_ENTRY information;
	}

	[XmlType(Namespace = DeviceSettingService.Ns)]
	public class set_system_settingResponse
	{
		public RESULT_CODE_TYPE result;
	}

	/// <summary>SOAP proxy of the device's system setting service.</summary>
	[WebServiceBinding(Name = "DeviceSettingBinding", Namespace = Ns)]
	public class DeviceSettingService : SoapHttpClientProtocol
	{
		public const string Ns = "http://www.cydalio.com/ws/km-wsdl/setting/device_setting";

		public USERTOKEN_ENTRY UserToken;

		public DeviceSettingService()
		{
			Url = "http://127.0.0.1:9090/ws/km-wsdl/setting/device_setting";
		}

		[SoapHeader("UserToken")]
		[SoapDocumentMethod(Ns + "/get_system_setting", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
		[return: XmlElement("get_system_settingResponse", Namespace = Ns)]
		public get_system_settingResponse get_system_setting([XmlElement("get_system_settingRequest", Namespace = Ns)] get_system_settingRequest request)
		{
			return (get_system_settingResponse)Invoke("get_system_setting", new object[] { request })[0];
		}

		[SoapHeader("UserToken")]
		[SoapDocumentMethod(Ns + "/set_system_setting", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
		[return: XmlElement("set_system_settingResponse", Namespace = Ns)]
		public set_system_settingResponse set_system_setting([XmlElement("set_system_settingRequest", Namespace = Ns)] set_system_settingRequest request)
		{
			return (set_system_settingResponse)Invoke("set_system_setting", new object[] { request })[0];
		}
	}
}
