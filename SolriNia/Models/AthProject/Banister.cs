/*
 * Banister is an Item variant that feeds fixed bit lists to the base class. One list holds the
 * property bits read by UpdatePropsFrom, and two hold the label bits used by Label and LabelShort.
 * Its preview comes from GdxPreviewImage. The arrays are static and shared by every instance, and
 * each value equals a member of the private PropType enum.
 */
using System.Collections.Generic;
using System.Drawing;
using DalreLor;
using SolriNia.Models.AthProject.Interfaces;


namespace SolriNia.Models.AthProject
{
	public class Banister : Item
	{
		/// <summary>
		/// Each member is a distinct power of two, so members can be summed into one mask, as
		/// CreateLabel does with the label lists.
		/// </summary>
		private enum PropType
		{
			Bezeichnung = 1,
			_NotUsed2 = 2,
			Mass = 4,
			_NotUsed8 = 8,
			_NotUsed16 = 16,
			Position = 32,
			Auftrag = 64,
			Stabzahl = 128,
			Licht_Achs = 256,
			Masseinheit = 512,
			Praefix = 1024,
			Suffix = 2048,
			einzeilig = 4096,
			Artikel = 8192,
			Anzahl = 16384,
			Profilbez = 32768,
			zweisprachig = 65536,
			Teilauftrag = 131072,
			Angebot = 262144,
			Gewicht = 524288,
			Flaeche = 1048576,
			Oberflaeche = 2097152,
			Beschichtung = 4194304,
			Gruppe = 8388608,
			_NotUsed16777216 = 16777216,

			Zusatztext3 = 33554432,
			Zusatztext4 = 67108864,
			Zusatztext5 = 134217728,
			Zusatztext6 = 268435456,
		}

		/// <summary>
		/// UpdatePropsFrom walks this list in order, so DataProps entries appear in this sequence.
		/// </summary>
		private static readonly int[] _TypePropBits =
		{
			1,
			4,
			256,
			512,
			32768,
			1048576,
			2097152,
			4194304,
			1024,
			2048,
			33554432,
			67108864,
			134217728,
			268435456,
		};

		// --- ------------------------------------------------
		private static readonly int[] _LabelBitsDefault =
		{
			32,
			16384,
			32768,
		};

		/// <summary>
		/// Replaces TreeItem's default label bits for the full label.
		/// </summary>
		protected override int[] GetLabelBits()
		{
			return _LabelBitsDefault;
		}
		
		// --- ------------------------------------------------
		private static readonly int[] _LabelBitsShort =
		{
			32768,
		};
		
		protected override IList<int> GetLabelBitsShort()
		{
			return _LabelBitsShort;
		}
		
		protected override IList<int> GetTypePropBits()
		{
			return _TypePropBits;
		}

		// --- ------------------------------------------------
		public Banister (Ename build, bool solidBinding)
			: base(build, solidBinding)
		{}

		// --- ------------------------------------------------
		public override Bitmap GetPreview(PreviewOptions options)
		{
			return GdxPreviewImage.GeneratePreview(this, options);
		}
	}
}
