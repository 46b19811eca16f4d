namespace RaldaNia.PrinterUtility.PrinterSettingsFn.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("RaldaNia.PrinterUtility.PrinterSettingsFn.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap Image_UtilityFnIcon {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Image_UtilityFnIcon", resourceCulture)));
            }
        }
        
        internal static string FnTitle {
            get {
                return ResourceManager.GetString("FnTitle", resourceCulture);
            }
        }
        
        internal static string FnDescription {
            get {
                return ResourceManager.GetString("FnDescription", resourceCulture);
            }
        }
        
        internal static string String_SettingsRead {
            get {
                return ResourceManager.GetString("String_SettingsRead", resourceCulture);
            }
        }
        
        internal static string String_SettingsLastSent {
            get {
                return ResourceManager.GetString("String_SettingsLastSent", resourceCulture);
            }
        }
        
        internal static string String_SettingsSent {
            get {
                return ResourceManager.GetString("String_SettingsSent", resourceCulture);
            }
        }
        
        internal static string String_DefaultsSet {
            get {
                return ResourceManager.GetString("String_DefaultsSet", resourceCulture);
            }
        }
        
        internal static string String_CommunicationFailed {
            get {
                return ResourceManager.GetString("String_CommunicationFailed", resourceCulture);
            }
        }
        
        internal static string String_SetDefaultsIntro {
            get {
                return ResourceManager.GetString("String_SetDefaultsIntro", resourceCulture);
            }
        }
        
        internal static string Setting0_AsianCharacter_Title {
            get {
                return ResourceManager.GetString("Setting0_AsianCharacter_Title", resourceCulture);
            }
        }
        
        internal static string Setting0_Jp_Encoding_Title {
            get {
                return ResourceManager.GetString("Setting0_Jp_Encoding_Title", resourceCulture);
            }
        }
        
        internal static string Setting0_SJIS_Kanji_Title {
            get {
                return ResourceManager.GetString("Setting0_SJIS_Kanji_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_Adjust_TopMargin_Title {
            get {
                return ResourceManager.GetString("Setting1_Adjust_TopMargin_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_BlackMark_Title {
            get {
                return ResourceManager.GetString("Setting1_BlackMark_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_Font_Type_ESCPOS_Title {
            get {
                return ResourceManager.GetString("Setting1_Font_Type_ESCPOS_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_Font_Type_LineMode_Title {
            get {
                return ResourceManager.GetString("Setting1_Font_Type_LineMode_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_International_Chr_Title {
            get {
                return ResourceManager.GetString("Setting1_International_Chr_Title", resourceCulture);
            }
        }
        
        internal static string Setting1_Zero_Character_Title {
            get {
                return ResourceManager.GetString("Setting1_Zero_Character_Title", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Density_Title {
            get {
                return ResourceManager.GetString("Setting2_Print_Density_Title", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Speed_Title {
            get {
                return ResourceManager.GetString("Setting2_Print_Speed_Title", resourceCulture);
            }
        }
        
        internal static string Setting2_Print_Start_Timing_Title {
            get {
                return ResourceManager.GetString("Setting2_Print_Start_Timing_Title", resourceCulture);
            }
        }
        
        internal static string Setting2_Upside_Down_Title {
            get {
                return ResourceManager.GetString("Setting2_Upside_Down_Title", resourceCulture);
            }
        }
        
        internal static string Setting3_ANK_Character_Size_Title {
            get {
                return ResourceManager.GetString("Setting3_ANK_Character_Size_Title", resourceCulture);
            }
        }
        
        internal static string Setting3_ANK_Right_Spacing_Title {
            get {
                return ResourceManager.GetString("Setting3_ANK_Right_Spacing_Title", resourceCulture);
            }
        }
        
        internal static string Setting3_CR_Code_Title {
            get {
                return ResourceManager.GetString("Setting3_CR_Code_Title", resourceCulture);
            }
        }
        
        internal static string Setting3_CodePage_Title {
            get {
                return ResourceManager.GetString("Setting3_CodePage_Title", resourceCulture);
            }
        }
        
        internal static string Setting3_Kanji_Character_Size_Title {
            get {
                return ResourceManager.GetString("Setting3_Kanji_Character_Size_Title", resourceCulture);
            }
        }
        
        internal static string Setting3_LineFeed_Amount_Title {
            get {
                return ResourceManager.GetString("Setting3_LineFeed_Amount_Title", resourceCulture);
            }
        }
        
        internal static string Setting4_Color_Printing_Title {
            get {
                return ResourceManager.GetString("Setting4_Color_Printing_Title", resourceCulture);
            }
        }
        
        internal static string Setting4_Printable_Area_Title {
            get {
                return ResourceManager.GetString("Setting4_Printable_Area_Title", resourceCulture);
            }
        }
        
        internal static string Setting6_Autoloading_Speed_Title {
            get {
                return ResourceManager.GetString("Setting6_Autoloading_Speed_Title", resourceCulture);
            }
        }
        
        internal static string Setting6_Autoloading_Title {
            get {
                return ResourceManager.GetString("Setting6_Autoloading_Title", resourceCulture);
            }
        }
        
        internal static string Setting7_Automatic_Status_Title {
            get {
                return ResourceManager.GetString("Setting7_Automatic_Status_Title", resourceCulture);
            }
        }
        
        internal static string Setting7_NSB_Title {
            get {
                return ResourceManager.GetString("Setting7_NSB_Title", resourceCulture);
            }
        }
        
        internal static string Setting8_PageMode_Format_Title {
            get {
                return ResourceManager.GetString("Setting8_PageMode_Format_Title", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Sensor_Title {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Sensor_Title", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Sensor_Type_Title {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Sensor_Type_Title", resourceCulture);
            }
        }
        
        internal static string SettingA_NearEnd_Signal_Level_Title {
            get {
                return ResourceManager.GetString("SettingA_NearEnd_Signal_Level_Title", resourceCulture);
            }
        }
        
        internal static string SettingA_Parallel_PaperEnd_Title {
            get {
                return ResourceManager.GetString("SettingA_Parallel_PaperEnd_Title", resourceCulture);
            }
        }
        
        internal static string SettingB_Error_Recovery_Title {
            get {
                return ResourceManager.GetString("SettingB_Error_Recovery_Title", resourceCulture);
            }
        }
        
        internal static string SettingB_PrinterResetInErrorRecovery_Title {
            get {
                return ResourceManager.GetString("SettingB_PrinterResetInErrorRecovery_Title", resourceCulture);
            }
        }
        
        internal static string SettingB_Receive_Buffer_Size_Title {
            get {
                return ResourceManager.GetString("SettingB_Receive_Buffer_Size_Title", resourceCulture);
            }
        }
        
        internal static string SettingB_Receive_Mode_Title {
            get {
                return ResourceManager.GetString("SettingB_Receive_Mode_Title", resourceCulture);
            }
        }
        
        internal static string SettingB_Serial_Error_Handling_Title {
            get {
                return ResourceManager.GetString("SettingB_Serial_Error_Handling_Title", resourceCulture);
            }
        }
        
        internal static string SettingB_Status_Sending_Condition_Title {
            get {
                return ResourceManager.GetString("SettingB_Status_Sending_Condition_Title", resourceCulture);
            }
        }
        
        internal static string SettingC_1284ReverseMode_Title {
            get {
                return ResourceManager.GetString("SettingC_1284ReverseMode_Title", resourceCulture);
            }
        }
        
        internal static string SettingC_1284_DeviceID_Title {
            get {
                return ResourceManager.GetString("SettingC_1284_DeviceID_Title", resourceCulture);
            }
        }
        
        internal static string SettingC_Ack_Pulse_Width_Title {
            get {
                return ResourceManager.GetString("SettingC_Ack_Pulse_Width_Title", resourceCulture);
            }
        }
        
        internal static string SettingC_Status_In_RasterMode_Title {
            get {
                return ResourceManager.GetString("SettingC_Status_In_RasterMode_Title", resourceCulture);
            }
        }
        
        internal static string SettingC_Status_In_Sending_Title {
            get {
                return ResourceManager.GetString("SettingC_Status_In_Sending_Title", resourceCulture);
            }
        }
        
        internal static string SettingC_Usb_SerialNo_Title {
            get {
                return ResourceManager.GetString("SettingC_Usb_SerialNo_Title", resourceCulture);
            }
        }
    }
}
