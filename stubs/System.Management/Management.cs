// Stand-in for WMI (System.Management) off Windows: WMI is a Windows service that cannot be had here.
// It holds only the members SysinfoUtils calls and answers Win32_Processor, Win32_OperatingSystem and
// Win32_VideoController from this machine's /proc and /sys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementClass : IDisposable
    {
        private readonly string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        // Nothing native is held here, so there is nothing to release.
        public void Dispose()
        {
        }

        public ManagementObjectCollection GetInstances()
        {
            switch (className)
            {
                case "Win32_Processor":
                    return new ManagementObjectCollection(Processor());
                case "Win32_OperatingSystem":
                    return new ManagementObjectCollection(OperatingSystem());
                case "Win32_VideoController":
                    return new ManagementObjectCollection(VideoControllers());
                default:
                    // An unknown class throws ArgumentException in this stub, whereas WMI throws a
                    // ManagementException with the message "Not found".
                    throw new ArgumentException("Not found: " + className);
            }
        }

        private static IEnumerable<ManagementObject> Processor()
        {
            string cpuinfo = File.ReadAllText("/proc/cpuinfo");
            // Arm's /proc/cpuinfo has neither line: lscpu names the core, cpufreq gives the clock in kHz.
            string name = Field(cpuinfo, "model name") ?? Field(Lscpu(), "Model name") ?? string.Empty;
            string mhz = Field(cpuinfo, "cpu MHz");
            const string CurrentKHz = "/sys/devices/system/cpu/cpu0/cpufreq/scaling_cur_freq";
            double clock = mhz != null ? double.Parse(mhz, CultureInfo.InvariantCulture)
                : File.Exists(CurrentKHz) ? double.Parse(File.ReadAllText(CurrentKHz), CultureInfo.InvariantCulture) / 1000
                : 0;
            // Values here are strings, whereas WMI gives CurrentClockSpeed, TotalVisibleMemorySize
            // and AdapterRAM as unsigned integers.
            yield return new ManagementObject(new Dictionary<string, object>
            {
                { "Name", name },
                // A machine that reports no clock at all leaves the value empty.
                { "CurrentClockSpeed", clock > 0 ? Math.Round(clock).ToString() : string.Empty },
            });
        }

        private static IEnumerable<ManagementObject> OperatingSystem()
        {
            string kb = Regex.Match(File.ReadAllText("/proc/meminfo"), @"MemTotal:\s*(\d+)").Groups[1].Value;
            yield return new ManagementObject(new Dictionary<string, object> { { "TotalVisibleMemorySize", kb } });
        }

        private static IEnumerable<ManagementObject> VideoControllers()
        {
            if (!Directory.Exists("/sys/bus/pci/devices"))
            {
                yield break;
            }
            foreach (string dev in Directory.GetDirectories("/sys/bus/pci/devices").OrderBy(d => d))
            {
                // PCI class 0x03xxxx is a display controller.
                if (!File.ReadAllText(Path.Combine(dev, "class")).StartsWith("0x03"))
                {
                    continue;
                }
                string vendor = File.ReadAllText(Path.Combine(dev, "vendor")).Trim();
                string device = File.ReadAllText(Path.Combine(dev, "device")).Trim();
                // The adapter's RAM is taken as its largest memory window (BAR): lines of "start end flags".
                long ram = 0;
                foreach (string line in File.ReadAllLines(Path.Combine(dev, "resource")))
                {
                    string[] f = line.Split(' ');
                    long start = Convert.ToInt64(f[0], 16), end = Convert.ToInt64(f[1], 16), flags = Convert.ToInt64(f[2], 16);
                    if ((flags & 0x200) != 0 && end > start)
                    {
                        ram = Math.Max(ram, end - start + 1);
                    }
                }
                yield return new ManagementObject(new Dictionary<string, object>
                {
                    { "Name", PciName(vendor, device) },
                    { "AdapterRAM", ram.ToString() },
                });
            }
        }

        /// <summary>The adapter's name from pciutils' id list where installed, else its vendor and device ids.</summary>
        private static string PciName(string vendor, string device)
        {
            string v = vendor.Substring(2), d = device.Substring(2), vendorName = null;
            if (File.Exists("/usr/share/misc/pci.ids"))
            {
                foreach (string line in File.ReadLines("/usr/share/misc/pci.ids"))
                {
                    if (vendorName == null && line.StartsWith(v + "  "))
                    {
                        vendorName = line.Substring(6);
                    }
                    else if (vendorName != null && line.StartsWith("\t" + d + "  "))
                    {
                        return vendorName + " " + line.Substring(7);
                    }
                    else if (vendorName != null && line.Length > 0 && char.IsLetterOrDigit(line[0]))
                    {
                        break;
                    }
                }
            }
            return (vendorName ?? "PCI " + v) + " " + d;
        }

        private static string Field(string text, string key)
        {
            Match m = Regex.Match(text, "^" + key + @"\s*:\s*(.+)$", RegexOptions.Multiline);
            return m.Success ? m.Groups[1].Value.Trim() : null;
        }

        private static string Lscpu()
        {
            try
            {
                using (Process p = Process.Start(new ProcessStartInfo("lscpu") { RedirectStandardOutput = true, UseShellExecute = false }))
                {
                    return p.StandardOutput.ReadToEnd();
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(IEnumerable<ManagementObject> objects)
        {
            this.objects = objects.ToList();
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            // A property name that is not in the dictionary throws KeyNotFoundException in this
            // stub, whereas WMI throws a ManagementException.
            get { return properties[propertyName]; }
        }
    }
}
