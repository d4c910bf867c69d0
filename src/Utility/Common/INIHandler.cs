using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BrariVan.Utility.Common
{
    /// <summary>
    /// Moves INI content between byte arrays and temporary files that an <see cref="INIWrapper"/> reads and edits.
    /// </summary>
    public static class INIHandler
    {
        /// <summary>
        /// Writes the content to a temporary file of that name, in a folder of its own, and returns
        /// a wrapper of it. Null content gives an empty file.
        /// </summary>
        public static INIWrapper ConvertByteArrayToFile(string fileName, byte[] content)
        {
            string folder = Path.Combine(Path.GetTempPath(), "brarivan-ini-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, fileName);
            File.WriteAllBytes(path, content ?? new byte[0]);
            return new INIWrapper(path);
        }

        /// <summary>
        /// Reads the wrapped file back as bytes.
        /// </summary>
        public static byte[] ConvertINIFileToByteArray(INIWrapper ini)
        {
            return File.ReadAllBytes(ini.FilePath);
        }
    }

    /// <summary>
    /// Reads and writes the values of an INI file: [section] lines and key=value lines, names
    /// compared without case, lines starting with ';' are comments.
    /// </summary>
    public class INIWrapper
    {
        private static readonly Encoding FileEncoding = Encoding.Latin1;
        private readonly string _filePath;

        internal INIWrapper(string filePath)
        {
            _filePath = filePath;
        }

        /// <summary>
        /// Gets the path of the temporary file.
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
        }

        /// <summary>
        /// Gets the value of the key in the section, trimmed; null when the key is missing.
        /// </summary>
        public string GetINIValue(string section, string key)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key);
            if (index < 0)
            {
                return null;
            }
            return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Gets the value of the key as a number; the default when it is missing or not a number.
        /// </summary>
        public int GetINIIntegerValue(string section, string key, int defaultValue)
        {
            int value;
            return Int32.TryParse(GetINIValue(section, key), out value) ? value : defaultValue;
        }

        /// <summary>
        /// Sets the value of the key, adding the key and its section when missing; a null value
        /// removes the key. Other lines stay as they are.
        /// </summary>
        public void WriteINIValue(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key);
            if (index >= 0)
            {
                if (value == null)
                {
                    lines.RemoveAt(index);
                }
                else
                {
                    lines[index] = key + "=" + value;
                }
            }
            else if (value != null)
            {
                int sectionIndex = lines.FindIndex(line => IsSection(line, section));
                if (sectionIndex < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(key + "=" + value);
                }
                else
                {
                    int end = sectionIndex + 1;
                    while (end < lines.Count && !lines[end].TrimStart().StartsWith("["))
                    {
                        end++;
                    }
                    while (end > sectionIndex + 1 && lines[end - 1].Trim().Length == 0)
                    {
                        end--;
                    }
                    lines.Insert(end, key + "=" + value);
                }
            }
            string text = File.ReadAllText(_filePath, FileEncoding);
            string newLine = text.Contains("\r\n") ? "\r\n" : "\n";
            File.WriteAllText(_filePath, String.Join(newLine, lines) + newLine, FileEncoding);
        }

        /// <summary>
        /// Deletes the temporary file and its folder.
        /// </summary>
        public void DeleteTemporaryINIFile()
        {
            Directory.Delete(Path.GetDirectoryName(_filePath), true);
        }

        private List<string> ReadLines()
        {
            return new List<string>(File.ReadAllLines(_filePath, FileEncoding));
        }

        private static bool IsSection(string line, string section)
        {
            string trimmed = line.Trim();
            return trimmed.StartsWith("[") && trimmed.EndsWith("]")
                && String.Equals(trimmed.Substring(1, trimmed.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string trimmed = lines[i].Trim();
                if (trimmed.StartsWith("["))
                {
                    inSection = IsSection(trimmed, section);
                }
                else if (inSection && !trimmed.StartsWith(";") && trimmed.IndexOf('=') > 0
                    && String.Equals(trimmed.Substring(0, trimmed.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
