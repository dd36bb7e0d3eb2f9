namespace SolriNia.Models.AthProject
{
	//!< Ergebnis einer Auswahl im Projektbrowser
	public enum PBErrorStatus
	{
		Ok = 0,
		MissingScene,
		FailedSelection,
		NotInDatabase
	}

	//!< Ausgabearten eines Knotens (Listen und Dateien)
	public enum ExportType
	{
		exBAR, exBGR, exFSHEET, exISF, exITEM, exPANEL, exPIPE, exSHEET,
		exATH, exLOG, exWPF, exXHT
	}
}
