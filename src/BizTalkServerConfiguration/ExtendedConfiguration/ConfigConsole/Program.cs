/*
 * Runs a silent, command-line configuration as a console entry point, with at most one copy
 * running machine-wide. Main takes a global named mutex, optionally loads help settings from
 * ConfigMain.xml beside the assembly, and stores them through reflection in a static field of
 * another assembly's Program type. It then parses the arguments and walks a ladder of checks
 * before handing the configuration XML to Configure. Configure validates that XML against an
 * embedded schema and loads it into the ConfigMapper singleton. A background monitor thread
 * subscribes to the mapper's events and signals readiness through a lock-protected flag before any
 * feature is configured. Output goes to the console and, when requested, to an extended log file
 * through ExtendedLog; WriteSqmData separately reports a bitmap and per-feature success flags
 * through an assembly loaded at run time.
 */
using System;
using System.Text;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Microsoft.BizTalk.Configuration;
using System.Threading;
using System.Runtime.Serialization;
using System.Security.Principal;
using System.Reflection.Emit;
using System.IO.Pipes;
using Microsoft.Win32;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.BizTalk.ExtendedConfiguration
{
	/// <summary>
	/// This is a test program which will simulate the configuration program 
	/// </summary>
	static class Program
	{
		/// <summary>
		/// Gates WriteSqmData; it is public so other code can switch it on, and WriteSqmData sets
		/// it back to false in its finally block, so each true setting leads to at most one upload
		/// attempt.
		/// </summary>
		public static bool CreateSqmFile = false;
		/// <summary>
		/// Passed unchanged as the third argument of SetBitsInDataPoint in WriteSqmData, then reset
		/// to zero after the attempt whether it succeeded or not.
		/// </summary>
		public static uint BizTalkConfigBitmapSqmData = 0x0;

		#region Private fields

        /// <summary>
        /// Cached reflection handle for the public static m_configHelpInfo field of the Program
        /// type in the assembly that defines ConfigMap; filled lazily by the m_configHelpInfo
        /// property on its first get or set.
        /// </summary>
        private static FieldInfo configurationHelpFieldInfo_;
		/// <summary>
		/// Guards m_IsSilentConfigReady, which the monitor thread writes and Configure reads in its
		/// polling loop; taking the lock on both sides also makes the write visible across threads.
		/// </summary>
		private static object m_Lock = new Object();
		/// <summary>
		/// Set to true by RunConfigMonitorThread only after all its event handlers are attached;
		/// Configure waits for it so that no event raised by ValidateFeatures or ConfigureFeatures
		/// goes unheard. Nothing in this class sets it back to false.
		/// </summary>
		private static bool m_IsSilentConfigReady = false;
		/// <summary>
		/// Chooses how Main's catch blocks report a failure: while false they show a dialog through
		/// ConfigNotification, once true they log the exception XML. Main sets it to true before
		/// the configuration file check, so it is false only for exceptions raised earlier in Main.
		/// </summary>
		private static bool m_IsSilent = false;
		/// <summary>
		/// Set together with extendedLogFile in Main when the parser reports an extended log path;
		/// ExtendedLog appends to the file only while this is true.
		/// </summary>
		private static bool isExtendedLogFile = false;
		private static string extendedLogFile = string.Empty;
        /// <summary>
        /// Set by ShowSchemaValidationErrors whenever the validating reader reports a problem, and
        /// cleared at the start of each ValidateImportingXML call; the read loop checks it after
        /// every node.
        /// </summary>
        private static bool m_xmlValidationFailed = false;
		#endregion

		#region Static_Method
        /// <summary>
        /// Reads and writes the public static m_configHelpInfo field of the type named Program in
        /// the assembly that defines ConfigMap, so help settings loaded here are seen by that
        /// assembly's code. Get and set both resolve the FieldInfo once and reuse it; GetValue and
        /// SetValue take null as the target because the field is static.
        /// </summary>
        public static ConfigurationHelp m_configHelpInfo
        {
            get
            {
                if (configurationHelpFieldInfo_ == null) configurationHelpFieldInfo_ = ExtractFieldInfo();

                // A null field value passes through the cast as null; IsAllowedToConfig treats a
                // null help object as requiring admin rights.
                return (ConfigurationHelp)configurationHelpFieldInfo_.GetValue(null);
            }
            set
            {
                if (configurationHelpFieldInfo_ == null) configurationHelpFieldInfo_ = ExtractFieldInfo();

                configurationHelpFieldInfo_.SetValue(null, value);
            }
        }

		/// <summary>
		/// Single throws InvalidOperationException when the assembly has no type whose simple name
		/// is Program, or more than one, since namespaces are ignored in the match. When the field
		/// is not found GetField returns null, and the property's later GetValue or SetValue call
		/// throws NullReferenceException.
		/// </summary>
		private static FieldInfo ExtractFieldInfo()
		{
            // GetTypes loads every type in that assembly, so a type that cannot be loaded makes
            // this throw ReflectionTypeLoadException before the name match runs.
            Type type = Assembly.GetAssembly(typeof(ConfigMap)).GetTypes().Single(t => t.Name == "Program");

            var fieldInfo = type.GetField("m_configHelpInfo", BindingFlags.Static | BindingFlags.Public | BindingFlags.GetField);
            
            return fieldInfo;
		}

        /// <summary>
        /// Kept in a static field so the mutex object stays reachable for the whole run; the
        /// ownership Main takes is not released anywhere in this class, so the operating system
        /// drops it when the process ends.
        /// </summary>
        public static Mutex singleInstanceMutex;

        /// <summary>
        /// Windows Forms needs a single-threaded apartment, and this program uses
        /// Application.ThreadException and the ConfigNotification dialog. Exit codes: 0 when only
        /// help is shown, 1 for argument, log-file or permission problems, -1 when another instance
        /// holds the mutex or it was abandoned, otherwise the value Configure returns; unexpected
        /// exceptions are wrapped and rethrown.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // Stays 0 only on the help-only path; every other branch below assigns it or leaves
            // through Environment.Exit.
            int returnCode = 0;
            try
            {
                // Use a named mutex to determine whether another instance is running
                singleInstanceMutex = new Mutex(false, @"Global\ConfigurationSingleInstMutex");

                // Wait a bit for mutex not all processes will call the ReleaseMutex method
                if (!singleInstanceMutex.WaitOne(1, true))
                {
                    // The message goes straight to the console, not through ExtendedLog, because
                    // the command line has not been parsed yet and no extended log file is known.
                    Console.WriteLine(Microsoft.BizTalk.Configuration.Properties.Resources.strAnotherInstanceMsg);
                    // Environment.Exit ends the process at once with -1, so none of the catch
                    // blocks or the final return run.
                    Environment.Exit(-1);
                }

                // Catch all unhandled exceptions thrown by application objects.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                // Application.ThreadException is raised only for exceptions on Windows Forms
                // message-loop threads; the AppDomain handler covers all other threads. Both
                // handlers only write the exception message through ExtendedLog.
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

                // Get some help information about the configuration
                // this information will allow us to know how the configuration should work (e.g. can we run as a non admin?)
                string fileName = Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "ConfigMain.xml");

                // if the file exists then we can attempt configuring with a proper help info XML
                if (File.Exists(fileName))
                {
                    // Declared outside the try so the finally block can close the stream even when
                    // deserialization throws.
                    FileStream fs = null;
                    // Read a file and deserialize
                    try
                    {
                        // A fresh empty instance is stored before reading, so if deserialization
                        // fails the field holds this empty object and not an earlier value;
                        // IsAllowedToConfig then decides from whatever IsAdminRequired that empty
                        // object carries.
                        m_configHelpInfo = new ConfigurationHelp();
                        fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                        XmlTextReader reader = new XmlTextReader(fs);
                        // With a null resolver the reader does not fetch external DTDs or entities
                        // named in the help file.
                        reader.XmlResolver = null;
                        XmlSerializer serializer = new XmlSerializer(typeof(ConfigurationHelp));
                        // XmlSerializer reports malformed or mismatched XML as
                        // InvalidOperationException, which reaches the general catch below rather
                        // than the SerializationException one.
                        m_configHelpInfo = (ConfigurationHelp)serializer.Deserialize(reader);
                    }
                    catch (SerializationException ex)
                    {
                        // All three catch blocks do the same thing: log the exception XML and a
                        // help-not-available warning, then carry on, because the help settings are
                        // optional and configuration can still proceed without them.
                        Microsoft.BizTalk.Configuration.Helper.LogWarning("Exception XML: " + Microsoft.BizTalk.Configuration.Helper.GetConfigExceptionXml(ex));
                        Microsoft.BizTalk.Configuration.Helper.LogWarning(Microsoft.BizTalk.Configuration.Properties.Resources.StrHelpInfoNoAvail);
                    }
                    catch (System.Runtime.CompilerServices.RuntimeWrappedException ex)
                    {
                        Microsoft.BizTalk.Configuration.Helper.LogWarning("Exception XML: " + Microsoft.BizTalk.Configuration.Helper.GetConfigExceptionXml(ex));
                        Microsoft.BizTalk.Configuration.Helper.LogWarning(Microsoft.BizTalk.Configuration.Properties.Resources.StrHelpInfoNoAvail);
                    }
                    catch (Exception ex)
                    {
                        // Catches everything the two blocks above do not, including
                        // InvalidOperationException from XmlSerializer and IO errors from opening
                        // the file.
                        Microsoft.BizTalk.Configuration.Helper.LogWarning("Exception XML: " + Microsoft.BizTalk.Configuration.Helper.GetConfigExceptionXml(ex));
                        Microsoft.BizTalk.Configuration.Helper.LogWarning(Microsoft.BizTalk.Configuration.Properties.Resources.StrHelpInfoNoAvail);
                    }
                    finally
                    {
                        if (fs != null)
                        {
                            // Only the stream is closed; the XmlTextReader wrapped around it has
                            // no other resource, so closing the stream releases the file.
                            fs.Close();
                        }
                    }
                }

                // parse the command line
                ParseCmdLine parseCmdLine = new ParseCmdLine();
                // Parse fills the flags that the rest of Main reads; no configuration happens
                // until all of them have been checked.
                parseCmdLine.Parse(args);

                // Set up before any other output so that help text and errors written through
                // ExtendedLog also reach the extended log file.
                if (parseCmdLine.ExtendedLogFileMissing == false)
                {
                    extendedLogFile = parseCmdLine.ExtendedLogFile;
                    isExtendedLogFile = true;
                }

                // encounter incorrect parameter allocate
                if (parseCmdLine.IncorrectParameterFound)
                {
                    // Builds the invalid-argument text, a space, the offending argument, a blank
                    // line and the full help; for an argument /x the console shows the
                    // invalid-argument message followed by " /x" and then the help text.
                    StringBuilder strBuilder = new StringBuilder();
                    strBuilder.Append(Microsoft.BizTalk.Configuration.Properties.Resources.StrInvalidCommandLineArg);
                    strBuilder.Append(" ");
                    strBuilder.Append(parseCmdLine.Arg);
                    strBuilder.Append("\n\n");
                    strBuilder.Append(Microsoft.BizTalk.Configuration.Properties.Resources.StrCommandLineHelp);
                    // Written with Console.WriteLine rather than ExtendedLog, so this message does
                    // not reach an extended log file even when one was given.
                    Console.WriteLine(strBuilder.ToString());
                    // Leaves with exit code 1 through Environment.Exit, bypassing returnCode and
                    // the rest of Main.
                    Environment.Exit(1);
                }
                else if (parseCmdLine.DisplayHelpMessage)
                {
                    // A help request prints the help and returns 0, without configuring anything.
                    ExtendedLog(Microsoft.BizTalk.Configuration.Properties.Resources.StrCommandLineHelp);
                }
                else
                {
                    // The remaining checks run in order and stop at the first failure, each
                    // setting returnCode to 1: missing log file, unusable custom log file,
                    // conflicting silent options, and missing configuration file.
                    if (parseCmdLine.LogFileMissing)
                    {
                        // user did not provide a log file name
                        DisplayCmdLineHelp();
                        returnCode = 1;
                    }
                    else
                    {
                        // Only a user-chosen log path is test-opened; ValidateLogFile creates the
                        // file when it does not exist and logs the reason when it cannot be
                        // opened.
                        if ( parseCmdLine.NonDefaultLogFile && !ValidateLogFile(parseCmdLine.LogFile))
                        {
                            returnCode = 1;
                        }
                        else
                        {
                            // Asking for silent configure and silent unconfigure together is
                            // rejected as a conflict before anything is logged to the custom file.
                            if (parseCmdLine.PerformSilentConfigure && parseCmdLine.PerformSilentUnconfigure)
                            {
                                // user specified LogFile, SilentConfigure and SilentUnconfigure
                                DisplayCmdLineHelp();
                                returnCode = 1;
                            }
                            else
                            {
                                if (parseCmdLine.NonDefaultLogFile)
                                {
                                    // Redirects the product log to the user's file before anything
                                    // else is written there, so the identity and command line
                                    // logged next land in it.
                                    Log.setFileName(parseCmdLine.LogFile);
                                    // With a custom log file, the identity and command line are
                                    // logged here and again just before Configure, so they appear
                                    // twice.
                                    logcmdlineInfo(args);
                                }

                                // From here on any exception caught by Main is logged as XML
                                // instead of being shown in a dialog.
                                m_IsSilent = true;

                                if (parseCmdLine.ConfigXmlFileMissing)
                                {
                                    // user did not provide a config file name
                                    DisplayCmdLineHelp();
                                    returnCode = 1;
                                }
                                else
				{
                                    // check to see whether the user is allowed to perform the operation
                                    if (IsAllowedToConfig())
                                    {
                                        logcmdlineInfo(args);
                                        // Configure's result becomes the process exit code: -1
                                        // when the XML fails schema validation, 1 when
                                        // configuration throws, otherwise ConfigMapper's own
                                        // return code.
                                        returnCode = Configure(parseCmdLine.ConfigXmlFile);
                                    }                                       
                                    else
                                    {
                                        // Logged through the product log only, not ExtendedLog, so
                                        // it does not appear on the console.
                                        Microsoft.BizTalk.Configuration.Helper.LogError(Microsoft.BizTalk.Configuration.Properties.Resources.StrAdminRequired);
                                        returnCode = 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // we want to show an error message here before throwing an exception in order to make sure the exception is handled at least once
            catch (System.Runtime.CompilerServices.RuntimeWrappedException ex)
            {

                // Wraps the original exception with "Main" formatted into the generic message,
                // keeping the original as InnerException; StampProductErrorInfo then attaches the
                // resource name used for the message.
                ApplicationException wrapEx = new ApplicationException(string.Format(CultureInfo.InvariantCulture, Microsoft.BizTalk.Configuration.Properties.Resources.StrExceptionGeneric, "Main"), ex);
                Microsoft.BizTalk.Configuration.ExceptionHandling.Utils.StampProductErrorInfo(wrapEx, typeof(Microsoft.BizTalk.Configuration.Properties.Resources), "StrExceptionGeneric");
                // if running with the UI then show the problem in the UI itself
                if (!m_IsSilent)
                {
                    ConfigNotification.ShowError(wrapEx);
                }
                else
                {
                    Microsoft.BizTalk.Configuration.Helper.LogError("Exception XML: " + Microsoft.BizTalk.Configuration.Helper.GetConfigExceptionXml(wrapEx));
                }
                // Rethrowing from Main leaves the exception unhandled, which raises
                // CurrentDomain_UnhandledException and ends the process; reporting it first
                // ensures the failure is recorded at least once.
                throw wrapEx;
            }
            catch (AbandonedMutexException)
            {
                // WaitOne throws this when an earlier holder ended without releasing the mutex;
                // Main then returns -1 without doing any configuration.
                returnCode = -1; 
            }
            catch (Exception ex)
            {
                // Same wrapping, reporting and rethrow as the block above, for every other
                // exception type.
                ApplicationException wrapEx = new ApplicationException(string.Format(CultureInfo.InvariantCulture, Microsoft.BizTalk.Configuration.Properties.Resources.StrExceptionGeneric, "Main"), ex);
                Microsoft.BizTalk.Configuration.ExceptionHandling.Utils.StampProductErrorInfo(wrapEx, typeof(Microsoft.BizTalk.Configuration.Properties.Resources), "StrExceptionGeneric");
                // if running with the UI then show the problem in the UI itself
                if (!m_IsSilent)
                {
                    ConfigNotification.ShowError(wrapEx);
                }
                else
                {
                    Microsoft.BizTalk.Configuration.Helper.LogError("Exception XML: " + Microsoft.BizTalk.Configuration.Helper.GetConfigExceptionXml(wrapEx));
                }
                throw wrapEx;
            }

            return returnCode;
        }

        /// <summary>
        /// Write SQM data
        /// </summary>
        internal static void WriteSqmData()
        {
            // Does nothing unless CreateSqmFile was set. Every type and member of the loaded
            // assembly is bound by name through reflection, so a missing file, type, method or
            // field throws and is swallowed by the empty catch, and the finally block resets both
            // static values in every case.
            if (CreateSqmFile)
            {
                try
                {
                    //
                    // Assume DLL is in same folder as Microsoft.BizTalk.ExtendedConfiguration.exe in CEIP folder
                    //
                    string sqmDLLPath = typeof(Program).Assembly.Location;
                    // Keeps the directory part including its trailing backslash; for an assembly
                    // at C:\App\tool.exe the index is 6, the substring is C:\App\ and the DLL path
                    // becomes C:\App\CEIP\Microsoft.BizTalk.SqmFramework.dll. With no backslash
                    // the index is -1 and the prefix is empty, leaving a relative path.
                    int pathIndex = sqmDLLPath.LastIndexOf("\\", StringComparison.Ordinal);
                    sqmDLLPath = sqmDLLPath.Substring(0, pathIndex + 1);
                    sqmDLLPath += @"CEIP\Microsoft.BizTalk.SqmFramework.dll";
                    // LoadFrom throws when the file is missing or cannot be loaded instead of
                    // returning null; that exception ends up in the catch below.
                    System.Reflection.Assembly assem = System.Reflection.Assembly.LoadFrom(sqmDLLPath);
                    if (assem != null)
                    {
                        //
                        // Get SQM framework and methods needed
                        //
                        Type iSqmFramework = assem.GetType("Microsoft.BizTalk.Sqm.ISqmFramework", true, true);
                        Type bizTalkDatapoints = assem.GetType("Microsoft.BizTalk.Sqm.BizTalkDatapoints", true, true);
                        // GetMethod returns null for a missing method, and the later Invoke on
                        // null throws NullReferenceException, which the catch swallows.
                        MethodInfo sqmGetSessionMethod = iSqmFramework.GetMethod("GetSession");
                        MethodInfo sqmSetBitsInDatapointMethod = iSqmFramework.GetMethod("SetBitsInDataPoint");
                        MethodInfo sqmEndSessionMethod = iSqmFramework.GetMethod("EndSession");
                        MethodInfo sqmSetDataPointinMethod = iSqmFramework.GetMethod("SetDataPoint");

                        //
                        // Create classes needed to work with SQM framework
                        //
                        object sqmSessionObject = assem.CreateInstance("Microsoft.BizTalk.Sqm.BizTalkSqmFramework", true);
                        object datapointsObject = assem.CreateInstance("Microsoft.BizTalk.Sqm.BizTalkDatapoints", true);

                        //
                        // Create SQM session, this needs to be done whether user opted in or not since we
                        // want to track firt BizTalk configuration
                        //
                        object[] callParameters;
                        IntPtr session = IntPtr.Zero;
                        string sessName = System.Guid.NewGuid().ToString();
                        // The session argument is an out or ref parameter; reflection writes its
                        // result back into this array, which is why the array is kept in a
                        // variable.
                        callParameters = new Object[] { sessName, session };
                        int getSessionRetVal = (int)sqmGetSessionMethod.Invoke(sqmSessionObject, callParameters);
                        // The handle is read back from the argument array after the call, since
                        // the local variable passed in is not updated by Invoke.
                        session = (IntPtr)callParameters[1];
                        // Datapoints are written only when GetSession returned 0 and produced a
                        // non-zero handle; otherwise nothing more is sent and EndSession is not
                        // called.
                        if ( (getSessionRetVal == 0) && (session != IntPtr.Zero) )
                        {
                            //
                            // Create and write out datapoints
                            // 
                            // 1) BizTalk Configuration bitmap
                            //
                            uint sqmBizTalkConfigFeaturesDataPoint = (uint)bizTalkDatapoints.GetField("DATAID_BTS_CONFIG_FEATURES").GetValue(datapointsObject);
                            callParameters = new Object[] { session, sqmBizTalkConfigFeaturesDataPoint, Program.BizTalkConfigBitmapSqmData };
                            sqmSetBitsInDatapointMethod.Invoke(sqmSessionObject, callParameters);
                            //
                            // 2) Each features config success
                            //
							ConfigMapper mainConfig = ConfigMapper.get();
                            ConfigMap[] featuresConfigMap = mainConfig.GetConfigMap();
                            uint setDataPoint = 0x1;
                            uint unSetDataPoint = 0x0;
                            foreach (ConfigMap featureConfig in featuresConfigMap)
                            {
                                // Only features that name a datapoint field and still have an
                                // upload pending are reported.
                                if (!string.IsNullOrEmpty(featureConfig.m_sqmConfigSuccessDatapointId))
                                {
                                    if (featureConfig.m_uploadConfigSuccessDatapoint == true)
                                    {
                                        // Cleared before the call so each feature is reported at
                                        // most once, even when the Invoke below throws.
                                        featureConfig.m_uploadConfigSuccessDatapoint = false;
                                        // The three-element array from the bitmap call is reused:
                                        // handle, datapoint id, value.
                                        callParameters[0] = session;
                                        // The field name comes from the feature itself; an unknown
                                        // name makes GetField return null and the GetValue call
                                        // throw, which aborts the remaining features and the
                                        // EndSession call.
                                        callParameters[1] = (uint)bizTalkDatapoints.GetField(featureConfig.m_sqmConfigSuccessDatapointId).GetValue(datapointsObject);
                                        // Success is sent as 1 and failure as 0 through
                                        // SetDataPoint.
                                        if (featureConfig.m_configSuccessFlagForSqm == true)
                                        {
                                            callParameters[2] = setDataPoint;
                                        }
                                        else
                                        {
                                            callParameters[2] = unSetDataPoint;
                                        }
                                        sqmSetDataPointinMethod.Invoke(sqmSessionObject, callParameters);
                                    }
                                }
                            }
                            //
                            // 3) End the SQM session
                            //
                            callParameters = new Object[] { session, true };
                            sqmEndSessionMethod.Invoke(sqmSessionObject, callParameters);
                        } // Get the session handle
                    }
                }
                catch
                {
                    //
                    // Just eat the exception since there is no way to fix it anyway
                    // and we don't want to break the configuration just because
                    // SQM can't figure out stuff
                    //
                }
                finally
                {
                    // Reset in finally, so a later call does nothing until CreateSqmFile is set
                    // again, and the bitmap starts again from zero.
                    CreateSqmFile = false;
                    BizTalkConfigBitmapSqmData = 0;
                }
            }
        }
		/// <summary>
		/// Display the command line help
		/// </summary>
		private static void DisplayCmdLineHelp()
		{
			// Unlike the invalid-argument path in Main, this goes through ExtendedLog, so it
			// reaches the extended log file; it does not name the offending argument.
			StringBuilder strBuilder = new StringBuilder();
			strBuilder.Append(Microsoft.BizTalk.Configuration.Properties.Resources.StrInvalidCommandLineArg);
			strBuilder.Append("\n\n");
			strBuilder.Append(Microsoft.BizTalk.Configuration.Properties.Resources.StrCommandLineHelp);
			ExtendedLog(strBuilder.ToString());
		}

		/// <summary>
		/// Exception Handling for catching the unhandled exception thrown by application objects
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			// ExceptionObject is cast to Exception, so an object not derived from Exception would
			// make this handler itself throw InvalidCastException.
			ReportWatsonException(sender, ((Exception)e.ExceptionObject));
		}

		/// <summary>
		/// Catching Unhandle Exception for Windows Form
		/// For this app we will continue Silent Config Tool for other features
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			// Forwards the Windows Forms thread exception to the shared reporter.
			ReportWatsonException(sender, e.Exception);
		}

		/// <summary>
		/// Shared method for Exception Handling
		/// For this app we will continue Silent Config Tool for other features
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void ReportWatsonException(object sender, Exception e)
		{
			// Only the message is written, through ExtendedLog to the console and extended log
			// file; the stack trace and inner exceptions are not recorded.
			ExtendedLog("Report Watson Exception {0}", e.Message);
		}

		/// <summary>
		/// Simulate Configuration Main Method as a method
		/// </summary>
		/// <param name="strFileName">The configuration XML file to import</param>
		private static int Configure(string strFileName)
		{
			// Sets command-line flags on the mapper, validates the file, loads it, starts the
			// monitor thread, waits until its handlers are attached, then validates and configures
			// features and waits for the monitor to finish. Returns -1 when schema validation
			// fails, 1 when an exception escapes, otherwise the mapper's return code; the closing
			// messages print on every path.
			int retVal;
			try
			{
				// load the config map
                ConfigMapper config = ConfigMapper.get();
                // 3886959 need to set this flag since we do not want default config to happen if user does not select features for cmd-line
                config.IsDefaultConfigSkipped = true;
                // Both flags are set before validation, so they stay set on the singleton even
                // when the file is then rejected.
                config.IsCmdLineConfig = true;
                
                // Validating first means a file that breaks the embedded schema never reaches
                // LoadXMLfromFile.
                if (ValidateImportingXML(strFileName) == false)
                {
                    retVal = -1;
                }
                else
                {
                    config.LoadXMLfromFile(strFileName);                    

                    // we need to pause until the config monitor thread is ready to update the application UI
                    // start the thread
                    ThreadStart thrSt = new ThreadStart(RunConfigMonitorThread);
                    Thread configMonitorThread = new Thread(thrSt);
                    configMonitorThread.Name = "SilentConfiguration";
                    // As a background thread it cannot keep the process alive after Main returns,
                    // should it still be waiting.
                    configMonitorThread.IsBackground = true;
                    configMonitorThread.Start();

                    // lock the module while we examine the condition for updating the UI
                    while (true)
                    {
                        bool isConfigReady = false;
                        lock (m_Lock)
                        {
                            isConfigReady = m_IsSilentConfigReady;
                        }

                        // wait for the listener thread to be ready then continue
                        if (isConfigReady == true)
                        {
                            break;
                        }

                        // give other threads time to run
                        Thread.Sleep(1000);
                    }

                    // start the configuration
                    config.ValidateFeatures(true);
                    config.ConfigureFeatures();

                    // The return code is read before joining, so it reflects the configuration run
                    // itself and not anything logged by the monitor.
                    int configReturnCode = config.GetReturnCode();

                    // wait for the config monitor thread to finish updating the UI
                    if (configMonitorThread.IsAlive)
                    {
                        // Join returns only when the monitor thread's wait ends, which happens
                        // after ConfigCompleted is raised and its handler sets the event.
                        configMonitorThread.Join();
                    }
                    retVal = configReturnCode;
                }
            }
			catch (System.Runtime.CompilerServices.RuntimeWrappedException ex)
			{
                // Any exception during validation, loading, configuring or joining turns into
                // return value 1 after its XML is logged.
                Microsoft.BizTalk.Configuration.Helper.LogError("Exception XML: " + Microsoft.BizTalk.Configuration.Helper.GetConfigExceptionXml(ex));
				retVal = 1;
			}
			catch (System.Exception ex)
			{
				Microsoft.BizTalk.Configuration.Helper.LogError(Microsoft.BizTalk.Configuration.Properties.Resources.StrExceptionSilentConfigure);
                Microsoft.BizTalk.Configuration.Helper.LogError("Exception XML: " + Microsoft.BizTalk.Configuration.Helper.GetConfigExceptionXml(ex));
				retVal = 1;
			}

			// Printed on every path, including validation failure and exceptions, just before the
			// result is returned.
			Console.WriteLine("Waiting For End Configuration ...");
            ExtendedLog("End Of Program");
            return retVal;
        }

		/// <summary>
		/// Start a thread to listen UI building event
		/// </summary>
		private static void RunConfigMonitorThread()
		{
			// Uses the same ConfigMapper singleton as Configure, so the handlers attached here
			// receive that run's events.
			ConfigMapper config = ConfigMapper.get();
			// The event is disposed when this thread leaves the using block, after ConfigCompleted
			// has been seen.
			using (var completed = new ManualResetEvent(false))
			{
				// wire up configuration notification event
				config.ConfigCompleted += (object sender, EventArgs e) =>
						{
							// The completed handler is the only one that ends this thread's wait;
							// the other handlers only log.
							ExtendedLog("Configuration Completed");
							completed.Set();
						};
				config.ConfigValidated += (object sender, EventArgs e) =>
                        {
                            ExtendedLog("Configuration Validated ");
                        };
				config.ConfigFeature += (object sender, ConfigFeatureEventArgs e) =>
				{
                    ExtendedLog("Configure Feature {0}", e.FeatureName);
				};

                config.ConfigStatusChanged += (object sender, ConfigFeatureEventArgs e) =>
                {
                    // Each status change prints name, status, error number and message; a feature
                    // F with status S, code 5 and message M prints "F status S, code : 5, message
                    // : M ".
                    ExtendedLog("{0} status {1}, code : {2}, message : {3} ", e.FeatureName, e.FeatureStatus, e.ErrorNumber, e.Message);
                };

				// notify the main thread we are ready to update the UI
				lock (m_Lock)
				{
					// Set only after all four handlers are attached; Configure is polling for this
					// under the same lock.
					m_IsSilentConfigReady = true;
				}
                                        
				// wait for the configuration to write feedback into the log
				try
				{
					// Blocks until the ConfigCompleted handler calls Set.
					completed.WaitOne();
				}
				catch (ThreadAbortException) { }
			}
		}

        /// <summary>
        /// Write a message to the extended log file, if any, and to the console
        /// </summary>
        /// <param name="message"></param>
        /// <param name="arg"></param>
        private static void ExtendedLog(string message, params object[] arg)
        {
            // Arguments are formatted only when given, so text with literal braces, such as
            // exception XML, can be passed without arguments and is written unchanged;
            // ExtendedLog("a {0}") writes a {0}. Formatting uses the current culture.
            string text = arg.Length > 0 ? string.Format(message, arg) : message;
            if (isExtendedLogFile)
            {
                // The file is opened for each message in append mode and closed at once, so each
                // line is on disk before the next call; FileShare.Read lets other processes read
                // it meanwhile.
                using (FileStream fs = File.Open(extendedLogFile, FileMode.Append, FileAccess.Write, FileShare.Read))
                {
                    // Encoding.UTF8.GetBytes adds no byte-order mark, so appended lines carry
                    // none, and each line ends with the platform newline.
                    Byte[] logContent = Encoding.UTF8.GetBytes(text + Environment.NewLine);
                    fs.Write(logContent, 0, logContent.Length);
                }
            }
            // The console always gets the text, whether or not an extended log file is in use.
            Console.WriteLine(text);
        }

		/// <summary>
		/// Check to see whether the user is allowed to perform the configuration
		/// </summary>
		/// <returns>true if the user is allowed false if not</returns>
		private static bool IsAllowedToConfig()
		{
            // If the Config.xml file was missing necessary information then default the operation
            // Note - this can happen if the user renamed the .msi file
            bool isAdminRequired = false;
            // Admin rights are waived only when IsAdminRequired is exactly "No" under a
            // case-sensitive comparison; a null help object, a null or empty value, "no" or any
            // other text all mean admin is required.
            if (m_configHelpInfo != null && m_configHelpInfo.IsAdminRequired != null && m_configHelpInfo.IsAdminRequired.Length > 0 && m_configHelpInfo.IsAdminRequired == "No")
            {
                isAdminRequired = false;
            }
            else
            {
                isAdminRequired = true;
            }
            // check to see whether the user is a bt admin or not
            WindowsIdentity userIdentity = WindowsIdentity.GetCurrent();

            // Checked in order: no admin needed, then admin membership as decided by
            // Helper.IsAdmin, then the local system account; any one of these allows the run.
            if (isAdminRequired == false || Microsoft.BizTalk.Configuration.Helper.IsAdmin(userIdentity))
            {
                return true;
            }
            // Allow the local system account
            if (userIdentity.IsSystem)
            {
                return true;
            }
			return false;
		}

        private static void logcmdlineInfo(string[] args)
        {
            // The identity is written to the console and extended log here, then to the product
            // log through LogInfo; the command line is written to both afterwards.
            WindowsIdentity currentIdentity = WindowsIdentity.GetCurrent();

            if (currentIdentity != null)
            {
                ExtendedLog("Logon as {0}", currentIdentity.Name);
            }
            else
            {
                ExtendedLog("Logon as {0}", "No Identy");
            }

            // For this one-dimensional array GetLength(0) equals args.Length; with no arguments
            // only the "Command line: " prefix is logged.
            int cmdLineLength = args.GetLength(0);
            Microsoft.BizTalk.Configuration.Helper.LogInfo(string.Format(CultureInfo.InvariantCulture, "Logon as {0}", WindowsIdentity.GetCurrent().Name));
            StringBuilder strBuilder = new StringBuilder("Command line: ");
            for (int i = 0; i < cmdLineLength; i++)
            {
                // Every argument is preceded by a space, so args "/s" and "c.xml" give "Command
                // line:  /s c.xml", with two spaces after the colon.
                strBuilder.Append(" ");
                strBuilder.Append(args[i]);
            }
            Microsoft.BizTalk.Configuration.Helper.LogInfo(strBuilder.ToString());
            ExtendedLog(strBuilder.ToString());
        }

		/// <summary>
		/// Looks for another process with the same process name whose main module path matches this
		/// assembly's location, after turning forward slashes into backslashes; the current process
		/// is skipped by its Id.
		/// </summary>
		public static bool IsInstanceRunning()
		{
			Process currentprocess = Process.GetCurrentProcess();
			Process[] localByName = Process.GetProcessesByName(currentprocess.ProcessName);
			foreach (Process process in localByName)
			{
				// Reading MainModule of a process owned by another user or of another bitness can
				// throw Win32Exception, which this method does not catch.
				if (process.Id != currentprocess.Id &&
                    typeof(Program).Assembly.Location.Replace("/", "\\") == process.MainModule.FileName)
					return true;
			}
			return false;

		}
		/// <summary>
		/// Validate the Log File for Silent Configuration Mode
		/// </summary>
		/// <param name="fileName">Log File name that user provide for Silent Configuration mode</param>
		/// <returns>true if validation passed false if not</returns>
		internal static bool ValidateLogFile(string fileName)
		{
			// Proves the log path is writable by opening it; OpenOrCreate creates an empty file if
			// none exists and leaves existing content untouched. Each expected failure is logged
			// as exception XML with its own resource message and returns false; other exceptions
			// reach Main's catch blocks.
			FileStream fs = null;
			try
			{
				fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write);
			}
			catch (UnauthorizedAccessException ex)
			{
				// Each catch formats "Main" into a resource message, stamps the resource name on
				// the wrapper, and writes the resulting XML through ExtendedLog so it reaches the
				// console.
				ApplicationException appEx = new ApplicationException(string.Format(CultureInfo.InvariantCulture, Microsoft.BizTalk.Configuration.Properties.Resources.StrErrorUnauthorizedAccess, "Main"), ex);
				Microsoft.BizTalk.Configuration.ExceptionHandling.Utils.StampProductErrorInfo(appEx, typeof(Microsoft.BizTalk.Configuration.Properties.Resources), "StrErrorUnauthorizedAccess");
				string strEx = Microsoft.BizTalk.Configuration.Helper.GetConfigExceptionXml(appEx);
				ExtendedLog(strEx);
				return false;
			}
			catch (ArgumentException ex)
			{
				// ArgumentException covers empty paths and paths with invalid characters,
				// including ArgumentNullException for a null name.
				ApplicationException appEx = new ApplicationException(string.Format(CultureInfo.InvariantCulture, Microsoft.BizTalk.Configuration.Properties.Resources.StrErrorPathInvalidCharacters, "Main"), ex);
				Microsoft.BizTalk.Configuration.ExceptionHandling.Utils.StampProductErrorInfo(appEx, typeof(Microsoft.BizTalk.Configuration.Properties.Resources), "StrErrorPathInvalidCharacters");
				string strEx = Microsoft.BizTalk.Configuration.Helper.GetConfigExceptionXml(appEx);
				ExtendedLog(strEx);
				return false;
			}
			catch (PathTooLongException ex)
			{
				// PathTooLongException and DirectoryNotFoundException derive from IOException;
				// other IOException types are not caught here.
				ApplicationException appEx = new ApplicationException(string.Format(CultureInfo.InvariantCulture, Microsoft.BizTalk.Configuration.Properties.Resources.StrErrorPathTooLong, "Main"), ex);
				Microsoft.BizTalk.Configuration.ExceptionHandling.Utils.StampProductErrorInfo(appEx, typeof(Microsoft.BizTalk.Configuration.Properties.Resources), "StrErrorPathTooLong");
				string strEx = Microsoft.BizTalk.Configuration.Helper.GetConfigExceptionXml(appEx);
				ExtendedLog(strEx);
				return false;
			}
			catch (DirectoryNotFoundException ex)
			{
				ApplicationException appEx = new ApplicationException(string.Format(CultureInfo.InvariantCulture, Microsoft.BizTalk.Configuration.Properties.Resources.StrErrorInvalidLogPath, "Main"), ex);
				Microsoft.BizTalk.Configuration.ExceptionHandling.Utils.StampProductErrorInfo(appEx, typeof(Microsoft.BizTalk.Configuration.Properties.Resources), "StrErrorInvalidLogPath");
				string strEx = Microsoft.BizTalk.Configuration.Helper.GetConfigExceptionXml(appEx);
				ExtendedLog(strEx);
				return false;
			}
			catch (NotSupportedException ex)
			{
				// NotSupportedException is thrown for paths in a form FileStream does not accept,
				// such as a colon in the middle of the path.
				ApplicationException appEx = new ApplicationException(string.Format(CultureInfo.InvariantCulture, Microsoft.BizTalk.Configuration.Properties.Resources.StrErrorInvalidFormat, "Main"), ex);
				Microsoft.BizTalk.Configuration.ExceptionHandling.Utils.StampProductErrorInfo(appEx, typeof(Microsoft.BizTalk.Configuration.Properties.Resources), "StrErrorInvalidFormat");
				string strEx = Microsoft.BizTalk.Configuration.Helper.GetConfigExceptionXml(appEx);
				ExtendedLog(strEx);
				return false;
			}
			finally
			{
				if (fs != null)
				{
					// Closing here releases the handle right after the check, so Log.setFileName
					// can open the same file afterwards.
					fs.Close();
				}
			}
			return true;
		}

        /// <summary>
        /// Write errors to the trace helper class
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        internal static void ShowSchemaValidationErrors(object sender, System.Xml.Schema.ValidationEventArgs args)
        {
            // Any validation event sets the flag regardless of its Severity; the read loop in
            // ValidateImportingXML stops at the next node it reads.
            m_xmlValidationFailed = true;

            string msg;
            // The message carries the schema exception's text and the line number where the
            // problem was found in the imported file.
            msg = String.Format(CultureInfo.InvariantCulture, Microsoft.BizTalk.Configuration.Properties.Resources.StrErrorXMLValidation, args.Exception.Message, args.Exception.LineNumber);

            Microsoft.BizTalk.Configuration.Helper.LogError(msg);
        }

        /// <summary>
        /// Validate the Importing Xml is Valid according to ConfigMap.xsd
        /// </summary>
        /// <param name="strFilePath">Importing Xml file location</param>
        /// <returns>true if validation passed false if not</returns>
        internal static bool ValidateImportingXML(string strFilePath)
        {
            // Cleared first so a failure from an earlier call does not make this file fail. Schema
            // errors are routed to ShowSchemaValidationErrors instead of being thrown, and the
            // method returns false at the first node read after one; malformed XML, IO and other
            // exceptions are logged and also give false.
            m_xmlValidationFailed = false;
            bool isValid = false;
            // Both readers are declared outside the try so the finally block can dispose them on
            // every return path, including the early return inside the read loop.
            TextReader xmlSchemaStringReader = null;
            XmlTextReader textReader = null;
            // A single handler instance is attached to the settings, so every validation event of
            // this call goes through ShowSchemaValidationErrors.
            ValidationEventHandler errorsHandler = new ValidationEventHandler(ShowSchemaValidationErrors);

            try
            {
                // Create the XmlReaderSettings
                XmlReaderSettings settings = new XmlReaderSettings();
                // Read the embedded schema
                xmlSchemaStringReader = new StringReader("<?xml version=\"1.0\" encoding=\"utf-16\"?><xs:schema xmlns:b=\"http://schemas.microsoft.com/BizTalk/2003\" attributeFormDefault=\"unqualified\" elementFormDefault=\"qualified\" xmlns:xs=\"http://www.w3.org/2001/XMLSchema\">" +
                                                          "  <xs:element name=\"Configuration\">" +
                                                          "    <xs:complexType>" +
                                                          "      <xs:sequence>" +
                                                          "        <xs:element maxOccurs=\"unbounded\" name=\"Feature\">" +
                                                          "          <xs:complexType>" +
                                                          "            <xs:sequence minOccurs=\"0\">" +
                                                          "              <xs:choice maxOccurs=\"unbounded\">" +
                                                          "                <xs:element name=\"Question\" type=\"Question\" />" +
                                                          "                <xs:element minOccurs=\"0\" maxOccurs=\"100\" name=\"NTService\" type=\"NTService\" />" +
                                                          "                <xs:element name=\"MSMQT\">" +
                                                          "                  <xs:complexType>" +
                                                          "                    <xs:sequence>" +
                                                          "                      <xs:element name=\"IPAddress\" type=\"xs:string\" />" +
                                                          "                      <xs:element name=\"Server\" type=\"xs:string\" />" +
                                                          "                      <xs:element name=\"RegisterInDNS\" type=\"xs:string\" />" +
                                                          "                      <xs:element name=\"IntegrateMQWithAD\" type=\"xs:string\" />" +
                                                          "                      <xs:element name=\"Domain\" type=\"xs:string\" />" +
                                                          "                      <xs:element name=\"MQRouter\" type=\"xs:anyType\" />" +
                                                          "                    </xs:sequence>" +
                                                          "                    <xs:attribute name=\"ID\" type=\"xs:string\" use=\"required\" />" +
                                                          "                    <xs:attribute name=\"DisplayName\" type=\"xs:string\" use=\"required\" />" +
                                                          "                    <xs:attribute name=\"Description\" type=\"xs:string\" use=\"required\" />" +
                                                          "                  </xs:complexType>" +
                                                          "                </xs:element>" +
                                                          "                <xs:element name=\"NTCredential\" type=\"NTCredential\" />" +
                                                          "                <xs:element name=\"WebSite\" type=\"WebSite\" />" +
                                                          "                <xs:element name=\"DatabaseInstance\" type=\"DatabaseInstance\" />" +
                                                          "                <xs:element name=\"Name\" type=\"Name\" />" +
                                                          "                <xs:element name=\"FILE\" type=\"File\" />" +
                                                          "                <xs:element name=\"SQL\" type=\"SQL\" />" +
                                                          "              </xs:choice>" +
                                                          "            </xs:sequence>" +
                                                          "            <xs:attribute name=\"Name\" type=\"xs:string\" use=\"required\" />" +
                                                          "            <xs:attribute name=\"DisplayName\" type=\"xs:string\" use=\"required\" />" +
                                                          "            <xs:attribute name=\"Version\" type=\"xs:decimal\" use=\"required\" />" +
                                                          "            <xs:attribute name=\"Description\" type=\"xs:string\" use=\"required\" />" +
                                                          "            <xs:attribute name=\"ConfigByDefault\" type=\"xs:boolean\" use=\"optional\" />" +
                                                          "            <xs:attribute name=\"ISDIRTY\" type=\"xs:boolean\" use=\"optional\" />" +
                                                          "          </xs:complexType>" +
                                                          "        </xs:element>" +
                                                          "        <xs:element maxOccurs=\"unbounded\" name=\"InstalledFeature\" type=\"xs:string\" />" +
                                                          "      </xs:sequence>" +
                                                          "    </xs:complexType>" +
                                                          "  </xs:element>" +
                                                          "  <xs:complexType name=\"File\">" +
                                                          "    <xs:sequence>" +
                                                          "      <xs:element name=\"Value\" type=\"xs:string\" />" +
                                                          "    </xs:sequence>" +
                                                          "    <xs:attribute name=\"ID\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"DisplayName\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"Filter\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"DefaultExtension\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"Title\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"Description\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"OpenFile\" type=\"xs:boolean\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"ReadOnly\" type=\"xs:string\" use=\"optional\" />" +
                                                          "  </xs:complexType>" +
                                                          "  <xs:complexType name=\"Name\">" +
                                                          "    <xs:sequence>" +
                                                          "      <xs:element name=\"Value\" type=\"xs:string\" />" +
                                                          "    </xs:sequence>" +
                                                          "    <xs:attribute name=\"ID\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"DisplayName\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"Description\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"Hidden\" type=\"xs:boolean\" use=\"optional\" />" +
                                                          "    <xs:attribute name=\"ReadOnly\" type=\"xs:string\" use=\"optional\" />" +
                                                          "  </xs:complexType>" +
                                                          "  <xs:complexType name=\"WebSite\">" +
                                                          "    <xs:sequence>" +
                                                          "      <xs:element name=\"WebSiteName\" type=\"xs:string\" />" +
                                                          "    </xs:sequence>" +
                                                          "    <xs:attribute name=\"ID\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"DisplayName\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"Description\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"ReadOnly\" type=\"xs:string\" use=\"optional\" />" +
                                                          "  </xs:complexType>" +
                                                          "  <xs:complexType name=\"DatabaseInstance\">" +
                                                          "    <xs:sequence>" +
                                                          "      <xs:element name=\"DatabaseInstanceName\" type=\"xs:string\" />" +
                                                          "    </xs:sequence>" +
                                                          "    <xs:attribute name=\"ID\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"DisplayName\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"Description\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"ReadOnly\" type=\"xs:string\" use=\"optional\" />" +
                                                          "  </xs:complexType>" +
                                                          "  <xs:complexType name=\"NTCredential\">" +
                                                          "    <xs:sequence>" +
                                                          "      <xs:element name=\"NTAccount\">" +
                                                          "        <xs:complexType>" +
                                                          "          <xs:simpleContent>" +
                                                          "            <xs:extension base=\"xs:string\">" +
                                                          "              <xs:attribute name=\"ScopeType\" type=\"xs:unsignedByte\" use=\"required\" />" +
                                                          "              <xs:attribute name=\"UpLevelFlags\" type=\"xs:unsignedShort\" use=\"required\" />" +
                                                          "              <xs:attribute name=\"DownLevelFlags\" type=\"xs:unsignedInt\" use=\"required\" />" +
                                                          "            </xs:extension>" +
                                                          "          </xs:simpleContent>" +
                                                          "        </xs:complexType>" +
                                                          "      </xs:element>" +
                                                          "    </xs:sequence>" +
                                                          "    <xs:attribute name=\"ID\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"DisplayName\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"Description\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"ReadOnly\" type=\"xs:string\" use=\"optional\" />" +
                                                          "  </xs:complexType>" +
                                                          "  <xs:complexType name=\"NTService\">" +
                                                          "    <xs:sequence>" +
                                                          "      <xs:element name=\"UserName\" type=\"xs:string\" />" +
                                                          "      <xs:element name=\"Domain\" type=\"xs:string\" />" +
                                                          "      <xs:element name=\"Password\" type=\"xs:string\" />" +
                                                          "    </xs:sequence>" +
                                                          "    <xs:attribute name=\"ID\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"DisplayName\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"Description\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"ReadOnly\" type=\"xs:string\" use=\"optional\" />" +
                                                          "  </xs:complexType>" +
                                                          "  <xs:complexType name=\"SQL\">" +
                                                          "    <xs:sequence>" +
                                                          "      <xs:element name=\"Server\" type=\"xs:string\" />" +
                                                          "      <xs:element name=\"Database\" type=\"xs:string\" />" +
                                                          "      <xs:element name=\"WindowsSecurity\">" +
                                                          "        <xs:complexType>" +
                                                          "          <xs:simpleContent>" +
                                                          "            <xs:extension base=\"xs:string\">" +
                                                          "              <xs:attribute name=\"Editable\" type=\"xs:string\" use=\"optional\" />" +
                                                          "            </xs:extension>" +
                                                          "          </xs:simpleContent>" +
                                                          "        </xs:complexType>" +
                                                          "      </xs:element>" +
                                                          "      <xs:element name=\"UserName\" type=\"xs:anyType\" />" +
                                                          "      <xs:element name=\"Password\" type=\"xs:anyType\" />" +
                                                          "    </xs:sequence>" +
                                                          "    <xs:attribute name=\"ID\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"DisplayName\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"Description\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"ReadOnly\" type=\"xs:string\" use=\"optional\" />" +
                                                          "    <xs:attribute name=\"MSOLAPServer\" type=\"xs:string\" use=\"optional\" />" +
                                                          "  </xs:complexType>" +
                                                          "  <xs:complexType name=\"Question\">" +
                                                          "    <xs:sequence>" +
                                                          "      <xs:element maxOccurs=\"unbounded\" name=\"Answer\">" +
                                                          "        <xs:complexType>" +
                                                          "          <xs:sequence minOccurs=\"0\">" +
                                                          "            <xs:choice maxOccurs=\"unbounded\">" +
                                                          "              <xs:element name=\"FILE\">" +
                                                          "                <xs:complexType>" +
                                                          "                  <xs:complexContent mixed=\"false\">" +
                                                          "                    <xs:extension base=\"File\" />" +
                                                          "                  </xs:complexContent>" +
                                                          "                </xs:complexType>" +
                                                          "              </xs:element>" +
                                                          "              <xs:element maxOccurs=\"unbounded\" name=\"Name\">" +
                                                          "                <xs:complexType>" +
                                                          "                  <xs:complexContent mixed=\"false\">" +
                                                          "                    <xs:extension base=\"Name\" />" +
                                                          "                  </xs:complexContent>" +
                                                          "                </xs:complexType>" +
                                                          "              </xs:element>" +
                                                          "              <xs:element name=\"NTService\">" +
                                                          "                <xs:complexType>" +
                                                          "                  <xs:complexContent mixed=\"false\">" +
                                                          "                    <xs:extension base=\"NTService\" />" +
                                                          "                  </xs:complexContent>" +
                                                          "                </xs:complexType>" +
                                                          "              </xs:element>" +
                                                          "              <xs:element name=\"WebSite\">" +
                                                          "                <xs:complexType>" +
                                                          "                  <xs:complexContent mixed=\"false\">" +
                                                          "                    <xs:extension base=\"WebSite\" />" +
                                                          "                  </xs:complexContent>" +
                                                          "                </xs:complexType>" +
                                                          "              </xs:element>" +
                                                          "              <xs:element name=\"DatabaseInstance\">" +
                                                          "                <xs:complexType>" +
                                                          "                  <xs:complexContent mixed=\"false\">" +
                                                          "                    <xs:extension base=\"DatabaseInstance\" />" +
                                                          "                  </xs:complexContent>" +
                                                          "                </xs:complexType>" +
                                                          "              </xs:element>" +
                                                          "              <xs:element name=\"SQL\">" +
                                                          "                <xs:complexType>" +
                                                          "                  <xs:complexContent mixed=\"false\">" +
                                                          "                    <xs:extension base=\"SQL\" />" +
                                                          "                  </xs:complexContent>" +
                                                          "                </xs:complexType>" +
                                                          "              </xs:element>" +
                                                          "              <xs:element name=\"Question\">" +
                                                          "                <xs:complexType>" +
                                                          "                  <xs:complexContent mixed=\"false\">" +
                                                          "                    <xs:extension base=\"Question\" />" +
                                                          "                  </xs:complexContent>" +
                                                          "                </xs:complexType>" +
                                                          "              </xs:element>" +
                                                          "              <xs:element name=\"NTCredential\">" +
                                                          "                <xs:complexType>" +
                                                          "                  <xs:complexContent mixed=\"false\">" +
                                                          "                    <xs:extension base=\"NTCredential\" />" +
                                                          "                  </xs:complexContent>" +
                                                          "                </xs:complexType>" +
                                                          "              </xs:element>" +
                                                          "            </xs:choice>" +
                                                          "          </xs:sequence>" +
                                                          "          <xs:attribute name=\"Value\" type=\"xs:string\" use=\"required\" />" +
                                                          "          <xs:attribute name=\"GUID\" type=\"xs:string\" use=\"required\" />" +
                                                          "          <xs:attribute name=\"Selected\" type=\"xs:string\" use=\"optional\" />" +
                                                          "        </xs:complexType>" +
                                                          "      </xs:element>" +
                                                          "    </xs:sequence>" +
                                                          "    <xs:attribute name=\"ID\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"Text\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"Answers\" type=\"xs:string\" use=\"required\" />" +
                                                          "    <xs:attribute name=\"Default\" type=\"xs:string\" use=\"optional\" />" +
                                                          "    <xs:attribute name=\"ReadOnly\" type=\"xs:string\" use=\"optional\" />" +
                                                          "  </xs:complexType>" +
                                                          "</xs:schema>");
                // XmlSchema.Read with no handler throws XmlSchemaException if the embedded schema
                // itself is invalid; that falls into the general catch and the file is reported as
                // not valid.
                XmlSchema schema = XmlSchema.Read(xmlSchemaStringReader, null);
                if (schema != null)
                {
                    settings.Schemas.Add(schema);
                }
                // Validation happens while reading, against only the schemas added to these
                // settings.
                settings.ValidationType = ValidationType.Schema;
                settings.ValidationEventHandler += errorsHandler;
                // Create the XmlReader object.
                textReader = new XmlTextReader(strFilePath);
                // With a null resolver, DTDs and external entities named in the imported file are
                // not fetched.
                textReader.XmlResolver = null;
                // The validating reader wraps the text reader, so closing the text reader in
                // finally releases the file.
                XmlReader reader = XmlReader.Create(textReader, settings);
                // Parse the file.
                while (reader.Read())
                {
                    // Checked after every node so validation stops at the first reported error
                    // instead of reading the rest of the file.
                    if (m_xmlValidationFailed == true)
                    {
                        // Returning from inside the try still runs the finally block, which closes
                        // both readers.
                        return false;
                    }
                }
                // Reached only when the whole file was read without any validation event and
                // without an exception.
                isValid = true;
            }
            catch (System.Runtime.CompilerServices.RuntimeWrappedException)
            {
                // Each catch logs a product error and an ExtendedLog line, then falls through to
                // return false, because isValid is still false.
                Microsoft.BizTalk.Configuration.Helper.LogError(string.Format(CultureInfo.InvariantCulture, Microsoft.BizTalk.Configuration.Properties.Resources.StrExceptionGeneric, "ConfigMapper.ValidateImportingXML()"));
                ExtendedLog("Error during Xml Importing Validation ");
            }
            catch (XmlException ex)
            {
                string msg;
                // Malformed XML, such as an unclosed tag, arrives here as XmlException rather than
                // as a validation event.
                msg = String.Format(CultureInfo.InvariantCulture, Microsoft.BizTalk.Configuration.Properties.Resources.StrErrorXMLValidation2, ex.Message);
                Microsoft.BizTalk.Configuration.Helper.LogError(msg);
                ExtendedLog("Error during Xml Importing Validation : {0}", msg);

            }
            catch (IOException ex)
            {
                // A missing or locked import file arrives here, including FileNotFoundException
                // and DirectoryNotFoundException from opening the path.
                Microsoft.BizTalk.Configuration.Helper.LogError(string.Format(CultureInfo.InvariantCulture, Microsoft.BizTalk.Configuration.Properties.Resources.StrErrorXMLIO, ex.Message, "ConfigMapper.ValidateImportingXML()"));
                ExtendedLog("Error during Xml Importing Validation : {0}", ex.Message);
            }
            catch (Exception)
            {
                // Catches everything else, including an XmlSchemaException from reading the
                // embedded schema.
                Microsoft.BizTalk.Configuration.Helper.LogError(string.Format(CultureInfo.InvariantCulture, Microsoft.BizTalk.Configuration.Properties.Resources.StrExceptionGeneric, "ConfigMapper.ValidateImportingXML()"));
                ExtendedLog("Error during Xml Importing Validation");
            }
            finally
            {
                if (xmlSchemaStringReader != null)
                {
                    // Disposed on every path because the schema reader is created inside the try
                    // before any other step can fail.
                    xmlSchemaStringReader.Dispose();
                }
                if (textReader != null)
                {
                    textReader.Close();
                }
            }
            // True only when the whole file was read with no validation event and no exception.
            return isValid;
        }
        #endregion

    }
}
