/*
 * Sets up a dialog form built on CplForm. The constructor builds the controls and marks the form
 * initialized, and DlgInit then sets the title and help topic. DlgInit next fills three maps that
 * pair control names with resource keys and fallback texts, and ends by calling defaults. While
 * defaults runs, it raises a flag that makes action return early.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using SolriNia;

using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
public class Vorlage : SolriNia.Basics.CplForm
{
    public Vorlage()
    {
        InitializeComponent();
        // The flag is set only after InitializeComponent returns, so it is true only once every
        // designer control exists.
        m_isInitialized = true;
    }

    //!< dialog initialiseren
    override public void DlgInit()
    {
        setFormText("",""); //!< fenstertitel
        m_helpTopic = "~_"; //!< an hook.cpp/queryhelp angehängt

        m_bez = "DRILL";    //!< controls mit filter zum prüfen
        setRscMAP();        //@see SolriNia.Basics.CplForm
        setTooltipMAP();    //!< tooltips std-kontext
        setHelpMAP();       //!< tooltips im F1-context

        cplEditProp p = new cplEditProp();
        p.type = cplTextBox.type.kFloat;
        p.flag = 71;
        p.prec = 2;
        p.baseUnits = (DalreLor.lUnit)4;

        //!< alle controls an der reihe vorbei laufen lassen lassen
        defaults();
    }

    private void setRscMAP()
    {
        RSC_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "DLG_001", "Ok"));
        RSC_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "DLG_002", "Abbrechen"));
        // The entries are added before this call, so they are already in the map when the form's
        // controls are handed to upd.
        upd("RSC", this.Controls);
        return;
    }
    private void setTooltipMAP()
    {
        // These entries name their controls by string literal rather than through a field, so they
        // match only by that name.
        TT_MAP.Add(new CtrlResourceItem("btn_layer", "ATH_MFC_MAT_009", "Layer"));
        TT_MAP.Add(new CtrlResourceItem("btn_hatch", "ATH_MFC_MAT_010", "Schraffur"));
        TT_MAP.Add(new CtrlResourceItem("btn_txtgen", "ATH_MFC_MAT_011", "Beschriftung"));
        upd("TT", this.Controls);
        return;
    }
    private void setHelpMAP()
    {
        HLP_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
        HLP_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
        HLP_MAP.Add(new CtrlResourceItem(this.btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        return;
    }
        
    private void action(string key)
    {
        // While defaults is filling in values, any call routed here returns at once, so those
        // values trigger no action.
        if (m_defaults_is_running) return;
        return;
    }

    private void defaults()
    {
        // The flag is raised before the defaults are applied and cleared after them, so action is
        // blocked for exactly this span.
        m_defaults_is_running = true;

        m_defaults_is_running = false;

        return;
    }

    //!< dispose
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

    //!< form-designer
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(Vorlage));
        this.cplDisplayImage1 = new SolriNia.Controls.CplDisplayImage();
        this.panel4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cplDisplayImage1)).BeginInit();
        this.SuspendLayout();
        this.panel4.Location = new System.Drawing.Point(407, 456);
        this.panel4.TabIndex = 0;
        this.cplDisplayImage1.BackColor = System.Drawing.SystemColors.Control;
        this.cplDisplayImage1.Cursor = System.Windows.Forms.Cursors.Default;
        this.cplDisplayImage1.Location = new System.Drawing.Point(19, 15);
        this.cplDisplayImage1.Name = "cplDisplayImage1";
        this.cplDisplayImage1.Size = new System.Drawing.Size(334, 329);
        this.cplDisplayImage1.TabIndex = 1;
        this.cplDisplayImage1.TabStop = false;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(644, 488);
        this.Controls.Add(this.cplDisplayImage1);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "Vorlage";
        this.Text = "Form1";
        this.Controls.SetChildIndex(this.cplDisplayImage1, 0);
        this.Controls.SetChildIndex(this.panel4, 0);
        this.panel4.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.cplDisplayImage1)).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// InitializeComponent never assigns this field, so it stays null and Dispose skips disposing
    /// it.
    /// </summary>
    private IContainer components;
    private CplDisplayImage cplDisplayImage1;
}
}
