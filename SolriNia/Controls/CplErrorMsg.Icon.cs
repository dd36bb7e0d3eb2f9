using System.Windows.Forms;

namespace SolriNia.Controls
{
	public partial class CplErrorMsg
	{
		// das Warnsymbol vor dem Text (die Dialoge blenden es ein und aus)
		public PictureBox error_pb
		{
			get { return m_icon; }
		}
	}
}
