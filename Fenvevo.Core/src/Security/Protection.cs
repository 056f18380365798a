using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace Fenvevo.Core.Security.Protection
{
	/// <summary>Masks secrets in text bound for the log.</summary>
	public static class LogProtector
	{
		public const string MASK = "********";

		// A key naming a secret (password, community, code of the administrator, ...) and its value,
		// as written by the callers: Key "value", Key=value, Key: value.
		static readonly Regex secret = new Regex(
			@"(\b\w*(?:password|passwd|pwd|secret|community|administrationcode)\w*\b""?\s*[=:]?\s*)(""[^""]*""|'[^']*'|[^\s,;}\]""]+)",
			RegexOptions.IgnoreCase);

		/// <summary>The object's text with the value of every secret key replaced by asterisks.</summary>
		public static string Protect(object value)
		{
			if (value == null)
				return string.Empty;
			return secret.Replace(Convert.ToString(value), delegate(Match m) {
				string v = m.Groups[2].Value;
				bool quoted = v.Length > 1 && (v[0] == '"' || v[0] == '\'');
				return m.Groups[1].Value + (quoted ? v[0] + MASK + v[0] : MASK);
			});
		}
	}

	/// <summary>Reversible protection of data for the current user (ProtectedData).</summary>
	public class DataProtector
	{
		static readonly byte[] entropy = Encoding.UTF8.GetBytes("Fenvevo.Core.Security.Protection");

		public byte[] Protect(byte[] data)
		{
			return ProtectedData.Protect(data, entropy, DataProtectionScope.CurrentUser);
		}

		public byte[] Unprotect(byte[] data)
		{
			return ProtectedData.Unprotect(data, entropy, DataProtectionScope.CurrentUser);
		}
	}

	public sealed class ProtectionService
	{
		static readonly ProtectionService instance = new ProtectionService();
		readonly DataProtector dataProtector = new DataProtector();

		public static ProtectionService Instance {
			get { return instance; }
		}

		public DataProtector DataProtector {
			get { return dataProtector; }
		}
	}
}
