using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;

namespace Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings
{
	public enum RESULT_CODE_TYPE
	{
		OK,
		NG
	}

	[XmlType(Namespace = PanelSettingService.Ns)]
	public class execute_backup_dataRequest
	{
	}

	[XmlType(Namespace = PanelSettingService.Ns)]
	public class execute_backup_dataResponse
	{
		public RESULT_CODE_TYPE result;
	}

	[XmlType(Namespace = PanelSettingService.Ns)]
	public class cancel_backup_dataRequest
	{
	}

	[XmlType(Namespace = PanelSettingService.Ns)]
	public class cancel_backup_dataResponse
	{
		public RESULT_CODE_TYPE result;
	}

	/// <summary>SOAP proxy of the device's panel setting service (backup of the panel data).</summary>
	[WebServiceBinding(Name = "PanelSettingBinding", Namespace = Ns)]
	public class PanelSettingService : SoapHttpClientProtocol
	{
		public const string Ns = "http://www.cydalio.com/ws/km-wsdl/setting/panel_setting";

		public USERTOKEN_ENTRY UserToken;

		public PanelSettingService()
		{
			Url = "http://127.0.0.1:9090/ws/km-wsdl/setting/panel_setting";
		}

		[SoapHeader("UserToken")]
		[SoapDocumentMethod(Ns + "/execute_backup_data", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
		[return: XmlElement("execute_backup_dataResponse", Namespace = Ns)]
		public execute_backup_dataResponse execute_backup_data([XmlElement("execute_backup_dataRequest", Namespace = Ns)] execute_backup_dataRequest request)
		{
			return (execute_backup_dataResponse)Invoke("execute_backup_data", new object[] { request })[0];
		}

		[SoapHeader("UserToken")]
		[SoapDocumentMethod(Ns + "/cancel_backup_data", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
		[return: XmlElement("cancel_backup_dataResponse", Namespace = Ns)]
		public cancel_backup_dataResponse cancel_backup_data([XmlElement("cancel_backup_dataRequest", Namespace = Ns)] cancel_backup_dataRequest request)
		{
			return (cancel_backup_dataResponse)Invoke("cancel_backup_data", new object[] { request })[0];
		}
	}
}
