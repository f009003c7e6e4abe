namespace QSUIV {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resource1 {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource1() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QSUIV.Resource1", typeof(Resource1).Assembly);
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

        internal static string IDS_Brightness_OFF {
            get {
                return ResourceManager.GetString("IDS_Brightness_OFF", resourceCulture);
            }
        }

        internal static string IDS_Brightness_ON {
            get {
                return ResourceManager.GetString("IDS_Brightness_ON", resourceCulture);
            }
        }

        internal static string IDS_MOB_CENTER {
            get {
                return ResourceManager.GetString("IDS_MOB_CENTER", resourceCulture);
            }
        }

        internal static string IDS_QSUI_Adaptor_Switching_OFF {
            get {
                return ResourceManager.GetString("IDS_QSUI_Adaptor_Switching_OFF", resourceCulture);
            }
        }

        internal static string IDS_QSUI_Adaptor_Switching_ON {
            get {
                return ResourceManager.GetString("IDS_QSUI_Adaptor_Switching_ON", resourceCulture);
            }
        }

        internal static string IDS_QSUI_Brightness {
            get {
                return ResourceManager.GetString("IDS_QSUI_Brightness", resourceCulture);
            }
        }

        internal static string IDS_QSUI_Brightness_Description {
            get {
                return ResourceManager.GetString("IDS_QSUI_Brightness_Description", resourceCulture);
            }
        }

        internal static string IDS_QSUI_Button {
            get {
                return ResourceManager.GetString("IDS_QSUI_Button", resourceCulture);
            }
        }

        internal static string IDS_QSUI_Button_Description {
            get {
                return ResourceManager.GetString("IDS_QSUI_Button_Description", resourceCulture);
            }
        }

        internal static string IDS_QSUI_Catagory_DISPLAY {
            get {
                return ResourceManager.GetString("IDS_QSUI_Catagory_DISPLAY", resourceCulture);
            }
        }

        internal static string IDS_QSUI_Catagory_NETWORK {
            get {
                return ResourceManager.GetString("IDS_QSUI_Catagory_NETWORK", resourceCulture);
            }
        }

        internal static string IDS_QSUI_Catagory_SYSTEM {
            get {
                return ResourceManager.GetString("IDS_QSUI_Catagory_SYSTEM", resourceCulture);
            }
        }

        internal static string IDS_QSUI_Display_Description {
            get {
                return ResourceManager.GetString("IDS_QSUI_Display_Description", resourceCulture);
            }
        }

        internal static string IDS_QSUI_DPST_OFF {
            get {
                return ResourceManager.GetString("IDS_QSUI_DPST_OFF", resourceCulture);
            }
        }

        internal static string IDS_QSUI_DPST_ON {
            get {
                return ResourceManager.GetString("IDS_QSUI_DPST_ON", resourceCulture);
            }
        }

        internal static string IDS_QSUI_FNF2 {
            get {
                return ResourceManager.GetString("IDS_QSUI_FNF2", resourceCulture);
            }
        }

        internal static string IDS_QSUI_Gaming {
            get {
                return ResourceManager.GetString("IDS_QSUI_Gaming", resourceCulture);
            }
        }

        internal static string IDS_QSUI_Gaming_Description {
            get {
                return ResourceManager.GetString("IDS_QSUI_Gaming_Description", resourceCulture);
            }
        }

        internal static string IDS_QSUI_Hotkeys {
            get {
                return ResourceManager.GetString("IDS_QSUI_Hotkeys", resourceCulture);
            }
        }

        internal static string IDS_QSUI_Hotkeys_Description {
            get {
                return ResourceManager.GetString("IDS_QSUI_Hotkeys_Description", resourceCulture);
            }
        }

        internal static string IDS_QSUI_LLP {
            get {
                return ResourceManager.GetString("IDS_QSUI_LLP", resourceCulture);
            }
        }

        internal static string IDS_QSUI_LLP_Description {
            get {
                return ResourceManager.GetString("IDS_QSUI_LLP_Description", resourceCulture);
            }
        }

        internal static string IDS_QSUI_LLP_OFF {
            get {
                return ResourceManager.GetString("IDS_QSUI_LLP_OFF", resourceCulture);
            }
        }

        internal static string IDS_QSUI_LLP_ON {
            get {
                return ResourceManager.GetString("IDS_QSUI_LLP_ON", resourceCulture);
            }
        }

        internal static string IDS_QSUI_LocationProfiler_Status {
            get {
                return ResourceManager.GetString("IDS_QSUI_LocationProfiler_Status", resourceCulture);
            }
        }

        internal static string IDS_QSUI_LP {
            get {
                return ResourceManager.GetString("IDS_QSUI_LP", resourceCulture);
            }
        }

        internal static string IDS_QSUI_LP_Description {
            get {
                return ResourceManager.GetString("IDS_QSUI_LP_Description", resourceCulture);
            }
        }

        internal static string IDS_QSUI_LP_Status_NONE {
            get {
                return ResourceManager.GetString("IDS_QSUI_LP_Status_NONE", resourceCulture);
            }
        }

        internal static string IDS_QSUI_MobileBB {
            get {
                return ResourceManager.GetString("IDS_QSUI_MobileBB", resourceCulture);
            }
        }

        internal static string IDS_QSUI_Network_Description {
            get {
                return ResourceManager.GetString("IDS_QSUI_Network_Description", resourceCulture);
            }
        }

        internal static string IDS_QSUI_None {
            get {
                return ResourceManager.GetString("IDS_QSUI_None", resourceCulture);
            }
        }

        internal static string IDS_QSUI_RadioControl {
            get {
                return ResourceManager.GetString("IDS_QSUI_RadioControl", resourceCulture);
            }
        }

        internal static string IDS_QSUI_RadioControl_Description {
            get {
                return ResourceManager.GetString("IDS_QSUI_RadioControl_Description", resourceCulture);
            }
        }

        internal static string IDS_QSUI_Switch {
            get {
                return ResourceManager.GetString("IDS_QSUI_Switch", resourceCulture);
            }
        }

        internal static string IDS_QSUI_System_Description {
            get {
                return ResourceManager.GetString("IDS_QSUI_System_Description", resourceCulture);
            }
        }

        internal static string IDS_QSUI_System_Information {
            get {
                return ResourceManager.GetString("IDS_QSUI_System_Information", resourceCulture);
            }
        }

        internal static string IDS_QSUI_System_Information_Description {
            get {
                return ResourceManager.GetString("IDS_QSUI_System_Information_Description", resourceCulture);
            }
        }

        internal static string IDS_QSUI_Wifi_Switch_OFF {
            get {
                return ResourceManager.GetString("IDS_QSUI_Wifi_Switch_OFF", resourceCulture);
            }
        }

        internal static string IDS_QSUI_Wifi_Switch_ON {
            get {
                return ResourceManager.GetString("IDS_QSUI_Wifi_Switch_ON", resourceCulture);
            }
        }

        internal static string IDS_QSUI_WifiCatcher_Description {
            get {
                return ResourceManager.GetString("IDS_QSUI_WifiCatcher_Description", resourceCulture);
            }
        }

        internal static string IDS_QSUI_WifiCatcher_OFF {
            get {
                return ResourceManager.GetString("IDS_QSUI_WifiCatcher_OFF", resourceCulture);
            }
        }

        internal static string IDS_QSUI_WifiCatcher_ON {
            get {
                return ResourceManager.GetString("IDS_QSUI_WifiCatcher_ON", resourceCulture);
            }
        }

        internal static string IDS_QSUI_WifiRadioControl {
            get {
                return ResourceManager.GetString("IDS_QSUI_WifiRadioControl", resourceCulture);
            }
        }

        internal static string IDS_QSUI_WifiRadioControl2 {
            get {
                return ResourceManager.GetString("IDS_QSUI_WifiRadioControl2", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap network_sq2_256_Emb {
            get {
                object obj = ResourceManager.GetObject("network_sq2_256_Emb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon NewBlueQ32x32 {
            get {
                object obj = ResourceManager.GetObject("NewBlueQ32x32", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap system_info_blue_256_Emb {
            get {
                object obj = ResourceManager.GetObject("system_info_blue_256_Emb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
