/*
 * Minimal ini reader and writer that works on the whole file each call. It reads all lines as
 * UTF-8, tracks the current [section] and matches key=value lines by trimmed key. Nothing is
 * cached, so every read opens the file again.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// 读写 ini 文件中的一个值（[section] 下的 key=value）
    /// </summary>
    public class IniFile
    {
        private string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// 读取值，文件、节或键不存在时返回 null
        /// </summary>
        public string IniReadValue(string section, string key)
        {
            // A missing file gives null rather than an exception.
            if (!File.Exists(path)) return null;
            string current = null;
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.Trim();
                // Section names are compared case-sensitively after trimming, so "[ Set ]" matches
                // "Set" but "[set]" does not.
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2).Trim();
                else if (current == section && line.IndexOf('=') > 0 && line.Substring(0, line.IndexOf('=')).Trim() == key)
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return null;
        }

        /// <summary>
        /// 写入值：替换已有的键，否则加到节末尾，节不存在时新建
        /// </summary>
        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
            string current = null;
            // Points just after the section header or after its last non-blank line, so a new key
            // goes below the section's entries and above any blank lines after them. If the
            // section header appears twice, the later occurrence is used.
            int insertAt = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    if (current == section) insertAt = i + 1;
                }
                else if (current == section)
                {
                    if (line.IndexOf('=') > 0 && line.Substring(0, line.IndexOf('=')).Trim() == key)
                    {
                        // Only the first matching line is replaced, and it is rewritten as
                        // key=value without its original spacing.
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
                        return;
                    }
                    // Blank lines do not move the insert point.
                    if (line.Length > 0) insertAt = i + 1;
                }
            }
            // If the section is not found, it is appended at the end of the file and the key goes
            // directly below it.
            if (insertAt < 0)
            {
                lines.Add("[" + section + "]");
                insertAt = lines.Count;
            }
            lines.Insert(insertAt, key + "=" + value);
            File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
        }
    }
}
