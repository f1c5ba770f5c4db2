// Stand-in for System.Management (WMI), a facility of the Windows host that these machines lack;
// Mono's own System.Management throws NotImplementedException. Only what the code calls: a
// searcher on "select * from CLASS", its objects and their properties. It answers the WMI classes
// that the code queries with this machine's own values, read when asked: Win32_DiskDrive (the
// disks under /sys/block that have a device), Win32_BIOS (the firmware under /sys/class/dmi/id)
// and Win32_NetworkAdapterConfiguration (the network interfaces but loopback). Another class
// gives no objects. Properties come in name order, as WMI gives them.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;

namespace System.Management
{
	public class ManagementObjectSearcher
	{
		private readonly string queryString;

		public ManagementObjectSearcher(string queryString)
		{
			this.queryString = queryString;
		}

		public ManagementObjectCollection Get()
		{
			ManagementObjectCollection result = new ManagementObjectCollection();
			Match query = Regex.Match(queryString, @"\bfrom\s+(\w+)", RegexOptions.IgnoreCase);
			switch (query.Groups[1].Value.ToLowerInvariant())
			{
				case "win32_diskdrive":
					if (Directory.Exists("/sys/block"))
						foreach (string disk in Directory.GetDirectories("/sys/block").OrderBy(d => d, StringComparer.Ordinal))
							if (Directory.Exists(Path.Combine(disk, "device")))
								result.Add(new ManagementObject()
									.Add("DeviceID", "/dev/" + Path.GetFileName(disk))
									.Add("Model", Read(disk, "device/model"))
									.Add("PNPDeviceID", Read(disk, "device/modalias") + "\\" + (Read(disk, "serial") ?? Path.GetFileName(disk)))
									.Add("SerialNumber", Read(disk, "serial")));
					break;
				case "win32_bios":
					const string dmi = "/sys/class/dmi/id";
					if (Directory.Exists(dmi))
						result.Add(new ManagementObject()
							.Add("Manufacturer", Read(dmi, "bios_vendor"))
							.Add("ReleaseDate", Read(dmi, "bios_date"))
							.Add("SerialNumber", Read(dmi, "product_serial"))
							.Add("Version", Read(dmi, "bios_version")));
					break;
				case "win32_networkadapterconfiguration":
					foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
					{
						if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
							continue;
						string[] addresses = adapter.GetIPProperties().UnicastAddresses.Select(a => a.Address.ToString()).ToArray();
						string mac = string.Join(":", adapter.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
						result.Add(new ManagementObject()
							.Add("Description", adapter.Description)
							.Add("IPAddress", addresses.Length > 0 ? addresses : null)
							.Add("IPEnabled", addresses.Length > 0)
							.Add("MACAddress", mac.Length > 0 ? mac : null));
					}
					break;
			}
			return result;
		}

		/// <summary>The trimmed text of a file of the kernel's, or null where there is none.</summary>
		private static string Read(string folder, string file)
		{
			try
			{
				string text = File.ReadAllText(Path.Combine(folder, file)).Trim();
				return text.Length > 0 ? text : null;
			}
			catch (IOException) { return null; }
			catch (UnauthorizedAccessException) { return null; }
		}
	}

	public class ManagementObjectCollection : List<ManagementObject>
	{
	}

	public class ManagementObject
	{
		public PropertyDataCollection Properties { get; } = new PropertyDataCollection();

		internal ManagementObject Add(string name, object value)
		{
			Properties.Add(new PropertyData(name, value));
			return this;
		}
	}

	public class PropertyDataCollection : List<PropertyData>
	{
	}

	public class PropertyData
	{
		internal PropertyData(string name, object value)
		{
			Name = name;
			Value = value;
		}

		public string Name { get; }

		public object Value { get; }
	}
}
