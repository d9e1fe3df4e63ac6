// Stand-in for the WMI classes of ROOT.CIMV2.Win32 that Windows generates and that do not exist here:
// only the members Hardware calls, read from this machine's own data; no data, no instance.
using System;
using System.IO;

namespace ROOT.CIMV2.Win32
{
	public class Bios
	{
		public string Caption;

		public static Bios[] GetInstances()
		{
			const string file = "/sys/class/dmi/id/bios_version";
			return File.Exists(file) ? new[] { new Bios { Caption = File.ReadAllText(file).Trim() } } : new Bios[0];
		}
	}

	public class OperatingSystem
	{
		public DateTime InstallDate;

		public static OperatingSystem[] GetInstances()
		{
			return File.Exists(WindowsProductActivation.MachineId) ? new[] { new OperatingSystem { InstallDate = File.GetLastWriteTimeUtc(WindowsProductActivation.MachineId) } } : new OperatingSystem[0];
		}
	}

	public class WindowsProductActivation
	{
		internal const string MachineId = "/etc/machine-id";

		public string ProductID;

		public static WindowsProductActivation[] GetInstances()
		{
			return File.Exists(MachineId) ? new[] { new WindowsProductActivation { ProductID = File.ReadAllText(MachineId).Trim() } } : new WindowsProductActivation[0];
		}
	}
}
