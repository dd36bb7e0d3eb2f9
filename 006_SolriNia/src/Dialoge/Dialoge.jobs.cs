using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
	// Dialogs that AthCommands opens and that no file holds, in their plainest working form:
	// written from their callers, with only the members these set; OK gives m_ret 1, Cancel 0
	// (CplForm).

	//!< (ath_dim_pos_dial)
	public class DimPosDlg : CplForm
	{
	}

	//!< (ath_logi2_project_import_dial)
	public partial class Logi2ProjectImportDlg : CplForm
	{
	}

	//!< (ath_obj_lib_dial)
	public class ObjLibDlg : CplForm
	{
	}

	//!< (ath_obj_lib_pieces_dial "help topic")
	public class ObjLibPieces : CplForm
	{
	}

	//!< (ath_obj_lib_top_dial <ename>): the object the dialog is opened for
	public class ObjLibTopDlg : CplForm
	{
		public Ename obj;
	}

	//!< (ath_obj_restore_dial T|nil): the flag its caller passes
	public class ObjRestoreDlg : CplForm
	{
		public bool useDialog;
	}

	//!< (ath_opt_table_dial)
	public class OptTableDlg : CplForm
	{
	}
}
