using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DeviceStandIn;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.BRAVALIA;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.SNMP;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.BackupRestoreController;
using Xunit;

namespace Fenvevo.Tests
{
	/// <summary>
	/// The account controllers (010) and the backup/restore controller (001) against in-process
	/// stand-in devices: TestMFP-45 answers SOAP (system version 2.1), TestLP-31 only SNMP.
	/// </summary>
	public class AccountControllerTests : IDisposable
	{
		private readonly List<StandInDevice> devices = new List<StandInDevice>();

		public void Dispose()
		{
			devices.ForEach(d => d.Stop());
		}

		private StandInDevice Start(string dataFile)
		{
			StandInDevice device = new StandInDevice(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devicedata", dataFile), 0, 0, 0, null);
			device.Start();
			devices.Add(device);
			return device;
		}

		private static AdaptorParams Params(StandInDevice device, string password)
		{
			AdaptorParams p = new AdaptorParams();
			p.AdaptorSnmpParams.Address = "127.0.0.1";
			p.AdaptorSnmpParams.Port = device.SnmpPort;
			p.AdaptorTcpParams.Port = device.TcpPort;
			p.AdaptorSoapParams.IsUseSoap = true;
			p.AdaptorSoapParams.Uri = device.SoapUri;
			p.AdaptorSoapParams.SystemVersion = device.State.SystemVersion;
			p.AdaptorLoginParams.UserAccessLoginForAccounting = "Admin";
			p.AdaptorLoginParams.UserAccessPasswordForAccounting = password;
			p.AdaptorLoginParams.AccountAdministrationCode = device.State.AdminCode;
			return p;
		}

		private static string[] Codes(IAccountController controller)
		{
			return controller.GetAccountList().Accounts.Cast<AccountsValue>().Select(a => a.AccountID).ToArray();
		}

		[Theory]
		[InlineData("soap-device.xml", typeof(BRAVALIAAccountController), "OTHER")]
		[InlineData("snmp-device.xml", typeof(SNMPAccountController), "Other")]
		public void ControllerOfTheDeviceGenerationManagesAccountsAndSettings(string dataFile, Type expected, string other)
		{
			StandInDevice device = Start(dataFile);
			IAccountController controller = AccountController.GetController(Params(device, "Admin"), device.State.Model, "dev-1");
			Assert.IsType(expected, controller);
			Assert.True(controller.UnlockSecurity());
			Assert.Equal(new[] { "1001", "1002", other }, Codes(controller));

			AccountsValue added = new AccountsValue("3003");
			added.AccountName = "QA";
			controller.AddAccount(added);
			Assert.Equal(new[] { "1001", "1002", "3003", other }, Codes(controller));
			Assert.Equal("QA", controller.GetAccount("3003").AccountName);
			controller.RemoveAccount(added);
			Assert.Equal(new[] { "1001", "1002", other }, Codes(controller));

			Assert.Equal(1200, controller.GetAccount("1001").Count_PrinterTotal);
			controller.ResetAccountCounter(controller.GetAccount("1001"));
			Assert.Equal(0, controller.GetAccount("1001").Count_PrinterTotal);
			Assert.Equal(80, controller.GetAccount("1002").Count_PrinterTotal);

			AccountsDeviceValue settings = controller.GetDeviceAccountSettings();
			Assert.Equal(printPermittions.Permit, settings.PrintPermittion);
			Assert.Equal(balancePatterns.Spilit, settings.BalancePattern);
			settings.PrintPermittion = printPermittions.Prohibit;
			controller.EditDeviceAccountSettings(settings);
			Assert.Equal(printPermittions.Prohibit, controller.GetDeviceAccountSettings().PrintPermittion);
			Assert.True(controller.LockSecurity());
		}

		[Fact]
		public void WrongLoginIsRefused()
		{
			// SOAP: the controller logs in when it is made, and the refusal ends there.
			StandInDevice soap = Start("soap-device.xml");
			Assert.Throws<AccountAuthenticationException>(() => AccountController.GetController(Params(soap, "wrong"), soap.State.Model, "dev-1"));

			// SNMP: the device stays locked; reading works, changing is refused.
			StandInDevice snmp = Start("snmp-device.xml");
			AdaptorParams p = Params(snmp, "wrong");
			p.AdaptorLoginParams.AccountAdministrationCode = "00000000";
			IAccountController controller = AccountController.GetController(p, snmp.State.Model, "dev-2");
			Assert.False(controller.UnlockSecurity());
			AccountControllerException refused = Assert.Throws<AccountOperatorException>(() => controller.AddAccount(new AccountsValue("4004")));
			Assert.Equal("exc_add_account", refused.Message);
			Assert.Equal(new[] { "1001", "1002", "Other" }, Codes(controller));
		}

		[Fact]
		public void BackupIsStartedAndCanceledWithTheSessionClosed()
		{
			StandInDevice device = Start("soap-device.xml");
			IBackupRestoreController controller = new BackupRestoreController("TestMFP-45", Params(device, "Admin"));
			Assert.Equal(50, controller.GetBackupRestore().MaxSizeProfile);

			Assert.Equal("OK", controller.ExecuteBackupData());
			Assert.True(device.State.BackupRunning);
			Assert.Equal("OK", controller.CancelBackupData());
			Assert.False(device.State.BackupRunning);
			Assert.Empty(device.State.Sessions);
			Assert.Equal("NG", controller.CancelBackupData());

			// The constructor taking parameters and credentials starts the service as well.
			IBackupRestoreController second = new BackupRestoreController(new System.Collections.Hashtable(), "TestMFP-45", new string[0], Params(device, "Admin"));
			Assert.Equal("OK", second.ExecuteBackupData());
			Assert.Equal("EXCEPTION ERROR", new BackupRestoreController("TestMFP-45", Params(device, "wrong")).CancelBackupData());
		}

		[Fact]
		public void SizeProfilesKeepTheirOrderThroughCsv()
		{
			SizeProfileListObj list = new SizeProfileListObj();
			list.SizeProfileListValue = new List<SizeProfileObj>();
			foreach (string name in new[] { "A", "B", "C" })
			{
				SizeProfileObj profile = new SizeProfileObj();
				profile.SizeProfileAttribute = new SizeProfileAttribute();
				profile.SizeProfileAttribute.SizeProfileName = name;
				profile.SizeProfileAttribute.SizeProfileDimensionX = 210;
				list.SizeProfileListValue.Add(profile);
			}
			string file = Path.GetTempFileName();
			try
			{
				Assert.True(DocumentController.StoreToCSVFile(file, list));
				SizeProfileListObj read;
				Assert.True(DocumentController.DeserializeCSV(file, out read));
				Assert.Equal(new[] { "A", "B", "C" }, read.SizeProfileListValue.Select(p => p.SizeProfileAttribute.SizeProfileName));

				File.WriteAllText(file, File.ReadAllText(file).Replace("\"210\"", "\"wide\""));
				Assert.False(DocumentController.DeserializeCSV(file, out read));
				Assert.Null(read);
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
