namespace SolriNia.BRAVATEC.Views.ValidationRules
{
    //!< Pruefung einer Zahl (StringToFloatValidationRule)
    public enum FloatValidationRules
    {
        None,
        GreaterThanZero
    }
}
