using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO.Ports;
using System.Xml.Serialization;
using System.Resources;
using System.Drawing;
//
using DalreLor;
using SolriNia.Basics;
using SolriNia.Controls;
//
// Platforms : Windows
//
namespace SolriNia.Dialoge
{
public class BuildObjRenameDlg : CplForm
{
    public BuildObjRenameDlg()
    {
        InitializeComponent();

        m_isInitialized = true;
    }
    //
    // overloads
    //
    public override void DlgInit()
	{
        setFormText("ATH_BUILD_004", "Umbenennen");

        m_helpTopic = "~_BUILD_ADMIN";

        m_bez = "BUILD_OBJ_RENAME";

        // Resource texts are applied to the controls here, before the defaults routine runs, so
        // the type-specific label text set there replaces the generic "Auftrag" entry.
        setRscMAP();

        setHelpMAP();

        ath_build_obj_rename_defaults();
	}

    private void setRscMAP()
    {
        RSC_MAP.Add( new CtrlResourceItem( lbl5.Name                    , "ATH_BUILD_024"    , "Neu"   ));
        RSC_MAP.Add( new CtrlResourceItem( name_txt_lbl.Name            , "ATH_BUILD_023"    , "Auftrag"   ));


        RSC_MAP.Add( new CtrlResourceItem( btn_OK.Name                  , "DLG_001"         , "Ok"));
        RSC_MAP.Add( new CtrlResourceItem( btn_Cancel.Name              , "DLG_002"         , "Abbrechen"));

        upd( "RSC" , Controls );

    }

    private void setHelpMAP()
    {
        HLP_MAP.Add( new CtrlResourceItem( btn_OK       .Name   , "ATH_ES_H_0017" , "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten." ));
        HLP_MAP.Add( new CtrlResourceItem( btn_Cancel   .Name   , "ATH_ES_H_0019" , "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen." ));
        HLP_MAP.Add( new CtrlResourceItem( btn_Help     .Name   , "ATH_ES_H_0020" , "Mit dieser Funktion öffnen sie die themenbezogene Hilfe." ));
    }

    private void name_tb_Validating(object sender, CancelEventArgs e)
    {
        cplTextBox tb = (cplTextBox)sender;

        // Modified is true only after the user has edited the text, so tabbing through the box
        // without a change does not trigger a rename update.
        if( tb.Modified )
        {
            ath_build_obj_rename_action("name");
        }

    }

    private void offer_tb_Validating(object sender, CancelEventArgs e)
    {
        cplTextBox tb = (cplTextBox)sender;

        if( tb.Modified )
        {
            ath_build_obj_rename_action("offer");
        }
    }

    private void ath_build_obj_rename_action(string key)
    {
        // Skipped while the defaults routine is running, so that this handler never rewrites the
        // config in the middle of a defaults pass.
        if( m_defaults_is_running )
        {
            return;
        }

        string rename_obj_name = "";
        Main.cfgGet( new object[]{ "*BUILD*","RENAME","NAME" }  , ref rename_obj_name );
        string rename_obj_offer = "";
        Main.cfgGet( new object[]{ "*BUILD*","RENAME","OFFER" } , ref rename_obj_offer );

        // action

        if( key == "name" )
        {
            string tmp = name_tb.Text;

            // Main.strName normalises the typed text, and only the normalised form is shown and
            // stored.
            tmp = Main.strName( tmp );

            // If the normalised text is empty, the name already stored in the config is put back.
            // Clearing the box therefore restores the last accepted name rather than storing an
            // empty one.
            tmp = "" == tmp ? rename_obj_name : tmp;

            name_tb.Text = tmp;

            Main.cfgSet( new object[]{ "*BUILD*","RENAME","NAME" } , tmp );

            // The defaults routine runs again so that the OK button's duplicate check uses the new
            // name.
            ath_build_obj_rename_defaults();
        }

    }

    private void ath_build_obj_rename_defaults()
    {
        m_defaults_is_running = true;

        string rename_obj_name;
        string rename_obj_offer;

        int rename_act = 0;
        Main.cfgGet( new object[]{ "*BUILD*","ACT" } , ref rename_act );
        bool new_file = rename_act == 0;

        Ename activ_rename_item = new Ename();
        DtaFilePointer activ_rename_item_dfp = new DtaFilePointer();
        bool activ_rename_item_ok = Main.cfgGet( new object[]{ "*BUILD*","OBJ" }, ref activ_rename_item );

        if( activ_rename_item_ok && ! new_file )
        {
            activ_rename_item_dfp = DtaFilePointer.open( DtaType.OBJECT, DtaFilePointer.kReadWrite , activ_rename_item , null );
        }

        //
        // rename is top ?
        //
        string lobj_type = "";

        activ_rename_item_dfp.lobjGet( new object[]{ "" , "TYPE" } , ref lobj_type );

        // Only an object whose TYPE is "PROJECT" counts as top-level; every other type, including
        // an empty one, follows the lot or group path below.
        bool is_top = "PROJECT" == lobj_type;

        Ename build_project_obj = Main.buildObjProject( activ_rename_item );

        DtaFilePointer build_project_obj_dfp = new DtaFilePointer();

        if( build_project_obj != null )
        {
            build_project_obj_dfp = DtaFilePointer.open( DtaType.OBJECT, DtaFilePointer.kReadWrite , build_project_obj , null );
        }

        rename_obj_name = "";
        // A name already in the config wins over the one stored on the object. Right after the
        // menu clears the subtree, the object's own NAME and OFFER are the starting values.
        if( ! Main.cfgGet( new object[]{ "*BUILD*","RENAME","NAME" } , ref rename_obj_name ) )
        {
            activ_rename_item_dfp.lobjGet( "NAME"  , ref rename_obj_name  );
        }

        rename_obj_offer = "";
        if( ! Main.cfgGet( new object[]{ "*BUILD*","RENAME","OFFER" } , ref rename_obj_offer ) )
        {
            activ_rename_item_dfp.lobjGet( "OFFER" , ref rename_obj_offer );
        }

        string build_project_libname = "";

        if( is_top )
        {
            // The library name is built only for a top-level project; otherwise it stays empty.
            build_project_libname = BuildAdminDlg.cpl_build_libname( rename_obj_name , rename_obj_offer );
        }

        // Empty name and offer values are stored as null instead of empty strings.
        Main.cfgSet( new object[]{ "*BUILD*","RENAME","NAME" }     , rename_obj_name  .Length > 0 ? rename_obj_name 	: null);
        Main.cfgSet( new object[]{ "*BUILD*","RENAME","OFFER" }    , rename_obj_offer .Length > 0 ? rename_obj_offer 	: null);
        Main.cfgSet( new object[]{ "*BUILD*","RENAME","OBJ" }      , activ_rename_item_ok  ? activ_rename_item 	: null);
        Main.cfgSet( new object[]{ "*BUILD*","RENAME","is_top" }   , is_top );

        string rename_libname = "";
        // LIBNAME is written only when it is absent. Because the menu clears the subtree first,
        // the first pass records the library name of the unedited name and offer, and later passes
        // keep it. For example, if the first pass records L0 and the user then types a new name,
        // LIBNAME stays L0, and the menu later renames L0 to the library name built from the new
        // name.
        if(!Main.cfgGet( new object[]{ "*BUILD*","RENAME","LIBNAME" } , ref rename_libname ))
        {
            Main.cfgSet( new object[]{ "*BUILD*","RENAME","LIBNAME" } , build_project_libname.Length  > 0 ? build_project_libname : null );
        }

        //
        // rename window
        //
        if( is_top )
        {
            name_txt_lbl.Text 	= Main.msgGet( "ATH_BUILD_023" , "Auftrag" );

            name_tb.Text 		= rename_obj_name;

            // OK stays disabled while the library name built from the current name and offer is
            // already listed in the BUILD_PROJECT dictionary.
            btn_OK.Enabled 		= ! CplArray.Contains<string>( Main.dictDir( "BUILD_PROJECT" ) , build_project_libname );
        }
        else
        {
            if( lobj_type == "LOT" )
            {
                name_txt_lbl.Text   = Main.msgGet( "ATH_BUILD_033" , "Teilauftrag" );
            }
            else if( lobj_type == "GROUP" )
            {
                name_txt_lbl.Text  = Main.msgGet( "ATH_BUILD_052" , "Gruppe" );
            }

            name_tb.Text 		= rename_obj_name;

            string[] lot_names = new string[0];

            if( build_project_obj != null )
            {
                lot_names = BuildAdminDlg.cpl_build_project_lot_names( build_project_obj , null );
            }

            // For non-top objects, OK is disabled when the name matches any lot name in the owning
            // project. When no project is found, the list is empty and OK is enabled.
            btn_OK.Enabled 		= ! CplArray.Contains<string>( lot_names , rename_obj_name );
        }

        //
        // cleanup
        //
        if( activ_rename_item_ok )
		{
			// The file handles opened above are closed before the guard flag is reset.
			DtaFilePointer.close( ref activ_rename_item_dfp );
		}

        if( build_project_obj != null )
		{
			DtaFilePointer.close( ref build_project_obj_dfp );
		}

        m_defaults_is_running = false;
    }

    //
    // menu
    //
    public static bool ath_build_obj_rename_menu()
    {
        BuildObjRenameDlg ath_build_obj_rename_dlg = new BuildObjRenameDlg();

        ath_build_obj_rename_dlg.m_helpTopic = "~_build";

        // The value is preset to 99 so that only an explicit result of 1 counts as confirmation.
        ath_build_obj_rename_dlg.m_ret = 99;

        // The whole RENAME subtree is cleared so that the defaults pass reads fresh values from
        // the object and records the current library name as LIBNAME.
        Main.cfgSet( new object[]{ "*BUILD*","RENAME" } , null );

        ath_build_obj_rename_dlg.ShowDialog( );

        if( ath_build_obj_rename_dlg.m_ret == 1 )
        {
            //
            // get infos
            //
            string rename_libname = "";
            // LIBNAME holds the library name recorded before editing; it is the old key for the
            // dictionary rename below.
            Main.cfgGet( new object[]{ "*BUILD*","RENAME","LIBNAME" } , ref rename_libname );

            Ename activ_rename_item = new Ename();
            bool activ_rename_item_ok = Main.cfgGet( new object[]{ "*BUILD*","RENAME","OBJ" }, ref activ_rename_item );

            DtaFilePointer activ_rename_item_dfp = new DtaFilePointer();
            if( activ_rename_item_ok )
            {
                activ_rename_item_dfp = DtaFilePointer.open( DtaType.OBJECT, DtaFilePointer.kReadWrite , activ_rename_item , null );
            }

            string rename_obj_name  = "";
            Main.cfgGet( new object[]{ "*BUILD*","RENAME","NAME" }   , ref rename_obj_name );

            string rename_obj_offer = "";
            Main.cfgGet( new object[]{ "*BUILD*","RENAME","OFFER" }  , ref rename_obj_offer );

            bool is_top		= false;
            Main.cfgGet( new object[]{ "*BUILD*","RENAME","is_top" } , ref is_top );

            if( is_top )
            {
                // The new library name comes from the confirmed name and offer.
                string build_libname = BuildAdminDlg.cpl_build_libname( rename_obj_name , rename_obj_offer );

                activ_rename_item_dfp.lobjSet( "NAME" 	, rename_obj_name );
                activ_rename_item_dfp.lobjSet( "OFFER" 	, rename_obj_offer );

                // After the new values are written to the object, its build time entry is updated.
                BuildAdminDlg.ath_build_main_time_set( activ_rename_item , null , null );

                // The BUILD_PROJECT dictionary entry is renamed from the recorded old library name
                // to the newly built one.
                Main.dictRename( Main.dictObj( new string[]{ "BUILD_PROJECT" } ) , rename_libname , build_libname );
            }
            else
            {
                activ_rename_item_dfp.lobjSet( "NAME", rename_obj_name );

                BuildAdminDlg.ath_build_main_time_set( activ_rename_item , null , null );
            }

            if( activ_rename_item_ok )
            {
                DtaFilePointer.close( ref activ_rename_item_dfp );
            }

        }

        // Returns true only when the dialog ended with m_ret equal to 1, which is the same
        // condition under which the changes above were applied.
        return ath_build_obj_rename_dlg.m_ret == 1;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected  override void Dispose( bool disposing )
    {
    	if( disposing )
    	{
    		if(components != null)
    		{
    			components.Dispose();
    		}
    	}

    	base.Dispose( disposing );
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuildObjRenameDlg));
        this.name_txt_lbl = new System.Windows.Forms.Label();
        this.lbl5 = new System.Windows.Forms.Label();
        this.name_tb = new SolriNia.Controls.cplTextBox();
        this.panel4.SuspendLayout();
        this.SuspendLayout();
        // 
        // panel4
        // 
        this.panel4.Location = new System.Drawing.Point(28, 63);
        this.panel4.TabIndex = 0;
        // 
        // name_txt_lbl
        // 
        this.name_txt_lbl.AutoSize = true;
        this.name_txt_lbl.Location = new System.Drawing.Point(15, 35);
        this.name_txt_lbl.Name = "name_txt_lbl";
        this.name_txt_lbl.Size = new System.Drawing.Size(41, 13);
        this.name_txt_lbl.TabIndex = 7;
        this.name_txt_lbl.Text = "Auftrag";
        // 
        // lbl5
        // 
        this.lbl5.AutoSize = true;
        this.lbl5.Location = new System.Drawing.Point(105, 9);
        this.lbl5.Name = "lbl5";
        this.lbl5.Size = new System.Drawing.Size(27, 13);
        this.lbl5.TabIndex = 9;
        this.lbl5.Text = "Neu";
        // 
        // name_tb
        // 
        this.name_tb.Location = new System.Drawing.Point(108, 32);
        this.name_tb.Name = "name_tb";
        this.name_tb.Size = new System.Drawing.Size(150, 20);
        this.name_tb.TabIndex = 10;
        this.name_tb.Validating += new System.ComponentModel.CancelEventHandler(this.name_tb_Validating);
        // 
        // BuildObjRenameDlg
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(289, 99);
        this.Controls.Add(this.name_txt_lbl);
        this.Controls.Add(this.lbl5);
        this.Controls.Add(this.name_tb);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "BuildObjRenameDlg";
        this.Text = "Umbenennen";
        this.Controls.SetChildIndex(this.panel4, 0);
        this.Controls.SetChildIndex(this.name_tb, 0);
        this.Controls.SetChildIndex(this.lbl5, 0);
        this.Controls.SetChildIndex(this.name_txt_lbl, 0);
        this.panel4.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private IContainer components;
    private Label name_txt_lbl;
    private Label lbl5;
    /// <summary>
    /// The name box's Validating handler is connected in InitializeComponent.
    /// </summary>
    private cplTextBox name_tb;
}
}
