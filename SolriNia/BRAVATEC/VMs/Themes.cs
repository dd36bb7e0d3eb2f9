namespace SolriNia.BRAVATEC.VMs
{
    //!< Farbschema der Oberflaeche (Systemvariable ColorTheme: 0 dunkel, 1 hell)
    public enum Themes
    {
        Dark = 0,
        Light = 1
    }

    //!< Ergebnis der Pruefung eines Ordners (FolderPickerVM)
    public enum Errors
    {
        PathIsInvalid = 0,
        PathDoesNotExist,
        PathIsValid
    }
}
