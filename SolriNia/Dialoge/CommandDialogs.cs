using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
	// Dialogs that AthCommands and Module1's ads_* functions open, in their plainest working form:
	// only the members their callers set; OK gives m_ret 1, Cancel 0 (CplForm).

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
		public ObjLibPieces()
		{
		}

		//!< (BarCsEditDlg) pieces of the object obj of type type, help topic topic
		public ObjLibPieces(string type, Ename obj, bool info, string topic)
		{
			m_helpTopic = topic;
		}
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

	//!< (ath_bar_job_export_dial)
	public class BarJobExportDlg : CplForm
	{
	}

	//!< (ath_bar_tagging_list_dial), (ath_bgr_list_dial), (ath_panel_tagging_list_dial): the object type listed
	public class BarTaggingListDlg : CplForm
	{
		public string m_obj_type;
	}

	//!< (ath_build_renumber_dial)
	public class BuildRenumberDlg : CplForm
	{
	}

	//!< (ath_mat_format_dial)
	public class MatFormatDlg : CplForm
	{
	}

	//!< (ath_mat_hatch_dial)
	public class MatHatchDlg : CplForm
	{
	}

	//!< (ath_mat_sys_phys_dial)
	public class MatSysPhysDlg : CplForm
	{
	}

	//!< (ath_norm_lock_dial)
	public class NormLockDlg : CplForm
	{
	}

	//!< (ath_obj_save_dial)
	public class ObjSaveDlg : CplForm
	{
	}

	//!< (ath_outline_dial)
	public class OutlineDlg : CplForm
	{
	}
}
