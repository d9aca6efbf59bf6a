namespace MonitoringDataProvider.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.6.0.0")]
    internal sealed partial class Settings :
        global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\ProgramData\\Bradeto-Dorberio\\userdata\\data\\GarritecPdfPrinter\\DiagnosisFiles.sqlite")]
        public string DatabaseLocation
        {
            get
            {
                return ((string)(this["DatabaseLocation"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\ProgramData\\Bradeto-Dorberio\\userdata\\data\\GarritecPdfPrinter\\DiagnosisFiles")]
        public string InternalStorageForCopiedFiles
        {
            get
            {
                return ((string)(this["InternalStorageForCopiedFiles"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-7")]
        public short HistoryTimeSpanInDays
        {
            get
            {
                return ((short)(this["HistoryTimeSpanInDays"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-90")]
        public short FileSizeHistoryTimeSpanInDays
        {
            get
            {
                return ((short)(this["FileSizeHistoryTimeSpanInDays"]));
            }
        }
    }
}
