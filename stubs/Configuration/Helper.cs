// Stand-in for BizTalk Server's configuration engine: its log (Helper, Log) and its error dialog
// (ConfigNotification), which here writes to standard error.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Security.Principal;
using System.Xml.Linq;

namespace Microsoft.BizTalk.Configuration
{
    public static class Log
    {
        private static readonly object sync = new object();
        private static string fileName = Path.Combine(Path.GetTempPath(), "BizTalkServerConfiguration.log");

        public static void setFileName(string name)
        {
            fileName = name;
        }

        internal static void Write(string level, string message)
        {
            lock (sync)
            {
                File.AppendAllText(fileName, string.Format(CultureInfo.InvariantCulture, "{0:u} [{1}] {2}{3}", DateTime.UtcNow, level, message, Environment.NewLine));
            }
        }
    }

    public static class Helper
    {
        public static void LogInfo(string message)
        {
            Log.Write("Info", message);
        }

        public static void LogWarning(string message)
        {
            Log.Write("Warning", message);
        }

        public static void LogError(string message)
        {
            Log.Write("Error", message);
        }

        public static bool IsAdmin(WindowsIdentity identity)
        {
            return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
        }

        public static string GetConfigExceptionXml(Exception ex)
        {
            return ToXml(ex).ToString();
        }

        private static XElement ToXml(Exception ex)
        {
            XElement element = new XElement("Exception", new XAttribute("Type", ex.GetType().FullName), new XElement("Message", ex.Message));
            foreach (DictionaryEntry entry in ex.Data)
            {
                element.Add(new XElement("Data", new XAttribute("Name", entry.Key), entry.Value));
            }
            if (ex.InnerException != null)
            {
                element.Add(new XElement("InnerException", ToXml(ex.InnerException)));
            }
            return element;
        }
    }

    public static class ConfigNotification
    {
        public static void ShowError(Exception ex)
        {
            Console.Error.WriteLine(Helper.GetConfigExceptionXml(ex));
        }
    }
}
