/*
 * Runs ParseCmdLine.Parse on argument arrays in this process, without starting the executable, and
 * checks the flags and file names it sets. The cases fix that switches match in any case, that any
 * token starting with a slash counts as a switch and not as a file name, that an unknown switch
 * ends parsing, and that both /h and /? ask for help.
 */
using Microsoft.BizTalk.ExtendedConfiguration;
using Xunit;

namespace BizTalk.Extended.Configuration.Tests
{
    public class ParseCmdLineTests
    {
        private static ParseCmdLine Parse(params string[] args)
        {
            var parser = new ParseCmdLine();
            parser.Parse(args);
            return parser;
        }

        [Fact]
        public void SwitchesAreReadInAnyCaseWithTheirFiles()
        {
            var parser = Parse("/s", "config.xml", "/l", "config.log", "/EXTLOG", "ext.log");

            Assert.Equal("config.xml", parser.ConfigXmlFile);
            Assert.Equal("config.log", parser.LogFile);
            Assert.True(parser.NonDefaultLogFile);
            Assert.Equal("ext.log", parser.ExtendedLogFile);
            Assert.False(parser.ExtendedLogFileMissing);
            Assert.False(parser.IncorrectParameterFound);
        }

        [Fact]
        public void AFileNameThatStartsWithASlashIsASwitch()
        {
            Assert.True(Parse("/S", "/config.xml").ConfigXmlFileMissing);
            // The /S after /L is not taken as the log file, so /L is left without one.
            Assert.True(Parse("/L", "/S", "config.xml").LogFileMissing);
            Assert.True(Parse("/L").LogFileMissing);
            Assert.True(Parse("/ExtLog", "ext.log", "/S").ConfigXmlFileMissing);
        }

        [Fact]
        public void UnknownSwitchStopsTheParse()
        {
            // Parsing stops at /Q, so the /L after it is never read and LogFile stays null; Arg
            // keeps the token that stopped it.
            var parser = Parse("/S", "config.xml", "/Q", "/L", "config.log");

            Assert.True(parser.IncorrectParameterFound);
            Assert.Equal("/Q", parser.Arg);
            Assert.Null(parser.LogFile);
        }

        [Fact]
        public void ConfigureAndUnconfigureAreBothSeen()
        {
            // The parser accepts /U and /S together; the program rejects that pair later, as the
            // third row of CommandLineMistakesPrintTheHelp shows.
            var parser = Parse("/U", "/S", "config.xml");

            Assert.True(parser.PerformSilentUnconfigure);
            Assert.True(parser.PerformSilentConfigure);
            Assert.Null(parser.ConfigFeatureList);
        }

        [Fact]
        public void HelpIsAskedForWithEitherSwitch()
        {
            Assert.True(Parse("/h").DisplayHelpMessage);
            Assert.True(Parse("/?").DisplayHelpMessage);
            Assert.False(Parse("/S", "config.xml").DisplayHelpMessage);
        }
    }
}
