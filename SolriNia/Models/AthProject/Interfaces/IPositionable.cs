namespace SolriNia.Models.AthProject.Interfaces
{
	/// <summary>
	/// Eine Position des Projekts: Positionsnummer, Artikelnummer, Anzahl und Gewicht.
	/// </summary>
	public interface IPositionable
	{
		string PosNumber { get; }
		string ItemNumber { get; set; }
		uint Count { get; set; }
		double Weight { get; }
	}
}
