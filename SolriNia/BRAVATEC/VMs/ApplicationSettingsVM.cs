/*
 * Keeps one shared copy of two application-wide settings, a color theme and a country code, and
 * raises a property-change notification whenever either value changes. Update pulls fresh values
 * from the host: the theme from the ColorTheme system variable parsed into Themes, and the country
 * code from a config key. Both are assigned through the properties, so listeners hear only real
 * changes. Until Update is first called, the values stay at Themes.Light and "-1".
 */
using DalreLor;

namespace SolriNia.BRAVATEC.VMs {
    public class ApplicationSettingsVM : BaseVM {
        public const string NameOfTheme = "Theme";
        public const string NameOfCountryCode = "CountryCode";

        const string _SysVarColorTheme = "ColorTheme";
        static readonly DataKey _KeyCountry = new DataKey( "_COUNTRY" );

        static readonly ApplicationSettingsVM _Instance = null;
        Themes _Theme;
        string _CountryCode;

        static ApplicationSettingsVM() {
            _Instance = new ApplicationSettingsVM();
        }
        private ApplicationSettingsVM() {
            _Theme = Themes.Light;
            _CountryCode = "-1";
        }
        public static ApplicationSettingsVM Instance {
            get {
                return _Instance;
            }
        }

        /// <summary>
        /// Values are assigned through the properties rather than the fields, so a notification is
        /// raised only for a setting that actually differs from the stored one.
        /// </summary>
        public void Update() {
            Theme = GetCurrentColorTheme();
            CountryCode = GetCurrentCountryCode();
        }
        Themes GetCurrentColorTheme() {
            Themes theme;
            // When the variable's text does not name a Themes member, TryParse sets theme to
            // default(Themes), so an unknown value becomes the enum's zero member instead of
            // keeping the current theme.
            System.Enum.TryParse( Main.acadGetVar( _SysVarColorTheme ).ToString(), out theme );
            return theme;
        }
        string GetCurrentCountryCode() {
            string countryCode = "-1";
            // countryCode is preset to "-1" and passed by ref, so the method returns whatever
            // cfgGet leaves in it.
            Main.cfgGet( _KeyCountry, ref countryCode );
            return countryCode;
        }

        public Themes Theme {
            get {
                return _Theme;
            }
            set {
                if( _Theme != value ) {
                    _Theme = value;
                    NotifyPropertyChanged( NameOfTheme );
                }
            }
        }
        public string CountryCode {
            get {
                return _CountryCode;
            }
            set {
                if( _CountryCode != value ) {
                    _CountryCode = value;
                    NotifyPropertyChanged( NameOfCountryCode );
                }
            }
        }

    }
}
