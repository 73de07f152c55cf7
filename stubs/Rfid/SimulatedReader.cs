// Stand-in for the RFID reader hardware: one reader whose tags (stock numbers, one a line) are
// read, at each scan, from the file named by the appSettings key SimulatedRfidTagsFile (no file:
// no tags). The LEDs it has lit are kept in LitLeds.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using SDK_SC_RfidReader;

namespace Rfid
{
    public static class SimulatedReader
    {
        public const string SerialNumber = "RFID-SIM-0001";
        public const string Port = "COM9";

        public static string TagsFile = ConfigurationManager.AppSettings["SimulatedRfidTagsFile"];

        private static readonly object sync = new object();
        private static readonly HashSet<string> lit = new HashSet<string>();

        /// <summary>The tags whose LEDs are lit now.</summary>
        public static List<string> LitLeds
        {
            get
            {
                lock (sync)
                {
                    return lit.ToList();
                }
            }
        }

        /// <summary>The tags on the reader: the file's lines, trimmed, without blank ones.</summary>
        public static List<string> ReadTags()
        {
            if (string.IsNullOrEmpty(TagsFile) || !File.Exists(TagsFile))
            {
                return new List<string>();
            }
            return File.ReadAllLines(TagsFile).Select(t => t.Trim()).Where(t => t.Length > 0).ToList();
        }

        /// <summary>Lights the LEDs of those of the tags that are on the reader.</summary>
        internal static void Light(IEnumerable<string> tags)
        {
            List<string> present = ReadTags();
            lock (sync)
            {
                lit.UnionWith(tags.Where(present.Contains));
            }
        }

        internal static void LightsOff()
        {
            lock (sync)
            {
                lit.Clear();
            }
        }

        /// <summary>
        /// Scans on a thread of its own, as the reader does: SCAN_STARTED, one TAG_SCAN per tag,
        /// then completed (done runs just before SCAN_COMPLETED). Nothing more is sent once
        /// stopped() is true.
        /// </summary>
        internal static void Scan(Action<rfidReaderArgs> notify, Func<bool> stopped, Action done)
        {
            Thread thread = new Thread(() =>
            {
                notify(new rfidReaderArgs(rfidReaderArgs.ReaderNotify.SCAN_STARTED, ""));
                foreach (string tag in ReadTags())
                {
                    if (stopped())
                    {
                        return;
                    }
                    notify(new rfidReaderArgs(rfidReaderArgs.ReaderNotify.TAG_SCAN, tag));
                }
                if (!stopped())
                {
                    done();
                    notify(new rfidReaderArgs(rfidReaderArgs.ReaderNotify.SCAN_COMPLETED, ""));
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
