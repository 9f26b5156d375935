namespace CanLinePc.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CanLinePc.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型付けされたこのリソース クラスを使用して、すべての resource lookup に対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap Exit_16x {
            get {
                object obj = ResourceManager.GetObject("Exit_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   GraphTitleInfo に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GraphTitleInfo {
            get {
                return ResourceManager.GetString("GraphTitleInfo", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ItemUpdatedAssociation_16x {
            get {
                object obj = ResourceManager.GetObject("ItemUpdatedAssociation_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   MsgAboveMaximum に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgAboveMaximum {
            get {
                return ResourceManager.GetString("MsgAboveMaximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgBelowMinimum に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgBelowMinimum {
            get {
                return ResourceManager.GetString("MsgBelowMinimum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgCannotSendBusOff に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgCannotSendBusOff {
            get {
                return ResourceManager.GetString("MsgCannotSendBusOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgCannotSendSilentMode に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgCannotSendSilentMode {
            get {
                return ResourceManager.GetString("MsgCannotSendSilentMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgCanSendError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgCanSendError {
            get {
                return ResourceManager.GetString("MsgCanSendError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgConfirm に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConfirm {
            get {
                return ResourceManager.GetString("MsgConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgConfirmClearSignalLog に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConfirmClearSignalLog {
            get {
                return ResourceManager.GetString("MsgConfirmClearSignalLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgConfirmDeleteSelectedRow に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConfirmDeleteSelectedRow {
            get {
                return ResourceManager.GetString("MsgConfirmDeleteSelectedRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgConfirmExitWhileRunning に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConfirmExitWhileRunning {
            get {
                return ResourceManager.GetString("MsgConfirmExitWhileRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgConfirmFirmwareUpdate に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConfirmFirmwareUpdate {
            get {
                return ResourceManager.GetString("MsgConfirmFirmwareUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgConfirmSaveProject に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgConfirmSaveProject {
            get {
                return ResourceManager.GetString("MsgConfirmSaveProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgCsvReadError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgCsvReadError {
            get {
                return ResourceManager.GetString("MsgCsvReadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgCsvWriteError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgCsvWriteError {
            get {
                return ResourceManager.GetString("MsgCsvWriteError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgEnableNotChecked に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgEnableNotChecked {
            get {
                return ResourceManager.GetString("MsgEnableNotChecked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgEnterFromOrToId に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgEnterFromOrToId {
            get {
                return ResourceManager.GetString("MsgEnterFromOrToId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgError {
            get {
                return ResourceManager.GetString("MsgError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgFileCreated に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgFileCreated {
            get {
                return ResourceManager.GetString("MsgFileCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgFirmwareFileEmpty に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgFirmwareFileEmpty {
            get {
                return ResourceManager.GetString("MsgFirmwareFileEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgFirmwareFileNotFound に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgFirmwareFileNotFound {
            get {
                return ResourceManager.GetString("MsgFirmwareFileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgFirmwareFileNotSelected に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgFirmwareFileNotSelected {
            get {
                return ResourceManager.GetString("MsgFirmwareFileNotSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgFirmwareTransferError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgFirmwareTransferError {
            get {
                return ResourceManager.GetString("MsgFirmwareTransferError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgFirmwareUpdateComplete に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgFirmwareUpdateComplete {
            get {
                return ResourceManager.GetString("MsgFirmwareUpdateComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgFirmwareUpdateEndError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgFirmwareUpdateEndError {
            get {
                return ResourceManager.GetString("MsgFirmwareUpdateEndError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgFirmwareUpdateFinishing に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgFirmwareUpdateFinishing {
            get {
                return ResourceManager.GetString("MsgFirmwareUpdateFinishing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgFirmwareUpdateStartError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgFirmwareUpdateStartError {
            get {
                return ResourceManager.GetString("MsgFirmwareUpdateStartError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgFlashErase に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgFlashErase {
            get {
                return ResourceManager.GetString("MsgFlashErase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgFlashEraseError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgFlashEraseError {
            get {
                return ResourceManager.GetString("MsgFlashEraseError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgFlashWrite に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgFlashWrite {
            get {
                return ResourceManager.GetString("MsgFlashWrite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgIncorrectPassword に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgIncorrectPassword {
            get {
                return ResourceManager.GetString("MsgIncorrectPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgInformation に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgInformation {
            get {
                return ResourceManager.GetString("MsgInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgIntervalNotEnabled に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgIntervalNotEnabled {
            get {
                return ResourceManager.GetString("MsgIntervalNotEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgIntervalSendStartError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgIntervalSendStartError {
            get {
                return ResourceManager.GetString("MsgIntervalSendStartError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgIntervalSendStopError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgIntervalSendStopError {
            get {
                return ResourceManager.GetString("MsgIntervalSendStopError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgInvalidFromId に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgInvalidFromId {
            get {
                return ResourceManager.GetString("MsgInvalidFromId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgInvalidIdRange に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgInvalidIdRange {
            get {
                return ResourceManager.GetString("MsgInvalidIdRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgInvalidSampleInterval に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgInvalidSampleInterval {
            get {
                return ResourceManager.GetString("MsgInvalidSampleInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgInvalidToId に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgInvalidToId {
            get {
                return ResourceManager.GetString("MsgInvalidToId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgInvalidUpdateInterval に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgInvalidUpdateInterval {
            get {
                return ResourceManager.GetString("MsgInvalidUpdateInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgInvalidValue に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgInvalidValue {
            get {
                return ResourceManager.GetString("MsgInvalidValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgInvalidXAxisPoints に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgInvalidXAxisPoints {
            get {
                return ResourceManager.GetString("MsgInvalidXAxisPoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgInvalidXAxisTick に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgInvalidXAxisTick {
            get {
                return ResourceManager.GetString("MsgInvalidXAxisTick", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgInvalidYAxisTick に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgInvalidYAxisTick {
            get {
                return ResourceManager.GetString("MsgInvalidYAxisTick", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgInvalidYMax に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgInvalidYMax {
            get {
                return ResourceManager.GetString("MsgInvalidYMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgInvalidYMin に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgInvalidYMin {
            get {
                return ResourceManager.GetString("MsgInvalidYMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgInvalidYRange に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgInvalidYRange {
            get {
                return ResourceManager.GetString("MsgInvalidYRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgLanguageChanged に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgLanguageChanged {
            get {
                return ResourceManager.GetString("MsgLanguageChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgLinSendError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgLinSendError {
            get {
                return ResourceManager.GetString("MsgLinSendError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgLogFolderNotFound に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgLogFolderNotFound {
            get {
                return ResourceManager.GetString("MsgLogFolderNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgLogFolderNotSpecified に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgLogFolderNotSpecified {
            get {
                return ResourceManager.GetString("MsgLogFolderNotSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgProjectFileLoadError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgProjectFileLoadError {
            get {
                return ResourceManager.GetString("MsgProjectFileLoadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgProjectFileSaveError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgProjectFileSaveError {
            get {
                return ResourceManager.GetString("MsgProjectFileSaveError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgRange0To63 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgRange0To63 {
            get {
                return ResourceManager.GetString("MsgRange0To63", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgRange1To64 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgRange1To64 {
            get {
                return ResourceManager.GetString("MsgRange1To64", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgScheduleNotEnabled に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgScheduleNotEnabled {
            get {
                return ResourceManager.GetString("MsgScheduleNotEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgScheduleSendStartError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgScheduleSendStartError {
            get {
                return ResourceManager.GetString("MsgScheduleSendStartError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgScheduleSendStopError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgScheduleSendStopError {
            get {
                return ResourceManager.GetString("MsgScheduleSendStopError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgSendDataUpdateError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgSendDataUpdateError {
            get {
                return ResourceManager.GetString("MsgSendDataUpdateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgSlaveModeDlc に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgSlaveModeDlc {
            get {
                return ResourceManager.GetString("MsgSlaveModeDlc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgSlaveModeStartError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgSlaveModeStartError {
            get {
                return ResourceManager.GetString("MsgSlaveModeStartError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgSlaveModeStopError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgSlaveModeStopError {
            get {
                return ResourceManager.GetString("MsgSlaveModeStopError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgSystemSettingLoadError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgSystemSettingLoadError {
            get {
                return ResourceManager.GetString("MsgSystemSettingLoadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgSystemSettingSaveError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgSystemSettingSaveError {
            get {
                return ResourceManager.GetString("MsgSystemSettingSaveError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgUpdateIntervalMin に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgUpdateIntervalMin {
            get {
                return ResourceManager.GetString("MsgUpdateIntervalMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgUsbDriverOpenError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgUsbDriverOpenError {
            get {
                return ResourceManager.GetString("MsgUsbDriverOpenError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MsgVersionReadError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgVersionReadError {
            get {
                return ResourceManager.GetString("MsgVersionReadError", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap NewFileCollection_16x {
            get {
                object obj = ResourceManager.GetObject("NewFileCollection_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OpenFile_16x {
            get {
                object obj = ResourceManager.GetObject("OpenFile_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OpenProject_16x {
            get {
                object obj = ResourceManager.GetObject("OpenProject_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ProductIdLabel に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProductIdLabel {
            get {
                return ResourceManager.GetString("ProductIdLabel", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Save_16x {
            get {
                object obj = ResourceManager.GetObject("Save_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveAs_16x {
            get {
                object obj = ResourceManager.GetObject("SaveAs_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Search_16x {
            get {
                object obj = ResourceManager.GetObject("Search_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   SelectLogFolder に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string SelectLogFolder {
            get {
                return ResourceManager.GetString("SelectLogFolder", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Settings_16xMD {
            get {
                object obj = ResourceManager.GetObject("Settings_16xMD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowDetails_16x {
            get {
                object obj = ResourceManager.GetObject("ShowDetails_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowDetails_16x1 {
            get {
                object obj = ResourceManager.GetObject("ShowDetails_16x1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   SignalDetails に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string SignalDetails {
            get {
                return ResourceManager.GetString("SignalDetails", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap StatusInformation_16x {
            get {
                object obj = ResourceManager.GetObject("StatusInformation_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
