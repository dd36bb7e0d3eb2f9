using System.Drawing;
using SolriNia.Models.AthProject;

namespace SolriNia
{
	/// <summary>
	/// Vorschaubild eines Eintrags des Projektbaums. Stand-in: das Zeichnen der Vorschau ist
	/// Sache des Grafikkerns (Gdx-Anzeigeliste), der hier nicht nachgebaut ist; GeneratePreview
	/// liefert daher kein Bild, und ProjectObserver.GetPreview nimmt die Ansicht aus der Zeichnung
	/// (IScene3D.GetSnapshot).
	/// </summary>
	public static class GdxPreviewImage
	{
		public static Bitmap GeneratePreview(Item item, PreviewOptions options)
		{
			return null;
		}
	}
}
