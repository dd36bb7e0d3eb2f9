using DalreLor;

namespace SolriNia.Models.AthProject.Interfaces
{
	/// <summary>
	/// Aenderungen, die ein Eintrag des Projektbaums selbst in der Zeichnung ausloest
	/// (TreeItem.Init, Item.Count, Linear.Length).
	/// </summary>
	public interface IDBItemOperations
	{
		bool EditLen(Ename e, double value);
		bool EditCount(IPositionable pos, uint value);
	}
}
