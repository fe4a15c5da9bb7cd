// Working replacement for the VSDSupport library: MRU (recent files list), General (helpers) and
// VisualConfigFile (key=value settings file).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace VSDSupport
{
    /// <summary>
    /// Most recently used files, most recent first, without duplicates. File: one path a line.
    /// </summary>
    public class MRU
    {
        readonly int max;
        List<string> items = new List<string>();

        /// <summary>
        /// Creates an empty list keeping at most max entries.
        /// </summary>
        public MRU(int max)
        {
            this.max = max;
        }

        /// <summary>
        /// The entry at this index, or null past the end.
        /// </summary>
        public string this[int index]
        {
            get { return index >= 0 && index < items.Count ? items[index] : null; }
        }

        /// <summary>
        /// Number of entries.
        /// </summary>
        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Puts the file first (moving it if already listed) and drops the oldest past max.
        /// </summary>
        public void AddItem(string file)
        {
            items.RemoveAll(i => string.Equals(i, file, StringComparison.OrdinalIgnoreCase));
            items.Insert(0, file);
            if (items.Count > max)
            {
                items.RemoveRange(max, items.Count - max);
            }
        }

        /// <summary>
        /// Replaces the list with the file's lines; a missing file gives an empty list.
        /// </summary>
        public void Load(string file)
        {
            items.Clear();
            if (!File.Exists(file))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l.Length > 0).Reverse())
            {
                AddItem(line);
            }
        }

        /// <summary>
        /// Writes the list, one path a line, creating the folder if needed.
        /// </summary>
        public void Save(string file)
        {
            string folder = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            File.WriteAllLines(file, items);
        }
    }

    /// <summary>
    /// General helpers.
    /// </summary>
    public static class General
    {
        /// <summary>
        /// A number identifying this machine, stable between runs: a hash of /etc/machine-id,
        /// or of the machine name where that file is missing.
        /// </summary>
        public static uint GetHDSerialNumber()
        {
            string source = Environment.MachineName;
            try
            {
                if (File.Exists("/etc/machine-id"))
                {
                    source = File.ReadAllText("/etc/machine-id").Trim();
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            uint hash = 2166136261;
            foreach (byte b in Encoding.UTF8.GetBytes(source))
            {
                hash = unchecked((hash ^ b) * 16777619);
            }
            return hash;
        }

        /// <summary>
        /// The integer in the text (invariant culture), 0 when it is not a number.
        /// </summary>
        public static int ToInt32(string text)
        {
            int value;
            return int.TryParse((text ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }
    }

    /// <summary>
    /// Settings file of key=value lines ('#' starts a comment line).
    /// </summary>
    public class VisualConfigFile
    {
        Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Replaces the values with the file's; a missing file gives no values.
        /// </summary>
        public void Load(string file)
        {
            values.Clear();
            if (!File.Exists(file))
            {
                return;
            }
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.StartsWith("#") || eq <= 0)
                {
                    continue;
                }
                values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
        }

        /// <summary>
        /// The value of the key, or null when missing.
        /// </summary>
        public string GetValue(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : null;
        }
    }
}
