/*
 * DlgEnv holds dialog settings, defaulting to decimal number format and a zero parent handle;
 * DlgEnvMatTree adds two flags and two string lists.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Bravatec;

namespace DalreLor
{
	public class DlgEnv
	{
		public lFormat numberFormat;

		public string lang;

		public string helpFile;

		public string helpTopic;

		public long hWndParent;

		public DlgEnv()
		{
			hWndParent = 0L;
			numberFormat = lFormat.kDecimal;
		}
	}
	public class DlgEnvMatTree : DlgEnv
	{
		public bool bAll;

		public bool bFull;

		public string[] phys;

		public string[] filter;
	}
}
