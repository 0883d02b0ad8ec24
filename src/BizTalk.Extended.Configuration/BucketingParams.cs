using System;
using System.Reflection;
using System.Text;
using System.Diagnostics;
using System.Globalization;


namespace Microsoft.BizTalk.ExtendedConfiguration
{
    /// <summary>
    /// Collects the application, exception, throw site and stack hash, each defaulting to
    /// "Unknown", so a failure report can always be grouped.
    /// </summary>
    sealed class BucketingParams
    {
        public string AppName;
        public string AppVersion;
        public string ExceptionName;
        public string ExceptionPoint;
        public string StackHashCode;

        public BucketingParams(Exception e)
        {
            FileVersionInfo FileVersion = null;

            StringBuilder sb;
            StackTrace sTrace;
            MethodBase Site;

            try
            {
                // Set every field first so any value that later fails to resolve stays "Unknown"
                // rather than null.
                ExceptionPoint = AppVersion = ExceptionName = StackHashCode = AppName = "Unknown";
            }
            catch
            {
                /* Ignore any errors in the above, since we'll be handling empty values later */
            }
            // Each lookup has its own try block so one failure does not lose the values that other
            // steps can still fill in.
            try
            {
                FileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
            }
            catch
            {
                /* Ignore any errors in the above, since we'll be handling empty values later */
            }
            if (FileVersion != null)
            {
                try
                {
                    // An empty product name falls back to a fixed name; "(R)" in the name becomes
                    // the registered sign.
                    if (!String.IsNullOrEmpty(FileVersion.ProductName))
                    {
                        sb = new StringBuilder(FileVersion.ProductName);
                        sb.Replace("(R)", "®");
                        AppName = sb.ToString();
                    }
                    else
                        AppName = "Configuration.exe";
                }
                catch
                {
                }
                try
                {
                    AppVersion = FileVersion.ProductVersion;
                }
                catch
                {
                    /* Ignore any errors in the above, since we'll be handling empty values later */
                }
            }
            if (e != null)
            {
                try
                {
                    ExceptionName = e.GetType().ToString();
                }
                catch
                {
                    /* Ignore any errors in the above, since we'll be handling empty values later */
                }
                try
                {
                    sTrace = new StackTrace(e);
                    // Frame 0 of an exception's trace is where it was thrown. A trace with no
                    // frames throws here and leaves "Unknown".
                    Site = sTrace.GetFrame(0).GetMethod();

                    // Methods with no declaring type are recorded by name alone; otherwise the
                    // point reads "Type.Method".
                    if (Site.DeclaringType != null)
                        ExceptionPoint = string.Format(
                            CultureInfo.InvariantCulture, "{0}.{1}", Site.DeclaringType, Site.Name);
                    else
                        ExceptionPoint = Site.Name;
                }
                catch
                {
                    /* Ignore any errors in the above, since we'll be handling empty values later */
                }

                try
                {
                    // Eight uppercase hex digits, padded with zeros, e.g. a hash of 255 gives
                    // "000000FF". String hash codes can differ between runtime versions, so
                    // compare only within one runtime. An exception that was never thrown has no
                    // trace and keeps "Unknown".
                    StackHashCode = e.StackTrace.GetHashCode().ToString("X08", CultureInfo.InvariantCulture);
                }
                catch
                {
                    /* Ignore any errors in the above, since we'll be handling empty values later */
                }
            }
        }
    }
}
