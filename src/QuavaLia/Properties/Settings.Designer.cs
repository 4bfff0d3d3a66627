namespace QuavaLia.Properties
{
    /// <summary>
    /// The user settings of the reader configuration, and the connection string of the table adapters.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("yyyyMMdd HH:mm:ss")]
        public string formatofecha
        {
            get
            {
                return ((string)(this["formatofecha"]));
            }
            set
            {
                this["formatofecha"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection LectorasSalida
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["LectorasSalida"]));
            }
            set
            {
                this["LectorasSalida"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection LectorasConteo
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["LectorasConteo"]));
            }
            set
            {
                this["LectorasConteo"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection PanelesPredio
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["PanelesPredio"]));
            }
            set
            {
                this["PanelesPredio"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public decimal tolerancia_salida
        {
            get
            {
                return ((decimal)(this["tolerancia_salida"]));
            }
            set
            {
                this["tolerancia_salida"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public decimal tolerancia_conteo
        {
            get
            {
                return ((decimal)(this["tolerancia_conteo"]));
            }
            set
            {
                this["tolerancia_conteo"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int orden
        {
            get
            {
                return ((int)(this["orden"]));
            }
            set
            {
                this["orden"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=localhost,1433;Initial Catalog=ACCESSCONTROL;User ID=quavalia;Password=quavalia")]
        public string ACCESSCONTROLConnectionString
        {
            get
            {
                return ((string)(this["ACCESSCONTROLConnectionString"]));
            }
        }
    }
}
