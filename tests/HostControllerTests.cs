using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Fenvevo.Host.HostController;
using Xunit;

namespace Fenvevo.Tests
{
	/// <summary>
	/// The hosts file the stand-in hosts (stubs/HostPC) serve during these tests; set before the
	/// controller starts its helper, which inherits the setting.
	/// </summary>
	public class HostsFileFixture : IDisposable
	{
		public readonly string FilePath = Path.Combine(Path.GetTempPath(), "fenvevo-hosts-" + Guid.NewGuid().ToString("N") + ".xml");

		public HostsFileFixture()
		{
			Environment.SetEnvironmentVariable("FENVEVO_HOSTS_FILE", FilePath);
		}

		public void Dispose()
		{
			HostController.Instance.ShutDown(true);
			File.Delete(FilePath);
		}
	}

	public class HostControllerTests : IClassFixture<HostsFileFixture>
	{
		private const string Host = "PRINTSRV1", User = "Administrator", Password = "Secret1";
		private readonly HostController hc = HostController.Instance;

		public HostControllerTests(HostsFileFixture hosts)
		{
			File.Copy(Data("hosts.xml"), hosts.FilePath, true);
		}

		private static string Data(string name)
		{
			return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hostsdata"), name);
		}

		private List<string> Drivers(string host, HostController.EEnvironment env)
		{
			DriverList list = new DriverList();
			Assert.True(hc.EnumDrivers(host, User, Password, "", env, ref list).Status);
			List<string> names = new List<string>();
			for (int i = 0; i < list.Count; i++)
			{
				names.Add(list[i].DriverName + " " + list[i].Version);
			}
			return names;
		}

		private List<string> Queues(string host)
		{
			PrinterList list = new PrinterList();
			hc.EnumPrinters(host, User, Password, "", ref list);
			List<string> names = new List<string>();
			for (int i = 0; i < list.Count; i++)
			{
				names.Add(list[i].PrinterName + ": " + list[i].DriverName);
			}
			return names;
		}

		[Fact]
		public void ReadsDriversAndQueuesOfTheMakersDrivers()
		{
			Assert.Equal(new[] { "Jalrovik FS-2000D KX 5.2.1106.0", "Jalrovik FS-4020DN KX 5.2.1106.0" }, Drivers(Host, HostController.EEnvironment.x64));
			Assert.Equal(new[] { "Jalrovik FS-2000D KX 5.2.1106.0" }, Drivers(Host, HostController.EEnvironment.x86));
			Assert.Equal(new[] { "Office: Jalrovik FS-2000D KX", "Reception: Jalrovik FS-2000D KX" }, Queues(Host));

			PrinterObject office = new PrinterObject();
			Assert.True(hc.GetPrinterInfo(Host, User, Password, "", "Office", ref office).Status);
			Assert.Equal("IP_127.0.0.10", office.PortName);
			Assert.True(office.IsIp);
			Assert.Equal("Office", office.ShareName);
			Assert.True(office.Default);
			Assert.Equal("2nd floor, east", office.Comment);
			Assert.True(hc.IsPlugInOn(Host, User, Password, "", "Office", HostController.EPLUGIN.OUTPUT_TO_PDF).Status);
			Assert.False(hc.IsPlugInOn(Host, User, Password, "", "Office", HostController.EPLUGIN.SECURITY_PACKAGE).Status);
		}

		[Fact]
		public void ReadsSystemInfoOverWmi()
		{
			OSINFO info = new OSINFO();
			Assert.True(hc.GetSystemInfo("127.0.0.2", User, Password, "", info).Status);
			Assert.Equal("PRINTSRV1", info.sHostName);
			Assert.Equal("Microsoft Windows Server 2008 R2 Standard", info.osInfo);
			Assert.Equal("x64-based PC", info.sOsType);
			Assert.Equal("00-15-5D-0A-00-01", info.macAddress);
			Assert.Equal(8192, info.memory);
			Assert.Equal("127.0.0.2", info.ipAddress);
		}

		[Fact]
		public void RemovedPrinterIsGone()
		{
			Assert.True(hc.RemovePrinter(Host, User, Password, "", "Reception").Status);
			Assert.Equal(new[] { "Office: Jalrovik FS-2000D KX" }, Queues(Host));
			HostResult again = hc.RemovePrinter(Host, User, Password, "", "Reception");
			Assert.False(again.Status);
			Assert.Equal(1801, again.LastErrorCode);
		}

		[Fact]
		public void WrongPasswordIsRefusedAsAccessDenied()
		{
			HostResult login = hc.IsAuthorized(Host, User, "secret1", "");
			Assert.False(login.Status);
			Assert.Equal(5, login.LastErrorCode);
			HostResult rpc = hc.IsServerSupportRPC(Host, User, "secret1", "");
			Assert.False(rpc.Status);
			Assert.Equal(5, rpc.LastErrorCode);
			Assert.True(hc.IsAuthorized(Host, User, Password, "").Status);
			Assert.True(hc.IsServerSupportRPC(Host, User, Password, "").Status);
		}

		[Fact]
		public void DriverInUseIsRefusedAndAFreeDriverRemoved()
		{
			HostResult inUse = hc.RemovePrinterDriver(Host, User, Password, "", "Jalrovik FS-2000D KX", HostController.EEnvironment.x64);
			Assert.False(inUse.Status);
			Assert.Equal(3001, inUse.LastErrorCode);
			Assert.True(hc.RemovePrinterDriver(Host, User, Password, "", "Jalrovik FS-4020DN KX", HostController.EEnvironment.x64).Status);
			Assert.Equal(new[] { "Jalrovik FS-2000D KX 5.2.1106.0" }, Drivers(Host, HostController.EEnvironment.x64));
		}

		[Fact]
		public void InstallsADriverFromItsSetupFile()
		{
			string inf = Data("jkx64.inf");
			ArrayList models = new ArrayList();
			hc.GetInfModels(inf, ref models);
			Assert.Equal(new object[] { "Jalrovik FS-2000D KX", "Jalrovik FS-4020DN KX" }, models.ToArray());
			Assert.Equal("Printer", hc.GetInfClass(inf));
			Assert.Equal("5.3.2211.0", hc.GetInfVersion(inf));
			Assert.Equal(HostController.EEnvironment.x64, hc.GetInfDriverType(inf));
			Assert.Equal(HostController.EDriverCategory.eKX, hc.GetInfDriverCategory(inf));

			Assert.True(hc.InstallDriver(Host, User, Password, "", "Jalrovik FS-2000D KX", inf, HostController.EEnvironment.x64).Status);
			DriverObject installed = new DriverObject();
			Assert.True(hc.GetInstalledDriverInfo(Host, User, Password, "", "Jalrovik FS-2000D KX", HostController.EEnvironment.x64, ref installed).Status);
			Assert.Equal("5.3.2211.0", installed.Version);
			Assert.Equal(DriverObject.EDriverCategory.eKX, installed.DriverCategory);
		}

		[Fact]
		public void EnumeratingPrintersReportsSuccess()
		{
			PrinterList list = new PrinterList();
			Assert.True(hc.EnumPrinters(Host, User, Password, "", ref list).Status);
		}
	}
}
