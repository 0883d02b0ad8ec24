/*
 * Wraps Windows Installer (msi.dll) calls that query a product by its product code: reading a
 * product property, resolving a component's path, testing a feature's state and listing the
 * product's features. Each public helper makes one or more native calls, then turns the returned
 * status code or INSTALL_STATE into a string, bool or array, so callers never handle raw codes.
 * The class keeps no state; the enums only name the numeric codes the native functions return.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Text;

namespace Microsoft.BizTalk.ExtendedConfiguration
{
    internal sealed class Msi
    {
        /// <summary>
        /// Win32 and Windows Installer status codes; the uint-returning imports are compared
        /// against these after a cast to uint, for example MORE_DATA (234) in GetProductInfo and
        /// NO_MORE_ITEMS (259) in GetInstalledFeatures.
        /// </summary>
        internal enum Error : uint
        {
            SUCCESS = 0,
            FILE_NOT_FOUND = 2,
            PATH_NOT_FOUND = 3,
            ACCESS_DENIED = 5,
            INVALID_HANDLE = 6,
            INVALID_DATA = 13,
            INVALID_PARAMETER = 87,
            OPEN_FAILED = 110,
            DISK_FULL = 112,
            CALL_NOT_IMPLEMENTED = 120,
            BAD_PATHNAME = 161,
            NO_DATA = 232,
            MORE_DATA = 234,
            NO_MORE_ITEMS = 259,
            DIRECTORY = 267,
            INSTALL_USEREXIT = 1602,
            INSTALL_FAILURE = 1603,
            FILE_INVALID = 1006,
            UNKNOWN_PRODUCT = 1605,
            UNKNOWN_FEATURE = 1606,
            UNKNOWN_COMPONENT = 1607,
            UNKNOWN_PROPERTY = 1608,
            INSTALL_SOURCE_ABSENT = 1612,
            BAD_QUERY_SYNTAX = 1615,
            INSTALL_PACKAGE_INVALID = 1620,
            FUNCTION_FAILED = 1627,
            INVALID_TABLE = 1628,
            DATATYPE_MISMATCH = 1629,
            CREATE_FAILED = 1631,
            SUCCESS_REBOOT_INITIATED = 1641,
            SUCCESS_REBOOT_REQUIRED = 3010
        }

        /// <summary>
        /// Feature and component states returned by MsiQueryFeatureState and MsiGetComponentPath;
        /// negative values report errors, and only INSTALLSTATE_LOCAL counts as present in the
        /// helpers below.
        /// </summary>
        [Serializable]
        internal enum INSTALL_STATE
        {
            INSTALLSTATE_NOTUSED = -7,
            INSTALLSTATE_BADCONFIG = -6,
            INSTALLSTATE_INCOMPLETE = -5,
            INSTALLSTATE_SOURCEABSENT = -4,
            INSTALLSTATE_MOREDATA = -3,
            INSTALLSTATE_INVALIDARG = -2,
            INSTALLSTATE_UNKNOWN = -1,
            INSTALLSTATE_BROKEN = 0,
            INSTALLSTATE_ADVERTISED = 1,
            /// <summary>
            /// Shares the value 1 with INSTALLSTATE_ADVERTISED, so a returned 1 compares equal to
            /// both names.
            /// </summary>
            INSTALLSTATE_REMOVED = 1,
            INSTALLSTATE_ABSENT = 2,
            INSTALLSTATE_LOCAL = 3,
            INSTALLSTATE_SOURCE = 4,
            INSTALLSTATE_DEFAULT = 5
        }

        // Installer property values
        private const string INSTALLPROPERTY_PACKAGENAME = "PackageName";
        private const string INSTALLPROPERTY_TRANSFORMS = "Transforms";
        private const string INSTALLPROPERTY_LANGUAGE = "Language";
        private const string INSTALLPROPERTY_PRODUCTNAME = "ProductName";
        private const string INSTALLPROPERTY_ASSIGNMENTTYPE = "AssignmentType";
        private const string INSTALLPROPERTY_PACKAGECODE = "PackageCode";
        private const string INSTALLPROPERTY_VERSION = "Version";
        private const string INSTALLPROPERTY_PRODUCTICON = "ProductIcon";
        private const string INSTALLPROPERTY_INSTALLEDPRODUCTNAME = "InstalledProductName";
        private const string INSTALLPROPERTY_VERSIONSTRING = "VersionString";
        private const string INSTALLPROPERTY_HELPLINK = "HelpLink";
        private const string INSTALLPROPERTY_HELPTELEPHONE = "HelpTelephone";
        private const string INSTALLPROPERTY_INSTALLLOCATION = "InstallLocation";
        private const string INSTALLPROPERTY_INSTALLSOURCE = "InstallSource";
        private const string INSTALLPROPERTY_INSTALLDATE = "InstallDate";
        private const string INSTALLPROPERTY_PUBLISHER = "Publisher";
        private const string INSTALLPROPERTY_LOCALPACKAGE = "LocalPackage";
        private const string INSTALLPROPERTY_URLINFOABOUT = "URLInfoAbout";
        private const string INSTALLPROPERTY_URLUPDATEINFO = "URLUpdateInfo";
        private const string INSTALLPROPERTY_VERSIONMINOR = "VersionMinor";
        private const string INSTALLPROPERTY_VERSIONMAJOR = "VersionMajor";

        // http://msdn.microsoft.com/library/default.asp?url=/library/en-us/msi/setup/msigetproductinfo.asp
        [DllImport("msi.dll", EntryPoint = "MsiGetProductInfoW")]
        private static extern uint MsiGetProductInfo([MarshalAs(UnmanagedType.LPWStr)] string szProduct, // product code
                                                    [MarshalAs(UnmanagedType.LPWStr)] string szProperty, // property to retrive
                                                    [MarshalAs(UnmanagedType.LPWStr)] string lpValueBuf, // buffer that contains the property value
                                                    ref uint cchValueBuf); // number of characters in lpValueBuf

        // http://msdn.microsoft.com/library/default.asp?url=/library/en-us/msi/setup/msiquerystatefeatures.asp
        [DllImport("msi.dll", EntryPoint = "MsiQueryFeatureStateW")]
        private static extern INSTALL_STATE MsiQueryFeatureState([MarshalAs(UnmanagedType.LPWStr)] string szProduct, // product code
                                    [MarshalAs(UnmanagedType.LPWStr)] string szFeature); // feature identifier

        /// <summary>
        /// Writes the component's path into lpPathBuf, whose capacity is passed in pcchBuf, and
        /// returns the component's install state rather than an error code.
        /// </summary>
        [DllImport("msi.dll", CharSet = CharSet.Auto)]
        public static extern INSTALL_STATE MsiGetComponentPath(string szProduct, // product code
                                                        string szComponent, // component code
                                                        StringBuilder lpPathBuf, // returned path
                                                        ref int pcchBuf); // number of characters in lpPathBuf

        /// <summary>
        /// Reports the name of the feature at iFeatureIndex through lpFeatureBuf and returns a
        /// status code; GetInstalledFeatures passes null for the parent buffer.
        /// </summary>
        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        internal static extern uint MsiEnumFeatures(
            string szProduct,
            uint iFeatureIndex,
            StringBuilder lpFeatureBuf,
            StringBuilder lpParentBuf);

        /// <summary>
        /// Uses a two-call pattern: the first call passes an empty buffer with length 0, so the
        /// native function reports the needed size in length and returns MORE_DATA; a buffer of
        /// that size is then built and the call repeated. Any other first result, including
        /// SUCCESS, leaves value null.
        /// </summary>
        public static string GetProductInfo(string product, string property)
        {
            StringBuilder valueBuffer = new StringBuilder("");
            string value = null;

            uint length = 0;

            uint result = MsiGetProductInfo(product, property, valueBuffer.ToString(), ref length);

            if (result != (uint)Error.SUCCESS)
            {
                if (result == (uint)Error.MORE_DATA)
                {
                    // For a 5-character value, length comes back as 5, value becomes five NUL
                    // characters, and length is raised to 6 to include the terminator.
                    value = new string('\0', (int)length);
                    // Increment to account for the string terminator.
                    length = length + 1;

                    // retrieve real value
                    result = MsiGetProductInfo(product, property, value, ref length);
                }
            }

            return value;
        }

        /// <summary>
        /// Sets componentPath to whatever the 1024-character buffer holds after the call, even when
        /// the component is not local, and returns true only for INSTALLSTATE_LOCAL.
        /// </summary>
        public static bool GetComponentPath(string productGuid, string componentGuid, out string componentPath)
        {
            int pathLen = 1024;
            StringBuilder sb = new StringBuilder(pathLen);

            INSTALL_STATE installState = MsiGetComponentPath(productGuid, componentGuid, sb, ref pathLen);
            componentPath = sb.ToString();

            return (installState == INSTALL_STATE.INSTALLSTATE_LOCAL);
        }

        /// <summary>
        /// Throws ArgumentNullException for a null or empty product or feature; otherwise returns
        /// true only for INSTALLSTATE_LOCAL, so advertised, source, absent or error states all give
        /// false.
        /// </summary>
        public static bool IsFeatureInstalled(string product, string feature)
        {
            if (string.IsNullOrEmpty(product))
                throw new ArgumentNullException("product");
            if (string.IsNullOrEmpty(feature))
                throw new ArgumentNullException("feature");

            INSTALL_STATE installState = MsiQueryFeatureState(product, feature);
            return (installState == INSTALL_STATE.INSTALLSTATE_LOCAL);
        }

        /// <summary>
        /// Enumerates features by index from 0, reusing one 40-character buffer for each name; the
        /// features' install states are not checked.
        /// </summary>
        public static string[] GetInstalledFeatures(string productCode)
        {
            ArrayList list = new ArrayList();
            StringBuilder lpfeatures = new StringBuilder(40);
            uint index = 0;

            while (true)
            {
                uint retVal = MsiEnumFeatures(productCode, index, lpfeatures, null);

                // UNKNOWN_PRODUCT also ends the loop, so an unrecognised product code at index 0
                // gives an empty array, while any other failure returns null and drops names
                // already collected. With three features, indices 0 to 2 succeed and index 3 ends
                // the loop, giving a three-element array.
                if (retVal == (uint)Error.NO_MORE_ITEMS || retVal == (uint)Error.UNKNOWN_PRODUCT)
                    break;
                else if (retVal != (uint)Error.SUCCESS)
                    return null;
                else
                    list.Add(lpfeatures.ToString());

                index += 1;
            }

            return (string[])list.ToArray(typeof(string));
        }
    }
}
