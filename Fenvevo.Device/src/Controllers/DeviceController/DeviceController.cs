using System;
using System.Net;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Common.DeviceConstants;
using Fenvevo.Device.Controllers.DeviceController.Defines;
using Fenvevo.Device.Controllers.DeviceController.Functions;
using Fenvevo.Device.Controllers.DeviceController.Utils;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController
{
	/// <summary>Reads a device's properties.</summary>
	public interface IDeviceController
	{
		/// <summary>A DeviceProperty.ENPROPERTY or Defines.PropertyIds value of the device.</summary>
		RequestResult GetProperty(int propertyId);
	}

	/// <summary>The answer to a property request: the values, or the reason there are none.</summary>
	public class RequestResult
	{
		public RequestResult(params object[] values)
		{
			VectorValue = values;
		}

		public static RequestResult Error(string message)
		{
			RequestResult result = new RequestResult();
			result.ErrorMessage = message;
			return result;
		}

		public object[] VectorValue { get; private set; }

		public string ErrorMessage { get; private set; }

		public bool isError()
		{
			return ErrorMessage != null;
		}
	}

	/// <summary>Reads a device's properties over SNMP with the settings of its connection.</summary>
	public class DeviceController : IDeviceController
	{
		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

		readonly string name;
		readonly AdaptorParams adaptorParams;

		DeviceController(string name, AdaptorParams adaptorParams)
		{
			this.name = name;
			this.adaptorParams = adaptorParams;
		}

		/// <summary>The controller of a known device, through its primary connection.</summary>
		public static IDeviceController GetController(string deviceId)
		{
			ConnectionInfo connInfo = Services.DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(deviceId);
			if (connInfo == null)
			{
				throw new DeviceControllerException("No connection to device " + deviceId);
			}
			return new DeviceController(deviceId, connInfo.GetAdaptorParams());
		}

		/// <summary>The controller of the device the settings reach; name only tells it in the log.</summary>
		public static IDeviceController GetController(string name, AdaptorParams adaptorParams)
		{
			return new DeviceController(name, adaptorParams);
		}

		public RequestResult GetProperty(int propertyId)
		{
			switch (propertyId)
			{
				case (int)DeviceProperty.ENPROPERTY.PROP_ID_IP_ADDRESS:
					return new RequestResult(adaptorParams.AdaptorSnmpParams.Address);
				case (int)DeviceProperty.ENPROPERTY.PROP_ID_HOST_NAME:
					return GetHostName();
				case (int)DeviceProperty.ENPROPERTY.PROP_ID_MODEL_NAME:
					return Read(Oids.SYS_DESCR, v => ValueUtils.SplitSysDescr(ValueUtils.Text(v))[0], null);
				case (int)DeviceProperty.ENPROPERTY.PROP_ID_MAC_ADDRESS:
					return Read(Oids.IF_PHYS_ADDRESS, ValueUtils.MacAddress, string.Empty);
				case (int)DeviceProperty.ENPROPERTY.PROP_ID_SERIAL_NUMBER:
					return Read(Oids.PRT_SERIAL_NUMBER, v => ValueUtils.Text(v).Trim(), null);
				case PropertyIds.DEVICE_GENERATION:
					return Read(Oids.SYS_DESCR, v => ValueUtils.SplitSysDescr(ValueUtils.Text(v))[1], null);
				case PropertyIds.SYSTEM_VERSION:
					return Read(Oids.SYS_DESCR, v => ValueUtils.SplitSysDescr(ValueUtils.Text(v))[2], null);
				case PropertyIds.SUPPORT_FAX:
					return Read(SnmpFunctions.OidOfKey(Oids.KEY_FAX_PORT_COUNT), v => v.Num > 0, false);
				case PropertyIds.SUPPORT_SCANNER:
					return Read(SnmpFunctions.OidOfKey(Oids.KEY_SCANNER_LIFE_COUNT), v => true, false);
				default:
					return RequestResult.Error("Unknown property " + propertyId);
			}
		}

		/// <summary>sysName, else the name the address has in DNS.</summary>
		RequestResult GetHostName()
		{
			RequestResult result = Read(Oids.SYS_NAME, v => ValueUtils.Text(v).Trim(), string.Empty);
			if (result.isError() || !string.IsNullOrEmpty((string)result.VectorValue[0]))
			{
				return result;
			}
			try
			{
				return new RequestResult(Dns.GetHostEntry(adaptorParams.AdaptorSnmpParams.Address).HostName);
			}
			catch (Exception ex)
			{
				logger.Debug("DeviceController: no DNS name for " + adaptorParams.AdaptorSnmpParams.Address, ex);
				return result;
			}
		}

		/// <summary>
		/// One object's value converted; whenMissing when the device has no such object (an error
		/// when whenMissing is null), an error when the device does not answer.
		/// </summary>
		RequestResult Read(string oid, Func<SnmpValue, object> convert, object whenMissing)
		{
			SnmpValue value = null;
			if (oid != null)
			{
				SnmpData data = SnmpFunctions.Get(adaptorParams, oid);
				if (data.OpStatus != SnmpWrapper.OperationStatus.Success)
				{
					logger.DebugFormat("DeviceController: {0} ({1}) did not answer for {2}: {3}", name, adaptorParams.AdaptorSnmpParams.Address, oid, data.OpStatus);
					return RequestResult.Error("No answer from " + adaptorParams.AdaptorSnmpParams.Address);
				}
				value = data.ErrorStatus == 0 ? data.ToValue(0) : null;
			}
			if (value != null)
			{
				return new RequestResult(convert(value));
			}
			return whenMissing == null ? RequestResult.Error("The device has no object " + oid) : new RequestResult(whenMissing);
		}
	}

	public class DeviceControllerException : Exception
	{
		public DeviceControllerException(string message)
			: base(message)
		{
		}
	}

	public class DeviceControllerAuthenticationException : DeviceControllerException
	{
		public DeviceControllerAuthenticationException(string message)
			: base(message)
		{
		}
	}

	public class DeviceControllerTimeoutException : DeviceControllerException
	{
		public DeviceControllerTimeoutException(string message)
			: base(message)
		{
		}
	}
}
