/*
 * Gives each test a new temporary folder, writes config.xml into it unless told not to, and starts
 * the built executable under mono with that folder as its working directory. Run stores the exit
 * code and the standard output followed by standard error, and Read returns a file the run left in
 * the folder. A test may change Exe or add files to Folder before calling Run, and reads ExitCode
 * and Output only after it.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace BizTalk.Extended.Configuration.Tests
{
    /// <summary>
    /// Runs the built Microsoft.BizTalk.ExtendedConfiguration.exe under mono in a folder of its own.
    /// </summary>
    internal sealed class ExtendedConfiguration
    {
        internal const string ExeName = "Microsoft.BizTalk.ExtendedConfiguration.exe";

        /// <summary>Two features, one of them installed.</summary>
        internal const string TwoFeatures =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
            "<Configuration>\n" +
            "  <Feature Name=\"Runtime\" DisplayName=\"BizTalk Runtime\" Version=\"1.0\" Description=\"Runtime\" />\n" +
            "  <Feature Name=\"BAM\" DisplayName=\"Business Activity Monitoring\" Version=\"1.0\" Description=\"BAM\" />\n" +
            "  <InstalledFeature>Runtime</InstalledFeature>\n" +
            "</Configuration>\n";

        /// <summary>
        /// The GUID in "N" format is 32 hex digits without dashes, so each instance gets a folder
        /// of its own and tests running side by side never share a config or log file.
        /// </summary>
        internal readonly string Folder = Path.Combine(Path.GetTempPath(), "ExtConfigTest" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Not readonly, so a test can point it at a copy of the executable inside Folder.
        /// </summary>
        internal string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ExeName);
        internal int ExitCode;
        internal string Output;

        internal ExtendedConfiguration(string configuration = TwoFeatures)
        {
            Directory.CreateDirectory(Folder);
            // Passing null leaves the folder without config.xml, which is how a test gets a
            // configuration file that cannot be read.
            if (configuration != null)
            {
                File.WriteAllText(Path.Combine(Folder, "config.xml"), configuration);
            }
        }

        internal string Read(string fileName)
        {
            return File.ReadAllText(Path.Combine(Folder, fileName));
        }

        /// <summary>Runs the program with these arguments, as user when one is named; Output holds standard output and error.</summary>
        internal ExtendedConfiguration Run(string arguments, string user = null)
        {
            // Only the executable path is quoted, so a path with spaces stays one argument while
            // the caller's arguments pass through as written.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Exe + "\" " + arguments);
            if (user != null)
            {
                // The mono command built above becomes the tail of a runuser command, so mono runs
                // as that user: with user nobody and "/S config.xml" this gives runuser -u nobody
                // -- mono "<exe>" /S config.xml.
                start.Arguments = "-u " + user + " -- mono " + start.Arguments;
                start.FileName = "runuser";
            }
            start.WorkingDirectory = Folder;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            using (Process process = Process.Start(start))
            {
                // Standard error is drained on another task while standard output is read here, so
                // a full pipe cannot stall the child; error text ends up after all of standard
                // output, not interleaved with it.
                var error = process.StandardError.ReadToEndAsync();
                Output = process.StandardOutput.ReadToEnd() + error.Result;
                // Reading both streams to their end does not mean the process has exited, and
                // ExitCode throws until it has.
                process.WaitForExit();
                ExitCode = process.ExitCode;
            }
            return this;
        }
    }
}
