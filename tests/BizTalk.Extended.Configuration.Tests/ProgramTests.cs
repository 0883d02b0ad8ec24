using System;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.BizTalk.Configuration;
using Microsoft.BizTalk.Configuration.Properties;
using Xunit;

namespace BizTalk.Extended.Configuration.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void SilentConfigurationReportsEachFeatureAndExitsWithTheEngineCode()
        {
            var run = new ExtendedConfiguration().Run("/S config.xml");

            Assert.Contains("Configuration Validated", run.Output);
            Assert.Contains("Configure Feature Runtime", run.Output);
            Assert.Contains("Runtime status Configured, code : 0, message : ", run.Output);
            Assert.Contains("Configure Feature BAM", run.Output);
            // The code is captured instead of being fixed, and may be negative, so the test
            // follows whatever error number the engine reports.
            Match failed = Regex.Match(run.Output, @"BAM status Failed, code : (-?\d+), message : Business Activity Monitoring is not installed");
            Assert.True(failed.Success, run.Output);
            Assert.NotEqual("0", failed.Groups[1].Value);
            Assert.Contains("Configuration Completed", run.Output);
            Assert.EndsWith("Waiting For End Configuration ...\nEnd Of Program\n", run.Output);
            Assert.Equal(int.Parse(failed.Groups[1].Value), run.ExitCode);
        }

        [Theory]
        [InlineData("<Configuration>\n<Feature Name=\"R\" DisplayName=\"R\" Version=\"one\" Description=\"R\" />\n</Configuration>", "The configuration file is not valid: ", "(line 2)")]
        [InlineData("<Configuration>\n<Feature Name=\"R\" DisplayName=\"R\" Version=\"1\" Description=\"R\">\n</Configuration>", "The configuration file is not well-formed XML: ", "Line 3")]
        [InlineData(null, "The configuration file could not be read: ", "config.xml")]
        public void BadConfigurationFileConfiguresNothing(string configuration, string error, string where)
        {
            var run = new ExtendedConfiguration(configuration).Run("/S config.xml /L config.log");

            Assert.DoesNotContain("Configure Feature", run.Output);
            Assert.Equal(255, run.ExitCode);
            string log = run.Read("config.log");
            // The location is looked for only after the error message, so the "config.xml" of the
            // command line, logged earlier, cannot satisfy the third row.
            int at = log.IndexOf(error, StringComparison.Ordinal);
            Assert.True(at >= 0, log);
            Assert.Contains(where, log.Substring(at));
        }

        [Theory]
        [InlineData("config.xml")]
        [InlineData("config{1}.xml")]
        public void LogFileHoldsTheCommandLineAndTheEngineLines(string configFile)
        {
            var program = new ExtendedConfiguration();
            File.WriteAllText(Path.Combine(program.Folder, configFile), ExtendedConfiguration.TwoFeatures);
            var run = program.Run("/S " + configFile + " /L config.log");

            string log = run.Read("config.log");
            Assert.Contains("Command line:  /S " + configFile + " /L config.log", log);
            Assert.Contains("BizTalk Runtime is configured", log);
            Assert.Contains("Business Activity Monitoring is not installed", log);
        }

        [Theory]
        [InlineData("missing/config.log", "StrErrorInvalidLogPath")]
        [InlineData(".", "StrErrorUnauthorizedAccess")]
        public void BadLogFilePrintsTheExceptionAndConfiguresNothing(string logFile, string eventId)
        {
            var run = new ExtendedConfiguration().Run("/S config.xml /L " + logFile);

            Assert.Contains("<Exception Type=\"System.ApplicationException\">", run.Output);
            Assert.Contains(eventId, run.Output);
            Assert.DoesNotContain("Configure Feature", run.Output);
            Assert.Equal(1, run.ExitCode);
        }

        [Theory]
        [InlineData("/S config.xml /ExtLog ext.log", "ext.log")]
        [InlineData("/extlog /s config.xml", null)]
        public void ExtendedLogHoldsThePrintedLines(string arguments, string extendedLogFile)
        {
            var program = new ExtendedConfiguration();
            // With no file named after /extlog, the extended log is ExtendedConfiguration.log
            // beside the executable.
            string extendedLog = extendedLogFile != null
                ? Path.Combine(program.Folder, extendedLogFile)
                : Path.Combine(Path.GetDirectoryName(program.Exe), "ExtendedConfiguration.log");
            File.WriteAllText(extendedLog, "from an earlier run\n");

            program.Run(arguments);

            string lines = File.ReadAllText(extendedLog);
            // The earlier line survives in a named extended log, so the run appends to it; the
            // default log starts with "Logon as ", so the run replaced it.
            Assert.StartsWith(extendedLogFile != null ? "from an earlier run\nLogon as " : "Logon as ", lines);
            Assert.Contains("Configure Feature Runtime\n", lines);
            Assert.Contains("BAM status Failed", lines);
            Assert.EndsWith("Configuration Completed\nEnd Of Program\n", lines);
        }

        [Theory]
        [InlineData("/X config.xml", "Invalid command-line argument: /X")]
        [InlineData("/S", "Invalid command-line argument:")]
        [InlineData("/L config.log /S config.xml /U", "Invalid command-line argument:")]
        public void CommandLineMistakesPrintTheHelp(string arguments, string message)
        {
            var run = new ExtendedConfiguration().Run(arguments);

            Assert.StartsWith(message, run.Output);
            Assert.Contains(Resources.StrCommandLineHelp, run.Output);
            Assert.DoesNotContain("Configure Feature", run.Output);
            Assert.Equal(1, run.ExitCode);
        }

        [Fact]
        public void HelpIsPrintedAndNothingConfigured()
        {
            // /? wins over a valid /S: the output is exactly the help text plus a newline, and the
            // exit code is 0.
            var run = new ExtendedConfiguration().Run("/? /S config.xml");

            Assert.Equal(Resources.StrCommandLineHelp + "\n", run.Output);
            Assert.Equal(0, run.ExitCode);
        }

        [Fact]
        public void OnlyAnAdministratorConfiguresUnlessConfigMainSaysNo()
        {
            var program = new ExtendedConfiguration();
            // The executable and Configuration.dll are copied into the test folder so that
            // ConfigMain.xml, written there later, sits beside the executable that runs; chmod
            // a+rwX lets nobody read and run the files and write the logs.
            foreach (string file in new[] { ExtendedConfiguration.ExeName, "Configuration.dll" })
            {
                File.Copy(Path.Combine(Path.GetDirectoryName(program.Exe), file), Path.Combine(program.Folder, file));
            }
            program.Exe = Path.Combine(program.Folder, ExtendedConfiguration.ExeName);
            System.Diagnostics.Process.Start("chmod", "-R a+rwX " + program.Folder).WaitForExit();

            // nobody is no administrator, so the run stops before configuring, logs the refusal
            // and exits with 1.
            program.Run("/S config.xml /L refused.log", "nobody");
            Assert.DoesNotContain("Configure Feature", program.Output);
            Assert.Contains(Resources.StrAdminRequired, program.Read("refused.log"));
            Assert.Equal(1, program.ExitCode);

            // IsAdminRequired set to No lets the same user through to configuration.
            File.WriteAllText(Path.Combine(program.Folder, "ConfigMain.xml"), "<ConfigurationHelp><IsAdminRequired>No</IsAdminRequired></ConfigurationHelp>");
            program.Run("/S config.xml /L allowed.log", "nobody");
            Assert.Contains("Configure Feature Runtime", program.Output);
            Assert.DoesNotContain(Resources.StrAdminRequired, program.Read("allowed.log"));
        }

        [Fact]
        public void FailureIsStampedShownAndEndsTheProgram()
        {
            // A extended log in a folder that does not exist makes main throw; the exception is
            // printed as XML with the generic message for "Main", and the product name stamped
            // into its Data appears as a Data element.
            var run = new ExtendedConfiguration().Run("/S config.xml /L config.log /ExtLog missing/ext.log");

            Assert.Contains(string.Format(Resources.StrExceptionGeneric, "Main"), run.Output);
            Assert.Contains("<Data Name=\"HelpLink.ProdName\">" + ConfigMapper.ProductName + "</Data>", run.Output);
            Assert.DoesNotContain("Configure Feature", run.Output);
            Assert.NotEqual(0, run.ExitCode);
        }
    }
}
