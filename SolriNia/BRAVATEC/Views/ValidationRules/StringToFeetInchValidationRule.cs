/*
 * Validation rule that accepts text shaped as a feet or inches measurement, matched by regex.
 */
using System.Globalization;
using System.Windows.Controls;

namespace SolriNia.BRAVATEC.Views.ValidationRules {
    internal class StringToFeetInchValidationRule : ValidationRule {
        /// <summary>
        /// The ^ anchors only the feet branch and the $ anchors only the inches branch. So "12'"
        /// and "3 1/2\"" pass, and so do "12'6\"" and any text starting with digits and an
        /// apostrophe. Plain "12" fails.
        /// </summary>
        private const string FeetInchRegexPattern = "^(\\d+')|(((-?\\d+)?(\\s\\d+\\/)?\\d+)\")$";
        

        public override ValidationResult Validate( object value, CultureInfo cultureInfo ) {
            // The value is converted with ToString, so a null value throws.
            if( System.Text.RegularExpressions.Regex.IsMatch( value.ToString(), FeetInchRegexPattern ) ) {
                return new ValidationResult( true, null );
            }

            return new ValidationResult( false, "Can not validate " + value + "!" );
        }
    }
}
