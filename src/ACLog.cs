/*
 * Supplies file-reading and comma-splitting helpers, plus a settings root held in a public mutable
 * static field. Backslash paths are converted to the platform separator before every file-system
 * call here, so callers can pass Windows-style paths on any platform.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ACLog
{
    public static class MainWorker
    {
        /// <summary>
        /// Public and writable, so the tests repoint it at a temporary folder.
        /// </summary>
        public static string userPathSettings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "ARRL-RTTY");
    }

    public static class ApplicationPath
    {
        internal static string LocalPath(string path)
        {
            // Only backslashes change: ACLog\WatchList.txt becomes ACLog/WatchList.txt on Linux.
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(LocalPath(path));
        }

        public static bool FileExists(string path)
        {
            return File.Exists(LocalPath(path));
        }
    }

    public static class FileFunctions
    {
        public static List<string> ReadAsciiFile(string path, bool skipBlankLines)
        {
            List<string> lines = new List<string>(File.ReadAllLines(ApplicationPath.LocalPath(path)));

            if (skipBlankLines)
            {
                lines.RemoveAll(string.IsNullOrWhiteSpace);
            }

            return lines;
        }
    }

    public static class StringFunctions
    {
        public static List<string> ParseCommaDelimitedData(string data)
        {
            List<string> fields = new List<string>();
            string field = "";
            bool quoted = false;

            foreach (char c in data)
            {
                // Quotes only toggle splitting and are dropped, so a,"b, c" yields a and b, c.
                if (c == '"')
                {
                    quoted = !quoted;
                }
                else if (c == ',' && !quoted)
                {
                    fields.Add(field);
                    field = "";
                }
                else
                {
                    field += c;
                }
            }

            // Adds the last field, so an empty input gives one empty field.
            fields.Add(field);
            return fields;
        }
    }
}
