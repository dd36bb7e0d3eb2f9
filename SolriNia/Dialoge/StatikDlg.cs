/*
 * Implements the beam-statics dialog, which works in one of two modes chosen by
 * m_current_statik.m_euler (0 selects bending, 1 selects buckling). Callers hand in a statik
 * object with SetStatik, attach a scene with SetScene, and read back the edited object and result
 * with getStatik and getResult. The report-item selection for each mode lives in an int array
 * whose entries hold a 1-based label index, a sign for checked or unchecked, and an offset above
 * 100 for a column break. InitOutput must fill the label arrays before setOutputList turns those
 * entries into rows of listView_Output. updateStatik copies the working object into the controls
 * and raises m_first while it repopulates them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DalreLor;

using SolriNia.Basics;
using SolriNia.Interfaces;
using SolriNia.Models.Static;

namespace SolriNia.Dialoge
{
	public partial class StatikDlg : CplForm
    {
        /// <summary>
        /// Attribute manager created with the key "STIK"; it is initialised here and is not read in
        /// this part of the class.
        /// </summary>
        AttributeMgr			_stikData = new AttributeMgr("STIK");

		/// <summary>
		/// Static, so both statik objects are shared by every instance of the dialog, and each new
		/// StatikDlg replaces them in its constructor.
		/// </summary>
		public static ATH_STD_Statik				m_statik;
		/// <summary>
		/// Working copy that the dialog edits. updateStatik pushes it into the controls, and
		/// getStatik hands it back to the caller.
		/// </summary>
		public static ATH_STD_Statik				m_current_statik;
        public ATH_INT_Structool    m_structool = new ATH_INT_Structool();


        /// <summary>
        /// Result object that getResult passes to the caller's setResult.
        /// </summary>
        private ATH_STD_Result      m_result = new ATH_STD_Result();
        private ATH_Draw_Statik_Gdx mygdx = new ATH_Draw_Statik_Gdx();
        private IScene3D  m_Scene3D = null;
        private MatMgr              m_matMgr = new MatMgr();
        private MatProp             m_matProp = new MatProp();
        /// <summary>
        /// Config file name; SetDefaultOutputGen passes it to Main.cfgGet together with stikname to
        /// look up stored output defaults.
        /// </summary>
        private string              filename = "*ATH_OBJ_PROP*";
        private string			    stikname = "*STIK*";

        public string               m_dwg_folder = "";
        /// <summary>
        /// Stays true until SetStatik supplies an existing object.
        /// </summary>
        public bool                 m_create = true;
        public bool                 m_dwg = false;
        public bool                 m_pdf = false;
        private bool                m_edit_mode_load;
        private bool                m_edit_mode_support;
        private bool                m_edit_mode_distributed;
        private bool                m_edit_mode_trapez;
        private bool                m_fav;
        private bool				m_update_mat = true;

        /// <summary>
        /// Raised while controls and the output list are being filled programmatically, and cleared
        /// again once filling ends.
        /// </summary>
        bool						m_first = true;
        private bool		        m_draw_grafik = true;
        private bool				m_compute_statik = true;
        bool				        m_support_cancel;
        bool						m_point_load_cancel;
        bool						m_trapez_load_cancel;
        bool						m_distributed_load_cancel;
        private int			        m_last_support = 0;
        private int			        m_last_load = 0;
        private int			        m_last_trapez_load = 0;
        private int			        m_last_distributed = 0;
        private int			        m_last_trapez = 0;
        public int			        m_last_verteilte_column;
        private int			        m_dlg_darstellung;
        private double		        m_last_old_data;
        private string		        m_load1 = "";
        private string		        m_load2 = "";
        private string		        m_load3 = "";
        private string		        m_load4 = "";
        private lUnit		        m_zeichnungseinheiten = lUnit.lUnitMm;
        private lUnit		        m_dlgeinheiten_laenge = lUnit.lUnitM;
        private lUnit		        m_dlgeinheiten_durchbiegung = lUnit.lUnitMm;
        private lUnit		        m_db_einheiten = lUnit.lUnitMm;
        private lUnit		        m_ergebnis_einheiten = lUnit.lUnitM;
        /// <summary>
        /// Number of bending report items. It starts at the array length of 19, but
        /// getGenOutputDataVorgaben may change it by ref.
        /// </summary>
        public int			        m_anzahl = 19;
        /// <summary>
        /// Bending report selection. Each entry is a 1-based index into m_ausgabeListe_string: a
        /// positive value means checked, a negative value means unchecked, and a magnitude above
        /// 100 marks a column break (for example, -105 is item 5, unchecked, starting a new
        /// column).
        /// </summary>
        public int[]		        m_ausgabeListe = new int[19];
        /// <summary>
        /// Display labels for the bending report items, indexed 0 to 18 and filled by
        /// initoutputBiegung.
        /// </summary>
        public string[]		        m_ausgabeListe_string = new string[19];

        /// <summary>
        /// Number of buckling report items. It matches the array length of 9 unless
        /// getGenOutputDataVorgaben changes it.
        /// </summary>
        public int			        m_anzahl_knickung = 9;
        /// <summary>
        /// Buckling report selection, using the same encoding as m_ausgabeListe but indexing
        /// m_ausgabeListe_knickung_string.
        /// </summary>
        public int[]		        m_ausgabeListe_knickung = new int[9];
        public string[]		        m_ausgabeListe_knickung_string = new string[9];
        /// <summary>
        /// Text shown in the first list column for an entry whose magnitude exceeds 100.
        /// </summary>
        public string               m_spaltenwechsel = "↩";
        private bool                m_output_is_set = false;
        private DataGridViewRow     m_support_row = null;
        private double              m_last_support_data;
        private double              m_last_force_data;
        private double              m_last_trapez_data;
        private double              m_last_verteilte_data;
		string						m_loaddauer = "";
		string						m_loadnutz = "";
		string						m_label_Sigma = "";
        private bool                b_international = true;
        private string              m_current_country = "";

        private System.ComponentModel.IContainer components;
        private SolriNia.Controls.CplDisplayImage cplDisplayImage1;
        private SolriNia.Controls.CplFlowLayoutForPopup cplFlowLayoutForPopup1;
        private SolriNia.Controls.CplModalPopup cplModalPopup1;
        private SolriNia.Controls.CplModalPopup cplModalPopup2;
        private System.Windows.Forms.Label label_balken_laenge;
        private SolriNia.Controls.cplTextBox TextBox_Bar_Laenge;
        private System.Windows.Forms.Button btn_mat_tree;
        private System.Windows.Forms.Label Label_B_Wx;
        private System.Windows.Forms.Button button_definiere_laenge;
        private SolriNia.Controls.cplTextBox TextBoxMat_emodul;
        private System.Windows.Forms.Button button_B_Querschnitt;
        private System.Windows.Forms.Label Label_B_Ix;
        private System.Windows.Forms.Label Label_B_Sigma;
        private System.Windows.Forms.Label lbl_mat;
        private System.Windows.Forms.Label Label_E_modul;
        private SolriNia.Controls.cplTextBox TextBoxMatSigma;
        private SolriNia.Controls.cplTextBox cplTextBox_Ix;
        private SolriNia.Controls.cplTextBox cplTextBox_Wx;
        private SolriNia.Controls.cplTextBox TextBoxBar_Laenge;
        private SolriNia.Controls.cplTextBox TextBoxMatEmodul;
        private SolriNia.Controls.cplTextBox TextBoxMatSigmazul;
        private System.Windows.Forms.Label label_result_Ix;
        private System.Windows.Forms.Label label_Result_wx;
        private SolriNia.Controls.CplModalPopup cplModalPopup4;
        private SolriNia.Controls.AthFavoritCtrl athFavoritCtrl1;
        private SolriNia.Controls.CplTabControl cplTabControl1_Ergebnis;
        private System.Windows.Forms.TabPage tabPage_Ergebnis;
        private System.Windows.Forms.TabPage tabPage_Ausgabe;
        private SolriNia.Controls.CplDataGridView cplDataGridView1_Load;
        private SolriNia.Controls.CplDataGridView cplDataGridView1_Support;
        private System.Windows.Forms.Button button_stuetze_dazu;
        private System.Windows.Forms.Button button_L_Punnktlastdazu;
        private SolriNia.Controls.CplDataGridView cplDataGridView1_Verteilte;
        private System.Windows.Forms.Button button_L_Verteilte_dazu;
        private System.Windows.Forms.Button button_Vorgabe_speichern;
        private System.Windows.Forms.Button button_Vorgabe_entfernen;
        private System.Windows.Forms.Button button_stuetze_loeschen;
        private System.Windows.Forms.Button button_verteilte_loeschen;
        private System.Windows.Forms.Button button_Point_loeschen;
        private System.Windows.Forms.ListView listView_Output;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button_spaltenwechsel_ein_aus;
        private SolriNia.Controls.CplModalPopup cplModalPopup3;
        private System.Windows.Forms.Label label_Lastfallbezeichnung;
        private SolriNia.Controls.cplTextBox cplTextBox_sicherheit_Knickung;
        private SolriNia.Controls.cplTextBox cplTextBox_sicherheit_Nutzbelastung;
        private SolriNia.Controls.cplTextBox cplTextBox_sicherheit_Dauerbelastung;
        private SolriNia.Controls.cplTextBox cplTextBox_sicherheit_material;
        private SolriNia.Controls.cplTextBox cplTextBox_max_Durchbiegung_cantilever;
        private SolriNia.Controls.cplTextBox cplTextBox_max_Durchbiegung_beam;
        private System.Windows.Forms.Label label_Live_load_safety;
        private System.Windows.Forms.Label label_Deadload_safety;
        private SolriNia.Controls.CplModalPopup cplModalPopup5;
        private System.Windows.Forms.Label label_Knick_safety;
        private System.Windows.Forms.Label label_material_sicherheit;
        private System.Windows.Forms.Label label_Durchbiegung_Konsole;
        private System.Windows.Forms.Label label_Balken_durchbiegung;
        private System.Windows.Forms.GroupBox groupBox_Durchbiegung_Parameter;
        private System.Windows.Forms.GroupBox groupBox_Sicherheitsfaktoren;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_durchbiegung_l;
        private System.Windows.Forms.GroupBox groupBox_Ergebnis_ix;
        private SolriNia.Controls.CplDataGridView cplDataGridView_Results;
        private System.Windows.Forms.PictureBox pictureBox2_ok;
        private System.Windows.Forms.PictureBox pictureBox2_error;
        private System.Windows.Forms.PictureBox pictureBox1_ok;
        private System.Windows.Forms.PictureBox pictureBox1_error;
        private System.Windows.Forms.Label label1_ix_auslastung;
        private SolriNia.Controls.CplLabelTextBox cplLabelTextBox1_Wx_zul;
        private SolriNia.Controls.CplLabelTextBox cplLabelTextBox1_Ix_zul;
        private SolriNia.Controls.cplTextBox cplTextBox_Result_Wx_mind;
        private SolriNia.Controls.cplTextBox cplTextBox_Result_Wx_eingabe;
        private System.Windows.Forms.Label label_Result_Ix_mind;
        private System.Windows.Forms.Label label_Result_Ix_Eingabe;
        private SolriNia.Controls.cplTextBox cplTextBox_Result_Ix_eingabe;
        private SolriNia.Controls.cplTextBox cplTextBox_Result_Ix_mind;
        private SolriNia.Controls.CplDataGridView cplDataGridView_Ix_Wx;
        private SolriNia.Controls.CplDataGridView cplDataGridView_Stress;
        private System.Windows.Forms.Button button_set_Gebrauchstauglichkeit;
        private System.Windows.Forms.Button button_set_tragfaehigkeit;
        private SolriNia.Controls.CplModalPopup cplModalPopup6;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private SolriNia.Controls.CplDataGridView cplDataGridView1_Trapezlasten;
        private System.Windows.Forms.Label label_wx_einheit;
        private System.Windows.Forms.Label label_ix_einheit;
        private System.Windows.Forms.Label label_sigma_einheit;
        private System.Windows.Forms.Label label_emodul_einheit;
        private System.Windows.Forms.RadioButton radioButton2_statik;
        private System.Windows.Forms.RadioButton radioButton1_statik;
        private System.Windows.Forms.GroupBox groupBox1_Berechne;
        private System.Windows.Forms.Label label_Querschnitt;
        private System.Windows.Forms.Label label_lambda0;
        private SolriNia.Controls.cplTextBox cplTextBox_lambda0;
        private SolriNia.Controls.CplLabelEditButton btn_label_edit;
        private System.Windows.Forms.Label label_lastfall;

        /************************************************************/
        /*  Konstruktor                                             */
        /************************************************************/


        public StatikDlg()
        {
            // The designer controls must exist before m_isInitialized is set and before any other
            // method touches a grid or the list view.
            InitializeComponent();

			m_isInitialized = true;
            // Replaces the shared static objects, so a statik set on an earlier dialog instance is
            // discarded here.
            m_statik = new ATH_STD_Statik();
            m_current_statik = new ATH_STD_Statik();
		}

        /************************************************************/
        /*  Funktionen fuer den externen Zugriff                    */
        /*  zum Setzen (Statik) und Holen (Getstatik)               */
        /*  sowie Zuweisung der Scene                               */
        /************************************************************/

        public void SetStatik(ATH_STD_Statik statik)
        {
            // Hands the same source to set on both the master and the working object, so an edit
            // session starts from identical data.
            m_statik.set(statik);
            m_current_statik.set(statik);
            // Marks the dialog as editing an existing statik rather than creating a new one.
            m_create = false;
        }

        public void setTextColor(int red, int green, int blue)
        {
        }

        /// <summary>
        /// Calls set on the object the caller passes in, so the caller must supply an existing,
        /// non-null instance to receive the working copy.
        /// </summary>
        public void getStatik(ref ATH_STD_Statik statik)
        {
            statik.set(m_current_statik);
        }

        public void getResult(ref ATH_STD_Result aresult)
        {
            aresult.setResult(m_result);
        }

        public void SetScene(IScene3D Scene3D)
        {
            m_Scene3D = Scene3D;
        }

        /// <summary>
        /// Copies a caller-supplied selection into the array of the current mode. Only the first
        /// min(count, input length) entries are copied, and any remaining entries keep their
        /// previous values; for example, a 5-element input in bending mode overwrites entries 0 to
        /// 4 of the 19.
        /// </summary>
        public void SetOutput(int[] l_ausgabe)
        {
            // Records that an explicit selection has been supplied.
            m_output_is_set = true;

            int l_anzahl;
            int i;

            // The mode is read at call time, so the mode must be set on m_current_statik before
            // this call for the input to reach the correct array.
            if (m_current_statik.m_euler == 1)
            {
                l_anzahl = m_anzahl_knickung;
                if (l_anzahl > l_ausgabe.GetLength(0))
                {
                    l_anzahl = l_ausgabe.GetLength(0);
                }
                for (i = 0; i < l_anzahl; i++)
                {
                    // Always true here because the loop bound is already capped to the input
                    // length.
                    if (l_ausgabe.GetLength(0) > i)
                    {
                        m_ausgabeListe_knickung[i] = l_ausgabe[i];
                    }
                }
            }
            else
            {
                int l_anzahl2 = m_anzahl;

                if (l_anzahl2 > l_ausgabe.GetLength(0))
                {
                    l_anzahl2 = l_ausgabe.GetLength(0);
                }

                for (i = 0; i < l_anzahl2; i++)
                {
                    if (l_ausgabe.GetLength(0) > i)
                    {
                        m_ausgabeListe[i] = l_ausgabe[i];
                    }
                }
            }
        }

		/// <summary>
		/// Loads stored output defaults from the configuration entry and falls back to the built-in
		/// defaults when that entry is absent; in either case it re-renders the list.
		/// </summary>
		public void SetDefaultOutputGen()
		{
			DataItem default_struc_item = Main.cfgGet(filename, stikname);

			if (default_struc_item != null)
            {
				// The "GEN" sub-item of the stored entry holds the generic output selection.
				DataKey key = new DataKey("GEN");
				DataItem item_struc = default_struc_item.get(key);
				ATH_INT_Structool structool = new ATH_INT_Structool();

				if (m_current_statik.m_euler == 0)
				{
					// Fills both the array and its count by ref, so m_anzahl may change here.
					structool.getGenOutputDataVorgaben(item_struc, ref m_ausgabeListe, ref m_anzahl);
				}
				else
				{
					structool.getGenOutputDataVorgaben(item_struc, ref m_ausgabeListe_knickung, ref m_anzahl_knickung);
				}
				setOutputList();
			}
			else
			{
				// With no stored configuration, the hard-coded defaults of the current mode are
				// used.
				SetDefaultOutput();
				setOutputList();
			}
		}
	

        /// <summary>
        /// Dispatches on the mode flag: 1 selects buckling and any other value selects bending.
        /// </summary>
        public void SetDefaultOutput()
        {
            if (m_current_statik.m_euler == 1)
            {
                SetDefaultOutputKnickung();
            }
            else
            {
                SetDefaultOutputBiegung();
            }
        }

        /// <summary>
        /// Writes all 19 entries in display order. Each value is a 1-based index into
        /// m_ausgabeListe_string; for example, the leading 1 shows label 0 first, and 14 shows
        /// label 13 second.
        /// </summary>
        public void SetDefaultOutputBiegung()
        {
            int i = 0;
			m_ausgabeListe[i] = 1;					       i++;
            m_ausgabeListe[i] = 14;					       i++;
            m_ausgabeListe[i] = 15;				       i++;
            m_ausgabeListe[i] = 16;				       i++;
            m_ausgabeListe[i] = 17;					       i++;
            m_ausgabeListe[i] = 18;					     i++;
            m_ausgabeListe[i] = 19;				      i++;
            // 104 is above 100, so setOutputListBiegung shows item 4 (label index 3) with the
            // column-break marker and stores it back as 4.
            m_ausgabeListe[i] = 104;					              i++;
            m_ausgabeListe[i] = 9;					        i++;
            m_ausgabeListe[i] = 2;						          i++;
            m_ausgabeListe[i] = 10;					          i++;
            m_ausgabeListe[i] = 3;					        i++;
            m_ausgabeListe[i] = 5;					          i++;
            m_ausgabeListe[i] = 6;						          i++;
            m_ausgabeListe[i] = 7;			          i++;
            m_ausgabeListe[i] = 8;	i++;
            m_ausgabeListe[i] = 12;	i++;
            m_ausgabeListe[i] = 13;	i++;
            // The last entry fills index 18, so the array is completely filled and the renderer's
            // zero-replacement step has nothing to change.
            m_ausgabeListe[i] = 11;
			}

        /// <summary>
        /// Builds the identity order 1..m_anzahl_knickung, which shows every buckling item,
        /// checked, with no column breaks.
        /// </summary>
        public void SetDefaultOutputKnickung()
        {
            for (int i = 0; i < m_anzahl_knickung; i++)
            {
                m_ausgabeListe_knickung[i] = i + 1;
            }
        }

        /// <summary>
        /// Unlike SetOutput, this ignores the mode flag and always writes to the buckling array. It
        /// copies up to the array length, so extra input entries are dropped.
        /// </summary>
        public void SetOutputKnickung(int[] l_ausgabe)
        {
            m_output_is_set = true;
            for (int i = 0; i < l_ausgabe.GetLength(0); i++)
            {
                if (m_ausgabeListe_knickung.GetLength(0) > i)
                {
                    m_ausgabeListe_knickung[i] = l_ausgabe[i];
                }
            }
        }

		/// <summary>
		/// Sets the four bending result-grid headers, so cplDataGridView_Results must already have
		/// at least four columns.
		/// </summary>
		public void setResultHeaderBiegung()
		{
			string url = "";
			string unit = "";
			string umatext = "";
			string output = "";

			umatext = Main.msgGet("ATH_FS_STATIK_158", "Vorhanden");
			url = Main.msgGet("ATH_FS_STATIK_051", "Durchbiegung");
			unit = "mm";
			// In display mode 1 the deflection header is shown without a unit suffix.
			if (m_dlg_darstellung == 1)
			{
				output = url;
			}
			else
			{
				// In any other display mode the unit is appended in brackets on the same line.
				getUnitString(url, unit, ref output, false);
			}
			cplDataGridView_Results.Columns[0].HeaderText = output;
			cplDataGridView_Results.Columns[1].HeaderText = umatext;

			umatext = Main.msgGet("ATH_FS_STATIK_159", "Zulässig");
			unit = "mm";
			cplDataGridView_Results.Columns[2].HeaderText = umatext;

			umatext = Main.msgGet("ATH_FS_STATIK_163", "Auslastung in %");
			cplDataGridView_Results.Columns[3].HeaderText = umatext;
		}

        /// <summary>
        /// Reuses the same four result columns for buckling: slenderness, the existing lambda,
        /// lambda 0, and their ratio.
        /// </summary>
        public void setResultHeaderKnickung()
        {
            string lambda = Main.msgGet("ATH_FS_STATIK_151", "Lambda");
            string vorh_lambda = Main.msgGet("ATH_FS_STATIK_205", "vorh. Lambda");
            string schlankheit = Main.msgGet("ATH_FS_STATIK_204", "Schlankheit");

            cplDataGridView_Results.Columns[0].HeaderText = schlankheit;
            cplDataGridView_Results.Columns[2].HeaderText = lambda+ " 0";
            cplDataGridView_Results.Columns[1].HeaderText = vorh_lambda;
			cplDataGridView_Results.Columns[3].HeaderText = vorh_lambda + " /" + lambda + "0";
		}


        /// <summary>
        /// Combines a caption with its unit text, which is resolved through getUnit. For example,
        /// next_row set to false gives "caption [unit]", and true puts the bracketed unit on a
        /// second line.
        /// </summary>
        public void getUnitString(string input, string unit, ref string output, bool next_row)
        {
            string utext = "";

            // Display mode 1 suppresses the suffix only for the unit "m"; every other unit still
            // gets its brackets.
            if (m_dlg_darstellung == 1)
            {
                if (unit == "m")
                {
                    output = input;
                    return;
                }
            }

            getUnit(unit, ref utext);
            if (next_row)
            {
                output = input + "\n[" + utext + "]";
            }
            else
            {
                output = input + " [" + utext + "]";
            }
        }

        /// <summary>
        /// Shows the given prefix followed by each selection entry, separated by "|". For example,
        /// the prefix "X" with the bending defaults gives "X|1|14|15|...".
        /// </summary>
        public void ShowMessageDefaultOutput(string output)
        {
            string ausgabe = output;

            if (m_current_statik.m_euler == 0)
            {
                // Iterates by the stored count rather than the array length, so a count larger
                // than the array would index past its end.
                for (int i = 0; i < m_anzahl; i++)
                {
                    ausgabe = ausgabe + "|" + m_ausgabeListe[i].ToString();
                }
            }
            else
            {
                for (int i = 0; i < m_anzahl_knickung; i++)
                {
                    ausgabe = ausgabe + "|" + m_ausgabeListe_knickung[i].ToString();
                }
            }
            System.Windows.Forms.MessageBox.Show(ausgabe);
        }

        /// <summary>
        /// Derives the reference slenderness from the material label. The first matching substring
        /// wins, and a label that matches none leaves lambda0 unchanged.
        /// </summary>
        public void computeLambda(string label, double emodul, ref double lambda0)
        {
            double sigmaf = 0.0;

            if (label.IndexOf("S235") >= 0)
            {
                sigmaf = 235;
            }
            else if (label.IndexOf("S355") >= 0)
            {
                sigmaf = 355;
            }
            else if (label.IndexOf("1.4301") >= 0)
            {
                sigmaf = 235;
            }
            else if (label.IndexOf("1.4404") >= 0)
            {
                sigmaf = 190;
            }
            else if (label.IndexOf("1.4541") >= 0)
            {
                sigmaf = 190;
            }
            else if (label.IndexOf("1.4571") >= 0)
            {
                sigmaf = 190;
            }
			else if (label.IndexOf("Nadelholz") >= 0)
			   {
				// For these two materials lambda0 is set directly, and because sigmaf stays 0 the
				// formula below is skipped.
				lambda0 = 100;
			}   

            else if (label.IndexOf("Aluminium") >= 0)
            {
                lambda0 = 110;	
            }
            // Worked example: for an S235 label with emodul 210000, 210000 / (800 × 235) ≈ 1.117,
            // its square root is ≈ 1.057, and multiplying by π gives lambda0 ≈ 3.32.
            if (sigmaf > 0)
            {
                lambda0 = System.Math.PI * System.Math.Sqrt(emodul / (800.0 * sigmaf));
            }

        }

        /// <summary>
        /// Rebuilds listView_Output from the selection array of the current mode.
        /// </summary>
        public void setOutputList()
        {
            if (m_current_statik.m_euler == 1)
            {
                setOutputListKnickung();
            }
            else
            {
                setOutputListBiegung();
            }
        }

        /// <summary>
        /// Clears the list view and adds one row per buckling selection entry, with the
        /// column-break marker in the first column and the label as a sub-item.
        /// </summary>
        public void setOutputListKnickung()
        {
            // Raised while rows are added and their Checked state is set, and cleared when the
            // rebuild finishes.
            m_first = true;

            while (listView_Output.Items.Count > 0)
            {
                listView_Output.Items[0].Remove();
            }

            int j = 0;

            // A zero entry is replaced by its own position plus 1, so a never-filled array renders
            // as the identity order.
            if (m_ausgabeListe_knickung.GetLength(0) > 0)
            {
                for (int i = 0; i < m_ausgabeListe_knickung.GetLength(0); i++)
                {
                    if (m_ausgabeListe_knickung[i] == 0)
                    {
                        m_ausgabeListe_knickung[i] = i + 1;
                    }
                }
            }

            for (int j3 = 0; j3 < m_ausgabeListe_knickung.GetLength(0); j3++)
            {
                string spalte = "";
                bool liste_gefuellt = true;

                if (liste_gefuellt)
                {
                    // The marker is chosen from the raw magnitude, before the 100 offset is
                    // removed below.
                    if (System.Math.Abs(m_ausgabeListe_knickung[j3]) > 100)
                    {
                        spalte = m_spaltenwechsel;
                    }
                    else
                    {
                        spalte = " ";
                    }
                    System.Windows.Forms.ListViewItem itemDemo = listView_Output.Items.Add(new ListViewItem(spalte));
                    if (m_ausgabeListe_knickung[j3] > 0)
                    {
                        if (m_ausgabeListe_knickung[j3] > 100)
                        {
                            // Writes the entry back without the offset, so after one render the
                            // array no longer carries the column-break marker for this item.
                            m_ausgabeListe_knickung[j3] = m_ausgabeListe_knickung[j3] - 100;
                        }
                        j = m_ausgabeListe_knickung[j3] - 1;
                    }
                    else
                    {
                        if (System.Math.Abs(m_ausgabeListe_knickung[j3]) > 100)
                        {
                            // For an unchecked entry the offset is removed toward zero; for
                            // example, -105 becomes -5 and gives j = 4.
                            m_ausgabeListe_knickung[j3] = m_ausgabeListe_knickung[j3] + 100;
                        }
                        j = System.Math.Abs(m_ausgabeListe_knickung[j3]) - 1;
                    }


                    // The row is always added, but the label and Checked state are applied only
                    // when the index is in range and the label is non-empty.
                    if (j >= 0 && j < m_ausgabeListe_knickung.GetLength(0))
                    {
                        if (m_ausgabeListe_knickung_string[j].Length > 0)
                        {
                            itemDemo.SubItems.Add(m_ausgabeListe_knickung_string[j]);
                            if (m_ausgabeListe_knickung[j3] > 0)
                            {
                                itemDemo.Checked = true;
                            }
                            else
                            {
                                itemDemo.Checked = false;
                            }
                        }
                    }
                }
            }
            m_first = false;
        }

        /// <summary>
        /// Performs the same rebuild as setOutputListKnickung, but on the bending array and its
        /// labels.
        /// </summary>
        public void setOutputListBiegung()
        {
            m_first = true;

            while (listView_Output.Items.Count > 0)
            {
                listView_Output.Items[0].Remove();
            }

            int j = 0;

            // Zero entries become position plus 1, so a fresh array shows items 1 to 19 in order.
            if (m_ausgabeListe.GetLength(0) > 0)
            {
                for (int i = 0; i < m_ausgabeListe.GetLength(0); i++)
                {
                    if (m_ausgabeListe[i] == 0)
                    {
                        m_ausgabeListe[i] = i + 1;
                    }
                }
            }

            for (int j3 = 0; j3 < m_ausgabeListe.GetLength(0); j3++)
            {
                string spalte = "";
                bool liste_gefuellt = true;

                if (liste_gefuellt)
                {
                    // Worked example: 104 gives the marker, is then stored as 4, and yields j = 3,
                    // so the row shows label 3, checked.
                    if (System.Math.Abs(m_ausgabeListe[j3]) > 100)
                    {
                        spalte = m_spaltenwechsel;
                    }
                    else
                    {
                        spalte = " ";
                    }
                    System.Windows.Forms.ListViewItem itemDemo = listView_Output.Items.Add(new ListViewItem(spalte));
                    if (m_ausgabeListe[j3] > 0)
                    {
                        if (m_ausgabeListe[j3] > 100)
                        {
                            m_ausgabeListe[j3] = m_ausgabeListe[j3] - 100;
                        }
                        j = m_ausgabeListe[j3] - 1;

                    }
                    else
                    {
                        // For a negative entry below -100, adding 100 strips the break offset
                        // while keeping the sign, which still means unchecked.
                        if (System.Math.Abs(m_ausgabeListe[j3]) > 100)
                        {
                            m_ausgabeListe[j3] = m_ausgabeListe[j3] + 100;
                        }

                        j = System.Math.Abs(m_ausgabeListe[j3]) - 1;
                    }

                    // Both arrays have 19 elements, so any j in range here is also a valid label
                    // index.
                    if (j >= 0 && j < m_ausgabeListe.GetLength(0))
                    {
                        if (m_ausgabeListe_string[j].Length > 0)
                        {
                            itemDemo.SubItems.Add(m_ausgabeListe_string[j]);
                            if (m_ausgabeListe[j3] > 0)
                            {
                                itemDemo.Checked = true;
                            }
                            else
                            {
                                itemDemo.Checked = false;
                            }
                        }
                    }
                }
            }
            m_first = false;
        }


        /************************************************************/
        /*  Update Funktion fuer das Statik-Formular                */
        /*  um Aenderungen am Statik-Objekt in die GUI zu pumpen    */
        /************************************************************/

        void updateStatik()
        {
            // Raised while values are pushed into the controls programmatically.
            m_first = true;

			string country = "";
			Main.cfgGet("_COUNTRY", ref country);
			// The load-case caption is resolved for the country read from configuration at this
			// moment.
			label_lastfall.Text = Main.bezGet(m_current_statik.m_lastfall_label, country);

			// The radio buttons follow the mode flag: 0 selects bending, and any other value
			// selects buckling.
			if (m_current_statik.m_euler == 0)
            {
                this.radioButton1_statik.Checked = true;
            }
            else
            {
                this.radioButton2_statik.Checked = true;
            }

            cplTextBox_max_Durchbiegung_beam.setVal( m_current_statik.m_max_durchbiegung_balken );
            cplTextBox_max_Durchbiegung_cantilever.setVal( m_current_statik.m_max_durchbiegung_konsole );
            cplTextBox_sicherheit_material.setVal( m_current_statik.m_material_sicherheit );
            cplTextBox_sicherheit_Dauerbelastung.setVal( m_current_statik.m_dz_sicherheit );
            cplTextBox_sicherheit_Nutzbelastung.setVal( m_current_statik.m_nz_sicherheit );
            TextBox_Bar_Laenge.setVal( m_current_statik.m_laenge );

            // Stays false until the end of this method.
            m_update_mat = false;

            // The output list is rebuilt here only when m_fav is set.
            if (m_fav)
            {
                setOutputList();
            }

            // Reset to true before each step because the called methods may clear it.
            m_first = true;

	        setMaterial();
            m_first = true;
            setCrossSection();
            m_first = true;

            // Resets the drawing helper's active element before the full recalculation.
            mygdx.setAktiv(0, 0);

            // Support edit mode is switched off for the DoAll(3) call and then restored, so the
            // recalculation does not run in support-editing mode and the user's mode is kept.
            bool t_save_edit_mode = m_edit_mode_support;
            m_edit_mode_support = false;
            // Cleared before DoAll so that the recalculation runs as an ordinary, non-initial
            // update.
            m_first = false;
            DoAll(3);
            m_edit_mode_support = t_save_edit_mode;

            // Drawing comes after DoAll so that it reflects the recalculated state.
            DrawCurrentStatik();
            m_update_mat = true;
            m_first = false;
        }

        /// <summary>
        /// Runs the standard and remaining initialisation first, and then sets the load-case
        /// caption for the configured country.
        /// </summary>
        public override void DlgInit()
        {
            dlg_standard_init();
            dlg_rest_init();

			string country = "";
			Main.cfgGet("_COUNTRY", ref country);
			// Remembers the country used for the caption.
			m_current_country = country;
			label_lastfall.Text = Main.bezGet(m_current_statik.m_lastfall_label, country);
		}

        public void dlg_standard_init()
        {	
			// The drawing units are taken from the host application before any labels or values
			// are formatted.
			m_zeichnungseinheiten = Main.acadUnitGet();

			setFormText("ATH_FS_STATIK_197", "Lastfallstatik");

            // Help topic and resource key for this dialog; the map setters that follow use them.
            m_helpTopic = "~_stik1";
            m_bez = "STIK1";
            setRscMAP();
            setTooltipMAP();
			setHelpMAP();
		}

		/// <summary>
		/// The buckling labels are built first and the bending labels second, so the result-grid
		/// headers end up with the bending captions.
		/// </summary>
		public void InitOutput()
        {
            initoutputKnickung();
            initoutputBiegung();
        }

       /// <summary>
       /// Fills the 19 bending labels. Position k here is what a selection entry of value k + 1
       /// refers to in setOutputListBiegung.
       /// </summary>
       public void initoutputBiegung()
        {
            int i = 0;
            m_ausgabeListe_string[i] = Main.msgGet("ATH_FS_STATIK_064", "Graphik Gesamtsituation");
            i++;
            m_ausgabeListe_string[i] = Main.msgGet("ATH_FS_STATIK_065", "Zulässige Durchbiegung");
            i++;
            m_ausgabeListe_string[i] = Main.msgGet("ATH_FS_STATIK_066", "Sicherheitsfaktoren");
            i++;
            m_ausgabeListe_string[i] = Main.msgGet("ATH_FS_STATIK_067", "Balken");
            i++;
            m_ausgabeListe_string[i] = Main.msgGet("ATH_FS_STATIK_068", "Liste Auflager");
            i++;
            m_ausgabeListe_string[i] = Main.msgGet("ATH_FS_STATIK_069", "Liste Punktlasten");
            i++;
            m_ausgabeListe_string[i] = Main.msgGet("ATH_FS_STATIK_071", "Liste Trapezlasten");
            i++;
            m_ausgabeListe_string[i] = Main.msgGet("ATH_FS_STATIK_113", "Liste Asymmetrische Lasten");
            i++;
            m_ausgabeListe_string[i] = Main.msgGet("ATH_FS_STATIK_073", "Querschnittswerte");
            i++;
            m_ausgabeListe_string[i] = Main.msgGet("ATH_FS_STATIK_074", "Material");
            i++;
            m_ausgabeListe_string[i] = Main.msgGet("ATH_FS_STATIK_075", "Reaktionen");
            i++;
            m_ausgabeListe_string[i] = Main.msgGet("ATH_FS_STATIK_076", "Kräfte, Momente");
            i++;
            m_ausgabeListe_string[i] = Main.msgGet("ATH_FS_STATIK_077", "Spannungen & Durchbiegungen");
            i++;
            m_ausgabeListe_string[i] = Main.msgGet("ATH_FS_STATIK_078", "Info Designkriterien erfüllt / nicht erfüllt");
            i++;
            m_ausgabeListe_string[i] = Main.msgGet("ATH_FS_STATIK_079", "Grafik Kräfte");
            i++;
            m_ausgabeListe_string[i] = Main.msgGet("ATH_FS_STATIK_080", "Grafik Momente");
            i++;
            m_ausgabeListe_string[i] = Main.msgGet("ATH_FS_STATIK_081", "Grafik Spannungen");
            i++;
            m_ausgabeListe_string[i] = Main.msgGet("ATH_FS_STATIK_082", "Grafik Verschiebungen");
            i++;
            m_ausgabeListe_string[i] = Main.msgGet("ATH_FS_STATIK_206", "Grafik Reaktionen");
            // Header captions are set once the labels are in place.
            setResultHeaderBiegung();

        }

        /// <summary>
        /// Fills the 9 buckling labels. Their order differs from the bending list, so the same
        /// entry value refers to a different item in each mode.
        /// </summary>
        public void initoutputKnickung()
        {
            int i = 0;
            m_ausgabeListe_knickung_string[i] = Main.msgGet("ATH_FS_STATIK_064", "Graphik Gesamtsituation");
            i++;
            m_ausgabeListe_knickung_string[i] = Main.msgGet("ATH_FS_STATIK_066", "Sicherheitsfaktoren");
            i++;
            m_ausgabeListe_knickung_string[i] = Main.msgGet("ATH_FS_STATIK_067", "Balken");
            i++;
            m_ausgabeListe_knickung_string[i] = Main.msgGet("ATH_FS_STATIK_068", "Liste Auflager");
            i++;
            m_ausgabeListe_knickung_string[i] = Main.msgGet("ATH_FS_STATIK_069", "Liste Punktlasten");
            i++;
            m_ausgabeListe_knickung_string[i] = Main.msgGet("ATH_FS_STATIK_073", "Querschnittswerte");
            i++;
            m_ausgabeListe_knickung_string[i] = Main.msgGet("ATH_FS_STATIK_074", "Material");
            i++;
            m_ausgabeListe_knickung_string[i] = Main.msgGet("ATH_FS_STATIK_077", "Spannungen & Durchbiegungen");
            i++;
            m_ausgabeListe_knickung_string[i] = Main.msgGet("ATH_FS_STATIK_078", "Info Designkriterien erfüllt / nicht erfüllt");
            i++;
            // Sets the buckling captions on the shared result columns; when called through
            // InitOutput, initoutputBiegung then overwrites them.
            setResultHeaderKnickung();
        }

    }
}
