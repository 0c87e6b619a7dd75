// Stand-in for Windows' WMI (System.Management), which Mono does not implement: only the members that
// Scan_All's bkW1 uses. It answers one class, Win32_Processor, from /proc/cpuinfo.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementObject
    {
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string className;

        /// <summary>
        /// Takes a query of the form "SELECT * FROM ClassName".
        /// </summary>
        public ManagementObjectSearcher(string queryString)
        {
            className = queryString.Substring(queryString.IndexOf(" FROM ", StringComparison.OrdinalIgnoreCase) + 6).Trim();
        }

        /// <summary>
        /// Win32_Processor has one instance per physical processor package: the distinct
        /// "physical id" values of /proc/cpuinfo, or one where the file lists none.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            if (!className.Equals("Win32_Processor", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("WMI class " + className + " is not available here");
            int packages = File.ReadAllLines("/proc/cpuinfo")
                .Where(line => line.StartsWith("physical id"))
                .Distinct()
                .Count();
            var objects = new List<ManagementObject>();
            for (int i = 0; i < Math.Max(packages, 1); i++)
                objects.Add(new ManagementObject());
            return new ManagementObjectCollection(objects);
        }
    }
}
