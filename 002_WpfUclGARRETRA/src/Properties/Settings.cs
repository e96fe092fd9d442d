namespace WpfUcl_GARRETRA.Properties
{
    using System.CodeDom.Compiler;
    using System.Configuration;
    using System.Diagnostics;

    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings) Synchronized(new Settings()));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("0")]
        public double dbPositionX
        {
            get
            {
                return (double) this["dbPositionX"];
            }
            set
            {
                this["dbPositionX"] = value;
            }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("0")]
        public double dbPositionY
        {
            get
            {
                return (double) this["dbPositionY"];
            }
            set
            {
                this["dbPositionY"] = value;
            }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("0")]
        public double dbHeight
        {
            get
            {
                return (double) this["dbHeight"];
            }
            set
            {
                this["dbHeight"] = value;
            }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("0")]
        public double dbWidth
        {
            get
            {
                return (double) this["dbWidth"];
            }
            set
            {
                this["dbWidth"] = value;
            }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("0")]
        public double dbScale
        {
            get
            {
                return (double) this["dbScale"];
            }
            set
            {
                this["dbScale"] = value;
            }
        }
    }
}
