using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

namespace brareLor.Utility
{
    /// <summary>
    /// Keeps error and information entries in memory and writes them as XML to brareLor.log.xml
    /// beside the assembly when flushed. Safe to call from the search threads.
    /// </summary>
    public static class XmlLog
    {
        private static readonly object s_lock = new object();
        private static readonly List<string[]> s_entries = new List<string[]>();

        private static string LogFile
        {
            get { return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "brareLor.log.xml"); }
        }

        public static void WriteError(string source, string message)
        {
            Write("Error", source, message);
        }

        public static void WriteInfo(string source, string message)
        {
            Write("Info", source, message);
        }

        private static void Write(string level, string source, string message)
        {
            lock (s_lock)
            {
                s_entries.Add(new[] { level, DateTime.Now.ToString("o"), source, message });
            }
        }

        /// <summary>
        /// Appends the kept entries to the log file and forgets them.
        /// </summary>
        public static void FlushToFile()
        {
            lock (s_lock)
            {
                if (s_entries.Count == 0)
                    return;
                XmlDocument doc = new XmlDocument();
                if (File.Exists(LogFile))
                    doc.Load(LogFile);
                else
                    doc.AppendChild(doc.CreateElement("Log"));
                foreach (string[] entry in s_entries)
                {
                    XmlElement element = doc.CreateElement(entry[0]);
                    element.SetAttribute("Time", entry[1]);
                    element.SetAttribute("Source", entry[2]);
                    element.InnerText = entry[3] ?? string.Empty;
                    doc.DocumentElement.AppendChild(element);
                }
                doc.Save(LogFile);
                s_entries.Clear();
            }
        }
    }
}
