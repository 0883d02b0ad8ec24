using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Microsoft.BizTalk.Configuration.ExceptionHandling
{
    /// <summary>
    /// Stamps help-link and event details into Exception.Data under fixed keys, reads them back,
    /// and maps HRESULT ranges to message DLL names.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Maps an inclusive range of masked HRESULT values to the message DLL that holds their
        /// text.
        /// </summary>
        private struct ErrorInfo
        {
            public ErrorInfo(int rangeBegin, int rangeEnd, string source, string msgDllName)
            {
                RangeBegin = rangeBegin;
                RangeEnd = rangeEnd;
                Source = source;
                MsgDllName = msgDllName;
            }

            public int RangeBegin;
            public int RangeEnd;
            public string Source;
            public string MsgDllName;
        };

        public const string WmiErrorMessageDllName = "BTSAdminMsg.dll";
        public const string BtsEngineErrorMessageDllName = "BTSMsg.dll";
        public const string SSOErrorMessageDllName = "SSOMessage.dll";
        public const string WmiExceptionSource = "WinMgmt";

        /// <summary>
        /// Weblink for all error messages in the product.
        /// </summary>
        private const string FwLink = "http://go.microsoft.com/fwlink/events.asp";

        /// <summary>
        /// The "stamped" exception properties used when we log exception to EventLog
        /// </summary>
        private const string HelpLinkProdName = "HelpLink.ProdName";
        private const string HelpLinkProdVer = "HelpLink.ProdVer";
        private const string HelpLinkBaseHelpUrl = "HelpLink.BaseHelpUrl";
        private const string HelpLinkEvtID = "HelpLink.EvtID";
        private const string HelpLinkEvtSrc = "HelpLink.EvtSrc";

        /// <summary>
        /// The chain of events that were executing at the time the error if encountered
        /// </summary>
        private const string HelpLinkEvtChain = "HelpLink.EvtChain";

        /// <summary>
        /// Stamps the exception with the product name and version information 
        ///	and the base help URL, unless these properties are already present.
        /// </summary>
        /// <param name="ex"></param>
        public static void StampProductProperties(Exception ex)
        {
            if (ex != null && ex.Data != null)
            {
                // Stamping is first-wins: an existing key is never overwritten. When an exception
                // is stamped again further up the stack, it keeps its earliest values.
                if (!ex.Data.Contains(HelpLinkProdName))
                {
                    ex.Data.Add(HelpLinkProdName, Microsoft.BizTalk.Configuration.ConfigMapper.ProductName);
                }
                if (!ex.Data.Contains(HelpLinkProdVer))
                {
                    ex.Data.Add(HelpLinkProdVer, Microsoft.BizTalk.Configuration.ConfigMapper.ProductVersion);
                }
                if (!ex.Data.Contains(HelpLinkBaseHelpUrl))
                {
                    ex.Data.Add(HelpLinkBaseHelpUrl, FwLink);
                }
            }
        }

        /// <summary>
        /// Stamps the exception with the product name and version information 
        /// and the event source and event id.
        /// </summary>
        /// <param name="ex"></param>
        public static void StampProductErrorInfo(Exception ex, System.Type eventSource, string eventId)
        {
            // With a null eventSource nothing is stamped at all, not even the product properties.
            if (ex != null && ex.Data != null && eventSource != null)
            {
                StampProductProperties(ex);

                if (!ex.Data.Contains(HelpLinkEvtSrc))
                {
                    ex.Data.Add(HelpLinkEvtSrc, eventSource.ToString());
                }
                if (!ex.Data.Contains(HelpLinkEvtID))
                {
                    ex.Data.Add(HelpLinkEvtID, eventId);
                }
            }
        }

        /// <summary>
        /// Stamps the exception with the product name and version information 
        /// and the event source and event id.
        /// </summary>
        /// <param name="ex"></param>
        public static void StampProductErrorInfo(Exception ex, string eventSource, int errorCode)
        {
            if (ex != null && ex.Data != null)
            {
                //We want to make sure that the error code is formatted correctly for a case where 
                //we have the orginal COMException thrown with GetHRForLastWin32Error() on an error that was set 
                //to the a value between 0xffff and 0xffffffff.  If we get the 32 bit unsigned value, we will get
                //the following formatting: 0xffffffff80091001. Bitwise and for the value 0xffff will give us a 16 bit
                //value which most likely will correspond to 0x00001001 or 0xffff1001 of the underlying infrastructure
                //errors.
                string incorrectlyFormattedErrorCode = (0xffff & errorCode).ToString(CultureInfo.InvariantCulture);
                StampProductProperties(ex);

                if (!ex.Data.Contains(HelpLinkEvtSrc))
                {
                    // A null eventSource is still added. The key then exists, so later calls
                    // cannot replace it.
                    ex.Data.Add(HelpLinkEvtSrc, eventSource);
                }
                if (!ex.Data.Contains(HelpLinkEvtID))
                {
                    // Only the low 16 bits are kept, written in decimal. For example, 0x80091001
                    // is stored as "4097".
                    ex.Data.Add(HelpLinkEvtID, incorrectlyFormattedErrorCode);
                }
            }
        }

        /// <summary>
        /// Stamps the exception with the product name and version information 
        /// and the event source and event id.
        /// </summary>
        /// <param name="ex"></param>
        public static void StampProductErrorInfo(Exception ex, string eventSource, string eventId)
        {
            if (ex != null && ex.Data != null)
            {
                StampProductProperties(ex);

                if (!ex.Data.Contains(HelpLinkEvtSrc))
                {
                    ex.Data.Add(HelpLinkEvtSrc, eventSource);
                }
                if (!ex.Data.Contains(HelpLinkEvtID))
                {
                    ex.Data.Add(HelpLinkEvtID, eventId);
                }
            }
        }

        /// <summary>
        /// Stamps the EventChain onto the exception object for better diagnostic
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="eventChain"></param>
        public static void StampEventChain(Exception ex, string eventChain)
        {
            // A chain that is already present is kept. Only the first chain stamped survives.
            if (ex != null && ex.Data != null)
            {
                if (!ex.Data.Contains(HelpLinkEvtChain))
                {
                    ex.Data.Add(HelpLinkEvtChain, eventChain);
                }
            }
        }

        /// <summary>
        /// Gets the stamped event source from the exception
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static string GetStampedEventSource(Exception ex)
        {
            // Returns null when nothing was stamped under this key.
            return GetExceptionProperty(ex, HelpLinkEvtSrc);
        }

        /// <summary>
        /// Gets the stamped event id from the exception
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static string GetStampedEventId(Exception ex)
        {
            return GetExceptionProperty(ex, HelpLinkEvtID);
        }

        /// <summary>
        /// Gets the stamped event Chain from the exception
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static string GetStampedEventChain(Exception ex)
        {
            return GetExceptionProperty(ex, HelpLinkEvtChain);
        }

        public static bool IsBizTalkException(Exception ex)
        {
            // This is true only for a COMException whose masked code lies in a known range. Other
            // exception types give false, and inner exceptions are not examined.
            return (null != GetErrorSourceForBtsHresult(ex));
        }

        public static string GetErrorSourceForBtsHresult(Exception ex)
        {
            var comException = ex as COMException;
            if (comException == null)
            {
                return null;
            }
            foreach (ErrorInfo errorInfo in errors)
            {
                // The mask clears the top four HRESULT bits (severity and flags) so failure codes
                // match the table. For example, 0xC0C02210 masks to 0x00C02210, which falls in
                // 0x00C02200..0x00C026FF and yields BTSAdminMsg.dll. The first range that matches
                // wins.
                if ((comException.ErrorCode & 0x0fffffff) >= errorInfo.RangeBegin &&
                    (comException.ErrorCode & 0x0fffffff) <= errorInfo.RangeEnd)
                {
                    // Only the message DLL name is returned. The Source field is never read here.
                    return errorInfo.MsgDllName;
                }
            }
            return null;
        }

        private static string GetExceptionProperty(Exception ex, string propertyName)
        {
            // There is no null check on ex, so a null exception throws here. Callers of the
            // getters must pass a non-null exception.
            if (ex.Data != null)
            {
                object objProp = ex.Data[propertyName];
                // A missing key or a non-string value both give null.
                if (objProp != null && objProp is string)
                {
                    return (string)objProp;
                }
            }
            return null;
        }

        /// <summary>
        /// Both bounds are inclusive. Each end is the next begin minus one, so adjacent ranges
        /// never overlap. 0x00C02200 belongs only to the WMI range. Codes in 0x00C01F00..0x00C020FF
        /// match no entry.
        /// </summary>
        private static ErrorInfo[] errors = new[]
        {
            new ErrorInfo(0x00C01200, 0x00C01F00-1, null, BtsEngineErrorMessageDllName),
            new ErrorInfo(0x00C02100, 0x00C02200-1, null, BtsEngineErrorMessageDllName),
            new ErrorInfo(0x00C02200, 0x00C02700-1, null, WmiErrorMessageDllName),
            new ErrorInfo(0x00C02700, 0x00C02800-1, null, BtsEngineErrorMessageDllName),
            new ErrorInfo(0x00C02800, 0x00C02900-1, null, WmiErrorMessageDllName),
            new ErrorInfo(0x00002900, 0x00002C00-1, null, SSOErrorMessageDllName)
        };
    }
}
