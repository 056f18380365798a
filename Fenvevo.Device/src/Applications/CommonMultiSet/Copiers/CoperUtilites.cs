using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Data.DeviceInfoData;
using log4net;

namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
	/// <summary>What the copiers and the account windows share: the log, the progress rows, file checks.</summary>
	public static class CoperUtilites
	{
		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

		const string CHECKSUM_START = "<!--checksum:";
		const string CHECKSUM_END = "-->";

		public static void WriteLog(string message)
		{
			logger.Info(message);
		}

		public static void WriteLog(string message, Exception exception)
		{
			logger.Info(message, exception);
		}

		public static void WriteDebugLog(string message)
		{
			logger.Debug(message);
		}

		public static void WriteErrorLog(string message)
		{
			logger.Error(message);
		}

		/// <summary>Details columns for rows about devices.</summary>
		public static void SetProgressStandardColumns(LoadingWindow window)
		{
			window.SetColumns(new string[] { "Device", "Operation", "State", "Details" });
		}

		/// <summary>Details columns for rows about files.</summary>
		public static void SetProgressFileColumns(LoadingWindow window)
		{
			window.SetColumns(new string[] { "File", "Operation", "State", "Details" });
		}

		/// <summary>Adds a details row about a device, or about a file when isFile.</summary>
		public static void AddExtendedMessage(IProgressSender sender, string target, string operation, string state,
		                                      string details, ProgressSenderIconList icon, bool isFile = false)
		{
			if (!isFile)
				target = GetShortDeviceInformation(target);
			sender.SendMessage(new string[] { target, operation, state, details }, icon);
			WriteDebugLog(string.Format("{0}: {1} - {2} {3}", target, operation, state, details));
		}

		/// <summary>Adds a details row about a device.</summary>
		public static void AddExtendedDeviceMessage(IProgressSender sender, string deviceId, string operation, string state,
		                                            string details, ProgressSenderIconList icon)
		{
			AddExtendedMessage(sender, deviceId, operation, state, details, icon, false);
		}

		/// <summary>"model (address, host name, serial number)" of a device; its id when it is unknown.</summary>
		public static string GetDeviceInformation(string deviceId)
		{
			List<string> details = new List<string>();
			foreach (string column in new string[] { "IP_ADDRESS", "HOST_NAME", "SERIAL_NUMBER" })
			{
				object value = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, column);
				if (value != null && value.ToString().Length > 0)
					details.Add(value.ToString());
			}
			return Describe(deviceId, details);
		}

		/// <summary>"model (address)" of a device; its id when it is unknown.</summary>
		public static string GetShortDeviceInformation(string deviceId)
		{
			List<string> details = new List<string>();
			object address = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "IP_ADDRESS");
			if (address != null)
				details.Add(address.ToString());
			return Describe(deviceId, details);
		}

		static string Describe(string deviceId, List<string> details)
		{
			object model = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "MODEL_NAME");
			if (model == null)
				return deviceId;
			return details.Count == 0 ? model.ToString() : model + " (" + string.Join(", ", details.ToArray()) + ")";
		}

		/// <summary>
		/// Logs in to the device (GuiCheckLogin.Login); when that fails, adds a row telling why and
		/// opens the details.
		/// </summary>
		public static bool CheckLoginWithStandardDeviceColumns(IProgressSender sender, string deviceId, GuiCheckLogin.LoginLevel level)
		{
			if (GuiCheckLogin.Login(sender, deviceId, level))
				return true;
			string reason = sender.Result as string;
			if (sender.Result is Exception)
				reason = LocalizeManager.GetLocalized("deviceStatusErrorConnectionFailed");
			else if (reason == null)
				reason = LocalizeManager.GetLocalized("authenticationError");
			WriteLog(string.Format(LocalizeManager.GetLocalized("cantConnect"), GetDeviceInformation(deviceId)));
			AddExtendedDeviceMessage(sender, deviceId, LocalizeManager.GetLocalized("connectingToDevice"),
				LocalizeManager.GetLocalized(GuiCheckLogin.FAILED_STATE), reason, ProgressSenderIconList.Error);
			sender.OpenDetails();
			return false;
		}

		/// <summary>Appends to a written file a comment holding the MD5 of everything before it.</summary>
		public static void AddChecksum(string fileName)
		{
			byte[] content = File.ReadAllBytes(fileName);
			File.AppendAllText(fileName, CHECKSUM_START + Hash(content, content.Length) + CHECKSUM_END,
				new UTF8Encoding(false));
		}

		/// <summary>
		/// Whether the file still holds the checksum AddChecksum gave it; a missing or different
		/// one (the file was edited) adds a warning row.
		/// </summary>
		public static bool CheckChecksum(string fileName, IProgressSender sender)
		{
			byte[] content = File.ReadAllBytes(fileName);
			string text = Encoding.UTF8.GetString(content).TrimEnd();
			int start = text.LastIndexOf(CHECKSUM_START, StringComparison.Ordinal);
			bool valid = false;
			if (start >= 0 && text.EndsWith(CHECKSUM_END, StringComparison.Ordinal))
			{
				string stored = text.Substring(start + CHECKSUM_START.Length, text.Length - start - CHECKSUM_START.Length - CHECKSUM_END.Length);
				string before = text.Substring(0, start);
				int length = Encoding.UTF8.GetByteCount(before);
				valid = stored == Hash(content, length);
			}
			if (!valid)
			{
				WriteErrorLog("MultiSet: checksum of " + fileName + " does not match");
				AddExtendedMessage(sender, fileName, LocalizeManager.GetLocalized("valideteSourceFile"),
					LocalizeManager.GetLocalized("Warning"), LocalizeManager.GetLocalized("wrongChecksum"),
					ProgressSenderIconList.Warning, true);
			}
			return valid;
		}

		static string Hash(byte[] content, int length)
		{
			using (MD5 md5 = MD5.Create())
			{
				byte[] hash = md5.ComputeHash(content, 0, length);
				StringBuilder hex = new StringBuilder();
				foreach (byte b in hash)
					hex.Append(b.ToString("x2"));
				return hex.ToString();
			}
		}

		/// <summary>Validates the file against the XML schema; each fault adds an error row.</summary>
		public static bool ValidateXml(string fileName, string schemaFileName, IProgressSender sender)
		{
			bool valid = true;
			try
			{
				XmlReaderSettings settings = new XmlReaderSettings();
				settings.Schemas.Add(null, schemaFileName);
				settings.ValidationType = ValidationType.Schema;
				settings.ValidationEventHandler += delegate(object o, ValidationEventArgs e)
				{
					if (e.Severity != XmlSeverityType.Error)
						return;
					valid = false;
					AddValidationError(sender, fileName, e.Message);
				};
				using (XmlReader reader = XmlReader.Create(fileName, settings))
				{
					while (reader.Read())
					{
					}
				}
			}
			catch (Exception ex)
			{
				valid = false;
				AddValidationError(sender, fileName, ex.Message);
			}
			return valid;
		}

		static void AddValidationError(IProgressSender sender, string fileName, string message)
		{
			WriteErrorLog("MultiSet: " + fileName + " is not valid: " + message);
			AddExtendedMessage(sender, fileName, LocalizeManager.GetLocalized("valideteSourceFile"),
				LocalizeManager.GetLocalized("Failed"), message, ProgressSenderIconList.Error, true);
		}
	}
}
