using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace obsaNex.Properties 
{
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.13.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsValid {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ((bool)(this["IsValid"]));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this["IsValid"] = value;
            }
        }

        /// <summary>
        /// The licence server that About registers through: this machine unless set otherwise.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string LicenceServerAddress {
            get {
                return ((string)(this["LicenceServerAddress"]));
            }
            set {
                this["LicenceServerAddress"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8086")]
        public int LicenceServerPort {
            get {
                return ((int)(this["LicenceServerPort"]));
            }
            set {
                this["LicenceServerPort"] = value;
            }
        }
    }
}
