using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Xml;
using Fenvevo.Account.Applications.KMACImport;
using Fenvevo.Core;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Applications.AddDeviceWizard;
using FirebirdSql.Data.FirebirdClient;
using ICSharpCode.Core;
using Xunit;

namespace Fenvevo.Tests
{
	/// <summary>
	/// A new workspace with the activators of 015 and 028 from their .addin files, as the program
	/// starts them (028's stores the connection of each device 015 announces).
	/// </summary>
	public class KmacImportFixture : IDisposable
	{
		readonly string workspace = Path.Combine(Path.GetTempPath(), "fenvevo-kmac-" + Guid.NewGuid().ToString("N"));
		readonly List<IActivator> activators = new List<IActivator>();

		public KmacImportFixture()
		{
			foreach (string name in new[] { "Fenvevo.Device.addin", "Fenvevo.Account.Applications.KMACImport.addin" }) {
				string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
				if (!AddInTree.AddIns.Exists(a => a.FileName == file))
					AddInTree.Load(file, System.IO.File.ReadAllText(file));
			}
			foreach (IActivator activator in AddInTree.BuildItems<IActivator>(Program.ActivatorsPath, null, false)) {
				if (activator is AddDeviceWizard.Activator || activator is Fenvevo.Account.Applications.KMACImport.Activator) {
					activator.Initialize(null);
					activators.Add(activator);
				}
			}
			WorkspaceManager.Instance.Open(workspace);
		}

		public void Dispose()
		{
			activators.ForEach(a => a.Stop(null));
			WorkspaceManager.Instance.Close();
			FbConnection.ClearAllPools();
			Directory.Delete(workspace, true);
		}
	}

	/// <summary>015's KMAC import (tests/data/kmac/) into the accounting tables, with the devices and their connections.</summary>
	public class KmacImportTests : IClassFixture<KmacImportFixture>
	{
		static string File(string name)
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kmacdata", name);
		}

		/// <summary>Each row's values joined by '|'.</summary>
		static List<string> Rows(string sql)
		{
			DataTable table = new DataTable("rows");
			using (DbConnection connection = DbControllerFactory.GetDbController().CreateConnection()) {
				DbDataAdapter adapter = DbControllerFactory.GetDbController().CreateDataApdaper();
				adapter.SelectCommand = connection.CreateCommand();
				adapter.SelectCommand.CommandText = sql;
				adapter.Fill(table);
			}
			List<string> rows = new List<string>();
			foreach (DataRow row in table.Rows)
				rows.Add(string.Join("|", row.ItemArray));
			return rows;
		}

		[Fact]
		public void TwoDevicesImportTheirAccountsAndBecomeDevicesWithTheirConnections()
		{
			Assert.Empty(KMACImportCommand.Import(File("two-devices.xml")));

			// Names: the group's caption ("@32" decoded), else its section's name; counters and restrictions from the counts.
			Assert.Equal(new[] { "PD_KYK1001|1001|Sales|SALES|120|45|Normal", "PD_KYK1001|1002|Engineering Lab|ENGLAB|900||Exceeded",
				"PD_KYK2002|1002|Engineering|ENG|33||Normal", "PD_KYK2002|Other|Other|OTHER|7||Normal" },
				Rows("select DEVICE_ID, ACCOUNT_ID, ACCOUNT_NAME, ACCOUNT_SUBNAME, PRINT_TOTAL, COPY_TOTAL, ACCOUNT_STATUS from ACC_COUNTERS where DEVICE_ID in ('PD_KYK1001', 'PD_KYK2002') order by 1, 2"));
			Assert.Equal(new[] { "1001|0(50000)|1(500)", "1002|2(800)|" },
				Rows("select ACCOUNT_ID, PRINT_TOTAL_R, COPY_TOTAL_R from ACC_RESTRICTIONS where DEVICE_ID = 'PD_KYK1001' order by 1"));
			Assert.Equal(new[] { "PD_KYK1001|1|99|7", "PD_KYK2002|1|49|1" },
				Rows("select DEVICE_ID, MANAGE, NUMBER_ACCOUNTS, ACCOUNT_MODE from ACC_DEVICE where DEVICE_ID in ('PD_KYK1001', 'PD_KYK2002') order by 1"));

			Assert.Equal(new[] { "PD_KYK1001|127.0.0.1|TestMFP-45|MFP-SALES|K1001", "PD_KYK2002|127.0.0.2|TestLP-31|LP-LAB|K2002" },
				Rows("select DEVICE_ID, IP_ADDRESS, MODEL_NAME, HOST_NAME, SERIAL_NUMBER from DEV_DEVICE_INFO where DEVICE_ID in ('PD_KYK1001', 'PD_KYK2002') order by 1"));
			// The export's community is both the read and the write community.
			Assert.Equal(new[] { "PD_KYK1001|127.0.0.1|kmacread|kmacread|1", "PD_KYK2002|127.0.0.2|public|public|1" },
				Rows("select DEVICE_ID, IP_ADDRESS, SNMP_READ_COMMUNITY, SNMP_WRITE_COMMUNITY, IS_PRIMARY from DEV_CONNECTION where DEVICE_ID in ('PD_KYK1001', 'PD_KYK2002') order by 1"));
		}

		[Fact]
		public void AnUnsupportedModelIsReportedAndItsDeviceGetsNoAccounts()
		{
			Assert.Equal(new[] { "OldPrinter 10" }, KMACImportCommand.Import(File("unsupported-model.xml")));
			Assert.Empty(Rows("select ACCOUNT_ID from ACC_COUNTERS where DEVICE_ID = 'PD_KYK3003'"));
			Assert.Equal(new[] { "PD_KYK3003|OldPrinter 10" }, Rows("select DEVICE_ID, MODEL_NAME from DEV_DEVICE_INFO where DEVICE_ID = 'PD_KYK3003'"));
		}

		[Fact]
		public void ADeviceWithoutAnIPv4AddressLeavesTheOthersAnnounced()
		{
			// Device 1 has no IPv4 address; device 2 is still given its connection.
			string file = Path.Combine(Path.GetTempPath(), "kmac-noip-" + Guid.NewGuid().ToString("N") + ".xml");
			System.IO.File.WriteAllText(file, System.IO.File.ReadAllText(File("two-devices.xml"))
				.Replace("IPAddress=\"127.0.0.1\"", "IPAddress=\"\"").Replace("K1001", "K4001").Replace("K2002", "K4002"));
			try {
				Assert.Empty(KMACImportCommand.Import(file));
				Assert.Equal(new[] { "PD_KYK4002|127.0.0.2" }, Rows("select DEVICE_ID, IP_ADDRESS from DEV_CONNECTION where DEVICE_ID in ('PD_KYK4001', 'PD_KYK4002')"));
			} finally {
				System.IO.File.Delete(file);
			}
		}

		[Fact]
		public void AMalformedFileIsReportedAsAnXmlError()
		{
			Assert.Throws<XmlException>(() => KMACImportCommand.Import(File("malformed.xml")));
		}
	}
}
