using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using log4net;

namespace Fenvevo.Core.Adaptors.Snmp
{
	/// <summary>
	/// SNMPv1/v2c over UDP: builds the request message, sends it to the target's address and port,
	/// waits for the answer with the same request id (sending again up to Retry times) and decodes
	/// it into SnmpData.
	/// </summary>
	public static class SnmpWrapper
	{
		public enum OperationStatus
		{
			Success,
			Timeout,
			Error
		}

		/// <summary>BER tags of SNMP values.</summary>
		public enum SnmpType : byte
		{
			Integer = 0x02,
			BIT_STRING = 0x03,
			Octetstring = 0x04,
			Null = 0x05,
			ObjectIdentifier = 0x06,
			IpAddress = 0x40,
			Counter32 = 0x41,
			Gauge32 = 0x42,
			TimeTicks = 0x43,
			Opaque = 0x44,
			Counter64 = 0x46
		}

		public enum SnmpVersion
		{
			V1 = 0,
			V2c = 1
		}

		public enum PduType : byte
		{
			Get = 0xA0,
			GetNext = 0xA1,
			Response = 0xA2,
			Set = 0xA3
		}

		private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
		private static int lastRequestId = Environment.TickCount & 0x3FFFFFFF;

		public static SnmpData Request(SnmpTarget target, PduType pduType, string community, string[] oids, SnmpValue[] values)
		{
			int requestId = Interlocked.Increment(ref lastRequestId) & 0x7FFFFFFF;
			byte[] message;
			IPEndPoint endPoint;
			try
			{
				message = Encode(target.Version, community, pduType, requestId, oids, values);
				endPoint = new IPEndPoint(Resolve(target.Address), target.Port);
			}
			catch (Exception ex)
			{
				log.Error("SnmpWrapper: request not sent to " + target.Address, ex);
				return new SnmpData(OperationStatus.Error, -1, 0);
			}

			using (UdpClient client = new UdpClient(endPoint.AddressFamily))
			{
				client.Client.ReceiveTimeout = Math.Max(1, target.Timeout);
				for (int attempt = 0; attempt <= Math.Max(0, target.Retry); attempt++)
				{
					try
					{
						client.Send(message, message.Length, endPoint);
						DateTime deadline = DateTime.UtcNow.AddMilliseconds(Math.Max(1, target.Timeout));
						while (DateTime.UtcNow < deadline)
						{
							IPEndPoint from = null;
							byte[] answer = client.Receive(ref from);
							SnmpData data = Decode(answer, requestId);
							if (data != null)
							{
								return data;
							}
						}
					}
					catch (SocketException ex)
					{
						if (ex.SocketErrorCode != SocketError.TimedOut && ex.SocketErrorCode != SocketError.WouldBlock)
						{
							log.Debug("SnmpWrapper: " + endPoint + " " + ex.SocketErrorCode);
							return new SnmpData(OperationStatus.Error, -1, 0);
						}
					}
				}
			}
			log.Debug("SnmpWrapper: no answer from " + endPoint);
			return new SnmpData(OperationStatus.Timeout, -1, 0);
		}

		private static IPAddress Resolve(string address)
		{
			IPAddress ip;
			if (IPAddress.TryParse(address, out ip))
			{
				return ip;
			}
			return Dns.GetHostAddresses(address)[0];
		}

		internal static byte[] Encode(SnmpVersion version, string community, PduType pduType, int requestId, string[] oids, SnmpValue[] values)
		{
			byte[] bindings = new byte[0];
			for (int i = 0; i < oids.Length; i++)
			{
				byte[] value = values == null ? Ber.Tlv(Ber.Null, new byte[0]) : EncodeValue(values[i]);
				bindings = Ber.Concat(bindings, Ber.Tlv(Ber.Sequence, Ber.Concat(Ber.Tlv(Ber.Oid, Ber.EncodeOid(oids[i])), value)));
			}
			byte[] pdu = Ber.Tlv((byte)pduType, Ber.Concat(
				Ber.Tlv(Ber.Integer, Ber.EncodeInteger(requestId)),
				Ber.Tlv(Ber.Integer, Ber.EncodeInteger(0)),
				Ber.Tlv(Ber.Integer, Ber.EncodeInteger(0)),
				Ber.Tlv(Ber.Sequence, bindings)));
			return Ber.Tlv(Ber.Sequence, Ber.Concat(
				Ber.Tlv(Ber.Integer, Ber.EncodeInteger((int)version)),
				Ber.Tlv(Ber.OctetString, System.Text.Encoding.UTF8.GetBytes(community ?? string.Empty)),
				pdu));
		}

		private static byte[] EncodeValue(SnmpValue value)
		{
			switch ((SnmpType)value.Type)
			{
				case SnmpType.Integer:
				case SnmpType.Counter32:
				case SnmpType.Gauge32:
				case SnmpType.TimeTicks:
				case SnmpType.Counter64:
					return Ber.Tlv(value.Type, Ber.EncodeInteger(value.Num));
				case SnmpType.BIT_STRING:
					// The first content byte counts the unused bits of the last byte: none here.
					return Ber.Tlv(value.Type, Ber.Concat(new byte[] { 0 }, value.Octet ?? new byte[0]));
				case SnmpType.ObjectIdentifier:
					return Ber.Tlv(value.Type, Ber.EncodeOid(System.Text.Encoding.ASCII.GetString(value.Octet)));
				case SnmpType.Null:
					return Ber.Tlv(value.Type, new byte[0]);
				default:
					return Ber.Tlv(value.Type, value.Octet ?? new byte[0]);
			}
		}

		/// <summary>The response with the given request id, or null for another datagram.</summary>
		internal static SnmpData Decode(byte[] message, int requestId)
		{
			try
			{
				int pos = 0, length;
				Ber.ReadHeader(message, ref pos, out length);
				Ber.Expect(message, ref pos, Ber.Integer, out length);
				Ber.Expect(message, ref pos, Ber.OctetString, out length);
				if (Ber.ReadHeader(message, ref pos, out length) != (byte)PduType.Response)
				{
					return null;
				}
				int start = Ber.Expect(message, ref pos, Ber.Integer, out length);
				if (Ber.DecodeInteger(message, start, length, false) != requestId)
				{
					return null;
				}
				start = Ber.Expect(message, ref pos, Ber.Integer, out length);
				int errorStatus = (int)Ber.DecodeInteger(message, start, length, false);
				start = Ber.Expect(message, ref pos, Ber.Integer, out length);
				int errorIndex = (int)Ber.DecodeInteger(message, start, length, false);
				SnmpData data = new SnmpData(OperationStatus.Success, errorStatus, errorIndex);
				Ber.ReadHeader(message, ref pos, out length);
				int end = pos + length;
				while (pos < end)
				{
					Ber.ReadHeader(message, ref pos, out length);
					start = Ber.Expect(message, ref pos, Ber.Oid, out length);
					string oid = Ber.DecodeOid(message, start, length);
					int valueLength;
					byte tag = Ber.ReadHeader(message, ref pos, out valueLength);
					data.Add(oid, DecodeValue(tag, message, pos, valueLength));
					pos += valueLength;
				}
				return data;
			}
			catch (Exception ex)
			{
				log.Debug("SnmpWrapper: undecodable answer: " + ex.Message);
				return null;
			}
		}

		private static SnmpValue DecodeValue(byte tag, byte[] data, int offset, int length)
		{
			if (tag >= 0x80)
			{
				// noSuchObject, noSuchInstance, endOfMibView
				return null;
			}
			SnmpValue value = new SnmpValue();
			value.Type = tag;
			switch ((SnmpType)tag)
			{
				case SnmpType.Integer:
					value.Num = Ber.DecodeInteger(data, offset, length, false);
					break;
				case SnmpType.Counter32:
				case SnmpType.Gauge32:
				case SnmpType.TimeTicks:
				case SnmpType.Counter64:
					value.Num = Ber.DecodeInteger(data, offset, length, true);
					break;
				case SnmpType.BIT_STRING:
					value.Octet = new byte[Math.Max(0, length - 1)];
					Array.Copy(data, offset + 1, value.Octet, 0, value.Octet.Length);
					break;
				case SnmpType.ObjectIdentifier:
					value.Octet = System.Text.Encoding.ASCII.GetBytes(Ber.DecodeOid(data, offset, length));
					break;
				default:
					value.Octet = new byte[length];
					Array.Copy(data, offset, value.Octet, 0, length);
					break;
			}
			return value;
		}
	}
}
