/*
 * A solid item that uses one bit list both as its short-label bits and as its type-property bits.
 * Its preview bitmap is generated by GdxPreviewImage from the item and the given options.
 */
using System.Collections.Generic;
using System.Drawing;
using DalreLor;

namespace SolriNia.Models.AthProject
{
	/// <summary>
	/// Volumenkoerper
	/// </summary>
	public class Solid : Item
	{
		//!< Bezeichnung (Bit 1) ist zugleich Kurzbeschriftung und Typmerkmal
		static private readonly int[] _LabelBitsShort = { 1 };

		public Solid(Ename build, bool solidBinding)
			: base(build, solidBinding)
		{ }

		protected override IList<int> GetLabelBitsShort()
		{
			return (_LabelBitsShort);
		}

		protected override IList<int> GetTypePropBits()
		{
			return (_LabelBitsShort);
		}

		public override Bitmap GetPreview(PreviewOptions options)
		{
			return (GdxPreviewImage.GeneratePreview(this, options));
		}
	}
}
