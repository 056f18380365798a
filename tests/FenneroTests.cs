using System;
using System.IO;
using ObjectConverter;
using ObjectConverter.AddressBook;
using ObjectConverter.JobAccount;
using ObjectConverter.User;
using Xunit;

namespace Fenvevo.Tests
{
	public class FenneroTests : IDisposable
	{
		private readonly string dir_ = Path.Combine(Path.GetTempPath(), "fennero-tests-" + Guid.NewGuid().ToString("N"));

		public FenneroTests()
		{
			Directory.CreateDirectory(dir_);
		}

		public void Dispose()
		{
			Directory.Delete(dir_, true);
		}

		private string writeAddressBook(int count, string password)
		{
			PersonalAddress book = new PersonalAddress();
			pelvavia.PERSONAL_ADDRESS_ENTRY[] entries = new pelvavia.PERSONAL_ADDRESS_ENTRY[count];
			for (int i = 0; i < count; ++i)
			{
				entries[i] = new pelvavia.PERSONAL_ADDRESS_ENTRY();
			}
			book.setPersonalAddress(entries);
			HeaderInfo info = new HeaderInfo { machine_code = "1234", category_type = CATEGORY_TYPE.ADDRESS, file_type = FILE_TYPE.PERSONAL_ADDRESS, area_code = AREA_CODE.EUROPE };
			string path = Path.Combine(dir_, "address.u917");
			Assert.Equal(CONVERT_RESULT.SUCCESS, book.serialize(path, info, new SerializeOption(), password));
			return path;
		}

		[Fact]
		public void AddressBookRoundTripsAcrossSeveralXmlFiles()
		{
			// 120 entries are written as three files of at most 50 and gathered again on load.
			string path = writeAddressBook(120, "secret");

			HeaderInfo header = null;
			Assert.Equal(ANALYZE_RESULT.SUCCESS, new HeaderAnalyzer().analyze(path, ref header));
			Assert.Equal(FILE_TYPE.PERSONAL_ADDRESS, header.file_type);
			Assert.Equal("1234", header.machine_code);
			Assert.Equal(AREA_CODE.EUROPE, header.area_code);

			PersonalAddress loaded = new PersonalAddress();
			HeaderInfo info = null;
			Assert.Equal(CONVERT_RESULT.SUCCESS, loaded.deserialize(path, ref info, "secret"));
			Assert.Equal(CATEGORY_TYPE.ADDRESS, info.category_type);
			Assert.Equal(120, loaded.getPersonalAddress().Length);
		}

		[Fact]
		public void JobAccountFileForIcCardRoundTrips()
		{
			AccountConfiguration config = new AccountConfiguration();
			config.setJobAccountingSetting(new fennero.JOB_ACCOUNTING_SETTING_ENTRY { modeSpecified = true });
			HeaderInfo info = new HeaderInfo { category_type = CATEGORY_TYPE.DEPARTMENT, file_type = FILE_TYPE.ACCOUNT_CONFIGURATION };
			string path = Path.Combine(dir_, "account.u917");
			Assert.Equal(CONVERT_RESULT.SUCCESS, config.serialize(path, info, new SerializeOption { kcfg_header = KCFG_HEADER_SETTING.IC_CARD }, "secret"));

			AccountConfiguration loaded = new AccountConfiguration();
			HeaderInfo read = null;
			Assert.Equal(CONVERT_RESULT.SUCCESS, loaded.deserialize(path, ref read, "secret"));
			Assert.Equal(FILE_TYPE.ACCOUNT_CONFIGURATION, read.file_type);
			Assert.True(loaded.getJobAccountingSetting().modeSpecified);
			Assert.False(loaded.getJobAccountingSetting().counter_display_setting_by_coverage_levelSpecified);
			Assert.NotNull(loaded.getAccountManagement());
		}

		[Fact]
		public void ShortMachineCodeKeepsTheHeaderFieldsInPlace()
		{
			PersonalAddress book = new PersonalAddress();
			book.setPersonalAddress(new[] { new pelvavia.PERSONAL_ADDRESS_ENTRY() });
			HeaderInfo info = new HeaderInfo { machine_code = "12", category_type = CATEGORY_TYPE.ADDRESS, file_type = FILE_TYPE.PERSONAL_ADDRESS, area_code = AREA_CODE.EUROPE };
			string path = Path.Combine(dir_, "short.u917");
			Assert.Equal(CONVERT_RESULT.SUCCESS, book.serialize(path, info, new SerializeOption(), "secret"));

			HeaderInfo header = null;
			Assert.Equal(ANALYZE_RESULT.SUCCESS, new HeaderAnalyzer().analyze(path, ref header));
			Assert.Equal(FILE_TYPE.PERSONAL_ADDRESS, header.file_type);
			Assert.Equal(AREA_CODE.EUROPE, header.area_code);
		}

		[Fact]
		public void EmptyUserListsRoundTrip()
		{
			// Both converters write their list to one file even when it is empty.
			GroupAuthorizationInformation groups = new GroupAuthorizationInformation();
			groups.setGroupAuthorizationProperty(new galsabex.GROUP_AUTHORIZATION_PROPERTY_ENTRY[0]);
			string path = Path.Combine(dir_, "groups.u917");
			Assert.Equal(CONVERT_RESULT.SUCCESS, groups.serialize(path, new HeaderInfo { category_type = CATEGORY_TYPE.USER, file_type = FILE_TYPE.GROUP_AUTHORIZATION_INFORMATION }, new SerializeOption(), "secret"));
			GroupAuthorizationInformation loadedGroups = new GroupAuthorizationInformation();
			HeaderInfo info = null;
			Assert.Equal(CONVERT_RESULT.SUCCESS, loadedGroups.deserialize(path, ref info, "secret"));
			Assert.Empty(loadedGroups.getGroupAuthorizationProperty());

			SimpleLoginInformation logins = new SimpleLoginInformation();
			logins.setSimpleLoginInformation(new galsabex.SIMPLE_LOGIN_INFORMATION_ENTRY[0]);
			path = Path.Combine(dir_, "logins.u917");
			Assert.Equal(CONVERT_RESULT.SUCCESS, logins.serialize(path, new HeaderInfo { category_type = CATEGORY_TYPE.USER, file_type = FILE_TYPE.SIMPLE_LOGIN_INFORMATION }, new SerializeOption(), "secret"));
			SimpleLoginInformation loadedLogins = new SimpleLoginInformation();
			info = null;
			Assert.Equal(CONVERT_RESULT.SUCCESS, loadedLogins.deserialize(path, ref info, "secret"));
			Assert.Empty(loadedLogins.getSimpleLoginInformation());
		}

		[Fact]
		public void WrongZipPasswordIsReported()
		{
			string path = writeAddressBook(1, "secret");
			HeaderInfo info = null;
			Assert.Equal(CONVERT_RESULT.ERROR_BADPASSWORD, new PersonalAddress().deserialize(path, ref info, "wrong"));
		}

		[Fact]
		public void SettingsFileOfAnotherKindIsRejected()
		{
			string path = writeAddressBook(1, "secret");
			HeaderInfo info = null;
			Assert.Equal(CONVERT_RESULT.ERROR_OTHER, new AccountConfiguration().deserialize(path, ref info, "secret"));
		}

		[Fact]
		public void FileThatIsNoSettingsFileIsRejectedByItsHeader()
		{
			string path = Path.Combine(dir_, "notes.txt");
			File.WriteAllText(path, "plain text, not a settings file");
			HeaderInfo info = null;
			Assert.Equal(ANALYZE_RESULT.ERROR_NOT_SUPPORT_VERSION, new HeaderAnalyzer().analyze(path, ref info));
			Assert.Equal(CONVERT_RESULT.ERROR_NOT_SUPPORT_VERSION, new PersonalAddress().deserialize(path, ref info, "secret"));
		}
	}
}
