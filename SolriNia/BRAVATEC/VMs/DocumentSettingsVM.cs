/*
 * Shared single view model mirroring the active drawing's display settings: unit, whether that
 * unit is imperial, format, decimal precision and background color. Update reads each value from
 * the host and assigns it through its setter, and each setter notifies only on a real change.
 * Precision also drives DecimalStringFormat, a .NET custom numeric format with one '0' per decimal
 * place. The Unit getter falls back to reading INSUNITS directly for as long as no unit has been
 * stored.
 */
using System.Drawing;
using DalreLor;
using Color = System.Drawing.Color;

namespace SolriNia.BRAVATEC.VMs {
    public class DocumentSettingsVM : BaseVM {
        public const string NameOfPrecision = "Precision";
        public const string NameOfUnit = "Unit";
        public const string NameOfIsUnitImperial = "IsUnitImperial";
        public const string NameOfFormat = "Format";
        public const string NameOfBackgroundColor = "BackgroundColor";
        public const string NameOfDecimalStringFormat = "DecimalStringFormat";

        static readonly DocumentSettingsVM _Instance = new DocumentSettingsVM();

        int _Precision;
        string _DecimalStringFormat = string.Empty;
        lUnit _Unit = lUnit.lUnitUndefined;
        bool _IsUnitImperial;
        lFormat _Format = lFormat.lFormatMin;
        Color _BackgroundColor = Color.White;

        private DocumentSettingsVM() {
            _Precision = 2;
            // The constructor writes fields, not properties, so the format is built here by hand:
            // precision 2 gives "0.00".
            _DecimalStringFormat = string.Format( "0.{0}", new string( '0', _Precision ) );
        }
        public static DocumentSettingsVM Instance {
            get {
                return _Instance;
            }
        }
        public void Update() {
            Unit = Main.acadUnitGet();
            // The unit is queried from the host a second time here rather than reusing the value
            // just stored in Unit.
            IsUnitImperial = Main.acad_unit_imperial( Main.acadUnitGet() );
            Format = Main.lunits();
            Precision = GetCurrentPrecision();
            // The host's background color integer is treated as an OLE color and converted with
            // ColorTranslator.FromOle.
            BackgroundColor = ColorTranslator.FromOle( AppPtr.BgColor() );
        }

        private int GetCurrentPrecision() {
            int precision = 2;
            // If LUPREC does not parse, TryParse resets precision to 0, not to the preset 2. That
            // then yields the format "0.".
            int.TryParse( Main.acadGetVar( "LUPREC" ).ToString(), out precision );
            return precision;
        }

        public int Precision {
            get {
                return _Precision;
            }
            set {
                if( _Precision != value ) {
                    _Precision = value;
                    // The format is rebuilt before the Precision notification, so listeners
                    // reacting to it already see the matching format. For example, 4 gives
                    // "0.0000". A negative value makes the string constructor throw after
                    // _Precision has already been stored.
                    DecimalStringFormat = string.Format( "0.{0}", new string( '0', _Precision ) );
                    NotifyPropertyChanged( NameOfPrecision );
                }
            }
        }

        public string DecimalStringFormat {
            get { return _DecimalStringFormat; }
            set {
                if( _DecimalStringFormat != value ) {
                    _DecimalStringFormat = value;
                    NotifyPropertyChanged( NameOfDecimalStringFormat );
                }
            }
        }

        public lUnit Unit {
            get {
                // While _Unit is still lUnitUndefined, nothing is cached and each read re-queries
                // INSUNITS. The parsed integer is cast to lUnit without checking that it is a
                // defined member, and text that does not parse yields lUnitDecimal.
                if( _Unit == lUnit.lUnitUndefined ) {
                    int returnValue;
                    if( int.TryParse( Main.acadGetVar( "INSUNITS" ).ToString(), out returnValue ) ) {
                        var unit = (lUnit)returnValue;
                        return unit;
                    }
                    return lUnit.lUnitDecimal;
                }
                return _Unit;
            }
            set {
                if( _Unit != value ) {
                    _Unit = value;
                    NotifyPropertyChanged( NameOfUnit );
                }
            }
        }
        public bool IsUnitImperial {
            get {
                return _IsUnitImperial;
            }
            set {
                if( _IsUnitImperial != value ) {
                    _IsUnitImperial = value;
                    NotifyPropertyChanged( NameOfIsUnitImperial );
                }
            }
        }
        public lFormat Format {
            get {
                return _Format;
            }
            set {
                if( _Format != value ) {
                    _Format = value;
                    NotifyPropertyChanged( NameOfFormat );
                }
            }
        }
        public Color BackgroundColor {
            get { return _BackgroundColor; }
            set {
                if( _BackgroundColor != value ) {
                    _BackgroundColor = value;
                    NotifyPropertyChanged( NameOfBackgroundColor );
                }
            }
        }
    }
}
