using System;

namespace RaldaNia.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// Thrown when a device entry is created under a name that is already registered.
	/// </summary>
	public class NameAlreadyRegisteredException : Exception
	{
		public NameAlreadyRegisteredException(string deviceName, string[] existingDeviceNames)
			: base("The device name is already registered: " + deviceName)
		{
		}
	}
}
