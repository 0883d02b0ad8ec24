// Stand-in for BizTalk Server's configuration engine (ConfigMapper, ConfigMap, ConfigFeatureEventArgs).
// It configures nothing on this machine: it reads the features of the configuration file and
// reports each one as configured when the file lists it as an InstalledFeature, else as failed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Microsoft.BizTalk.Configuration
{
    public class ConfigMap
    {
        public string m_sqmConfigSuccessDatapointId;
        public bool m_uploadConfigSuccessDatapoint;
        public bool m_configSuccessFlagForSqm;

        internal string Name;
        internal string DisplayName;
    }

    public class ConfigFeatureEventArgs : EventArgs
    {
        public string FeatureName { get; internal set; }
        public string FeatureStatus { get; internal set; }
        public int ErrorNumber { get; internal set; }
        public string Message { get; internal set; }
    }

    public class ConfigMapper
    {
        public const string ProductName = "BizTalk Server Configuration (stand-in)";
        public const string ProductVersion = "0.0.0.0";

        /// <summary>Error number of a feature that is not installed.</summary>
        private const int FeatureNotInstalled = 1;

        private static readonly ConfigMapper instance = new ConfigMapper();
        private readonly List<ConfigMap> features = new List<ConfigMap>();
        private readonly HashSet<string> installedFeatures = new HashSet<string>();
        private int returnCode;

        public bool IsDefaultConfigSkipped { get; set; }
        public bool IsCmdLineConfig { get; set; }

        public event EventHandler ConfigValidated;
        public event EventHandler<ConfigFeatureEventArgs> ConfigFeature;
        public event EventHandler<ConfigFeatureEventArgs> ConfigStatusChanged;
        public event EventHandler ConfigCompleted;

        public static ConfigMapper get()
        {
            return instance;
        }

        public void LoadXMLfromFile(string fileName)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(fileName);
            foreach (XmlElement feature in document.GetElementsByTagName("Feature"))
            {
                features.Add(new ConfigMap { Name = feature.GetAttribute("Name"), DisplayName = feature.GetAttribute("DisplayName") });
            }
            foreach (XmlElement installed in document.GetElementsByTagName("InstalledFeature"))
            {
                installedFeatures.Add(installed.InnerText.Trim());
            }
        }

        public void ValidateFeatures(bool silent)
        {
            if (ConfigValidated != null) ConfigValidated(this, EventArgs.Empty);
        }

        public void ConfigureFeatures()
        {
            foreach (ConfigMap feature in features)
            {
                ConfigFeatureEventArgs args = new ConfigFeatureEventArgs { FeatureName = feature.Name };
                if (ConfigFeature != null) ConfigFeature(this, args);

                feature.m_configSuccessFlagForSqm = installedFeatures.Contains(feature.Name);
                if (feature.m_configSuccessFlagForSqm)
                {
                    args.FeatureStatus = "Configured";
                    args.Message = string.Format(CultureInfo.InvariantCulture, "{0} is configured", feature.DisplayName);
                    Helper.LogInfo(args.Message);
                }
                else
                {
                    args.FeatureStatus = "Failed";
                    args.ErrorNumber = FeatureNotInstalled;
                    args.Message = string.Format(CultureInfo.InvariantCulture, "{0} is not installed", feature.DisplayName);
                    Helper.LogError(args.Message);
                    returnCode = FeatureNotInstalled;
                }
                if (ConfigStatusChanged != null) ConfigStatusChanged(this, args);
            }
            if (ConfigCompleted != null) ConfigCompleted(this, EventArgs.Empty);
        }

        public int GetReturnCode()
        {
            return returnCode;
        }

        public ConfigMap[] GetConfigMap()
        {
            return features.ToArray();
        }
    }
}
