namespace SolriNia.Models.AthProject
{
	/// <summary>
	/// Eine Eigenschaft eines Eintrags fuer die Anzeige: Bezeichnung und Text.
	/// </summary>
	public class ItemDataProp
	{
		public string Name { get; set; }
		public string Value { get; set; }
	}
}
