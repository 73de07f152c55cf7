// Stand-in for the label printer named by the setting labelPrinter (the default printer when it
// is empty). Each printed label is kept as a PNG file in the folder "labels" of the system's temp
// folder, named after the time, a running number, the printer and the job.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace LabelPrinter
{
    public static class SimulatedLabelPrinter
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "labels");

        private static readonly object sync = new object();
        private static int printed;

        /// <summary>
        /// Prints one label: the bitmap at its own size, one pixel a printer dot. Returns the file
        /// that keeps it.
        /// </summary>
        public static string Print(string printerName, string jobName, Bitmap label)
        {
            lock (sync)
            {
                Directory.CreateDirectory(Folder);
                string name = (string.IsNullOrEmpty(printerName) ? "default" : printerName) + " " + jobName;
                foreach (char c in Path.GetInvalidFileNameChars())
                {
                    name = name.Replace(c, '_');
                }
                printed++;
                string file = Path.Combine(Folder, string.Format("{0:yyyyMMdd-HHmmss}-{1} {2}.png", DateTime.Now, printed, name));
                label.Save(file, ImageFormat.Png);
                return file;
            }
        }
    }
}
