using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace Fenvevo.Core.Common.Util
{
	/// <summary>Checks of addresses and names typed or imported by the user.</summary>
	public static class NetUtil
	{
		const string IPV4 = @"\b(?:(?:25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(?:25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\b";
		const string H = "[0-9A-Fa-f]{1,4}";
		// Full and compressed IPv6 forms; the forms with more groups after "::" come first, so a
		// match in running text takes the whole address.
		static readonly string IPV6 = string.Format(
			"(?:{0}:){{7}}{0}|{0}:(?::{0}){{1,6}}|(?:{0}:){{1,2}}(?::{0}){{1,5}}|(?:{0}:){{1,3}}(?::{0}){{1,4}}|" +
			"(?:{0}:){{1,4}}(?::{0}){{1,3}}|(?:{0}:){{1,5}}(?::{0}){{1,2}}|(?:{0}:){{1,6}}:{0}|:(?::{0}){{1,7}}|(?:{0}:){{1,7}}:", H);

		static readonly Regex ipv4 = new Regex("^" + IPV4 + "$");
		static readonly Regex hostName = new Regex(@"^(?=.{1,255}$)(?:[A-Za-z0-9_](?:[A-Za-z0-9_-]{0,61}[A-Za-z0-9_])?\.)*[A-Za-z0-9_](?:[A-Za-z0-9_-]{0,61}[A-Za-z0-9_])?\.?$");
		static readonly Regex email = new Regex(@"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@([^@\s]+)$");

		/// <summary>Patterns that find IPv4 and IPv6 addresses in running text.</summary>
		public static IEnumerable<string> ipPatterns {
			get { return new string[] { IPV4, IPV6 }; }
		}

		/// <summary>A dotted IPv4 address with four parts, or an IPv6 address.</summary>
		public static bool ValidateIpAddress(string address)
		{
			if (string.IsNullOrEmpty(address))
				return false;
			IPAddress ip;
			if (address.Contains(":"))
				return IPAddress.TryParse(address, out ip) && ip.AddressFamily == AddressFamily.InterNetworkV6;
			return ipv4.IsMatch(address);
		}

		/// <summary>A DNS or NetBIOS host name: labels of letters, digits, '-' and '_'; not an IPv4 address.</summary>
		public static bool ValidateHostName(string name)
		{
			if (string.IsNullOrEmpty(name) || !hostName.IsMatch(name))
				return false;
			string[] labels = name.TrimEnd('.').Split('.');
			return !Regex.IsMatch(labels[labels.Length - 1], "^[0-9]+$");
		}

		public static bool ValidateEmail(string address)
		{
			if (string.IsNullOrEmpty(address))
				return false;
			Match m = email.Match(address);
			return m.Success && m.Groups[1].Value.Contains(".") && ValidateHostName(m.Groups[1].Value);
		}

		public static bool IsIPv4Supported {
			get { return Socket.OSSupportsIPv4; }
		}

		public static bool IsIPv6Supported {
			get { return Socket.OSSupportsIPv6; }
		}

		/// <summary>True when this machine's network supports the address's family.</summary>
		public static bool IsIpSupported(IPAddress address)
		{
			if (address.AddressFamily == AddressFamily.InterNetwork)
				return IsIPv4Supported;
			if (address.AddressFamily == AddressFamily.InterNetworkV6)
				return IsIPv6Supported;
			return false;
		}
	}
}
