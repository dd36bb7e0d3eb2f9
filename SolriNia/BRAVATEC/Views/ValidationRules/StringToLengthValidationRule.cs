/*
 * Validation rule for length input that picks its check from the shared drawing unit. Imperial and
 * architectural units accept either a positive number or feet/inch text, while every other unit
 * accepts only a positive number.
 */
using System.Globalization;
using System.Windows.Controls;
using SolriNia.BRAVATEC.VMs;

namespace SolriNia.BRAVATEC.Views.ValidationRules {
    internal class StringToLengthValidationRule : ValidationRule {
        ValidationRule floatValidator = new StringToFloatValidationRule { Rule = FloatValidationRules.GreaterThanZero };
        ValidationRule feetInchValidator = new StringToFeetInchValidationRule();
        

        public override ValidationResult Validate( object value, CultureInfo cultureInfo ) {
            // Reading Unit may query INSUNITS directly when DocumentSettingsVM has not stored a
            // unit yet.
            switch( DocumentSettingsVM.Instance.Unit ) {
            case DalreLor.lUnit.lUnitImperial:
            case DalreLor.lUnit.lUnitArchitectural:
                // Both checks run, and a passing number wins. Otherwise the feet/inch result is
                // returned, including its message. "2.5" passes as a number and "3'" passes as
                // feet. "-1" fails both and reports the feet/inch message.
                var floatValidationResult = floatValidator.Validate( value, cultureInfo );
                var feetInchValidationResult = feetInchValidator.Validate( value, cultureInfo );
                if( floatValidationResult.IsValid ) {
                    return floatValidationResult;
                }
                return feetInchValidationResult;
            default:
                // For all other units only numbers greater than zero are accepted.
                return floatValidator.Validate( value, cultureInfo );
            }
        }
    }
}
