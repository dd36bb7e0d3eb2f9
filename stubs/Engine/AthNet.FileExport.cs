// Stand-in for the product's native bridge module (see AthNet.cs): the file exports of the project
// browser.
using DalreLor;
using SolriNia.Models.AthProject;

namespace SolriNia
{
	public static partial class Ath
	{
		//!< Ausgabe des Knotens "node" als Datei (ATH, LOG, WPF, XHT) in *BUILD* TARGET; der
		//!< Stand-in-Kern hat keine Ausgabe und meldet Misserfolg
		public static bool exportFile(Ename node, ExportType type)
		{
			return false;
		}
	}
}
