using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Xml;
using Fenvevo.Account.Applications.KMACImport;
using Fenvevo.Core;
using Fenvevo.Core.Services.DbController;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace Fenvevo.Tests
{
	/// <summary>The program started on a new workspace, as the KMAC import command runs in it.</summary>
	public class KmacImportFixture : IDisposable
	{
		readonly string data = Path.Combine(Path.GetTempPath(), "kmac-" + Guid.NewGuid().ToString("N"));

		public KmacImportFixture()
		{
			Program.Start(AppDomain.CurrentDomain.BaseDirectory, data);
		}

		public void Dispose()
		{
			Program.Stop();
			FbConnection.ClearAllPools();
			Directory.Delete(data, true);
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
		public void AMalformedFileIsReportedAsAnXmlError()
		{
			Assert.Throws<XmlException>(() => KMACImportCommand.Import(File("malformed.xml")));
		}
	}
}
