/*
 * Central list of image names shared by views and view models as static string fields, so a name
 * is spelled in one place. PinIcon is an embedded-resource path, and SeltezoRing picks a
 * platform-specific name when the class initializes. The fields are not readonly, so a
 * reassignment changes the name for every later reader.
 */
using Xamarin.Forms;

namespace QuadeMex.Helpers
{
	public static class ImageNameHelper
    {
        /// <summary>
        /// SettingsIcon (gear.png) and Settings (ic_settings.png) are separate assets despite their
        /// similar names.
        /// </summary>
        public static string SettingsIcon = "gear.png";
        public static string Background = "bg.png";
        public static string Splash = "start.png";
        public static string SplashBackground = "BACK.png";
        /// <summary>
        /// Button images come in pairs where _0 is the normal image and _1 the pressed one, for
        /// example BTN_offline_0 and BTN_offline_1.
        /// </summary>
        public static string DefaultBtn = "BTN_offline_0.png";
        public static string BlueBtn = "BTN_online_0.png";
        public static string RedBtn = "BTN_red.png";
        public static string GreenBtn = "BTN_green.png";
        public static string DefaultBtnPressed = "BTN_offline_1.png";
        public static string BlueBtnPressed = "BTN_online_1.png";
        public static string CloseWhiteIcon = "ic_highlight_off.png";
        public static string DeleteBtn = "delete.png";
        public static string RenameBtn = "rename.png";
        public static string GreenKey = "greenKey.png";
        public static string GreyKey = "greyKey.png";
        public static string PinIcon = "resource://QuadeMex.Resources.Images.ic_pin.png";
        /// <summary>
        /// Chosen once during static initialization: Android uses ic_ring_seltezo.png and every
        /// other platform RING_SELTEZO.png. The literal "Android" matches the value of
        /// Device.Android.
        /// </summary>
        public static string SeltezoRing = Device.RuntimePlatform == "Android" ? "ic_ring_seltezo.png" : "RING_SELTEZO.png";
        public static string LmLogo = "ic_lr_logo.png";
        public static string Star = "star.png";
        public static string Minus = "minus.png";
        public static string Finger = "ic_finger.png";
        /// <summary>
        /// PIN pad digits: each digit N has bN_0 for the idle image and bN_1 for the active one,
        /// from b0 up to b9.
        /// </summary>
        public static string Pin0 = "b0_0.png";
        public static string Pin0Active = "b0_1.png";
        public static string Pin1 = "b1_0.png";
        public static string Pin1Active = "b1_1.png";
        public static string Pin2 = "b2_0.png";
        public static string Pin2Active = "b2_1.png";
        public static string Pin3 = "b3_0.png";
        public static string Pin3Active = "b3_1.png";
        public static string Pin4 = "b4_0.png";
        public static string Pin4Active = "b4_1.png";
        public static string Pin5 = "b5_0.png";
        public static string Pin5Active = "b5_1.png";
        public static string Pin6 = "b6_0.png";
        public static string Pin6Active = "b6_1.png";
        public static string Pin7 = "b7_0.png";
        public static string Pin7Active = "b7_1.png";
        public static string Pin8 = "b8_0.png";
        public static string Pin8Active = "b8_1.png";
        public static string Pin9 = "b9_0.png";
        public static string Pin9Active = "b9_1.png";

        /// <summary>
        /// Plus and Minus follow different naming, ic_plus.png versus minus.png, so check both when
        /// renaming assets.
        /// </summary>
        public static string Plus = "ic_plus.png";
        public static string Info = "ic_info.png";
        public static string Settings = "ic_settings.png";
        public static string Refresh = "ic_refresh.png";
        /// <summary>
        /// Controller state icons; ControllerOffline is the one entry in this group without the ic_
        /// prefix.
        /// </summary>
        public static string ControllerOnline = "ic_online.png";
        public static string ControllerOffline = "controller_offline_btn.png";
        public static string ControllerAccessDenied = "ic_access_denied.png";
        public static string ControllerAccessGranted = "ic_access_granted.png";
        public static string ControllerError = "ic_error.png";

        // Settings icons
        public static string Settings_Import = "ic_import.png";
        public static string Settings_Sound = "ic_sound.png";
        public static string Settings_Vibration = "ic_vibro.png";
        public static string Settings_DarkMode = "ic_dark_mode.png";
        public static string Settings_Link = "ic_link.png";
        public static string Settings_Key = "ic_key.png";
        /// <summary>
        /// Settings_Key_Inactive is the inactive variant of Settings_Key, and the Colored entries
        /// below are alternative versions of Settings_Edit and Settings_Delete.
        /// </summary>
        public static string Settings_Key_Inactive = "ic_key_inactive.png";
        public static string Settings_Edit = "ic_edit.png";
        public static string Settings_Delete = "ic_delete.png";
        public static string Settings_EditColored = "ic_edit_colored.png";
        public static string Settings_DeleteColored = "ic_delete_colored.png";
    }
}
