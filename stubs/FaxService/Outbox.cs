// Stand-in for the Windows fax service (not available off Windows): a submitted fax is not
// dialled but written to the outbox folder, FAX_OUTBOX or else fax-outbox under the temp folder,
// as one text file per job beside a copy of the body file. FAXCOMLib and FAXCOMEXLib both
// submit through this class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace FaxService
{
    internal static class Outbox
    {
        private static int jobCount;

        public static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("FAX_OUTBOX");
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(Path.GetTempPath(), "fax-outbox");
                return folder;
            }
        }

        /// <summary>
        /// Only this machine runs the fax service: no name (the local server), its own name or
        /// localhost.
        /// </summary>
        public static string Connect(string serverName)
        {
            if (string.IsNullOrEmpty(serverName))
                return Environment.MachineName;
            if (!string.Equals(serverName, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
                && !string.Equals(serverName, "localhost", StringComparison.OrdinalIgnoreCase))
                throw new COMException("The fax server " + serverName + " cannot be reached.", unchecked((int)0x800706BA));
            return serverName;
        }

        /// <summary>Writes the job and a copy of its body; returns the job's id.</summary>
        public static string Submit(string server, string bodyFile, string faxNumber, IEnumerable<KeyValuePair<string, string>> fields)
        {
            if (server == null)
                throw new COMException("Not connected to a fax server.");
            if (string.IsNullOrEmpty(bodyFile) || !File.Exists(bodyFile))
                throw new COMException("The fax body file " + bodyFile + " cannot be found.", unchecked((int)0x80070002));
            if (string.IsNullOrEmpty(faxNumber))
                throw new COMException("The recipient has no fax number.", unchecked((int)0x80070057));

            Directory.CreateDirectory(Folder);
            string id = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + (++jobCount) + "-" + System.Diagnostics.Process.GetCurrentProcess().Id;
            string bodyCopy = "job-" + id + ".body" + Path.GetExtension(bodyFile);
            File.Copy(bodyFile, Path.Combine(Folder, bodyCopy), true);

            StringBuilder text = new StringBuilder();
            text.AppendLine("Server: " + server);
            text.AppendLine("FaxNumber: " + faxNumber);
            string note = null;
            foreach (KeyValuePair<string, string> field in fields)
            {
                if (field.Key == "Note")
                    note = field.Value;
                else if (field.Value != null)
                    text.AppendLine(field.Key + ": " + field.Value);
            }
            text.AppendLine("Body: " + bodyCopy + " (from " + bodyFile + ")");
            if (note != null)
            {
                text.AppendLine("Note:");
                text.AppendLine(note);
            }
            File.WriteAllText(Path.Combine(Folder, "job-" + id + ".txt"), text.ToString());
            return id;
        }
    }
}
