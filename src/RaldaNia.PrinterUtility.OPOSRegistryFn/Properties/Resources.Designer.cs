namespace RaldaNia.PrinterUtility.OPOSRegistryFn.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("RaldaNia.PrinterUtility.OPOSRegistryFn.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static System.Drawing.Icon AppIcon {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("AppIcon", resourceCulture)));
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
        
        internal static string Label_DeviceName {
            get {
                return ResourceManager.GetString("Label_DeviceName", resourceCulture);
            }
        }
        
        internal static string Button_Register {
            get {
                return ResourceManager.GetString("Button_Register", resourceCulture);
            }
        }
        
        internal static string Button_Load {
            get {
                return ResourceManager.GetString("Button_Load", resourceCulture);
            }
        }
        
        internal static string Button_AllDevices {
            get {
                return ResourceManager.GetString("Button_AllDevices", resourceCulture);
            }
        }
        
        internal static string GroupBox_Entry {
            get {
                return ResourceManager.GetString("GroupBox_Entry", resourceCulture);
            }
        }
        
        internal static string Label_Model {
            get {
                return ResourceManager.GetString("Label_Model", resourceCulture);
            }
        }
        
        internal static string Label_EntryDescription {
            get {
                return ResourceManager.GetString("Label_EntryDescription", resourceCulture);
            }
        }
        
        internal static string Label_CharacterRegion {
            get {
                return ResourceManager.GetString("Label_CharacterRegion", resourceCulture);
            }
        }
        
        internal static string Label_InkType {
            get {
                return ResourceManager.GetString("Label_InkType", resourceCulture);
            }
        }
        
        internal static string Region_Normal {
            get {
                return ResourceManager.GetString("Region_Normal", resourceCulture);
            }
        }
        
        internal static string Region_Japan {
            get {
                return ResourceManager.GetString("Region_Japan", resourceCulture);
            }
        }
        
        internal static string Ink_Black {
            get {
                return ResourceManager.GetString("Ink_Black", resourceCulture);
            }
        }
        
        internal static string Ink_BlackAndRed {
            get {
                return ResourceManager.GetString("Ink_BlackAndRed", resourceCulture);
            }
        }
        
        internal static string CheckBox_NvBitImage {
            get {
                return ResourceManager.GetString("CheckBox_NvBitImage", resourceCulture);
            }
        }
        
        internal static string Label_Timeout {
            get {
                return ResourceManager.GetString("Label_Timeout", resourceCulture);
            }
        }
        
        internal static string Label_LineWidth {
            get {
                return ResourceManager.GetString("Label_LineWidth", resourceCulture);
            }
        }
        
        internal static string Label_LogicalNames {
            get {
                return ResourceManager.GetString("Label_LogicalNames", resourceCulture);
            }
        }
        
        internal static string Button_AddLogicalName {
            get {
                return ResourceManager.GetString("Button_AddLogicalName", resourceCulture);
            }
        }
        
        internal static string Button_DeleteLogicalName {
            get {
                return ResourceManager.GetString("Button_DeleteLogicalName", resourceCulture);
            }
        }
        
        internal static string Button_Save {
            get {
                return ResourceManager.GetString("Button_Save", resourceCulture);
            }
        }
        
        internal static string Button_ResetDefaults {
            get {
                return ResourceManager.GetString("Button_ResetDefaults", resourceCulture);
            }
        }
        
        internal static string Title_AllDevices {
            get {
                return ResourceManager.GetString("Title_AllDevices", resourceCulture);
            }
        }
        
        internal static string Msg_EnterDeviceName {
            get {
                return ResourceManager.GetString("Msg_EnterDeviceName", resourceCulture);
            }
        }
        
        internal static string Msg_Overwrite {
            get {
                return ResourceManager.GetString("Msg_Overwrite", resourceCulture);
            }
        }
        
        internal static string Msg_LoadFailed {
            get {
                return ResourceManager.GetString("Msg_LoadFailed", resourceCulture);
            }
        }
        
        internal static string Msg_Failed {
            get {
                return ResourceManager.GetString("Msg_Failed", resourceCulture);
            }
        }
        
        internal static string Msg_Timeout {
            get {
                return ResourceManager.GetString("Msg_Timeout", resourceCulture);
            }
        }
        
        internal static string Msg_Saved {
            get {
                return ResourceManager.GetString("Msg_Saved", resourceCulture);
            }
        }
        
        internal static string Msg_LogicalNameExists {
            get {
                return ResourceManager.GetString("Msg_LogicalNameExists", resourceCulture);
            }
        }
        
        internal static string Msg_DeleteDevice {
            get {
                return ResourceManager.GetString("Msg_DeleteDevice", resourceCulture);
            }
        }
    }
}
