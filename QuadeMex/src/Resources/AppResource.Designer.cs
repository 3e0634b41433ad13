namespace QuadeMex.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс был автоматически создан программой StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл AppResource.resx и перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AppResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResource() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, использованного этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QuadeMex.Resources.AppResource", typeof(AppResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AboutDescription {
            get {
                return ResourceManager.GetString("AboutDescription", resourceCulture);
            }
        }
        
        public static string Access_right {
            get {
                return ResourceManager.GetString("Access right", resourceCulture);
            }
        }
        
        public static string AddAirKey {
            get {
                return ResourceManager.GetString("AddAirKey", resourceCulture);
            }
        }
        
        public static string AirKey_NotInitializedTitle {
            get {
                return ResourceManager.GetString("AirKey_NotInitializedTitle", resourceCulture);
            }
        }
        
        public static string AirKey_NotInitializedTooltip {
            get {
                return ResourceManager.GetString("AirKey_NotInitializedTooltip", resourceCulture);
            }
        }
        
        public static string AirKeyAlreadyActivated {
            get {
                return ResourceManager.GetString("AirKeyAlreadyActivated", resourceCulture);
            }
        }
        
        public static string AirKeyInitializeDescription {
            get {
                return ResourceManager.GetString("AirKeyInitializeDescription", resourceCulture);
            }
        }
        
        public static string AirKeyInitializeTitle {
            get {
                return ResourceManager.GetString("AirKeyInitializeTitle", resourceCulture);
            }
        }
        
        public static string AirKeyName {
            get {
                return ResourceManager.GetString("AirKeyName", resourceCulture);
            }
        }
        
        public static string AirKeyPlaceholder {
            get {
                return ResourceManager.GetString("AirKeyPlaceholder", resourceCulture);
            }
        }
        
        public static string AirReaderActivationMethods {
            get {
                return ResourceManager.GetString("AirReaderActivationMethods", resourceCulture);
            }
        }
        
        public static string AirReaderName {
            get {
                return ResourceManager.GetString("AirReaderName", resourceCulture);
            }
        }
        
        public static string AirReaderSettingsNote {
            get {
                return ResourceManager.GetString("AirReaderSettingsNote", resourceCulture);
            }
        }
        
        public static string BeaconDetectionNotificationMessage {
            get {
                return ResourceManager.GetString("BeaconDetectionNotificationMessage", resourceCulture);
            }
        }
        
        public static string BluetoothNotAvailable {
            get {
                return ResourceManager.GetString("BluetoothNotAvailable", resourceCulture);
            }
        }
        
        public static string BluetoothSettings {
            get {
                return ResourceManager.GetString("BluetoothSettings", resourceCulture);
            }
        }
        
        public static string CameraAccessNotGranted {
            get {
                return ResourceManager.GetString("CameraAccessNotGranted", resourceCulture);
            }
        }
        
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        public static string Choose_file {
            get {
                return ResourceManager.GetString("Choose file", resourceCulture);
            }
        }
        
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        public static string CompanySite {
            get {
                return ResourceManager.GetString("CompanySite", resourceCulture);
            }
        }
        
        public static string Confirm {
            get {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }
        
        public static string Copied {
            get {
                return ResourceManager.GetString("Copied", resourceCulture);
            }
        }
        
        public static string Copyrights {
            get {
                return ResourceManager.GetString("Copyrights", resourceCulture);
            }
        }
        
        public static string DarkMode {
            get {
                return ResourceManager.GetString("DarkMode", resourceCulture);
            }
        }
        
        public static string Date_of_issued {
            get {
                return ResourceManager.GetString("Date of issued", resourceCulture);
            }
        }
        
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        public static string DeleteDatabaseFile {
            get {
                return ResourceManager.GetString("DeleteDatabaseFile", resourceCulture);
            }
        }
        
        public static string DeleteKey {
            get {
                return ResourceManager.GetString("DeleteKey", resourceCulture);
            }
        }
        
        public static string DeviceStatus_AccessDenied {
            get {
                return ResourceManager.GetString("DeviceStatus_AccessDenied", resourceCulture);
            }
        }
        
        public static string DeviceStatus_AccessGranted {
            get {
                return ResourceManager.GetString("DeviceStatus_AccessGranted", resourceCulture);
            }
        }
        
        public static string DeviceStatus_Offline {
            get {
                return ResourceManager.GetString("DeviceStatus_Offline", resourceCulture);
            }
        }
        
        public static string DeviceStatus_Online {
            get {
                return ResourceManager.GetString("DeviceStatus_Online", resourceCulture);
            }
        }
        
        public static string Distance {
            get {
                return ResourceManager.GetString("Distance", resourceCulture);
            }
        }
        
        public static string Doors {
            get {
                return ResourceManager.GetString("Doors", resourceCulture);
            }
        }
        
        public static string Enable_AUDIO_confirmation {
            get {
                return ResourceManager.GetString("Enable AUDIO confirmation", resourceCulture);
            }
        }
        
        public static string Enable_VIBRO_confirmation {
            get {
                return ResourceManager.GetString("Enable VIBRO confirmation", resourceCulture);
            }
        }
        
        public static string Enter_Pin_code {
            get {
                return ResourceManager.GetString("Enter_Pin_code", resourceCulture);
            }
        }
        
        public static string Fingerprint {
            get {
                return ResourceManager.GetString("Fingerprint", resourceCulture);
            }
        }
        
        public static string FingerprintAuthorization {
            get {
                return ResourceManager.GetString("FingerprintAuthorization", resourceCulture);
            }
        }
        
        public static string Friday {
            get {
                return ResourceManager.GetString("Friday", resourceCulture);
            }
        }
        
        public static string GoToLink {
            get {
                return ResourceManager.GetString("GoToLink", resourceCulture);
            }
        }
        
        public static string Import_SelteZo {
            get {
                return ResourceManager.GetString("Import SelteZo", resourceCulture);
            }
        }
        
        public static string ImportAirKey {
            get {
                return ResourceManager.GetString("ImportAirKey", resourceCulture);
            }
        }
        
        public static string Infinite {
            get {
                return ResourceManager.GetString("Infinite", resourceCulture);
            }
        }
        
        public static string Key {
            get {
                return ResourceManager.GetString("Key", resourceCulture);
            }
        }
        
        public static string KeyAdded {
            get {
                return ResourceManager.GetString("KeyAdded", resourceCulture);
            }
        }
        
        public static string KeyAddedNote {
            get {
                return ResourceManager.GetString("KeyAddedNote", resourceCulture);
            }
        }
        
        public static string Last_used {
            get {
                return ResourceManager.GetString("Last used", resourceCulture);
            }
        }
        
        public static string Loading {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }
        
        public static string Location {
            get {
                return ResourceManager.GetString("Location", resourceCulture);
            }
        }
        
        public static string LocationPermissionDescription {
            get {
                return ResourceManager.GetString("LocationPermissionDescription", resourceCulture);
            }
        }
        
        public static string MACS_SelteZo_Wallet {
            get {
                return ResourceManager.GetString("MACS SelteZo Wallet", resourceCulture);
            }
        }
        
        public static string Monday {
            get {
                return ResourceManager.GetString("Monday", resourceCulture);
            }
        }
        
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        public static string NameRequired {
            get {
                return ResourceManager.GetString("NameRequired", resourceCulture);
            }
        }
        
        public static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        public static string NoAirKeysAdded {
            get {
                return ResourceManager.GetString("NoAirKeysAdded", resourceCulture);
            }
        }
        
        public static string NoBleDevicesFound {
            get {
                return ResourceManager.GetString("NoBleDevicesFound", resourceCulture);
            }
        }
        
        public static string NoData {
            get {
                return ResourceManager.GetString("NoData", resourceCulture);
            }
        }
        
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        public static string NotSet {
            get {
                return ResourceManager.GetString("NotSet", resourceCulture);
            }
        }
        
        public static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }
        
        public static string OpenByButton {
            get {
                return ResourceManager.GetString("OpenByButton", resourceCulture);
            }
        }
        
        public static string OpenByDistance {
            get {
                return ResourceManager.GetString("OpenByDistance", resourceCulture);
            }
        }
        
        public static string OpenByDistanceWithSensor {
            get {
                return ResourceManager.GetString("OpenByDistanceWithSensor", resourceCulture);
            }
        }
        
        public static string OpenByModeNotAllowed {
            get {
                return ResourceManager.GetString("OpenByModeNotAllowed", resourceCulture);
            }
        }
        
        public static string OpenByScreen {
            get {
                return ResourceManager.GetString("OpenByScreen", resourceCulture);
            }
        }
        
        public static string OpenSettings {
            get {
                return ResourceManager.GetString("OpenSettings", resourceCulture);
            }
        }
        
        public static string OpenWebsite {
            get {
                return ResourceManager.GetString("OpenWebsite", resourceCulture);
            }
        }
        
        public static string P2PService {
            get {
                return ResourceManager.GetString("P2PService", resourceCulture);
            }
        }
        
        public static string PermissionDenied {
            get {
                return ResourceManager.GetString("PermissionDenied", resourceCulture);
            }
        }
        
        public static string PermissionWarning {
            get {
                return ResourceManager.GetString("PermissionWarning", resourceCulture);
            }
        }
        
        public static string PIN_Code {
            get {
                return ResourceManager.GetString("PIN Code", resourceCulture);
            }
        }
        
        public static string PinLength {
            get {
                return ResourceManager.GetString("PinLength", resourceCulture);
            }
        }
        
        public static string PinNotMatch {
            get {
                return ResourceManager.GetString("PinNotMatch", resourceCulture);
            }
        }
        
        public static string PINRequired {
            get {
                return ResourceManager.GetString("PINRequired", resourceCulture);
            }
        }
        
        public static string PoweredByFenrevelUpper {
            get {
                return ResourceManager.GetString("PoweredByFenrevelUpper", resourceCulture);
            }
        }
        
        public static string Protect_Wallet {
            get {
                return ResourceManager.GetString("Protect Wallet", resourceCulture);
            }
        }
        
        public static string QRCode {
            get {
                return ResourceManager.GetString("QRCode", resourceCulture);
            }
        }
        
        public static string RangingDistanceDefaultText {
            get {
                return ResourceManager.GetString("RangingDistanceDefaultText", resourceCulture);
            }
        }
        
        public static string RangingDistanceExplanation {
            get {
                return ResourceManager.GetString("RangingDistanceExplanation", resourceCulture);
            }
        }
        
        public static string Reader {
            get {
                return ResourceManager.GetString("Reader", resourceCulture);
            }
        }
        
        public static string ReaderActivationNote {
            get {
                return ResourceManager.GetString("ReaderActivationNote", resourceCulture);
            }
        }
        
        public static string Readers {
            get {
                return ResourceManager.GetString("Readers", resourceCulture);
            }
        }
        
        public static string ReEnterYourPin {
            get {
                return ResourceManager.GetString("ReEnterYourPin", resourceCulture);
            }
        }
        
        public static string Rename {
            get {
                return ResourceManager.GetString("Rename", resourceCulture);
            }
        }
        
        public static string RenameKey {
            get {
                return ResourceManager.GetString("RenameKey", resourceCulture);
            }
        }
        
        public static string Saturday {
            get {
                return ResourceManager.GetString("Saturday", resourceCulture);
            }
        }
        
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        public static string ScanningForDevices {
            get {
                return ResourceManager.GetString("ScanningForDevices", resourceCulture);
            }
        }
        
        public static string ScreenActivation {
            get {
                return ResourceManager.GetString("ScreenActivation", resourceCulture);
            }
        }
        
        public static string ScreenActivationNotificationText {
            get {
                return ResourceManager.GetString("ScreenActivationNotificationText", resourceCulture);
            }
        }
        
        public static string ScreenActivationOpeningText {
            get {
                return ResourceManager.GetString("ScreenActivationOpeningText", resourceCulture);
            }
        }
        
        public static string ScreenActivationTime {
            get {
                return ResourceManager.GetString("ScreenActivationTime", resourceCulture);
            }
        }
        
        public static string ScreenActivationWindowDefaultText {
            get {
                return ResourceManager.GetString("ScreenActivationWindowDefaultText", resourceCulture);
            }
        }
        
        public static string ScreenActivationWindowExplanation {
            get {
                return ResourceManager.GetString("ScreenActivationWindowExplanation", resourceCulture);
            }
        }
        
        public static string SelectBLEDevice {
            get {
                return ResourceManager.GetString("SelectBLEDevice", resourceCulture);
            }
        }
        
        public static string SelectFromFiles {
            get {
                return ResourceManager.GetString("SelectFromFiles", resourceCulture);
            }
        }
        
        public static string SelectFromPhotos {
            get {
                return ResourceManager.GetString("SelectFromPhotos", resourceCulture);
            }
        }
        
        public static string Sensitivity {
            get {
                return ResourceManager.GetString("Sensitivity", resourceCulture);
            }
        }
        
        public static string SensitivityDistanceDefaultText {
            get {
                return ResourceManager.GetString("SensitivityDistanceDefaultText", resourceCulture);
            }
        }
        
        public static string SensitivityDistanceExplanation {
            get {
                return ResourceManager.GetString("SensitivityDistanceExplanation", resourceCulture);
            }
        }
        
        public static string Serial {
            get {
                return ResourceManager.GetString("Serial", resourceCulture);
            }
        }
        
        public static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        public static string SetSelteZoStartProtection {
            get {
                return ResourceManager.GetString("SetSelteZoStartProtection", resourceCulture);
            }
        }
        
        public static string ShortMeters {
            get {
                return ResourceManager.GetString("ShortMeters", resourceCulture);
            }
        }
        
        public static string ShortSeconds {
            get {
                return ResourceManager.GetString("ShortSeconds", resourceCulture);
            }
        }
        
        public static string SplashText {
            get {
                return ResourceManager.GetString("SplashText", resourceCulture);
            }
        }
        
        public static string StoragePermissionErrorMessage {
            get {
                return ResourceManager.GetString("StoragePermissionErrorMessage", resourceCulture);
            }
        }
        
        public static string StoragePermissionErrorTitle {
            get {
                return ResourceManager.GetString("StoragePermissionErrorTitle", resourceCulture);
            }
        }
        
        public static string StoragePermissionRequestMessage {
            get {
                return ResourceManager.GetString("StoragePermissionRequestMessage", resourceCulture);
            }
        }
        
        public static string StoragePermissionRequestTitle {
            get {
                return ResourceManager.GetString("StoragePermissionRequestTitle", resourceCulture);
            }
        }
        
        public static string Sunday {
            get {
                return ResourceManager.GetString("Sunday", resourceCulture);
            }
        }
        
        public static string Support {
            get {
                return ResourceManager.GetString("Support", resourceCulture);
            }
        }
        
        public static string SureDeleteKey {
            get {
                return ResourceManager.GetString("SureDeleteKey", resourceCulture);
            }
        }
        
        public static string Thursday {
            get {
                return ResourceManager.GetString("Thursday", resourceCulture);
            }
        }
        
        public static string TouchId {
            get {
                return ResourceManager.GetString("TouchId", resourceCulture);
            }
        }
        
        public static string Tuesday {
            get {
                return ResourceManager.GetString("Tuesday", resourceCulture);
            }
        }
        
        public static string Valid_date {
            get {
                return ResourceManager.GetString("Valid date", resourceCulture);
            }
        }
        
        public static string SelteZoImport {
            get {
                return ResourceManager.GetString("SelteZoImport", resourceCulture);
            }
        }
        
        public static string ViKeys_in_Wallet {
            get {
                return ResourceManager.GetString("ViKeys in Wallet", resourceCulture);
            }
        }
        
        public static string WaitingConfirmationFromReader {
            get {
                return ResourceManager.GetString("WaitingConfirmationFromReader", resourceCulture);
            }
        }
        
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        public static string Wednesday {
            get {
                return ResourceManager.GetString("Wednesday", resourceCulture);
            }
        }
        
        public static string WidgetConfigTitle {
            get {
                return ResourceManager.GetString("WidgetConfigTitle", resourceCulture);
            }
        }
        
        public static string WidgetNotificationContent {
            get {
                return ResourceManager.GetString("WidgetNotificationContent", resourceCulture);
            }
        }
        
        public static string WidgetNotificationTitle {
            get {
                return ResourceManager.GetString("WidgetNotificationTitle", resourceCulture);
            }
        }
        
        public static string Wiegand26Title {
            get {
                return ResourceManager.GetString("Wiegand26Title", resourceCulture);
            }
        }
        
        public static string Wiegand34Title {
            get {
                return ResourceManager.GetString("Wiegand34Title", resourceCulture);
            }
        }
    }
}
