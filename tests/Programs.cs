/*
 * Starts a built program in its own process under mono, through Runner.exe, and gathers its exit
 * code, printed output and reported message boxes. NewFolder makes the working folder and Bin
 * finds built files beside the test assembly. Run then turns the "MessageBox: " lines the Runner
 * prints back into message text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Tests
{
    /// <summary>What a program printed and which message boxes it showed.</summary>
    public class RunResult
    {
        public int ExitCode;
        public string Output;
        /// <summary>
        /// Filled by Run from the "MessageBox: " lines, one entry per box, in the order they were
        /// printed.
        /// </summary>
        public List<string> Messages = new List<string>();
    }

    /// <summary>
    /// Starts a built program the way a user does, with its switches, in a folder of its own.
    /// It runs under tests/Runner, which answers its message boxes and reports their text.
    /// </summary>
    public static class Programs
    {
        public static string Bin(string file) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);

        public static string NewFolder()
        {
            // A GUID in "N" form makes each folder new, so runs never share files; the folders are
            // left in place afterwards.
            string folder = Path.Combine(Path.GetTempPath(), "parts-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static RunResult Run(string exe, string folder, IDictionary<string, string> environment, params string[] switches)
        {
            // Each argument is wrapped in double quotes, so paths and values that contain spaces
            // reach Runner as single arguments.
            ProcessStartInfo start = new ProcessStartInfo("mono",
                string.Join(" ", new[] { Bin("Runner.exe"), Bin(exe) }.Concat(switches).Select(a => "\"" + a + "\"")))
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // Set before the caller's variables are copied in, so a caller can replace it.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            foreach (KeyValuePair<string, string> pair in environment)
                start.EnvironmentVariables[pair.Key] = pair.Value;
            using (Process process = Process.Start(start))
            {
                string error = null;
                // Standard error is drained by events while standard output is read to its end, so
                // neither pipe can fill up and stall the child.
                process.ErrorDataReceived += (s, e) => { if (e.Data != null) error += e.Data + "\n"; };
                process.BeginErrorReadLine();
                string output = process.StandardOutput.ReadToEnd();
                // Two minutes at most. A hung program is killed, and what it printed so far goes
                // into the exception.
                if (!process.WaitForExit(120000))
                {
                    process.Kill();
                    throw new TimeoutException(exe + " did not exit:\n" + output + error);
                }
                RunResult result = new RunResult { ExitCode = process.ExitCode, Output = output + error };
                // Undoes the Runner's escaping: each backslash-n pair in a reported line becomes a
                // real line break again.
                foreach (string line in output.Replace("\r", "").Split('\n'))
                    if (line.StartsWith("MessageBox: "))
                        result.Messages.Add(line.Substring("MessageBox: ".Length).Replace("\\n", "\n"));
                return result;
            }
        }
    }
}
