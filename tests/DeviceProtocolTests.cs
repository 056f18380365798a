using System;
using System.IO;
using System.Linq;
using System.Xml;
using DeviceStandIn;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AccountingManagement;
using Fenvevo.Device.Controllers.LoginController;
using Xunit;

namespace Fenvevo.Tests
{
	/// <summary>The device protocol classes against the stand-in device, on loopback ports it picks.</summary>
	public class DeviceProtocolTests : IDisposable
	{
		private const string DeviceData =
			"<device model='TestMFP-45' serial='T1' generation='WC4' systemVersion='2.1.0'>" +
			"<admin login='Admin' password='Secret' code='1234' />" +
			"<snmp key='kmGroupSecurityMode' int='1' />" +
			"<account code='1001' name='Sales' furigana='sales'><counter kind='printer_total' count='5' /></account>" +
			"</device>";

		private readonly string dataFile = Path.GetTempFileName();
		private readonly StandInDevice device;
		private readonly AdaptorParams adaptorParams = new AdaptorParams();

		public DeviceProtocolTests()
		{
			File.WriteAllText(dataFile, DeviceData);
			device = new StandInDevice(dataFile, 0, 0, 0, null);
			device.Start();
			adaptorParams.AdaptorSnmpParams.Address = "127.0.0.1";
			adaptorParams.AdaptorSnmpParams.Port = device.SnmpPort;
			adaptorParams.AdaptorSoapParams.IsUseSoap = true;
			adaptorParams.AdaptorSoapParams.Uri = device.SoapUri;
			adaptorParams.AdaptorLoginParams.UserAccessLoginForAccounting = "Admin";
			adaptorParams.AdaptorLoginParams.UserAccessPasswordForAccounting = "Secret";
		}

		public void Dispose()
		{
			device.Stop();
			File.Delete(dataFile);
		}

		private static string Oid(string key)
		{
			XmlDocument map = new XmlDocument();
			map.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Conf", "AccountMib.xml"));
			return ((XmlElement)map.SelectSingleNode("/mib-map/entry[@key='" + key + "']")).GetAttribute("oid");
		}

		private static SnmpValue Octets(string text)
		{
			SnmpValue value = new SnmpValue();
			value.Type = (byte)SnmpWrapper.SnmpType.Octetstring;
			value.SetValue(text);
			return value;
		}

		[Fact]
		public void SnmpAdaptorReadsAndWritesTheDevicesAccountTable()
		{
			ISnmpAdaptor snmp = AdaptorFactory.Instance.GetSnmpAdaptor();
			SnmpTarget target = new SnmpTarget(adaptorParams.AdaptorSnmpParams);
			string caption = Oid("kmGroupCaption") + ".1";

			SnmpData read = snmp.SendGet(target, new[] { Oid("kmGroupAccountNumber") + ".1", Oid("kmGroupEntryNumer_index") });
			Assert.Equal(0, read.ErrorStatus);
			Assert.Equal("1001", System.Text.Encoding.UTF8.GetString(read.ToValue(0).Octet));
			Assert.Equal(1, read.ToValue(1).Num);

			// Security mode 1: writes are refused until the lock takes the administration code.
			Assert.NotEqual(0, snmp.SendSet(target, caption, Octets("Research")).ErrorStatus);
			Assert.Equal(0, snmp.SendSet(target, Oid("kmGroupSecurityLock_index"), Octets("1234")).ErrorStatus);
			Assert.Equal(0, snmp.SendSet(target, caption, Octets("Research")).ErrorStatus);
			Assert.Equal("Research", System.Text.Encoding.UTF8.GetString(snmp.SendGet(target, caption).ToValue(0).Octet));
			Assert.Equal(caption, snmp.SendGetNext(target, Oid("kmGroupAccountNumber") + ".2").GetOid(0));
		}

		[Fact]
		public void SnmpRequestToAPortWithoutAgentTimesOut()
		{
			SnmpParams silent = new SnmpParams();
			silent.Address = "127.0.0.1";
			silent.Port = device.TcpPort;
			silent.Timeout = 300;
			silent.Retry = 0;
			SnmpData data = AdaptorFactory.Instance.GetSnmpAdaptor().SendGet(new SnmpTarget(silent), Oid("kmGroupEntryNumer_index"));
			Assert.Equal(SnmpWrapper.OperationStatus.Timeout, data.OpStatus);
			Assert.NotEqual(0, data.ErrorStatus);
		}

		[Fact]
		public void SoapProxyListsAddsAndRemovesAccounts()
		{
			LoginResult login = LoginController.GetLoginController(adaptorParams, "TestMFP-45", "dev-1").Login(true);
			Assert.Equal(LoginResult.LoginResultCodeType.Success, login.ResultCode);
			AccountManagementService service = new AccountManagementService();
			service.Url = service.Url.Replace("http://127.0.0.1:9090", adaptorParams.AdaptorSoapParams.Uri);
			service.UserToken = login.UserToken;

			ACCOUNT_INFORMATION_ENTRY entry = new ACCOUNT_INFORMATION_ENTRY();
			entry.group = new ACCOUNT_GROUP_ENTRY();
			entry.group.code = "2002";
			entry.group.name = "Design";
			Assert.Equal(RESULT_CODE_TYPE.result_success, service.add_account_information(new[] { entry }).result);
			Assert.Equal(RESULT_CODE_TYPE.entry_exist, service.add_account_information(new[] { entry }).result);
			Assert.Equal(new[] { "1001", "2002", "OTHER" }, ListCodes(service));

			Assert.Equal(RESULT_CODE_TYPE.result_success, service.delete_account_information(new[] { "2002" }).result);
			Assert.Equal(RESULT_CODE_TYPE.no_such_entry, service.delete_account_information(new[] { "2002" }).result);
			Assert.Equal(new[] { "1001", "OTHER" }, ListCodes(service));
		}

		/// <summary>Reads the list in pages of one, as the account controller reads it in pages.</summary>
		private static string[] ListCodes(AccountManagementService service)
		{
			create_account_information_enumerationRequest create = new create_account_information_enumerationRequest();
			create.number = 1;
			string enumeration = service.create_account_information_enumeration(create).enumeration;
			get_account_information_listRequest page = new get_account_information_listRequest();
			page.enumeration = enumeration;
			var codes = new System.Collections.Generic.List<string>();
			get_account_information_listResponse response;
			do
			{
				response = service.get_account_information_list(page);
				codes.AddRange(response.account_information.Select(a => a.group.code));
			}
			while (response.result == RESULT_CODE_TYPE.result_success);
			Assert.Equal(RESULT_CODE_TYPE.partial_result_success, response.result);
			return codes.ToArray();
		}

		[Fact]
		public void LoginWithAWrongPasswordIsRefused()
		{
			adaptorParams.AdaptorLoginParams.UserAccessPasswordForAccounting = "wrong";
			LoginController controller = LoginController.GetLoginController(adaptorParams, "TestMFP-45", "dev-1");
			LoginResult login = controller.Login(true);
			Assert.Equal(LoginResult.LoginResultCodeType.FailByPwd, login.ResultCode);
			Assert.Null(login.UserToken);
			Assert.False(controller.Login(LoginController.LoginLevel.UsrAcLogin, LoginController.LoginLevel.UsrAcLogin));

			// Without a session the device answers no account call.
			AccountManagementService service = new AccountManagementService();
			service.Url = service.Url.Replace("http://127.0.0.1:9090", adaptorParams.AdaptorSoapParams.Uri);
			Assert.ThrowsAny<System.Web.Services.Protocols.SoapException>(() => service.get_counter(new get_counterRequest()));
		}
	}
}
