using System.Drawing;

namespace SolriNia.Dialoge
{
    partial class C3dProjectDlg {
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(C3dProjectDlg));
            this.fromObjRadio = new System.Windows.Forms.RadioButton();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.projectTxtLbl = new System.Windows.Forms.Label();
            this.projectLbl = new System.Windows.Forms.Label();
            this.projectLabelLbl = new System.Windows.Forms.Label();
            this.lotTxtLbl = new System.Windows.Forms.Label();
            this.lotLbl = new System.Windows.Forms.Label();
            this.lotLabelLbl = new System.Windows.Forms.Label();
            this.nbrBarLbl = new System.Windows.Forms.Label();
            this.gb12 = new System.Windows.Forms.GroupBox();
            this.nbrPanelLbl = new System.Windows.Forms.Label();
            this.nbrFrameLbl = new System.Windows.Forms.Label();
            this.nbrAthLbl = new System.Windows.Forms.Label();
            this.nbrAcadLbl = new System.Windows.Forms.Label();
            this.nbrTotalLbl = new System.Windows.Forms.Label();
            this.isBarChk = new System.Windows.Forms.CheckBox();
            this.isPanelChk = new System.Windows.Forms.CheckBox();
            this.isFrameChk = new System.Windows.Forms.CheckBox();
            this.isAthChk = new System.Windows.Forms.CheckBox();
            this.isAcadChk = new System.Windows.Forms.CheckBox();
            this.txtTotalLbl = new System.Windows.Forms.Label();
            this.isBarBgrChk = new System.Windows.Forms.CheckBox();
            this.isLabelingChk = new System.Windows.Forms.CheckBox();
            this.fromPlanRadio = new System.Windows.Forms.RadioButton();
            this.isTagRadio = new System.Windows.Forms.RadioButton();
            this.isPosRadio = new System.Windows.Forms.RadioButton();
            this.gb10 = new System.Windows.Forms.GroupBox();
            this.gb5 = new System.Windows.Forms.GroupBox();
            this.isOrigRadio = new System.Windows.Forms.RadioButton();
            this.isExplodeRadio = new System.Windows.Forms.RadioButton();
            this.gb11 = new System.Windows.Forms.GroupBox();
            this.gb8 = new System.Windows.Forms.GroupBox();
            this.gb6 = new System.Windows.Forms.GroupBox();
            this.isUcsRadio = new System.Windows.Forms.RadioButton();
            this.isWcsRadio = new System.Windows.Forms.RadioButton();
            this.fromSolidRadio = new System.Windows.Forms.RadioButton();
            this.gb7 = new System.Windows.Forms.GroupBox();
            this.fromBlockRadio = new System.Windows.Forms.RadioButton();
            this.panel4.SuspendLayout();
            this.gb1.SuspendLayout();
            this.gb12.SuspendLayout();
            this.gb10.SuspendLayout();
            this.gb5.SuspendLayout();
            this.gb11.SuspendLayout();
            this.gb8.SuspendLayout();
            this.gb6.SuspendLayout();
            this.gb7.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(274, 449);
            this.panel4.TabIndex = 0;
            // 
            // fromObjRadio
            // 
            this.fromObjRadio.Location = new System.Drawing.Point(20, 20);
            this.fromObjRadio.Name = "fromObjRadio";
            this.fromObjRadio.Size = new System.Drawing.Size(199, 17);
            this.fromObjRadio.TabIndex = 0;
            this.fromObjRadio.Text = "Objekt";
            this.fromObjRadio.CheckedChanged += new System.EventHandler(this.fromObjRadio_CheckedChanged);
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.projectTxtLbl);
            this.gb1.Controls.Add(this.projectLbl);
            this.gb1.Controls.Add(this.projectLabelLbl);
            this.gb1.Controls.Add(this.lotTxtLbl);
            this.gb1.Controls.Add(this.lotLbl);
            this.gb1.Controls.Add(this.lotLabelLbl);
            this.gb1.Location = new System.Drawing.Point(12, 11);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(492, 62);
            this.gb1.TabIndex = 38;
            this.gb1.TabStop = false;
            this.gb1.Text = "Auswerten";
            // 
            // projectTxtLbl
            // 
            this.projectTxtLbl.AutoSize = true;
            this.projectTxtLbl.Location = new System.Drawing.Point(20, 20);
            this.projectTxtLbl.Name = "projectTxtLbl";
            this.projectTxtLbl.Size = new System.Drawing.Size(41, 13);
            this.projectTxtLbl.TabIndex = 0;
            this.projectTxtLbl.Text = "Auftrag";
            // 
            // projectLbl
            // 
            this.projectLbl.AutoSize = true;
            this.projectLbl.Location = new System.Drawing.Point(126, 20);
            this.projectLbl.Name = "projectLbl";
            this.projectLbl.Size = new System.Drawing.Size(39, 13);
            this.projectLbl.TabIndex = 1;
            this.projectLbl.Text = "project";
            // 
            // projectLabelLbl
            // 
            this.projectLabelLbl.AutoSize = true;
            this.projectLabelLbl.Location = new System.Drawing.Point(232, 20);
            this.projectLabelLbl.Name = "projectLabelLbl";
            this.projectLabelLbl.Size = new System.Drawing.Size(29, 13);
            this.projectLabelLbl.TabIndex = 2;
            this.projectLabelLbl.Text = "label";
            // 
            // lotTxtLbl
            // 
            this.lotTxtLbl.AutoSize = true;
            this.lotTxtLbl.Location = new System.Drawing.Point(20, 39);
            this.lotTxtLbl.Name = "lotTxtLbl";
            this.lotTxtLbl.Size = new System.Drawing.Size(57, 13);
            this.lotTxtLbl.TabIndex = 3;
            this.lotTxtLbl.Text = "Teilauftrag";
            // 
            // lotLbl
            // 
            this.lotLbl.AutoSize = true;
            this.lotLbl.Location = new System.Drawing.Point(126, 39);
            this.lotLbl.Name = "lotLbl";
            this.lotLbl.Size = new System.Drawing.Size(18, 13);
            this.lotLbl.TabIndex = 4;
            this.lotLbl.Text = "lot";
            // 
            // lotLabelLbl
            // 
            this.lotLabelLbl.AutoSize = true;
            this.lotLabelLbl.Location = new System.Drawing.Point(232, 39);
            this.lotLabelLbl.Name = "lotLabelLbl";
            this.lotLabelLbl.Size = new System.Drawing.Size(29, 13);
            this.lotLabelLbl.TabIndex = 5;
            this.lotLabelLbl.Text = "label";
            // 
            // nbrBarLbl
            // 
            this.nbrBarLbl.AutoSize = true;
            this.nbrBarLbl.Location = new System.Drawing.Point(17, 21);
            this.nbrBarLbl.Name = "nbrBarLbl";
            this.nbrBarLbl.Size = new System.Drawing.Size(22, 13);
            this.nbrBarLbl.TabIndex = 0;
            this.nbrBarLbl.Text = "xxx";
            // 
            // gb12
            // 
            this.gb12.Controls.Add(this.nbrBarLbl);
            this.gb12.Controls.Add(this.nbrPanelLbl);
            this.gb12.Controls.Add(this.nbrFrameLbl);
            this.gb12.Controls.Add(this.nbrAthLbl);
            this.gb12.Controls.Add(this.nbrAcadLbl);
            this.gb12.Controls.Add(this.nbrTotalLbl);
            this.gb12.Controls.Add(this.isBarChk);
            this.gb12.Controls.Add(this.isPanelChk);
            this.gb12.Controls.Add(this.isFrameChk);
            this.gb12.Controls.Add(this.isAthChk);
            this.gb12.Controls.Add(this.isAcadChk);
            this.gb12.Controls.Add(this.txtTotalLbl);
            this.gb12.Controls.Add(this.isBarBgrChk);
            this.gb12.Location = new System.Drawing.Point(12, 281);
            this.gb12.Name = "gb12";
            this.gb12.Size = new System.Drawing.Size(492, 160);
            this.gb12.TabIndex = 40;
            this.gb12.TabStop = false;
            this.gb12.Text = "Einbeziehen";
            // 
            // nbrPanelLbl
            // 
            this.nbrPanelLbl.AutoSize = true;
            this.nbrPanelLbl.Location = new System.Drawing.Point(17, 44);
            this.nbrPanelLbl.Name = "nbrPanelLbl";
            this.nbrPanelLbl.Size = new System.Drawing.Size(22, 13);
            this.nbrPanelLbl.TabIndex = 1;
            this.nbrPanelLbl.Text = "xxx";
            // 
            // nbrFrameLbl
            // 
            this.nbrFrameLbl.AutoSize = true;
            this.nbrFrameLbl.Location = new System.Drawing.Point(17, 67);
            this.nbrFrameLbl.Name = "nbrFrameLbl";
            this.nbrFrameLbl.Size = new System.Drawing.Size(22, 13);
            this.nbrFrameLbl.TabIndex = 2;
            this.nbrFrameLbl.Text = "xxx";
            // 
            // nbrAthLbl
            // 
            this.nbrAthLbl.AutoSize = true;
            this.nbrAthLbl.Location = new System.Drawing.Point(17, 90);
            this.nbrAthLbl.Name = "nbrAthLbl";
            this.nbrAthLbl.Size = new System.Drawing.Size(22, 13);
            this.nbrAthLbl.TabIndex = 3;
            this.nbrAthLbl.Text = "xxx";
            // 
            // nbrAcadLbl
            // 
            this.nbrAcadLbl.AutoSize = true;
            this.nbrAcadLbl.Location = new System.Drawing.Point(17, 113);
            this.nbrAcadLbl.Name = "nbrAcadLbl";
            this.nbrAcadLbl.Size = new System.Drawing.Size(22, 13);
            this.nbrAcadLbl.TabIndex = 4;
            this.nbrAcadLbl.Text = "xxx";
            // 
            // nbrTotalLbl
            // 
            this.nbrTotalLbl.AutoSize = true;
            this.nbrTotalLbl.Location = new System.Drawing.Point(17, 135);
            this.nbrTotalLbl.Name = "nbrTotalLbl";
            this.nbrTotalLbl.Size = new System.Drawing.Size(22, 13);
            this.nbrTotalLbl.TabIndex = 5;
            this.nbrTotalLbl.Text = "xxx";
            // 
            // isBarChk
            // 
            this.isBarChk.AutoSize = true;
            this.isBarChk.Location = new System.Drawing.Point(60, 20);
            this.isBarChk.Name = "isBarChk";
            this.isBarChk.Size = new System.Drawing.Size(54, 17);
            this.isBarChk.TabIndex = 6;
            this.isBarChk.Text = "Stäbe";
            this.isBarChk.UseVisualStyleBackColor = true;
            this.isBarChk.CheckedChanged += new System.EventHandler(this.isBarChk_CheckedChanged);
            // 
            // isPanelChk
            // 
            this.isPanelChk.AutoSize = true;
            this.isPanelChk.Location = new System.Drawing.Point(60, 43);
            this.isPanelChk.Name = "isPanelChk";
            this.isPanelChk.Size = new System.Drawing.Size(72, 17);
            this.isPanelChk.TabIndex = 7;
            this.isPanelChk.Text = "Füllungen";
            this.isPanelChk.UseVisualStyleBackColor = true;
            this.isPanelChk.CheckedChanged += new System.EventHandler(this.isPanelChk_CheckedChanged);
            // 
            // isFrameChk
            // 
            this.isFrameChk.AutoSize = true;
            this.isFrameChk.Location = new System.Drawing.Point(60, 66);
            this.isFrameChk.Name = "isFrameChk";
            this.isFrameChk.Size = new System.Drawing.Size(103, 17);
            this.isFrameChk.TabIndex = 8;
            this.isFrameChk.Text = "Einsatzelemente";
            this.isFrameChk.UseVisualStyleBackColor = true;
            this.isFrameChk.CheckedChanged += new System.EventHandler(this.isFrameChk_CheckedChanged);
            // 
            // isAthChk
            // 
            this.isAthChk.AutoSize = true;
            this.isAthChk.Location = new System.Drawing.Point(60, 89);
            this.isAthChk.Name = "isAthChk";
            this.isAthChk.Size = new System.Drawing.Size(144, 17);
            this.isAthChk.TabIndex = 9;
            this.isAthChk.Text = "ATHENA-Volumenkörper";
            this.isAthChk.UseVisualStyleBackColor = true;
            this.isAthChk.CheckedChanged += new System.EventHandler(this.isAthChk_CheckedChanged);
            // 
            // isAcadChk
            // 
            this.isAcadChk.AutoSize = true;
            this.isAcadChk.Location = new System.Drawing.Point(60, 112);
            this.isAcadChk.Name = "isAcadChk";
            this.isAcadChk.Size = new System.Drawing.Size(144, 17);
            this.isAcadChk.TabIndex = 10;
            this.isAcadChk.Text = "AutoCAD-Volumenkörper";
            this.isAcadChk.UseVisualStyleBackColor = true;
            this.isAcadChk.CheckedChanged += new System.EventHandler(this.isAcadChk_CheckedChanged);
            // 
            // txtTotalLbl
            // 
            this.txtTotalLbl.AutoSize = true;
            this.txtTotalLbl.Location = new System.Drawing.Point(60, 135);
            this.txtTotalLbl.Name = "txtTotalLbl";
            this.txtTotalLbl.Size = new System.Drawing.Size(43, 13);
            this.txtTotalLbl.TabIndex = 11;
            this.txtTotalLbl.Text = "von xxx";
            // 
            // isBarBgrChk
            // 
            this.isBarBgrChk.AutoSize = true;
            this.isBarBgrChk.Location = new System.Drawing.Point(262, 21);
            this.isBarBgrChk.Name = "isBarBgrChk";
            this.isBarBgrChk.Size = new System.Drawing.Size(128, 17);
            this.isBarBgrChk.TabIndex = 12;
            this.isBarBgrChk.Text = "Verbindungselemente";
            this.isBarBgrChk.UseVisualStyleBackColor = true;
            this.isBarBgrChk.CheckedChanged += new System.EventHandler(this.isBarBgrChk_CheckedChanged);
            // 
            // isLabelingChk
            // 
            this.isLabelingChk.AutoSize = true;
            this.isLabelingChk.Location = new System.Drawing.Point(20, 20);
            this.isLabelingChk.Name = "isLabelingChk";
            this.isLabelingChk.Size = new System.Drawing.Size(15, 14);
            this.isLabelingChk.TabIndex = 0;
            this.isLabelingChk.UseVisualStyleBackColor = true;
            this.isLabelingChk.CheckedChanged += new System.EventHandler(this.isLabelingChk_CheckedChanged);
            // 
            // fromPlanRadio
            // 
            this.fromPlanRadio.Location = new System.Drawing.Point(20, 43);
            this.fromPlanRadio.Name = "fromPlanRadio";
            this.fromPlanRadio.Size = new System.Drawing.Size(199, 17);
            this.fromPlanRadio.TabIndex = 1;
            this.fromPlanRadio.Text = "Ansicht";
            this.fromPlanRadio.CheckedChanged += new System.EventHandler(this.fromPlanRadio_CheckedChanged);
            // 
            // isTagRadio
            // 
            this.isTagRadio.Location = new System.Drawing.Point(20, 43);
            this.isTagRadio.Name = "isTagRadio";
            this.isTagRadio.Size = new System.Drawing.Size(199, 17);
            this.isTagRadio.TabIndex = 1;
            this.isTagRadio.Text = "Kennung";
            this.isTagRadio.CheckedChanged += new System.EventHandler(this.isTagRadio_CheckedChanged);
            // 
            // isPosRadio
            // 
            this.isPosRadio.Location = new System.Drawing.Point(20, 20);
            this.isPosRadio.Name = "isPosRadio";
            this.isPosRadio.Size = new System.Drawing.Size(199, 17);
            this.isPosRadio.TabIndex = 0;
            this.isPosRadio.Text = "Position";
            this.isPosRadio.CheckedChanged += new System.EventHandler(this.isPosRadio_CheckedChanged);
            // 
            // gb10
            // 
            this.gb10.Controls.Add(this.isPosRadio);
            this.gb10.Controls.Add(this.isTagRadio);
            this.gb10.Location = new System.Drawing.Point(20, 40);
            this.gb10.Name = "gb10";
            this.gb10.Size = new System.Drawing.Size(225, 69);
            this.gb10.TabIndex = 1;
            this.gb10.TabStop = false;
            this.gb10.Text = "Inhalt";
            // 
            // gb5
            // 
            this.gb5.Controls.Add(this.isOrigRadio);
            this.gb5.Controls.Add(this.isExplodeRadio);
            this.gb5.Location = new System.Drawing.Point(12, 79);
            this.gb5.Name = "gb5";
            this.gb5.Size = new System.Drawing.Size(160, 70);
            this.gb5.TabIndex = 41;
            this.gb5.TabStop = false;
            this.gb5.Text = "Darstellung";
            // 
            // isOrigRadio
            // 
            this.isOrigRadio.Location = new System.Drawing.Point(20, 20);
            this.isOrigRadio.Name = "isOrigRadio";
            this.isOrigRadio.Size = new System.Drawing.Size(134, 17);
            this.isOrigRadio.TabIndex = 0;
            this.isOrigRadio.Text = "Original";
            this.isOrigRadio.CheckedChanged += new System.EventHandler(this.isOrigRadio_CheckedChanged);
            // 
            // isExplodeRadio
            // 
            this.isExplodeRadio.Location = new System.Drawing.Point(20, 43);
            this.isExplodeRadio.Name = "isExplodeRadio";
            this.isExplodeRadio.Size = new System.Drawing.Size(134, 17);
            this.isExplodeRadio.TabIndex = 1;
            this.isExplodeRadio.Text = "Explosionsdarstellung";
            this.isExplodeRadio.CheckedChanged += new System.EventHandler(this.isExplodeRadio_CheckedChanged);
            // 
            // gb11
            // 
            this.gb11.Controls.Add(this.fromObjRadio);
            this.gb11.Controls.Add(this.fromPlanRadio);
            this.gb11.Location = new System.Drawing.Point(256, 40);
            this.gb11.Name = "gb11";
            this.gb11.Size = new System.Drawing.Size(225, 69);
            this.gb11.TabIndex = 2;
            this.gb11.TabStop = false;
            this.gb11.Text = "Ausrichtung";
            // 
            // gb8
            // 
            this.gb8.Controls.Add(this.isLabelingChk);
            this.gb8.Controls.Add(this.gb10);
            this.gb8.Controls.Add(this.gb11);
            this.gb8.Location = new System.Drawing.Point(12, 155);
            this.gb8.Name = "gb8";
            this.gb8.Size = new System.Drawing.Size(492, 120);
            this.gb8.TabIndex = 39;
            this.gb8.TabStop = false;
            this.gb8.Text = "Beschriften";
            // 
            // gb6
            // 
            this.gb6.Controls.Add(this.isUcsRadio);
            this.gb6.Controls.Add(this.isWcsRadio);
            this.gb6.Location = new System.Drawing.Point(178, 79);
            this.gb6.Name = "gb6";
            this.gb6.Size = new System.Drawing.Size(160, 70);
            this.gb6.TabIndex = 42;
            this.gb6.TabStop = false;
            this.gb6.Text = "Einfügen";
            // 
            // isUcsRadio
            // 
            this.isUcsRadio.Location = new System.Drawing.Point(20, 20);
            this.isUcsRadio.Name = "isUcsRadio";
            this.isUcsRadio.Size = new System.Drawing.Size(134, 17);
            this.isUcsRadio.TabIndex = 0;
            this.isUcsRadio.Text = "BKS";
            this.isUcsRadio.CheckedChanged += new System.EventHandler(this.isUcsRadio_CheckedChanged);
            // 
            // isWcsRadio
            // 
            this.isWcsRadio.Location = new System.Drawing.Point(20, 43);
            this.isWcsRadio.Name = "isWcsRadio";
            this.isWcsRadio.Size = new System.Drawing.Size(134, 17);
            this.isWcsRadio.TabIndex = 1;
            this.isWcsRadio.Text = "WKS";
            this.isWcsRadio.CheckedChanged += new System.EventHandler(this.isWcsRadio_CheckedChanged);
            // 
            // fromSolidRadio
            // 
            this.fromSolidRadio.Location = new System.Drawing.Point(20, 20);
            this.fromSolidRadio.Name = "fromSolidRadio";
            this.fromSolidRadio.Size = new System.Drawing.Size(129, 17);
            this.fromSolidRadio.TabIndex = 0;
            this.fromSolidRadio.Text = "Volumenkörper";
            this.fromSolidRadio.CheckedChanged += new System.EventHandler(this.fromSolidRadio_CheckedChanged);
            // 
            // gb7
            // 
            this.gb7.Controls.Add(this.fromSolidRadio);
            this.gb7.Controls.Add(this.fromBlockRadio);
            this.gb7.Location = new System.Drawing.Point(344, 79);
            this.gb7.Name = "gb7";
            this.gb7.Size = new System.Drawing.Size(160, 70);
            this.gb7.TabIndex = 43;
            this.gb7.TabStop = false;
            this.gb7.Text = "Layer";
            // 
            // fromBlockRadio
            // 
            this.fromBlockRadio.Location = new System.Drawing.Point(20, 43);
            this.fromBlockRadio.Name = "fromBlockRadio";
            this.fromBlockRadio.Size = new System.Drawing.Size(134, 17);
            this.fromBlockRadio.TabIndex = 1;
            this.fromBlockRadio.Text = "Block";
            this.fromBlockRadio.CheckedChanged += new System.EventHandler(this.fromBlockRadio_CheckedChanged);
            // 
            // C3dProjectDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 485);
            this.Controls.Add(this.gb1);
            this.Controls.Add(this.gb12);
            this.Controls.Add(this.gb5);
            this.Controls.Add(this.gb8);
            this.Controls.Add(this.gb6);
            this.Controls.Add(this.gb7);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "C3dProjectDlg";
            this.Text = "Projektion 3D-Objekte";
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.gb7, 0);
            this.Controls.SetChildIndex(this.gb6, 0);
            this.Controls.SetChildIndex(this.gb8, 0);
            this.Controls.SetChildIndex(this.gb5, 0);
            this.Controls.SetChildIndex(this.gb12, 0);
            this.Controls.SetChildIndex(this.gb1, 0);
            this.panel4.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.gb12.ResumeLayout(false);
            this.gb12.PerformLayout();
            this.gb10.ResumeLayout(false);
            this.gb5.ResumeLayout(false);
            this.gb11.ResumeLayout(false);
            this.gb8.ResumeLayout(false);
            this.gb8.PerformLayout();
            this.gb6.ResumeLayout(false);
            this.gb7.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
