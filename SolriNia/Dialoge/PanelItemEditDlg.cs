/*
 * Runs a modal WinForms dialog that edits the named entries of one panel-item type, kept in a
 * shared configuration tree under "*ATH_OBJ_PROP*"/"*ATH_PANEL*"/type. The static
 * ath_panel_item_edit does four things: it stores the type under "*PANEL_EDIT*"/"ITEM"/"TYPE",
 * backs up that type's subtree, shows the dialog, and writes the backup back when m_ret comes back
 * 0. Each control event handler passes a key string to ath_panel_item_action. That method re-reads
 * the type, the sorted entry names and the current entry from configuration, writes the change,
 * and for most keys calls ath_panel_item_defaults to refill the controls. The "save" key writes
 * the type's subtree into a data file and reports it in a message box.
 */
using SolriNia.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalreLor;


namespace SolriNia.Dialoge
{

public class PanelItemEditDlg : Basics.CplForm
{
    /// <summary>
    /// Container disposed in Dispose; it owns toolTip1.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private CplLabelTextBox      label_tb;
    private cplTextBox           order_tb;
    private Label                order_lbl;
    private CplLabelEditButton   label_edit_btn;
    private CplCountryComboBox   country_cb;
    private Label                bez_lbl;
    private cplTextBox           name_tb;
    private Label                name_lbl;
    private Button               save_btn;
    private Button               rem_btn;
    private Button               add_btn;
    /// <summary>
    /// Filled by ath_panel_item_defaults with one line per entry that has a LABEL, in the same
    /// sorted order as key_list.
    /// </summary>
    private CplComboBox          nam_lst_cb;
    private CplLabelTextBox      short_tb;
    private Label                short_lbl;
    private GroupBox             gb1;
    private ToolTip              toolTip1;

    /// <summary>
    /// m_isInitialized is set only after InitializeComponent has created every control.
    /// </summary>
    public PanelItemEditDlg()
    {
        InitializeComponent();
        m_isInitialized = true;
    }

    /// <summary>
    /// Sets the title, normalises the help topic, registers resource and help maps, and gives all
    /// four text boxes plain string editing. It calls ath_panel_item_defaults last, so the controls
    /// are filled only after the maps and edit flags exist.
    /// </summary>
    public override void DlgInit()
    {
        setFormText("ATH_DCL_DRAW_093", "EDIT");

        // A null or empty topic becomes ""; a topic already set by ath_panel_item_edit is kept.
        m_helpTopic = (m_helpTopic == null || m_helpTopic.Length == 0) ? "" : m_helpTopic;
        m_bez       = "PANEL_ITEM_EDIT";
        
        setRscMAP();
        setHelpMAP();

        cplEditProp edit    = new cplEditProp();
        edit.type            = cplTextBox.type.kString;
        edit.flag            = 0;
        
        name_tb.setEditFlags ( edit );
        label_tb.setEditFlags( edit );
        order_tb.setEditFlags( edit );
        short_tb.setEditFlags( edit );

        ath_panel_item_defaults();
    }
    /// <summary>
    /// Each CtrlResourceItem pairs a control's Name with a message key and fallback text; once all
    /// are added, the form's Controls go to upd with "RSC".
    /// </summary>
    private void setRscMAP ()
    {
        RSC_MAP.Add( new CtrlResourceItem( btn_OK.Name,   "DLG_001", "Ok"               ) );
        RSC_MAP.Add( new CtrlResourceItem( btn_Cancel.Name, "DLG_002", "Abbrechen"       ) );
        RSC_MAP.Add( new CtrlResourceItem( gb1.Name, "ATH_DCL_DRAW_094", "Bearbeiten" ) );
        RSC_MAP.Add( new CtrlResourceItem( name_lbl.Name, "ATH_DCL_DRAW_095", "Name" ) );
        RSC_MAP.Add( new CtrlResourceItem( bez_lbl.Name, "ATH_DCL_DRAW_096", "Bezeichnung" ) );
        RSC_MAP.Add( new CtrlResourceItem( order_lbl.Name, "ATH_DCL_DRAW_097", "Artikel" ) );
        RSC_MAP.Add( new CtrlResourceItem( short_lbl.Name, "ATH_DCL_DRAW_098", "Kurz" ) );
         RSC_MAP.Add( new CtrlResourceItem( save_btn.Name, "ATH_DCL_DRAW_100", "Einstellungen speichern" ) );

        upd("RSC", Controls);
    }
    /// <summary>
    /// Pairs the OK, Cancel and Help button names with help keys and fallback texts; unlike
    /// setRscMAP this does not call upd.
    /// </summary>
    private void setHelpMAP ()
    {
        HLP_MAP.Add( new CtrlResourceItem( btn_OK.Name,   "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten.")         );
        HLP_MAP.Add( new CtrlResourceItem( btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen.") );
        HLP_MAP.Add( new CtrlResourceItem( btn_Help.Name,   "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe.")                                              );
    }
    

    /// <summary>
    /// Each handler below maps one control event to a key for ath_panel_item_action; the Validating
    /// handlers never set e.Cancel, so focus can always leave the box.
    /// </summary>
    private void save_btn_Click        (object sender, EventArgs e)             { ath_panel_item_action( "save" ); }
    private void label_tb_Validating   (object sender, CancelEventArgs e)       { ath_panel_item_action( "label" ); }
    private void order_tb_Validating   (object sender, CancelEventArgs e)       { ath_panel_item_action( "order" ); }
    private void add_btn_Click         (object sender, EventArgs e)             { ath_panel_item_action( "add" ); }
    private void rem_btn_Click         (object sender, EventArgs e)             { ath_panel_item_action( "rem" ); }
    private void label_edit_btn_Click  (object sender, EventArgs e)             { ath_panel_item_action( "label_edit" ); }
    private void nam_lst_cb_SelectedIndexChanged   (object sender, EventArgs e) { ath_panel_item_action( "nam_lst" ); }
    private void country_cb_SelectedIndexChanged   (object sender, EventArgs e) { ath_panel_item_action( "country" ); }
    private void name_tb_Validating   (object sender, CancelEventArgs e)        { ath_panel_item_action( "name" ); }
    private void short_tb_Validating   (object sender, CancelEventArgs e)        { ath_panel_item_action( "short" ); }
    
    /// <summary>
    /// Dispatches on key; every branch returns, and an unknown key does nothing beyond the
    /// configuration reads.
    /// </summary>
    private void ath_panel_item_action( string key )
    {
        // ath_panel_item_defaults sets nam_lst_cb.SelectedIndex and other values, which raise
        // change events. Without this guard those events would write the stored NAME again and
        // call defaults recursively.
        if ( m_defaults_is_running ) { return; }

        string stype = "";
        // The type is read on every call from the value stored by ath_panel_item_edit.
        DalreLor.Main.cfgGet ( new object[]{"*PANEL_EDIT*","ITEM","TYPE"},ref stype);

        var panel_dat       = DalreLor.Main.cfgGet ( new object[]{"*ATH_OBJ_PROP*","*ATH_PANEL*",stype} );
        object[] key_list      = new object[0];
        if ( panel_dat != null ) { panel_dat.getKeyList(ref key_list); }
        // Sorting makes key_list indices match the order in which nam_lst_cb was filled.
        Array.Sort         ( key_list );

        string name    = "";    DalreLor.Main.cfgGet ( new object[]{"*PANEL_EDIT*","ITEM","NAME"}   , ref name );
        // A stale or missing name falls back to the first sorted key, or "" when the type has no
        // entries. Example: keys {"B","A"} sort to {"A","B"}; a stored NAME "C" becomes "A".
        name        = (Array.Exists(key_list,entry=>entry.Equals(name)))
                    ? name
                    : ( key_list.Length > 0 ? (string)key_list[0] : "" );

        string label  = ""    ; DalreLor.Main.cfgGet ( new object[]{"*ATH_OBJ_PROP*","*ATH_PANEL*",stype,name,"LABEL"} , ref label );
        string order  = ""    ; DalreLor.Main.cfgGet ( new object[]{"*ATH_OBJ_PROP*","*ATH_PANEL*",stype,name,"ORDER"} , ref order );
        string shtname = ""   ; DalreLor.Main.cfgGet ( new object[]{"*ATH_OBJ_PROP*","*ATH_PANEL*",stype,name,"SHORT"} , ref shtname );
        // No fallback is needed here, because ath_panel_item_defaults always writes the country
        // back.
        string country = ""   ; DalreLor.Main.cfgGet ( new object[]{"*PANEL_EDIT*","COUNTRY"} , ref country );

        /*
        *    На изменение элемента в ниспадающем списке
        */
        if ( key.Equals("nam_lst") )
        {
            // With no selection (idx -1), nam stays "" and the stored NAME is left unchanged.
            int    idx = nam_lst_cb.SelectedIndex;
            string nam = idx != -1 ? (string)key_list [ idx ] : "";
            if ( nam.Length > 0 ) { DalreLor.Main.cfgSet( new object[]{"*PANEL_EDIT*","ITEM","NAME"}, nam ); }
            ath_panel_item_defaults();
            return;
        }

        /*
        *    На добавление нового элемента в список
        */
        if ( key.Equals("add") )
        {
            // Takes the text as typed; the "name" branch has already trimmed it and removed
            // asterisks when name_tb lost focus.
            string nam = name_tb.Text;
            //-  Search all entries on uppercase
            string[] item_name = new string[0];
            // The uppercase copy keeps key_list's order, so a match index maps straight back to
            // the real key. Example: keys {"ab","CD"} and input "Cd" match index 1, so the
            // existing "CD" is selected instead of adding a near-duplicate.
            foreach ( string item in key_list ) { item_name  = CplArray.Append ( item_name, item.ToUpper() ); }
            if ( CplArray.Contains ( item_name, nam.ToUpper()) )
            {
                int idx = CplArray.IndexOf ( item_name,  nam.ToUpper() );
                if ( idx != -1 ) { nam = (string)key_list [ idx ]; }
                DalreLor.Main.cfgSet( new object[]{"*PANEL_EDIT*","ITEM","NAME"}, nam );
            }
            else
            {
                // A new entry gets empty LABEL and ORDER. SHORT is created only if the entry
                // current at the time of the click has a non-empty SHORT, so the short box is
                // enabled for it.
                DalreLor.Main.cfgSet ( new object[]{"*ATH_OBJ_PROP*","*ATH_PANEL*",stype,nam,"LABEL"}, "" );
                DalreLor.Main.cfgSet ( new object[]{"*ATH_OBJ_PROP*","*ATH_PANEL*",stype,nam,"ORDER"}, "" );
                if ( shtname.Length > 0 ) { DalreLor.Main.cfgSet ( new object[]{"*ATH_OBJ_PROP*","*ATH_PANEL*",stype,nam,"SHORT"}, "" ); }
                DalreLor.Main.cfgSet( new object[]{"*PANEL_EDIT*","ITEM","NAME"}, nam );
            }
            
            ath_panel_item_defaults();

            return;
        }

        /*
        *    На удаление элемента из списка
        */
        if ( key.Equals("rem") )
        {
            // Picks the neighbour to select after removal: the next key if there is one, otherwise
            // the previous key. Example: for {A,B,C}, removing B selects C and removing C selects
            // B; with a single key, or a name not found, nothing is selected.
            string nam = "";
            int idx = CplArray.IndexOf ( key_list, (object)name );
            if ( idx != -1 && idx != ( key_list.Length - 1 ) )            { nam = (string)key_list [ idx + 1 ]; }
            else if ( idx == 0 )                                          { nam = ""; }
            else if ( idx > 0 )                                           { nam = (string)key_list [ idx - 1 ]; }

            // NAME is updated before the entry's subtree is replaced by null, so
            // ath_panel_item_defaults never looks up the removed key.
            DalreLor.Main.cfgSet( new object[]{"*PANEL_EDIT*","ITEM","NAME"}, nam );
            DalreLor.Main.cfgSet( new object[]{"*ATH_OBJ_PROP*","*ATH_PANEL*",stype,name}, null );

            ath_panel_item_defaults();
            return;
        }

        /*
        *    На изменение имени текущего элемента
        */
        if ( key.Equals("name") )
        {
            // Trims and strips every asterisk, e.g. " *X* " becomes "X". Asterisk names are
            // treated as fixed entries in ath_panel_item_defaults, so a user cannot type one. Only
            // the text box changes; defaults then re-evaluates add_btn.
            string value =  name_tb.Text.Trim();
            value     =  value.Replace ("*","");
            name_tb.Text = value;

            ath_panel_item_defaults();
            return;
        }

        /*
        *    На изменение страны
        */
        if ( key.Equals("country") )
        {
            // Stores the code for the selected country, and defaults then shows the label and
            // short name for that country.
            string code  = (string)country_cb.getCountryCode ( country_cb.SelectedIndex );
            DalreLor.Main.cfgSet( new object[]{"*PANEL_EDIT*","COUNTRY"}, code );
            ath_panel_item_defaults();
            return;
        }

        /*
        *    На нажатие кнопки Edit
        */
        if ( key.Equals( "label_edit" ))
        {
            // Clicked receives the stored label and country and returns a result; an empty result
            // stores nothing and leaves the controls as they are.
            string tmp = label_edit_btn.Clicked( label, country );
            if ( tmp.Length > 0 )
            {
                DalreLor.Main.cfgSet( new object[]{"*ATH_OBJ_PROP*","*ATH_PANEL*",stype,name,"LABEL"}, tmp );
                ath_panel_item_defaults();
            }
            return;
        }

        /*
        *    На изменение наименования элемента
        */
        if ( key.Equals("label"))
        {
            // label_tb.Validate updates label through ref for the current country, and the result
            // is stored without refilling the controls.
            label_tb.Validate(ref label, country);
            DalreLor.Main.cfgSet( new object[]{"*ATH_OBJ_PROP*","*ATH_PANEL*",stype,name,"LABEL"}, label);
            return;
        }

        /*
        *    На изменение артикуля элемента
        */
        if ( key.Equals("order"))
        {
            // ORDER is stored trimmed, and the box shows the trimmed text so both agree.
            string value = order_tb.Text.Trim();
            order_tb.Text = value;
            DalreLor.Main.cfgSet( new object[]{"*ATH_OBJ_PROP*","*ATH_PANEL*",stype,name,"ORDER"}, value);
            return;
        }

        /*
        *    На изменение короткого наименования
        */
        if ( key.Equals("short"))
        {
            // Works like the label branch, but writes into SHORT.
            short_tb.Validate(ref shtname, country);
            DalreLor.Main.cfgSet( new object[]{"*ATH_OBJ_PROP*","*ATH_PANEL*",stype,name,"SHORT"}, shtname);
            return;
        }

        /*
        *    На сохранение данных
        */
        if ( key.Equals( "save" ) )
        {
            // The boolean result of the save is ignored here.
            ath_panel_item_save ( stype );
            return;
        }

    }
    /// <summary>
    /// Refills every control from configuration. Change events fired while it runs are ignored
    /// through m_defaults_is_running.
    /// </summary>
    private void ath_panel_item_defaults()
    {
        m_defaults_is_running = true;

        //-	Type of panel element
        string stype  =""; DalreLor.Main.cfgGet ( new object[]{"*PANEL_EDIT*","ITEM","TYPE"}, ref stype );
        var panel_dat = DalreLor.Main.cfgGet ( new object[]{"*ATH_OBJ_PROP*","*ATH_PANEL*",stype} );

        //-  и список всех элементов данного типа, интересует наименование элементов панели
        object[] key_list = new object[0];
        if ( panel_dat != null ) { panel_dat.getKeyList(ref key_list); }
        Array.Sort ( key_list );
        
        string name = "";
        DalreLor.Main.cfgGet ( new object[]{"*PANEL_EDIT*","ITEM","NAME"}, ref name );
        // Same fallback as in ath_panel_item_action: an unknown name becomes the first sorted key,
        // or "".
        name = (Array.IndexOf ( key_list, name ) != -1) ? name : (key_list.Length > 0) ? (string)key_list [ 0 ] : "";

        // If the dialog has no country stored yet, the global "_COUNTRY" value is used; the chosen
        // value is then written to "*PANEL_EDIT*"/"COUNTRY".
        string country = "";    if ( !DalreLor.Main.cfgGet ( new object[]{"*PANEL_EDIT*","COUNTRY"}, ref country ) ) { DalreLor.Main.cfgGet ( "_COUNTRY", ref country ); }

        //-	Данные по элементу, выбранному в панели
        string label = "" ;    DalreLor.Main.cfgGet ( new object[]{"*ATH_OBJ_PROP*","*ATH_PANEL*",stype,name,"LABEL"}, ref label);
        string order = "" ;    DalreLor.Main.cfgGet ( new object[]{"*ATH_OBJ_PROP*","*ATH_PANEL*",stype,name,"ORDER"}, ref order);
        // id_short is true only if the entry has a SHORT value, and it decides whether short_tb is
        // editable.
        string shtname="" ;    bool id_short = DalreLor.Main.cfgGet ( new object[]{"*ATH_OBJ_PROP*","*ATH_PANEL*",stype,name,"SHORT"}, ref shtname);
        //-	Проверка на наличие элементов, использующих данный

        Ename[] ref_list = ath_panel_item_ref ( stype, name );

        //- Запись страны в стек
        DalreLor.Main.cfgSet ( new object[]{"*PANEL_EDIT*","COUNTRY"}, country );

        //-	Панель заголовок
        var typ_lst = ath_panel_item_lst();
        // A type missing from ath_panel_item_lst leaves descr as "".
        string descr= ""; typ_lst.@get( (object)stype, ref descr );
        setFormText ("",descr);

        //-	Список элементов
        country_cb.selectCountry(country);

        nam_lst_cb.Items.Clear();
        foreach ( string key in key_list )
        {
            string key_label = "";
            if( DalreLor.Main.cfgGet ( new object[]{"*ATH_OBJ_PROP*","*ATH_PANEL*",stype,key,"LABEL"}, ref key_label ) )
            {
                // Keys that start with an asterisk are shown as a single "*", followed by the
                // label resolved with a null country. Entries without a LABEL are left out of the
                // list.
                string key_fix = (key.StartsWith ( "*" )) ? "*" : key;
                string bez_str = DalreLor.Main.dLabel( key_label, null );
                nam_lst_cb.Items.Add ( $"{key_fix}   {bez_str}" );
            }
        }

        int idx            = Array.IndexOf ( key_list, name );
        // Setting SelectedIndex raises SelectedIndexChanged, which the guard flag turns into a
        // no-op.
        if ( idx != -1 && nam_lst_cb.Items.Count > idx ) { nam_lst_cb.SelectedIndex = idx; }
        
        //-	Наименование
        label_tb.Text      = (label.Length > 0) ? DalreLor.Main.dLabel(label, country) : "";
        //-	Артикул
        order_tb.Text      = order;
        //-	Короткое наименование
        if ( id_short ) 
        {
            // The short name is resolved for the current country, as the label is above.
            short_tb.Text      = DalreLor.Main.dLabel(shtname, country);
            short_tb.Enabled   = true;
        }
        else
        {
            short_tb.Text      = "";
            short_tb.Enabled   = false;
        }


        //-	Установка видимости|доступности кнопок
        rem_btn.Enabled    = ( ref_list.Length == 0 && !name.StartsWith("*") );                           //- Не звездочка и нет использований = удаляем
        // Asterisk entries cannot have their label edited; rem_btn (above) also needs ref_list to
        // be empty, so an entry that another panel object uses cannot be removed.
        label_tb.Enabled   = ( !name.StartsWith("*") );
        label_edit_btn.Enabled = ( !name.StartsWith("*") );
        // The add button follows name_tb; it updates when name_tb validation calls this method
        // again.
        add_btn.Enabled    = ( name_tb.Text.Trim() != "" );                             //- При наличии строки инпута

        // Cleared last, so events raised by any of the assignments above were all ignored.
        m_defaults_is_running = false;
    }
    /**
    *  Редактирование панели
    */
    public static bool ath_panel_item_edit ( string typ )
    {
        // The type's whole subtree is backed up before the dialog changes anything, so Cancel can
        // restore it.
        DataItem item_backup = DalreLor.Main.cfgGet ( new object[]{"*ATH_OBJ_PROP*","*ATH_PANEL*",typ} );

        DalreLor.Main.cfgSet ( new object[]{"*PANEL_EDIT*","ITEM","TYPE"}, typ );

        //-	Запуск диалога
        PanelItemEditDlg dlg = new PanelItemEditDlg();
        bool id_glpk = false;
        DalreLor.Main.cfgGet ( new object[]{"*PANEL_EDIT*","IS_GLPK"}, ref id_glpk );
        // The "*PANEL_EDIT*"/"IS_GLPK" flag picks one of two help topics.
        dlg.m_helpTopic = (id_glpk) ? "~_glpk" : "~_panel_edit";

        // m_ret starts at 5. Only 0 restores the backup and only 1 returns true; any other value
        // keeps the edits but returns false.
        dlg.m_ret = 5;
        dlg.ShowDialog();
        if ( dlg.m_ret == 0 ) { DalreLor.Main.cfgSet ( new object[]{"*ATH_OBJ_PROP*","*ATH_PANEL*",typ}, item_backup ); } //- При нажатии кнопки "Отмена", возвращаем все как было
        return ( dlg.m_ret == 1 );
    }

    /**
    *  Проверка наличия использований данного элемента в объектах панелей
    *  --------------------------------------------------------------------------
    *
    *  Arguments:
    *      typ (string):  Наименование панели для дальнейшей правки
    *      name(string):  Текущий элемент
    */
    private Ename[] ath_panel_item_ref ( string typ, string name )
    {
        //- 1. Исключаем данный объект из списка
        Ename my_ent = new Ename();
        // The object being edited is read from "*PANEL_EDIT*"/"OBJ" and removed from the list, so
        // its own use does not count as a reference.
        DalreLor.Main.cfgGet ( new object[]{"*PANEL_EDIT*","OBJ"}, ref my_ent );

        Ename[] ent_arr = DalreLor.Main.objDictDir ( "ATH_PANEL" );
        ent_arr         = CplArray.Remove ( ent_arr, my_ent );
        Ename[] id_list = new Ename[0];
        // Each remaining panel object is opened, its SN records are scanned, and it is closed
        // before the next one.
        foreach ( var ent in ent_arr )
        {
            //- 2. Открываем в режиме редактирования
            DtaFilePointer d = DtaFilePointer.open( DtaType.kObjPanel, DtaFilePointer.kReadWrite, ent, null);

            //- 3. Ищем на использования. Перебиаем все типы, компенсируем COAT_W + COAT_R и все записи
            object[]  list_sn = new object[0];
            //-  Список всех элементов
            d.dir ("SN", ref list_sn);
            foreach (int sn in list_sn )
            {
                string[] list_type = new string[0];

                // For "COAT", both the COAT_W and COAT_R fields are checked; for any other type,
                // only the field named after the type is. Example: typ "EDGE" and a record whose
                // EDGE equals name adds that object.
                if ( "COAT".Equals( typ ) )
                {
                    list_type  = CplArray.Append ( list_type, "COAT_W" );
                    list_type  = CplArray.Append ( list_type, "COAT_R" );
                }
                else
                {
                    list_type  = CplArray.Append ( list_type, typ );
                }

                foreach ( string typ_this in list_type )
                {
                    string value = "";
                    // Records that lack the field are skipped.
                    if ( !d.@get ( new object[]{"SN",sn, typ_this},ref value ) ) { continue; }
                    if ( value != name ) { continue; }
                    // cpl.lst_cons_uniq builds the result from each object with at least one
                    // matching record.
                    id_list = cpl.lst_cons_uniq (  ent, id_list );
                }
            }

            //- 4. Закрытие ресурса
            DtaFilePointer.close ( ref d );
        }
        // The result is empty when no other panel object uses the entry; only then does rem_btn
        // become enabled.
        return id_list;
    }
    /**
    *  Список читабельных имен панелей
    */
    private DataItem ath_panel_item_lst()
    {
        // Maps the four type keys to display texts from msgGet, with fallbacks; the texts are used
        // for the form title and the save message.
        DataItem  item = new DataItem();
        item.@set((object)"FILL",  DalreLor.Main.msgGet("PANE38","Fuellungen SZR"));
        item.@set((object)"EDGE",  DalreLor.Main.msgGet("PANE39","Kantenbearbeitungen"));
        item.@set((object)"COAT",  DalreLor.Main.msgGet("PANE40","Beschichtungen"));
        item.@set((object)"RESIN", DalreLor.Main.msgGet("PANE41","Verbundschichten"));

        return item;
    }

    private bool ath_panel_item_save ( string item )
    {
        //- Получение данных из файла
        string local_file = "";
        // cpl_file_find fills local_file, and it stays "" when no file is found.
        DalreLor.Main.cpl_file_find("ath_obj_prop.dex",ref local_file);

        DataItem item_file = new DataItem();
        // The existing file content is read, so entries of other types in the file are kept; a
        // null result becomes an empty DataItem.
        if ( local_file.Length > 0 ) { item_file = DalreLor.Main.d_bread(null, local_file ); }
        if ( item_file == null ) { item_file = new DataItem(); }
        //- Относительно пользовательских настроек
        if (local_file.Length == 0)
        {
            // With no file found, the path is the registry value "DataLocal" followed by the file
            // name, and the file is written there.
            local_file = DalreLor.Main.regRead("ATH","DataLocal") + "ath_obj_prop.dex" ;
        }

        //- Собственно запись пользовательских настроек режимов работы
        var item_panel = DalreLor.Main.cfgGet ( new object[]{"*ATH_OBJ_PROP*","*ATH_PANEL*", item} );
        // Only this type's subtree is replaced in the file; if the type has no configuration, the
        // file is rewritten unchanged.
        if ( item_panel != null )
        {
            item_file.@set ( new object[]{"*ATH_PANEL*", item}, item_panel );
        }

        //- Запись
        DalreLor.Main.d_bwrite(null, local_file, item_file);

        //- Сообщение в окне
        item_panel = ath_panel_item_lst();
        // The message is the type's display text, a newline, then the "saved" text.
        string messagetext="";
        if ( item_panel != null ) { item_panel.@get ( (object)item, ref messagetext ); }
        messagetext = messagetext + "\n" + DalreLor.Main.msgGet("PANE42","Einstellungen gespeichert");
        MessageBox.Show(messagetext,DalreLor.Main.MsgBoxTitle(),MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        // The result comes from the form's DialogResult, not from the write.
        if ( DialogResult != DialogResult.OK )
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Disposes the designer container, and with it the tooltip, before the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the controls and wires every event handler above; rem_btn shows "&gt;"
    /// and add_btn shows "&lt;". panel4 is taken from the base form.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelItemEditDlg));
        this.label_tb = new CplLabelTextBox();
        this.order_tb = new cplTextBox();
        this.order_lbl = new Label();
        this.label_edit_btn = new CplLabelEditButton();
        this.country_cb = new CplCountryComboBox();
        this.bez_lbl = new Label();
        this.name_tb = new cplTextBox();
        this.name_lbl = new Label();
        this.save_btn = new Button();
        this.rem_btn = new Button();
        this.add_btn = new Button();
        this.nam_lst_cb = new CplComboBox();
        this.short_tb = new CplLabelTextBox();
        this.short_lbl = new Label();
        this.gb1 = new GroupBox();
        this.toolTip1 = new ToolTip(this.components);
        this.panel4.SuspendLayout();
        this.gb1.SuspendLayout();
        this.SuspendLayout();
        // 
        // panel4
        // 
        this.panel4.Location = new Point(93, 225);
        this.panel4.TabIndex = 0;
        // 
        // label_tb
        // 
        this.label_tb.Location = new Point(106, 98);
        this.label_tb.Name = "label_tb";
        this.label_tb.Size = new Size(184, 20);
        this.label_tb.TabIndex = 8;
        this.label_tb.Validating += new CancelEventHandler(this.label_tb_Validating);
        // 
        // order_tb
        // 
        this.order_tb.Location = new Point(106, 124);
        this.order_tb.Name = "order_tb";
        this.order_tb.Size = new Size(184, 20);
        this.order_tb.TabIndex = 10;
        this.order_tb.Validating += new CancelEventHandler(this.order_tb_Validating);
        // 
        // order_lbl
        // 
        this.order_lbl.AutoSize = true;
        this.order_lbl.Location = new Point(6, 127);
        this.order_lbl.Name = "order_lbl";
        this.order_lbl.Size = new Size(36, 13);
        this.order_lbl.TabIndex = 9;
        this.order_lbl.Tag = "";
        this.order_lbl.Text = "Artikel";
        // 
        // label_edit_btn
        // 
        this.label_edit_btn.Location = new Point(254, 68);
        this.label_edit_btn.Name = "label_edit_btn";
        this.label_edit_btn.Size = new Size(40, 23);
        this.label_edit_btn.TabIndex = 7;
        this.label_edit_btn.Tag = "";
        this.label_edit_btn.Text = "...";
        this.label_edit_btn.UseVisualStyleBackColor = true;
        this.label_edit_btn.Click += new EventHandler(this.label_edit_btn_Click);
        // 
        // country_cb
        // 
        this.country_cb.DropDownStyle = ComboBoxStyle.DropDownList;
        this.country_cb.FormattingEnabled = true;
        this.country_cb.Location = new Point(106, 69);
        this.country_cb.Name = "country_cb";
        this.country_cb.Size = new Size(142, 21);
        this.country_cb.TabIndex = 6;
        this.country_cb.Tag = "";
        this.country_cb.SelectedIndexChanged += new EventHandler(this.country_cb_SelectedIndexChanged);
        // 
        // bez_lbl
        // 
        this.bez_lbl.AutoSize = true;
        this.bez_lbl.Location = new Point(6, 71);
        this.bez_lbl.Name = "bez_lbl";
        this.bez_lbl.Size = new Size(69, 13);
        this.bez_lbl.TabIndex = 5;
        this.bez_lbl.Tag = "";
        this.bez_lbl.Text = "Bezeichnung";
        // 
        // name_tb
        // 
        this.name_tb.Location = new Point(302, 26);
        this.name_tb.Name = "name_tb";
        this.name_tb.Size = new Size(95, 20);
        this.name_tb.TabIndex = 4;
        this.name_tb.Validating += new CancelEventHandler(this.name_tb_Validating);
        // 
        // name_lbl
        // 
        this.name_lbl.AutoSize = true;
        this.name_lbl.Location = new Point(6, 29);
        this.name_lbl.Name = "name_lbl";
        this.name_lbl.Size = new Size(35, 13);
        this.name_lbl.TabIndex = 0;
        this.name_lbl.Tag = "";
        this.name_lbl.Text = "Name";
        // 
        // save_btn
        // 
        this.save_btn.Location = new Point(129, 196);
        this.save_btn.Name = "save_btn";
        this.save_btn.Size = new Size(160, 23);
        this.save_btn.TabIndex = 2;
        this.save_btn.Text = "Einstellungen speichern";
        this.save_btn.UseVisualStyleBackColor = true;
        this.save_btn.Click += new EventHandler(this.save_btn_Click);
        // 
        // rem_btn
        // 
        this.rem_btn.Location = new Point(254, 39);
        this.rem_btn.Name = "rem_btn";
        this.rem_btn.Size = new Size(40, 23);
        this.rem_btn.TabIndex = 3;
        this.rem_btn.Text = ">";
        this.rem_btn.UseVisualStyleBackColor = true;
        this.rem_btn.Click += new EventHandler(this.rem_btn_Click);
        // 
        // add_btn
        // 
        this.add_btn.Location = new Point(254, 10);
        this.add_btn.Name = "add_btn";
        this.add_btn.Size = new Size(40, 23);
        this.add_btn.TabIndex = 2;
        this.add_btn.Text = "<";
        this.add_btn.UseVisualStyleBackColor = true;
        this.add_btn.Click += new EventHandler(this.add_btn_Click);
        // 
        // nam_lst_cb
        // 
        this.nam_lst_cb.DropDownStyle = ComboBoxStyle.DropDownList;
        this.nam_lst_cb.FormattingEnabled = true;
        this.nam_lst_cb.Location = new Point(106, 25);
        this.nam_lst_cb.Name = "nam_lst_cb";
        this.nam_lst_cb.Size = new Size(142, 21);
        this.nam_lst_cb.TabIndex = 1;
        this.nam_lst_cb.Tag = "";
        this.nam_lst_cb.SelectedIndexChanged += new EventHandler(this.nam_lst_cb_SelectedIndexChanged);
        // 
        // short_tb
        // 
        this.short_tb.Location = new Point(106, 150);
        this.short_tb.Name = "short_tb";
        this.short_tb.Size = new Size(184, 20);
        this.short_tb.TabIndex = 12;
        this.short_tb.Validating += new CancelEventHandler(this.short_tb_Validating);
        // 
        // short_lbl
        // 
        this.short_lbl.AutoSize = true;
        this.short_lbl.Location = new Point(6, 153);
        this.short_lbl.Name = "short_lbl";
        this.short_lbl.Size = new Size(28, 13);
        this.short_lbl.TabIndex = 11;
        this.short_lbl.Tag = "";
        this.short_lbl.Text = "Kurz";
        // 
        // gb1
        // 
        this.gb1.Controls.Add(this.name_lbl);
        this.gb1.Controls.Add(this.short_tb);
        this.gb1.Controls.Add(this.name_tb);
        this.gb1.Controls.Add(this.short_lbl);
        this.gb1.Controls.Add(this.bez_lbl);
        this.gb1.Controls.Add(this.country_cb);
        this.gb1.Controls.Add(this.nam_lst_cb);
        this.gb1.Controls.Add(this.label_edit_btn);
        this.gb1.Controls.Add(this.rem_btn);
        this.gb1.Controls.Add(this.order_lbl);
        this.gb1.Controls.Add(this.add_btn);
        this.gb1.Controls.Add(this.order_tb);
        this.gb1.Controls.Add(this.label_tb);
        this.gb1.Location = new Point(12, 12);
        this.gb1.Name = "gb1";
        this.gb1.Size = new Size(404, 178);
        this.gb1.TabIndex = 1;
        this.gb1.TabStop = false;
        this.gb1.Text = "Bearbeiten";
        // 
        // PanelItemEditDlg
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(424, 257);
        this.Controls.Add(this.gb1);
        this.Controls.Add(this.save_btn);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = (Icon)resources.GetObject("$this.Icon");
        this.Name = "PanelItemEditDlg";
        this.Text = "EDIT";
        this.Controls.SetChildIndex(this.save_btn, 0);
        this.Controls.SetChildIndex(this.panel4, 0);
        this.Controls.SetChildIndex(this.gb1, 0);
        this.panel4.ResumeLayout(false);
        this.gb1.ResumeLayout(false);
        this.gb1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
}
