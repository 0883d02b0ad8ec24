using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Diagnostics;

namespace Microsoft.BizTalk.ExtendedConfiguration
{
    // Struct used to define all WATSON information to be sent to the 
    // Dr. Watson Raw Data service.
    public struct WatsonInfo
    {
        #region Member Data

        // The following strings define all WATSON parameter information.


        // OS version information
        public String osVersion;

        // Executing Application Information

        public String AppName;          // App name

        public String AppVersion;       // App version

        // Exception Information

        public String exceptionString;  // Exception text

        public String exceptionMessage; // Message

        public String exceptionStackTrace; // Stack trace

        public String targetSite;       // Target site

        public String HResult;          // HResult

        // Inner Exception Information

        public String innerExceptionString;  // Inner exception text

        public String innerExceptionMessage; // Message

        public String innerExceptionStackTrace; // Stack trace

        public String innerExceptionHResult;    // HResult
    
        #endregion

        #region Constructors

        internal WatsonInfo(BucketingParams bp, Exception e)
        {
            //Initialize strings to null
            osVersion = null;

            exceptionString = null;
            exceptionMessage = null;
            exceptionStackTrace = null;
            targetSite = null;
            HResult = null;

            innerExceptionString = null;
            innerExceptionMessage = null;
            innerExceptionStackTrace = null;
            innerExceptionHResult = null;


            //use the operating system version info object to get 
            // the version info
            osVersion = System.Environment.OSVersion.ToString();

            //using the current app parameters
            AppName = bp.AppName;
            AppVersion = bp.AppVersion;

            if (e != null)
            {
                // use the top-level exception to get the strings
                exceptionString = e.ToString();
                exceptionMessage = e.Message;
                exceptionStackTrace = e.StackTrace;

                // the target site
                if (e.TargetSite != null)
                    targetSite = e.TargetSite.ToString();

                // the HResult is stored inside the exception.  fetch it.
                HResult = Marshal.GetHRForException(e).ToString("X08",System.Globalization.CultureInfo.InvariantCulture);

                // now the inner exception info if it exists
                if (e.InnerException != null)
                {
                    Exception IE = e.InnerException;
                    innerExceptionString = IE.ToString();
                    innerExceptionMessage = IE.Message;
                    innerExceptionStackTrace = IE.StackTrace;

                    // the HResult is stored inside the exception.  fetch it.
                    innerExceptionHResult = Marshal.GetHRForException(IE).ToString("X08", System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }
        #endregion
    }
}
