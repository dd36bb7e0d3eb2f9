/*
 * Validation rule that accepts text parsing as a double, optionally requiring it to be greater
 * than zero.
 */
using System.Globalization;
using System.Windows.Controls;

namespace SolriNia.BRAVATEC.Views.ValidationRules {

    internal class StringToFloatValidationRule : ValidationRule {
        

        public override ValidationResult Validate( object value, CultureInfo cultureInfo ) {
            double returnValue;

            // This TryParse overload uses the current culture, not the cultureInfo argument.
            if( double.TryParse( value.ToString(), out returnValue ) ) {
                switch( Rule ) {
                case FloatValidationRules.GreaterThanZero:
                    if( returnValue > 0 ) {
                        return new ValidationResult( true, null );
                    }
                    // Zero, negative numbers and NaN fall through to the failure result: "0" fails
                    // while "0.5" passes.
                    break;
                case FloatValidationRules.None:
                default:
                    // Any Rule other than GreaterThanZero accepts every parsable number.
                    return new ValidationResult( true, null );
                }
            }

            return new ValidationResult( false, "Can not validate " + value + " with the specified rule " + Rule + "!" );
        }

        public FloatValidationRules Rule { get; set; }
    }
}
