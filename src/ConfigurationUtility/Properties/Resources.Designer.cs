#pragma warning disable 1591

namespace Microsoft.BizTalk.Configuration.Properties {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Microsoft.BizTalk.Configuration.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string StrAboutProductLicense {
            get {
                return ResourceManager.GetString("StrAboutProductLicense", resourceCulture);
            }
        }
        
        internal static string StrAboutTitle {
            get {
                return ResourceManager.GetString("StrAboutTitle", resourceCulture);
            }
        }
        
        internal static string StrAboutVersion {
            get {
                return ResourceManager.GetString("StrAboutVersion", resourceCulture);
            }
        }
        
        internal static string StrAccount {
            get {
                return ResourceManager.GetString("StrAccount", resourceCulture);
            }
        }
        
        internal static string StrAccountColumn {
            get {
                return ResourceManager.GetString("StrAccountColumn", resourceCulture);
            }
        }
        
        internal static string StrAddress {
            get {
                return ResourceManager.GetString("StrAddress", resourceCulture);
            }
        }
        
        internal static string StrADIntegrate {
            get {
                return ResourceManager.GetString("StrADIntegrate", resourceCulture);
            }
        }
        
        internal static string StrAdminRequired {
            get {
                return ResourceManager.GetString("StrAdminRequired", resourceCulture);
            }
        }
        
        internal static string strAnotherInstanceMsg {
            get {
                return ResourceManager.GetString("strAnotherInstanceMsg", resourceCulture);
            }
        }
        
        internal static string StrAppName {
            get {
                return ResourceManager.GetString("StrAppName", resourceCulture);
            }
        }
        
        internal static string StrAutoConfig {
            get {
                return ResourceManager.GetString("StrAutoConfig", resourceCulture);
            }
        }
        
        internal static string StrAutoSkipped {
            get {
                return ResourceManager.GetString("StrAutoSkipped", resourceCulture);
            }
        }
        
        internal static string StrBack {
            get {
                return ResourceManager.GetString("StrBack", resourceCulture);
            }
        }
        
        internal static string StrBrowse {
            get {
                return ResourceManager.GetString("StrBrowse", resourceCulture);
            }
        }
        
        internal static string StrButtonDefaultConfig {
            get {
                return ResourceManager.GetString("StrButtonDefaultConfig", resourceCulture);
            }
        }
        
        internal static string StrCancel {
            get {
                return ResourceManager.GetString("StrCancel", resourceCulture);
            }
        }
        
        internal static string StrCaptionConfiguration {
            get {
                return ResourceManager.GetString("StrCaptionConfiguration", resourceCulture);
            }
        }
        
        internal static string StrClose {
            get {
                return ResourceManager.GetString("StrClose", resourceCulture);
            }
        }
        
        internal static string StrColon {
            get {
                return ResourceManager.GetString("StrColon", resourceCulture);
            }
        }
        
        internal static string StrCOMExceptionMUUpdate {
            get {
                return ResourceManager.GetString("StrCOMExceptionMUUpdate", resourceCulture);
            }
        }
        
        internal static string StrCommandLineHelp {
            get {
                return ResourceManager.GetString("StrCommandLineHelp", resourceCulture);
            }
        }
        
        internal static string StrComPlus {
            get {
                return ResourceManager.GetString("StrComPlus", resourceCulture);
            }
        }
        
        internal static string StrCompSkippedByUser {
            get {
                return ResourceManager.GetString("StrCompSkippedByUser", resourceCulture);
            }
        }
        
        internal static string StrConfigErrorDueToDepFeature {
            get {
                return ResourceManager.GetString("StrConfigErrorDueToDepFeature", resourceCulture);
            }
        }
        
        internal static string StrConfigurationStatusColumn {
            get {
                return ResourceManager.GetString("StrConfigurationStatusColumn", resourceCulture);
            }
        }
        
        internal static string StrConfigure {
            get {
                return ResourceManager.GetString("StrConfigure", resourceCulture);
            }
        }
        
        internal static string StrConfigure2 {
            get {
                return ResourceManager.GetString("StrConfigure2", resourceCulture);
            }
        }
        
        internal static string StrConfigureException {
            get {
                return ResourceManager.GetString("StrConfigureException", resourceCulture);
            }
        }
        
        internal static string StrConnectAs {
            get {
                return ResourceManager.GetString("StrConnectAs", resourceCulture);
            }
        }
        
        internal static string StrCopyright {
            get {
                return ResourceManager.GetString("StrCopyright", resourceCulture);
            }
        }
        
        internal static string StrCopyrightWarning {
            get {
                return ResourceManager.GetString("StrCopyrightWarning", resourceCulture);
            }
        }
        
        internal static string StrCreateVirtualServer {
            get {
                return ResourceManager.GetString("StrCreateVirtualServer", resourceCulture);
            }
        }
        
        internal static string StrCustomConfiguration {
            get {
                return ResourceManager.GetString("StrCustomConfiguration", resourceCulture);
            }
        }
        
        internal static string StrDataDUWMaxConns {
            get {
                return ResourceManager.GetString("StrDataDUWMaxConns", resourceCulture);
            }
        }
        
        internal static string StrDataDUWNumWorkers {
            get {
                return ResourceManager.GetString("StrDataDUWNumWorkers", resourceCulture);
            }
        }
        
        internal static string StrDataDUWResyncPort {
            get {
                return ResourceManager.GetString("StrDataDUWResyncPort", resourceCulture);
            }
        }
        
        internal static string StrDB {
            get {
                return ResourceManager.GetString("StrDB", resourceCulture);
            }
        }
        
        internal static string StrDBName {
            get {
                return ResourceManager.GetString("StrDBName", resourceCulture);
            }
        }
        
        internal static string StrDBNameColumn {
            get {
                return ResourceManager.GetString("StrDBNameColumn", resourceCulture);
            }
        }
        
        internal static string StrDBs {
            get {
                return ResourceManager.GetString("StrDBs", resourceCulture);
            }
        }
        
        internal static string StrDBServerAlreadyContainsDB {
            get {
                return ResourceManager.GetString("StrDBServerAlreadyContainsDB", resourceCulture);
            }
        }
        
        internal static string StrDBServerName {
            get {
                return ResourceManager.GetString("StrDBServerName", resourceCulture);
            }
        }
        
        internal static string StrDBServerNameColumn {
            get {
                return ResourceManager.GetString("StrDBServerNameColumn", resourceCulture);
            }
        }
        
        internal static string StrDBStoreNameColumn {
            get {
                return ResourceManager.GetString("StrDBStoreNameColumn", resourceCulture);
            }
        }
        
        internal static string StrDefaultConfiguration {
            get {
                return ResourceManager.GetString("StrDefaultConfiguration", resourceCulture);
            }
        }
        
        internal static string StrDescription {
            get {
                return ResourceManager.GetString("StrDescription", resourceCulture);
            }
        }
        
        internal static string StrDlgTitle {
            get {
                return ResourceManager.GetString("StrDlgTitle", resourceCulture);
            }
        }
        
        internal static string StrDomain {
            get {
                return ResourceManager.GetString("StrDomain", resourceCulture);
            }
        }
        
        internal static string StrDWDlgTitle {
            get {
                return ResourceManager.GetString("StrDWDlgTitle", resourceCulture);
            }
        }
        
        internal static string StrDWNoReview {
            get {
                return ResourceManager.GetString("StrDWNoReview", resourceCulture);
            }
        }
        
        internal static string StrDWOptIn {
            get {
                return ResourceManager.GetString("StrDWOptIn", resourceCulture);
            }
        }
        
        internal static string StrDWReviewRequired {
            get {
                return ResourceManager.GetString("StrDWReviewRequired", resourceCulture);
            }
        }
        
        internal static string StrEdit {
            get {
                return ResourceManager.GetString("StrEdit", resourceCulture);
            }
        }
        
        internal static string StrEmptyDBserver {
            get {
                return ResourceManager.GetString("StrEmptyDBserver", resourceCulture);
            }
        }
        
        internal static string StrEnableFeatureCheckbox {
            get {
                return ResourceManager.GetString("StrEnableFeatureCheckbox", resourceCulture);
            }
        }
        
        internal static string StrEnableFeatureCheckboxBAS {
            get {
                return ResourceManager.GetString("StrEnableFeatureCheckboxBAS", resourceCulture);
            }
        }
        
        internal static string StrEnableFeatureCheckboxConfigured {
            get {
                return ResourceManager.GetString("StrEnableFeatureCheckboxConfigured", resourceCulture);
            }
        }
        
        internal static string StrError {
            get {
                return ResourceManager.GetString("StrError", resourceCulture);
            }
        }
        
        internal static string StrErrorConfigMainload {
            get {
                return ResourceManager.GetString("StrErrorConfigMainload", resourceCulture);
            }
        }
        
        internal static string StrErrorFailedToLoadUI {
            get {
                return ResourceManager.GetString("StrErrorFailedToLoadUI", resourceCulture);
            }
        }
        
        internal static string StrErrorInvalidFormat {
            get {
                return ResourceManager.GetString("StrErrorInvalidFormat", resourceCulture);
            }
        }
        
        internal static string StrErrorInvalidLogPath {
            get {
                return ResourceManager.GetString("StrErrorInvalidLogPath", resourceCulture);
            }
        }
        
        internal static string StrErrorLoadData {
            get {
                return ResourceManager.GetString("StrErrorLoadData", resourceCulture);
            }
        }
        
        internal static string StrErrorNoDBServer {
            get {
                return ResourceManager.GetString("StrErrorNoDBServer", resourceCulture);
            }
        }
        
        internal static string StrErrorNoUserID {
            get {
                return ResourceManager.GetString("StrErrorNoUserID", resourceCulture);
            }
        }
        
        internal static string StrErrorPathInvalidCharacters {
            get {
                return ResourceManager.GetString("StrErrorPathInvalidCharacters", resourceCulture);
            }
        }
        
        internal static string StrErrorPathTooLong {
            get {
                return ResourceManager.GetString("StrErrorPathTooLong", resourceCulture);
            }
        }
        
        internal static string StrErrorSkippedOnFailedDependentComp {
            get {
                return ResourceManager.GetString("StrErrorSkippedOnFailedDependentComp", resourceCulture);
            }
        }
        
        internal static string StrErrorSkippedOnFailedValidation {
            get {
                return ResourceManager.GetString("StrErrorSkippedOnFailedValidation", resourceCulture);
            }
        }
        
        internal static string StrErrorUnauthorizedAccess {
            get {
                return ResourceManager.GetString("StrErrorUnauthorizedAccess", resourceCulture);
            }
        }
        
        internal static string StrErrorXMLIO {
            get {
                return ResourceManager.GetString("StrErrorXMLIO", resourceCulture);
            }
        }
        
        internal static string StrErrorXMLValidation {
            get {
                return ResourceManager.GetString("StrErrorXMLValidation", resourceCulture);
            }
        }
        
        internal static string StrErrorXMLValidation2 {
            get {
                return ResourceManager.GetString("StrErrorXMLValidation2", resourceCulture);
            }
        }
        
        internal static string StrExceptionADsObjectPicker {
            get {
                return ResourceManager.GetString("StrExceptionADsObjectPicker", resourceCulture);
            }
        }
        
        internal static string StrExceptionConfigWizard {
            get {
                return ResourceManager.GetString("StrExceptionConfigWizard", resourceCulture);
            }
        }
        
        internal static string StrExceptionDisplayHelp {
            get {
                return ResourceManager.GetString("StrExceptionDisplayHelp", resourceCulture);
            }
        }
        
        internal static string StrExceptionFindMUCab {
            get {
                return ResourceManager.GetString("StrExceptionFindMUCab", resourceCulture);
            }
        }
        
        internal static string StrExceptionFormatMessage {
            get {
                return ResourceManager.GetString("StrExceptionFormatMessage", resourceCulture);
            }
        }
        
        internal static string StrExceptionGeneric {
            get {
                return ResourceManager.GetString("StrExceptionGeneric", resourceCulture);
            }
        }
        
        internal static string StrExceptionIsAdmin {
            get {
                return ResourceManager.GetString("StrExceptionIsAdmin", resourceCulture);
            }
        }
        
        internal static string StrExceptionLaunchDefaultConfig {
            get {
                return ResourceManager.GetString("StrExceptionLaunchDefaultConfig", resourceCulture);
            }
        }
        
        internal static string StrExceptionMissingConfigXml {
            get {
                return ResourceManager.GetString("StrExceptionMissingConfigXml", resourceCulture);
            }
        }
        
        internal static string StrExceptionModuleCtrl {
            get {
                return ResourceManager.GetString("StrExceptionModuleCtrl", resourceCulture);
            }
        }
        
        internal static string StrExceptionMUCheckForUpdate {
            get {
                return ResourceManager.GetString("StrExceptionMUCheckForUpdate", resourceCulture);
            }
        }
        
        internal static string StrExceptionNoneCLR {
            get {
                return ResourceManager.GetString("StrExceptionNoneCLR", resourceCulture);
            }
        }
        
        internal static string StrExceptionResetConfig {
            get {
                return ResourceManager.GetString("StrExceptionResetConfig", resourceCulture);
            }
        }
        
        internal static string StrExceptionServiceLogon {
            get {
                return ResourceManager.GetString("StrExceptionServiceLogon", resourceCulture);
            }
        }
        
        internal static string StrExceptionSilentConfigure {
            get {
                return ResourceManager.GetString("StrExceptionSilentConfigure", resourceCulture);
            }
        }
        
        internal static string StrExceptionSilentUnconfigure {
            get {
                return ResourceManager.GetString("StrExceptionSilentUnconfigure", resourceCulture);
            }
        }
        
        internal static string StrExceptionUnconfigWizard {
            get {
                return ResourceManager.GetString("StrExceptionUnconfigWizard", resourceCulture);
            }
        }
        
        internal static string StrExceptionUserControlLoad {
            get {
                return ResourceManager.GetString("StrExceptionUserControlLoad", resourceCulture);
            }
        }
        
        internal static string StrExportedSuccess {
            get {
                return ResourceManager.GetString("StrExportedSuccess", resourceCulture);
            }
        }
        
        internal static string StrFailed {
            get {
                return ResourceManager.GetString("StrFailed", resourceCulture);
            }
        }
        
        internal static string StrFailedAdviceNoError {
            get {
                return ResourceManager.GetString("StrFailedAdviceNoError", resourceCulture);
            }
        }
        
        internal static string StrFailedNotepad {
            get {
                return ResourceManager.GetString("StrFailedNotepad", resourceCulture);
            }
        }
        
        internal static string StrFailedProcessDSOPicker {
            get {
                return ResourceManager.GetString("StrFailedProcessDSOPicker", resourceCulture);
            }
        }
        
        internal static string StrFailedToLoadXML {
            get {
                return ResourceManager.GetString("StrFailedToLoadXML", resourceCulture);
            }
        }
        
        internal static string StrFeature {
            get {
                return ResourceManager.GetString("StrFeature", resourceCulture);
            }
        }
        
        internal static string StrFeatureNameColumn {
            get {
                return ResourceManager.GetString("StrFeatureNameColumn", resourceCulture);
            }
        }
        
        internal static string StrFile {
            get {
                return ResourceManager.GetString("StrFile", resourceCulture);
            }
        }
        
        internal static string StrHelp {
            get {
                return ResourceManager.GetString("StrHelp", resourceCulture);
            }
        }
        
        internal static string StrHelpInfoNoAvail {
            get {
                return ResourceManager.GetString("StrHelpInfoNoAvail", resourceCulture);
            }
        }
        
        internal static string StrHelpInfoReadmeLinkNoAvail {
            get {
                return ResourceManager.GetString("StrHelpInfoReadmeLinkNoAvail", resourceCulture);
            }
        }
        
        internal static string StrHelpLinkText {
            get {
                return ResourceManager.GetString("StrHelpLinkText", resourceCulture);
            }
        }
        
        internal static string StrHelpNotInstalled {
            get {
                return ResourceManager.GetString("StrHelpNotInstalled", resourceCulture);
            }
        }
        
        internal static string StrHISProperties {
            get {
                return ResourceManager.GetString("StrHISProperties", resourceCulture);
            }
        }
        
        internal static string StrHtmlDWDescriptionLine1 {
            get {
                return ResourceManager.GetString("StrHtmlDWDescriptionLine1", resourceCulture);
            }
        }
        
        internal static string StrHtmlLogFileLine1 {
            get {
                return ResourceManager.GetString("StrHtmlLogFileLine1", resourceCulture);
            }
        }
        
        internal static string StrHtmlLogFileLine2 {
            get {
                return ResourceManager.GetString("StrHtmlLogFileLine2", resourceCulture);
            }
        }
        
        internal static string StrHtmlLogFileLine3 {
            get {
                return ResourceManager.GetString("StrHtmlLogFileLine3", resourceCulture);
            }
        }
        
        internal static string StrHtmlValidationWarning {
            get {
                return ResourceManager.GetString("StrHtmlValidationWarning", resourceCulture);
            }
        }
        
        internal static string StrHtmlValidationWarningWithManualConfig {
            get {
                return ResourceManager.GetString("StrHtmlValidationWarningWithManualConfig", resourceCulture);
            }
        }
        
        internal static string StrImportExportAllFileType {
            get {
                return ResourceManager.GetString("StrImportExportAllFileType", resourceCulture);
            }
        }
        
        internal static string StrImportExportXMLFileType {
            get {
                return ResourceManager.GetString("StrImportExportXMLFileType", resourceCulture);
            }
        }
        
        internal static string StrInfoCustom {
            get {
                return ResourceManager.GetString("StrInfoCustom", resourceCulture);
            }
        }
        
        internal static string StrInfoDefault {
            get {
                return ResourceManager.GetString("StrInfoDefault", resourceCulture);
            }
        }
        
        internal static string strInfoImportFailed {
            get {
                return ResourceManager.GetString("strInfoImportFailed", resourceCulture);
            }
        }
        
        internal static string strInfoImportSuccess {
            get {
                return ResourceManager.GetString("strInfoImportSuccess", resourceCulture);
            }
        }
        
        internal static string StrInfoNoAdditionalError {
            get {
                return ResourceManager.GetString("StrInfoNoAdditionalError", resourceCulture);
            }
        }
        
        internal static string StrInfoSeeAdditionalAlert {
            get {
                return ResourceManager.GetString("StrInfoSeeAdditionalAlert", resourceCulture);
            }
        }
        
        internal static string StrInfoSeeAdditionalError {
            get {
                return ResourceManager.GetString("StrInfoSeeAdditionalError", resourceCulture);
            }
        }
        
        internal static string StrInvalidCommandLineArg {
            get {
                return ResourceManager.GetString("StrInvalidCommandLineArg", resourceCulture);
            }
        }
        
        internal static string StrInvalidDBCredential {
            get {
                return ResourceManager.GetString("StrInvalidDBCredential", resourceCulture);
            }
        }
        
        internal static string StrInvalidDBServer {
            get {
                return ResourceManager.GetString("StrInvalidDBServer", resourceCulture);
            }
        }
        
        internal static string StrIPAddress {
            get {
                return ResourceManager.GetString("StrIPAddress", resourceCulture);
            }
        }
        
        internal static string StrLaunchManual {
            get {
                return ResourceManager.GetString("StrLaunchManual", resourceCulture);
            }
        }
        
        internal static string StrLogConfigHelpNotFound {
            get {
                return ResourceManager.GetString("StrLogConfigHelpNotFound", resourceCulture);
            }
        }
        
        internal static string StrLogConfigHelpTopicNotFound {
            get {
                return ResourceManager.GetString("StrLogConfigHelpTopicNotFound", resourceCulture);
            }
        }
        
        internal static string StrLogConfigureFeature {
            get {
                return ResourceManager.GetString("StrLogConfigureFeature", resourceCulture);
            }
        }
        
        internal static string StrLogFailedCreateFeatureByProgID {
            get {
                return ResourceManager.GetString("StrLogFailedCreateFeatureByProgID", resourceCulture);
            }
        }
        
        internal static string StrLogSkippedOnFailedValidation {
            get {
                return ResourceManager.GetString("StrLogSkippedOnFailedValidation", resourceCulture);
            }
        }
        
        internal static string StrLogSQLException {
            get {
                return ResourceManager.GetString("StrLogSQLException", resourceCulture);
            }
        }
        
        internal static string StrLogThreadStart {
            get {
                return ResourceManager.GetString("StrLogThreadStart", resourceCulture);
            }
        }
        
        internal static string strLogThreadStop {
            get {
                return ResourceManager.GetString("strLogThreadStop", resourceCulture);
            }
        }
        
        internal static string StrLogUnconfigured {
            get {
                return ResourceManager.GetString("StrLogUnconfigured", resourceCulture);
            }
        }
        
        internal static string StrLogUnconfigureFeature {
            get {
                return ResourceManager.GetString("StrLogUnconfigureFeature", resourceCulture);
            }
        }
        
        internal static string StrLogValidateFeature {
            get {
                return ResourceManager.GetString("StrLogValidateFeature", resourceCulture);
            }
        }
        
        internal static string StrMenuActions {
            get {
                return ResourceManager.GetString("StrMenuActions", resourceCulture);
            }
        }
        
        internal static string StrMenuActionsApplyConfig {
            get {
                return ResourceManager.GetString("StrMenuActionsApplyConfig", resourceCulture);
            }
        }
        
        internal static string StrMenuActionsResetConfig {
            get {
                return ResourceManager.GetString("StrMenuActionsResetConfig", resourceCulture);
            }
        }
        
        internal static string StrMenuActionsRestartDefault {
            get {
                return ResourceManager.GetString("StrMenuActionsRestartDefault", resourceCulture);
            }
        }
        
        internal static string StrMenuActionsUnConfig {
            get {
                return ResourceManager.GetString("StrMenuActionsUnConfig", resourceCulture);
            }
        }
        
        internal static string StrMenuFile {
            get {
                return ResourceManager.GetString("StrMenuFile", resourceCulture);
            }
        }
        
        internal static string StrMenuFileExit {
            get {
                return ResourceManager.GetString("StrMenuFileExit", resourceCulture);
            }
        }
        
        internal static string StrMenuFileOpenXml {
            get {
                return ResourceManager.GetString("StrMenuFileOpenXml", resourceCulture);
            }
        }
        
        internal static string StrMenuFileSaveXml {
            get {
                return ResourceManager.GetString("StrMenuFileSaveXml", resourceCulture);
            }
        }
        
        internal static string StrMenuHelp {
            get {
                return ResourceManager.GetString("StrMenuHelp", resourceCulture);
            }
        }
        
        internal static string StrMenuHelpAbout {
            get {
                return ResourceManager.GetString("StrMenuHelpAbout", resourceCulture);
            }
        }
        
        internal static string StrMenuHelpConfig {
            get {
                return ResourceManager.GetString("StrMenuHelpConfig", resourceCulture);
            }
        }
        
        internal static string StrMenuHelpFeedback {
            get {
                return ResourceManager.GetString("StrMenuHelpFeedback", resourceCulture);
            }
        }
        
        internal static string StrMenuHelpMUCheckForUpdates {
            get {
                return ResourceManager.GetString("StrMenuHelpMUCheckForUpdates", resourceCulture);
            }
        }
        
        internal static string StrMenuHelpMUOptions {
            get {
                return ResourceManager.GetString("StrMenuHelpMUOptions", resourceCulture);
            }
        }
        
        internal static string StrMenuView {
            get {
                return ResourceManager.GetString("StrMenuView", resourceCulture);
            }
        }
        
        internal static string StrMenuViewDatabases {
            get {
                return ResourceManager.GetString("StrMenuViewDatabases", resourceCulture);
            }
        }
        
        internal static string StrMenuViewServiceAccounts {
            get {
                return ResourceManager.GetString("StrMenuViewServiceAccounts", resourceCulture);
            }
        }
        
        internal static string StrMQRouter {
            get {
                return ResourceManager.GetString("StrMQRouter", resourceCulture);
            }
        }
        
        internal static string StrMSMQT {
            get {
                return ResourceManager.GetString("StrMSMQT", resourceCulture);
            }
        }
        
        internal static string StrMUDescription {
            get {
                return ResourceManager.GetString("StrMUDescription", resourceCulture);
            }
        }
        
        internal static string StrMUDlgTitle {
            get {
                return ResourceManager.GetString("StrMUDlgTitle", resourceCulture);
            }
        }
        
        internal static string StrMUFAQLink {
            get {
                return ResourceManager.GetString("StrMUFAQLink", resourceCulture);
            }
        }
        
        internal static string StrMUOptIn {
            get {
                return ResourceManager.GetString("StrMUOptIn", resourceCulture);
            }
        }
        
        internal static string StrMUOptOut {
            get {
                return ResourceManager.GetString("StrMUOptOut", resourceCulture);
            }
        }
        
        internal static string StrMUPrivacyLink {
            get {
                return ResourceManager.GetString("StrMUPrivacyLink", resourceCulture);
            }
        }
        
        internal static string StrMUTitle {
            get {
                return ResourceManager.GetString("StrMUTitle", resourceCulture);
            }
        }
        
        internal static string StrName {
            get {
                return ResourceManager.GetString("StrName", resourceCulture);
            }
        }
        
        internal static string StrNameColumn {
            get {
                return ResourceManager.GetString("StrNameColumn", resourceCulture);
            }
        }
        
        internal static string StrNetMask {
            get {
                return ResourceManager.GetString("StrNetMask", resourceCulture);
            }
        }
        
        internal static string StrNetwork {
            get {
                return ResourceManager.GetString("StrNetwork", resourceCulture);
            }
        }
        
        internal static string StrNetworkName {
            get {
                return ResourceManager.GetString("StrNetworkName", resourceCulture);
            }
        }
        
        internal static string StrNo {
            get {
                return ResourceManager.GetString("StrNo", resourceCulture);
            }
        }
        
        internal static string strObjCreationFailed {
            get {
                return ResourceManager.GetString("strObjCreationFailed", resourceCulture);
            }
        }
        
        internal static string StrOk {
            get {
                return ResourceManager.GetString("StrOk", resourceCulture);
            }
        }
        
        internal static string StrOverviewComponentErrorTooltip {
            get {
                return ResourceManager.GetString("StrOverviewComponentErrorTooltip", resourceCulture);
            }
        }
        
        internal static string StrOverviewConfiguredTooltip {
            get {
                return ResourceManager.GetString("StrOverviewConfiguredTooltip", resourceCulture);
            }
        }
        
        internal static string StrOverviewDefaultConfigLabel {
            get {
                return ResourceManager.GetString("StrOverviewDefaultConfigLabel", resourceCulture);
            }
        }
        
        internal static string StrOverviewDescription {
            get {
                return ResourceManager.GetString("StrOverviewDescription", resourceCulture);
            }
        }
        
        internal static string StrOverviewDisabledTooltip {
            get {
                return ResourceManager.GetString("StrOverviewDisabledTooltip", resourceCulture);
            }
        }
        
        internal static string StrOverviewErrorTooltip {
            get {
                return ResourceManager.GetString("StrOverviewErrorTooltip", resourceCulture);
            }
        }
        
        internal static string StrOverviewTitle {
            get {
                return ResourceManager.GetString("StrOverviewTitle", resourceCulture);
            }
        }
        
        internal static string StrOverviewUnconfiguredTooltip {
            get {
                return ResourceManager.GetString("StrOverviewUnconfiguredTooltip", resourceCulture);
            }
        }
        
        internal static string StrPassword {
            get {
                return ResourceManager.GetString("StrPassword", resourceCulture);
            }
        }
        
        internal static string StrPasswordMismatched {
            get {
                return ResourceManager.GetString("StrPasswordMismatched", resourceCulture);
            }
        }
        
        internal static string StrProgressConfigComponentLabel {
            get {
                return ResourceManager.GetString("StrProgressConfigComponentLabel", resourceCulture);
            }
        }
        
        internal static string StrProgressConfigWaitMessage {
            get {
                return ResourceManager.GetString("StrProgressConfigWaitMessage", resourceCulture);
            }
        }
        
        internal static string StrProgressUnconfigComponentLabel {
            get {
                return ResourceManager.GetString("StrProgressUnconfigComponentLabel", resourceCulture);
            }
        }
        
        internal static string StrProgressUnconfigWaitMessage {
            get {
                return ResourceManager.GetString("StrProgressUnconfigWaitMessage", resourceCulture);
            }
        }
        
        internal static string StrRegInDNS {
            get {
                return ResourceManager.GetString("StrRegInDNS", resourceCulture);
            }
        }
        
        internal static string StrResultCancelled {
            get {
                return ResourceManager.GetString("StrResultCancelled", resourceCulture);
            }
        }
        
        internal static string StrResultCancelledTitle {
            get {
                return ResourceManager.GetString("StrResultCancelledTitle", resourceCulture);
            }
        }
        
        internal static string StrResultExplained {
            get {
                return ResourceManager.GetString("StrResultExplained", resourceCulture);
            }
        }
        
        internal static string StrResultFailure {
            get {
                return ResourceManager.GetString("StrResultFailure", resourceCulture);
            }
        }
        
        internal static string StrResultFailureTitle {
            get {
                return ResourceManager.GetString("StrResultFailureTitle", resourceCulture);
            }
        }
        
        internal static string StrResultSuccessful {
            get {
                return ResourceManager.GetString("StrResultSuccessful", resourceCulture);
            }
        }
        
        internal static string StrResultSuccessfulTitle {
            get {
                return ResourceManager.GetString("StrResultSuccessfulTitle", resourceCulture);
            }
        }
        
        internal static string StrRoleNameColumn {
            get {
                return ResourceManager.GetString("StrRoleNameColumn", resourceCulture);
            }
        }
        
        internal static string StrServer {
            get {
                return ResourceManager.GetString("StrServer", resourceCulture);
            }
        }
        
        internal static string StrServiceAcctDialogText {
            get {
                return ResourceManager.GetString("StrServiceAcctDialogText", resourceCulture);
            }
        }
        
        internal static string StrServiceAcctsUpdateMessage {
            get {
                return ResourceManager.GetString("StrServiceAcctsUpdateMessage", resourceCulture);
            }
        }
        
        internal static string StrServiceCredential {
            get {
                return ResourceManager.GetString("StrServiceCredential", resourceCulture);
            }
        }
        
        internal static string StrSNABindery {
            get {
                return ResourceManager.GetString("StrSNABindery", resourceCulture);
            }
        }
        
        internal static string StrSNAContextName {
            get {
                return ResourceManager.GetString("StrSNAContextName", resourceCulture);
            }
        }
        
        internal static string StrSNAMsftNet {
            get {
                return ResourceManager.GetString("StrSNAMsftNet", resourceCulture);
            }
        }
        
        internal static string StrSNANetware {
            get {
                return ResourceManager.GetString("StrSNANetware", resourceCulture);
            }
        }
        
        internal static string StrSNANetwareConfig {
            get {
                return ResourceManager.GetString("StrSNANetwareConfig", resourceCulture);
            }
        }
        
        internal static string StrSNANovellDS {
            get {
                return ResourceManager.GetString("StrSNANovellDS", resourceCulture);
            }
        }
        
        internal static string StrSNAServerBackUp {
            get {
                return ResourceManager.GetString("StrSNAServerBackUp", resourceCulture);
            }
        }
        
        internal static string StrSNAServerOrgUnit {
            get {
                return ResourceManager.GetString("StrSNAServerOrgUnit", resourceCulture);
            }
        }
        
        internal static string StrSNAServerPrimary {
            get {
                return ResourceManager.GetString("StrSNAServerPrimary", resourceCulture);
            }
        }
        
        internal static string StrSNAServerPrimaryServer {
            get {
                return ResourceManager.GetString("StrSNAServerPrimaryServer", resourceCulture);
            }
        }
        
        internal static string StrSNAServerRole {
            get {
                return ResourceManager.GetString("StrSNAServerRole", resourceCulture);
            }
        }
        
        internal static string StrSNAServerServerRole {
            get {
                return ResourceManager.GetString("StrSNAServerServerRole", resourceCulture);
            }
        }
        
        internal static string StrSNAServerSponsor {
            get {
                return ResourceManager.GetString("StrSNAServerSponsor", resourceCulture);
            }
        }
        
        internal static string StrSNAServerSubdomain {
            get {
                return ResourceManager.GetString("StrSNAServerSubdomain", resourceCulture);
            }
        }
        
        internal static string StrSNAServerSubdomainHeader {
            get {
                return ResourceManager.GetString("StrSNAServerSubdomainHeader", resourceCulture);
            }
        }
        
        internal static string StrSNATCPIP {
            get {
                return ResourceManager.GetString("StrSNATCPIP", resourceCulture);
            }
        }
        
        internal static string StrSNATreeName {
            get {
                return ResourceManager.GetString("StrSNATreeName", resourceCulture);
            }
        }
        
        internal static string StrSplashImportWaitMessage {
            get {
                return ResourceManager.GetString("StrSplashImportWaitMessage", resourceCulture);
            }
        }
        
        internal static string StrSplashStartDlgWaitMessage {
            get {
                return ResourceManager.GetString("StrSplashStartDlgWaitMessage", resourceCulture);
            }
        }
        
        internal static string StrSQMOptIn {
            get {
                return ResourceManager.GetString("StrSQMOptIn", resourceCulture);
            }
        }
        
        internal static string StrSSOPasswordReminder {
            get {
                return ResourceManager.GetString("StrSSOPasswordReminder", resourceCulture);
            }
        }
        
        internal static string StrSSOPasswordReminderShort {
            get {
                return ResourceManager.GetString("StrSSOPasswordReminderShort", resourceCulture);
            }
        }
        
        internal static string StrStartDBDescription {
            get {
                return ResourceManager.GetString("StrStartDBDescription", resourceCulture);
            }
        }
        
        internal static string StrStartDlgTitleSuffix {
            get {
                return ResourceManager.GetString("StrStartDlgTitleSuffix", resourceCulture);
            }
        }
        
        internal static string StrStartSetDefaultValue {
            get {
                return ResourceManager.GetString("StrStartSetDefaultValue", resourceCulture);
            }
        }
        
        internal static string StrStartUserDescription {
            get {
                return ResourceManager.GetString("StrStartUserDescription", resourceCulture);
            }
        }
        
        internal static string StrStatus {
            get {
                return ResourceManager.GetString("StrStatus", resourceCulture);
            }
        }
        
        internal static string StrSTSDescription {
            get {
                return ResourceManager.GetString("StrSTSDescription", resourceCulture);
            }
        }
        
        internal static string StrSTSEmail {
            get {
                return ResourceManager.GetString("StrSTSEmail", resourceCulture);
            }
        }
        
        internal static string StrSTSSite {
            get {
                return ResourceManager.GetString("StrSTSSite", resourceCulture);
            }
        }
        
        internal static string StrSTSTitle {
            get {
                return ResourceManager.GetString("StrSTSTitle", resourceCulture);
            }
        }
        
        internal static string StrSuccess {
            get {
                return ResourceManager.GetString("StrSuccess", resourceCulture);
            }
        }
        
        internal static string StrSuccessWithWarning {
            get {
                return ResourceManager.GetString("StrSuccessWithWarning", resourceCulture);
            }
        }
        
        internal static string StrSummaryCompConfigure {
            get {
                return ResourceManager.GetString("StrSummaryCompConfigure", resourceCulture);
            }
        }
        
        internal static string StrSummaryCompUnconfigure {
            get {
                return ResourceManager.GetString("StrSummaryCompUnconfigure", resourceCulture);
            }
        }
        
        internal static string StrSummaryDisplayText {
            get {
                return ResourceManager.GetString("StrSummaryDisplayText", resourceCulture);
            }
        }
        
        internal static string StrSummaryPropertyText {
            get {
                return ResourceManager.GetString("StrSummaryPropertyText", resourceCulture);
            }
        }
        
        internal static string StrToolbarApplyConfig {
            get {
                return ResourceManager.GetString("StrToolbarApplyConfig", resourceCulture);
            }
        }
        
        internal static string StrToolbarOpenXML {
            get {
                return ResourceManager.GetString("StrToolbarOpenXML", resourceCulture);
            }
        }
        
        internal static string StrToolbarSaveXML {
            get {
                return ResourceManager.GetString("StrToolbarSaveXML", resourceCulture);
            }
        }
        
        internal static string StrToolbarUnconfigureFeatures {
            get {
                return ResourceManager.GetString("StrToolbarUnconfigureFeatures", resourceCulture);
            }
        }
        
        internal static string StrTxtAttention {
            get {
                return ResourceManager.GetString("StrTxtAttention", resourceCulture);
            }
        }
        
        internal static string StrTxtAttentionUseManualConfig {
            get {
                return ResourceManager.GetString("StrTxtAttentionUseManualConfig", resourceCulture);
            }
        }
        
        internal static string StrTxtAttentionValidationError {
            get {
                return ResourceManager.GetString("StrTxtAttentionValidationError", resourceCulture);
            }
        }
        
        internal static string StrTxtClose {
            get {
                return ResourceManager.GetString("StrTxtClose", resourceCulture);
            }
        }
        
        internal static string StrTxtConfigure {
            get {
                return ResourceManager.GetString("StrTxtConfigure", resourceCulture);
            }
        }
        
        internal static string StrTxtFinish {
            get {
                return ResourceManager.GetString("StrTxtFinish", resourceCulture);
            }
        }
        
        internal static string StrTxtSave {
            get {
                return ResourceManager.GetString("StrTxtSave", resourceCulture);
            }
        }
        
        internal static string StrTxtUnconfigure {
            get {
                return ResourceManager.GetString("StrTxtUnconfigure", resourceCulture);
            }
        }
        
        internal static string StrUnconfigureConfirmation {
            get {
                return ResourceManager.GetString("StrUnconfigureConfirmation", resourceCulture);
            }
        }
        
        internal static string StrUnconfigureDependencyConfirmation {
            get {
                return ResourceManager.GetString("StrUnconfigureDependencyConfirmation", resourceCulture);
            }
        }
        
        internal static string StrUnconfigureDlgCaption {
            get {
                return ResourceManager.GetString("StrUnconfigureDlgCaption", resourceCulture);
            }
        }
        
        internal static string StrUnconfigureException {
            get {
                return ResourceManager.GetString("StrUnconfigureException", resourceCulture);
            }
        }
        
        internal static string StrUnconfigureInfo {
            get {
                return ResourceManager.GetString("StrUnconfigureInfo", resourceCulture);
            }
        }
        
        internal static string StrUnconfigureLabel {
            get {
                return ResourceManager.GetString("StrUnconfigureLabel", resourceCulture);
            }
        }
        
        internal static string StrURL {
            get {
                return ResourceManager.GetString("StrURL", resourceCulture);
            }
        }
        
        internal static string StrUserCredentials {
            get {
                return ResourceManager.GetString("StrUserCredentials", resourceCulture);
            }
        }
        
        internal static string StrUserIDPasswordInvalid {
            get {
                return ResourceManager.GetString("StrUserIDPasswordInvalid", resourceCulture);
            }
        }
        
        internal static string StrUserName {
            get {
                return ResourceManager.GetString("StrUserName", resourceCulture);
            }
        }
        
        internal static string strValidationErrorToolTip {
            get {
                return ResourceManager.GetString("strValidationErrorToolTip", resourceCulture);
            }
        }
        
        internal static string StrValidationMessage {
            get {
                return ResourceManager.GetString("StrValidationMessage", resourceCulture);
            }
        }
        
        internal static string strValidationWarningToolTip {
            get {
                return ResourceManager.GetString("strValidationWarningToolTip", resourceCulture);
            }
        }
        
        internal static string StrWarnCancelConfig {
            get {
                return ResourceManager.GetString("StrWarnCancelConfig", resourceCulture);
            }
        }
        
        internal static string StrWarnCancelConfigInProgress {
            get {
                return ResourceManager.GetString("StrWarnCancelConfigInProgress", resourceCulture);
            }
        }
        
        internal static string StrWarnCancelConfigUnsaved {
            get {
                return ResourceManager.GetString("StrWarnCancelConfigUnsaved", resourceCulture);
            }
        }
        
        internal static string StrWarnCloseConfig {
            get {
                return ResourceManager.GetString("StrWarnCloseConfig", resourceCulture);
            }
        }
        
        internal static string StrWarnConfigChangeLost {
            get {
                return ResourceManager.GetString("StrWarnConfigChangeLost", resourceCulture);
            }
        }
        
        internal static string StrWarnDisableFeatureWithDependency {
            get {
                return ResourceManager.GetString("StrWarnDisableFeatureWithDependency", resourceCulture);
            }
        }
        
        internal static string StrWarnFeatureDependency {
            get {
                return ResourceManager.GetString("StrWarnFeatureDependency", resourceCulture);
            }
        }
        
        internal static string strWarnImportXML {
            get {
                return ResourceManager.GetString("strWarnImportXML", resourceCulture);
            }
        }
        
        internal static string strWarnMainFeatureNotEnabled {
            get {
                return ResourceManager.GetString("strWarnMainFeatureNotEnabled", resourceCulture);
            }
        }
        
        internal static string StrWarnResetConfig {
            get {
                return ResourceManager.GetString("StrWarnResetConfig", resourceCulture);
            }
        }
        
        internal static string StrWarnUserIsAdmin {
            get {
                return ResourceManager.GetString("StrWarnUserIsAdmin", resourceCulture);
            }
        }
        
        internal static string StrWebsite {
            get {
                return ResourceManager.GetString("StrWebsite", resourceCulture);
            }
        }
        
        internal static string StrWelcomeMessage {
            get {
                return ResourceManager.GetString("StrWelcomeMessage", resourceCulture);
            }
        }
        
        internal static string StrWelcomeTitle {
            get {
                return ResourceManager.GetString("StrWelcomeTitle", resourceCulture);
            }
        }
        
        internal static string StrWindowsCluster {
            get {
                return ResourceManager.GetString("StrWindowsCluster", resourceCulture);
            }
        }
        
        internal static string StrWindowsCredential {
            get {
                return ResourceManager.GetString("StrWindowsCredential", resourceCulture);
            }
        }
        
        internal static string StrWindowsGroupColumn {
            get {
                return ResourceManager.GetString("StrWindowsGroupColumn", resourceCulture);
            }
        }
        
        internal static string StrWindowsIntegrated {
            get {
                return ResourceManager.GetString("StrWindowsIntegrated", resourceCulture);
            }
        }
        
        internal static string StrWindowsService {
            get {
                return ResourceManager.GetString("StrWindowsService", resourceCulture);
            }
        }
        
        internal static string StrWizardCaptureXml {
            get {
                return ResourceManager.GetString("StrWizardCaptureXml", resourceCulture);
            }
        }
        
        internal static string StrWizardProgressDescription {
            get {
                return ResourceManager.GetString("StrWizardProgressDescription", resourceCulture);
            }
        }
        
        internal static string StrWizardProgressTitle {
            get {
                return ResourceManager.GetString("StrWizardProgressTitle", resourceCulture);
            }
        }
        
        internal static string StrWizardProgressUnconfigDescription {
            get {
                return ResourceManager.GetString("StrWizardProgressUnconfigDescription", resourceCulture);
            }
        }
        
        internal static string StrWizardProgressUnconfigTitle {
            get {
                return ResourceManager.GetString("StrWizardProgressUnconfigTitle", resourceCulture);
            }
        }
        
        internal static string StrWizardResultDescription {
            get {
                return ResourceManager.GetString("StrWizardResultDescription", resourceCulture);
            }
        }
        
        internal static string StrWizardResultTitle {
            get {
                return ResourceManager.GetString("StrWizardResultTitle", resourceCulture);
            }
        }
        
        internal static string StrWizardSummaryDescription {
            get {
                return ResourceManager.GetString("StrWizardSummaryDescription", resourceCulture);
            }
        }
        
        internal static string StrWizardSummaryTitle {
            get {
                return ResourceManager.GetString("StrWizardSummaryTitle", resourceCulture);
            }
        }
        
        internal static string StrWizardSummaryUnconfigDescription {
            get {
                return ResourceManager.GetString("StrWizardSummaryUnconfigDescription", resourceCulture);
            }
        }
        
        internal static string StrYes {
            get {
                return ResourceManager.GetString("StrYes", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
