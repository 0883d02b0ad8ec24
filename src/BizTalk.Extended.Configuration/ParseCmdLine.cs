/*
 * Parses the configuration tool's command-line arguments into flags and file paths that callers
 * read through the read-only properties after calling Parse. Parse walks the arguments left to
 * right, matching switches case-insensitively; a switch that takes a value consumes the next
 * argument unless that argument begins with '/'. Help, an unknown argument, or a missing /L or /S
 * value stops parsing at once, leaving earlier results set and Arg holding the argument that
 * stopped it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.BizTalk.Configuration.Properties;

namespace Microsoft.BizTalk.ExtendedConfiguration
{
    class ParseCmdLine
    {
        /// <summary>
        /// Last argument Parse examined; after an early return it is the switch or value that ended
        /// parsing.
        /// </summary>
        private string _strArg;
        private string _strLogFile;
        private string _strConfigXmlFile;
        private string _strConfigFeatureList;
        private string _strExtendedLogFile;
        private bool _bDisplayHelpMessage;
        private bool _bLogFileSet;
        private bool _bPerformSilentUnconfigure;
        private bool _bPerformSilentConfigure;
        private bool _bMissingLogFile;
        private bool _bMissingConfigXmlFile;
        private bool _bIncorrectParameterFound;
        /// <summary>
        /// Starts true, unlike the other missing flags, so ExtendedLogFileMissing stays true unless
        /// /ExtLog appears.
        /// </summary>
        private bool _bMissingExtendedLogFile = true;

        internal string Arg
        {
            get { return _strArg; }
        }

        internal string LogFile
        {
            get { return _strLogFile; }
        }

        internal string ConfigXmlFile
        {
            get { return _strConfigXmlFile; }
        }

        internal string ConfigFeatureList
        {
            get { return _strConfigFeatureList; }
        }

        internal string ExtendedLogFile
        {
            get { return _strExtendedLogFile; }
        }

        internal bool DisplayHelpMessage
        {
            get { return _bDisplayHelpMessage; }
        }

        internal bool NonDefaultLogFile
        {
            get { return _bLogFileSet; }
        }

        internal bool PerformSilentUnconfigure
        {
            get { return _bPerformSilentUnconfigure; }
        }

        internal bool PerformSilentConfigure
        {
            get { return _bPerformSilentConfigure; }
        }

        internal bool LogFileMissing
        {
            get { return _bMissingLogFile; }
        }

        internal bool ConfigXmlFileMissing
        {
            get { return _bMissingConfigXmlFile; }
        }

        internal bool IncorrectParameterFound
        {
            get { return _bIncorrectParameterFound; }
        }

        internal bool ExtendedLogFileMissing
        {
            get { return _bMissingExtendedLogFile; }
        }

        internal ParseCmdLine()
        {
        }

        /// <summary>
        /// True when arg begins with '/', which is how a following argument is told apart from a
        /// switch's value.
        /// </summary>
        private bool ArgIsCommandLineSwitch(string arg)
        {
            return String.Compare(arg, 0, "/", 0, 1, StringComparison.OrdinalIgnoreCase) == 0;
        }

        internal void Parse(string[] args)
        {
            int numargs;
            int i;

            // args must not be null; GetLength(0) is its element count.
            numargs = args.GetLength(0);

            for (i = 0; i < numargs; i++)
            {
                _strArg = args[i];

                if (String.Compare(_strArg, "/H", StringComparison.OrdinalIgnoreCase) == 0 
                    || String.Compare(_strArg, "/?", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    _bDisplayHelpMessage = true;
                    return;
                }
                else if (String.Compare(_strArg, "/U", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    _bPerformSilentUnconfigure = true;

                    // The feature list is optional: "/U F1,F2 /L x.log" stores F1,F2 and skips
                    // past it, while "/U /L x.log" leaves the list null and processes /L next.
                    if (i < numargs - 1)
                    {
                        _strConfigFeatureList = args[i + 1];
                        if (ArgIsCommandLineSwitch(_strConfigFeatureList))
                        {
                            _strConfigFeatureList = null;
                        }
                        else
                        {
                            i++;
                        }
                    }

                }
                else if (String.Compare(_strArg, "/L", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    if (i < numargs - 1)
                    {
                        _strLogFile = args[i + 1];
                    }

                    // A value that is absent or is another switch sets the missing flag and ends
                    // parsing; otherwise the i++ below skips the consumed file name.
                    if ((_strLogFile == null) || ArgIsCommandLineSwitch(_strLogFile))
                    {
                        _bMissingLogFile = true;
                        _strLogFile = null;
                        return;
                    }

                    _bLogFileSet = true;
                    i++;
                }

                else if (String.Compare(_strArg, "/S", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    _bPerformSilentConfigure = true;

                    if (i < numargs - 1)
                    {
                        _strConfigXmlFile = args[i + 1];
                    }

                    // Same rule as /L, but PerformSilentConfigure is already true even when the
                    // XML file turns out to be missing.
                    if ((_strConfigXmlFile == null) || ArgIsCommandLineSwitch(_strConfigXmlFile))
                    {
                        _bMissingConfigXmlFile = true;
                        _strConfigXmlFile = null;
                        return;
                    }
                    i++;

                }
                else if (String.Compare(_strArg, "/ExtLog", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    if (i < numargs - 1)
                    {
                        _strExtendedLogFile = args[i + 1];
                    }

                    // Without a value, the log defaults to ExtendedConfiguration.log beside the
                    // executing assembly, deleting any existing file there; continue skips the i++
                    // so a following switch, as in "/ExtLog /S c.xml", is still parsed.
                    if ((_strExtendedLogFile == null) || ArgIsCommandLineSwitch(_strExtendedLogFile))
                    {
                        string strCurrentFolder = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                        string tmpFilePath = System.IO.Path.Combine(strCurrentFolder, "ExtendedConfiguration.log");
                        if (System.IO.File.Exists(tmpFilePath)) System.IO.File.Delete(tmpFilePath);
                        _strExtendedLogFile = tmpFilePath;
                        _bMissingExtendedLogFile = false;
                        continue;
                    }
                    _bMissingExtendedLogFile = false;
                    i++;

                }
                else
                {
                    // Any argument not matching a known switch, including a stray value, flags an
                    // error and stops parsing.
                    _bIncorrectParameterFound = true;
                    return;
                }
            }
        }
    }
}
