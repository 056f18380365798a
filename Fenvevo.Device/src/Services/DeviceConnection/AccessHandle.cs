using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Services.DeviceConnection
{
	/// <summary>What an access to a device is for.</summary>
	public enum AccessMode
	{
		Read,
		ReadWrite,
		ReadWriteOperation,
		Admin,
		Exclusive,
		RealDeviceAccess
	}

	/// <summary>Who asks for access (e.g. "Configuring"), for what, and what it is doing now.</summary>
	public class AccessLevel
	{
		public AccessLevel(string owner, AccessMode mode)
		{
			Owner = owner;
			Mode = mode;
			StatusMsg = string.Empty;
		}

		public string Owner { get; private set; }

		public AccessMode Mode { get; private set; }

		/// <summary>What the holder is doing, shown to those who wait for the device.</summary>
		public string StatusMsg { get; set; }
	}

	/// <summary>An access to a device: its primary connection and the adaptor settings built from it.</summary>
	public class AccessHandle
	{
		internal AccessHandle(string deviceId, AccessLevel accessLevel, ConnectionInfo connInfo)
		{
			DeviceId = deviceId;
			AccessLevel = accessLevel;
			ConnInfo = connInfo;
			Params = connInfo == null ? null : connInfo.GetAdaptorParams();
		}

		public string DeviceId { get; private set; }

		public AccessLevel AccessLevel { get; private set; }

		/// <summary>The device's primary connection; null when the device has none.</summary>
		public ConnectionInfo ConnInfo { get; private set; }

		public AdaptorParams Params { get; private set; }
	}

	/// <summary>The device cannot be reached: no connection, no answer, or it is held by another operation.</summary>
	public class ConnectException : Exception
	{
		public ConnectException(string message)
			: base(message)
		{
		}
	}
}
