namespace RaldaNia.PrinterUtility.TextSearchFn.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("RaldaNia.PrinterUtility.TextSearchFn.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string ActionType_TestLF {
            get {
                return ResourceManager.GetString("ActionType_TestLF", resourceCulture);
            }
        }
        
        internal static string ActionType_TestCut {
            get {
                return ResourceManager.GetString("ActionType_TestCut", resourceCulture);
            }
        }
        
        internal static string ActionType_Logo {
            get {
                return ResourceManager.GetString("ActionType_Logo", resourceCulture);
            }
        }
        
        internal static string ActionType_LogoCut {
            get {
                return ResourceManager.GetString("ActionType_LogoCut", resourceCulture);
            }
        }
        
        internal static string ActionType_Sound {
            get {
                return ResourceManager.GetString("ActionType_Sound", resourceCulture);
            }
        }
        
        internal static string ActionType_CashDrawer1 {
            get {
                return ResourceManager.GetString("ActionType_CashDrawer1", resourceCulture);
            }
        }
        
        internal static string ActionType_CashDrawer2 {
            get {
                return ResourceManager.GetString("ActionType_CashDrawer2", resourceCulture);
            }
        }
        
        internal static string ActionParameter_Logo {
            get {
                return ResourceManager.GetString("ActionParameter_Logo", resourceCulture);
            }
        }
        
        internal static string ActionParameter_Sound {
            get {
                return ResourceManager.GetString("ActionParameter_Sound", resourceCulture);
            }
        }
        
        internal static string Msg_DeleteLineConfirmation_Message {
            get {
                return ResourceManager.GetString("Msg_DeleteLineConfirmation_Message", resourceCulture);
            }
        }
        
        internal static string Msg_DeleteLineConfirmation_Title {
            get {
                return ResourceManager.GetString("Msg_DeleteLineConfirmation_Title", resourceCulture);
            }
        }
        
        internal static string Column_Action {
            get {
                return ResourceManager.GetString("Column_Action", resourceCulture);
            }
        }
        
        internal static string Column_Parameter {
            get {
                return ResourceManager.GetString("Column_Parameter", resourceCulture);
            }
        }
        
        internal static string Column_Length {
            get {
                return ResourceManager.GetString("Column_Length", resourceCulture);
            }
        }
        
        internal static string Column_SearchText {
            get {
                return ResourceManager.GetString("Column_SearchText", resourceCulture);
            }
        }
        
        internal static string Button_Send {
            get {
                return ResourceManager.GetString("Button_Send", resourceCulture);
            }
        }
    }
}
