namespace SolriNia.Dialoge
{
    partial class BuildImportDlg
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuildImportDlg));
            this.gb7 = new System.Windows.Forms.GroupBox();
            this.name_txt_lbl = new System.Windows.Forms.Label();
            this.name_lbl = new System.Windows.Forms.Label();
            this.lbl11 = new System.Windows.Forms.Label();
            this.label_lbl = new System.Windows.Forms.Label();
            this.offer_txt_lbl = new System.Windows.Forms.Label();
            this.offer_lbl = new System.Windows.Forms.Label();
            this.lbl14 = new System.Windows.Forms.Label();
            this.create_lbl = new System.Windows.Forms.Label();
            this.lbl15 = new System.Windows.Forms.Label();
            this.date_lbl = new System.Windows.Forms.Label();
            this.time_lbl = new System.Windows.Forms.Label();
            this.lbl17 = new System.Windows.Forms.Label();
            this.architect_lbl = new System.Windows.Forms.Label();
            this.lbl19 = new System.Windows.Forms.Label();
            this.manufacturer_lbl = new System.Windows.Forms.Label();
            this.lbl21 = new System.Windows.Forms.Label();
            this.person_lbl = new System.Windows.Forms.Label();
            this.lbl23 = new System.Windows.Forms.Label();
            this.phase_lbl = new System.Windows.Forms.Label();
            this.lbl25 = new System.Windows.Forms.Label();
            this.build_lbl = new System.Windows.Forms.Label();
            this.lbl27 = new System.Windows.Forms.Label();
            this.location_lbl = new System.Windows.Forms.Label();
            this.lbl29 = new System.Windows.Forms.Label();
            this.floor_lbl = new System.Windows.Forms.Label();
            this.dwg_lbl = new System.Windows.Forms.Label();
            this.select_btn = new System.Windows.Forms.Button();
            this.select_all_btn = new System.Windows.Forms.Button();
            this.lbl5 = new System.Windows.Forms.Label();
            this.import_lb = new System.Windows.Forms.ListBox();
            this.rem_btn = new System.Windows.Forms.Button();
            this.project_tv = new SolriNia.Controls.CplBuildTreeView();
            this.panel4.SuspendLayout();
            this.gb7.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(548, 321);
            this.panel4.TabIndex = 0;
            // 
            // gb7
            // 
            this.gb7.Controls.Add(this.name_txt_lbl);
            this.gb7.Controls.Add(this.name_lbl);
            this.gb7.Controls.Add(this.lbl11);
            this.gb7.Controls.Add(this.label_lbl);
            this.gb7.Controls.Add(this.offer_txt_lbl);
            this.gb7.Controls.Add(this.offer_lbl);
            this.gb7.Controls.Add(this.lbl14);
            this.gb7.Controls.Add(this.create_lbl);
            this.gb7.Controls.Add(this.lbl15);
            this.gb7.Controls.Add(this.date_lbl);
            this.gb7.Controls.Add(this.time_lbl);
            this.gb7.Controls.Add(this.lbl17);
            this.gb7.Controls.Add(this.architect_lbl);
            this.gb7.Controls.Add(this.lbl19);
            this.gb7.Controls.Add(this.manufacturer_lbl);
            this.gb7.Controls.Add(this.lbl21);
            this.gb7.Controls.Add(this.person_lbl);
            this.gb7.Controls.Add(this.lbl23);
            this.gb7.Controls.Add(this.phase_lbl);
            this.gb7.Controls.Add(this.lbl25);
            this.gb7.Controls.Add(this.build_lbl);
            this.gb7.Controls.Add(this.lbl27);
            this.gb7.Controls.Add(this.location_lbl);
            this.gb7.Controls.Add(this.lbl29);
            this.gb7.Controls.Add(this.floor_lbl);
            this.gb7.Location = new System.Drawing.Point(406, 31);
            this.gb7.Name = "gb7";
            this.gb7.Size = new System.Drawing.Size(371, 281);
            this.gb7.TabIndex = 8;
            this.gb7.TabStop = false;
            this.gb7.Text = "Eigenschaften";
            // 
            // name_txt_lbl
            // 
            this.name_txt_lbl.AutoSize = true;
            this.name_txt_lbl.Location = new System.Drawing.Point(10, 20);
            this.name_txt_lbl.Name = "name_txt_lbl";
            this.name_txt_lbl.Size = new System.Drawing.Size(41, 13);
            this.name_txt_lbl.TabIndex = 0;
            this.name_txt_lbl.Text = "Auftrag";
            // 
            // name_lbl
            // 
            this.name_lbl.AutoSize = true;
            this.name_lbl.Location = new System.Drawing.Point(116, 20);
            this.name_lbl.Name = "name_lbl";
            this.name_lbl.Size = new System.Drawing.Size(28, 13);
            this.name_lbl.TabIndex = 1;
            this.name_lbl.Text = "XXX";
            // 
            // lbl11
            // 
            this.lbl11.AutoSize = true;
            this.lbl11.Location = new System.Drawing.Point(10, 40);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(69, 13);
            this.lbl11.TabIndex = 2;
            this.lbl11.Text = "Bezeichnung";
            // 
            // label_lbl
            // 
            this.label_lbl.AutoSize = true;
            this.label_lbl.Location = new System.Drawing.Point(116, 40);
            this.label_lbl.Name = "label_lbl";
            this.label_lbl.Size = new System.Drawing.Size(28, 13);
            this.label_lbl.TabIndex = 3;
            this.label_lbl.Text = "XXX";
            // 
            // offer_txt_lbl
            // 
            this.offer_txt_lbl.AutoSize = true;
            this.offer_txt_lbl.Location = new System.Drawing.Point(10, 60);
            this.offer_txt_lbl.Name = "offer_txt_lbl";
            this.offer_txt_lbl.Size = new System.Drawing.Size(47, 13);
            this.offer_txt_lbl.TabIndex = 4;
            this.offer_txt_lbl.Text = "Angebot";
            // 
            // offer_lbl
            // 
            this.offer_lbl.AutoSize = true;
            this.offer_lbl.Location = new System.Drawing.Point(116, 60);
            this.offer_lbl.Name = "offer_lbl";
            this.offer_lbl.Size = new System.Drawing.Size(28, 13);
            this.offer_lbl.TabIndex = 5;
            this.offer_lbl.Text = "XXX";
            // 
            // lbl14
            // 
            this.lbl14.AutoSize = true;
            this.lbl14.Location = new System.Drawing.Point(10, 80);
            this.lbl14.Name = "lbl14";
            this.lbl14.Size = new System.Drawing.Size(38, 13);
            this.lbl14.TabIndex = 6;
            this.lbl14.Text = "Erstellt";
            // 
            // create_lbl
            // 
            this.create_lbl.AutoSize = true;
            this.create_lbl.Location = new System.Drawing.Point(116, 80);
            this.create_lbl.Name = "create_lbl";
            this.create_lbl.Size = new System.Drawing.Size(37, 13);
            this.create_lbl.TabIndex = 7;
            this.create_lbl.Text = "create";
            // 
            // lbl15
            // 
            this.lbl15.AutoSize = true;
            this.lbl15.Location = new System.Drawing.Point(198, 80);
            this.lbl15.Name = "lbl15";
            this.lbl15.Size = new System.Drawing.Size(51, 13);
            this.lbl15.TabIndex = 8;
            this.lbl15.Text = "Geändert";
            // 
            // date_lbl
            // 
            this.date_lbl.AutoSize = true;
            this.date_lbl.Location = new System.Drawing.Point(258, 80);
            this.date_lbl.Name = "date_lbl";
            this.date_lbl.Size = new System.Drawing.Size(28, 13);
            this.date_lbl.TabIndex = 9;
            this.date_lbl.Text = "date";
            // 
            // time_lbl
            // 
            this.time_lbl.AutoSize = true;
            this.time_lbl.Location = new System.Drawing.Point(318, 80);
            this.time_lbl.Name = "time_lbl";
            this.time_lbl.Size = new System.Drawing.Size(26, 13);
            this.time_lbl.TabIndex = 10;
            this.time_lbl.Text = "time";
            // 
            // lbl17
            // 
            this.lbl17.AutoSize = true;
            this.lbl17.Location = new System.Drawing.Point(10, 110);
            this.lbl17.Name = "lbl17";
            this.lbl17.Size = new System.Drawing.Size(49, 13);
            this.lbl17.TabIndex = 11;
            this.lbl17.Text = "Architekt";
            // 
            // architect_lbl
            // 
            this.architect_lbl.AutoSize = true;
            this.architect_lbl.Location = new System.Drawing.Point(116, 110);
            this.architect_lbl.Name = "architect_lbl";
            this.architect_lbl.Size = new System.Drawing.Size(28, 13);
            this.architect_lbl.TabIndex = 12;
            this.architect_lbl.Text = "XXX";
            // 
            // lbl19
            // 
            this.lbl19.AutoSize = true;
            this.lbl19.Location = new System.Drawing.Point(10, 130);
            this.lbl19.Name = "lbl19";
            this.lbl19.Size = new System.Drawing.Size(51, 13);
            this.lbl19.TabIndex = 13;
            this.lbl19.Text = "Hersteller";
            // 
            // manufacturer_lbl
            // 
            this.manufacturer_lbl.AutoSize = true;
            this.manufacturer_lbl.Location = new System.Drawing.Point(116, 130);
            this.manufacturer_lbl.Name = "manufacturer_lbl";
            this.manufacturer_lbl.Size = new System.Drawing.Size(28, 13);
            this.manufacturer_lbl.TabIndex = 14;
            this.manufacturer_lbl.Text = "XXX";
            // 
            // lbl21
            // 
            this.lbl21.AutoSize = true;
            this.lbl21.Location = new System.Drawing.Point(10, 160);
            this.lbl21.Name = "lbl21";
            this.lbl21.Size = new System.Drawing.Size(79, 13);
            this.lbl21.TabIndex = 15;
            this.lbl21.Text = "Sachbearbeiter";
            // 
            // person_lbl
            // 
            this.person_lbl.AutoSize = true;
            this.person_lbl.Location = new System.Drawing.Point(116, 160);
            this.person_lbl.Name = "person_lbl";
            this.person_lbl.Size = new System.Drawing.Size(28, 13);
            this.person_lbl.TabIndex = 16;
            this.person_lbl.Text = "XXX";
            // 
            // lbl23
            // 
            this.lbl23.AutoSize = true;
            this.lbl23.Location = new System.Drawing.Point(10, 190);
            this.lbl23.Name = "lbl23";
            this.lbl23.Size = new System.Drawing.Size(55, 13);
            this.lbl23.TabIndex = 17;
            this.lbl23.Text = "Bauphase";
            // 
            // phase_lbl
            // 
            this.phase_lbl.AutoSize = true;
            this.phase_lbl.Location = new System.Drawing.Point(116, 190);
            this.phase_lbl.Name = "phase_lbl";
            this.phase_lbl.Size = new System.Drawing.Size(28, 13);
            this.phase_lbl.TabIndex = 18;
            this.phase_lbl.Text = "XXX";
            // 
            // lbl25
            // 
            this.lbl25.AutoSize = true;
            this.lbl25.Location = new System.Drawing.Point(10, 210);
            this.lbl25.Name = "lbl25";
            this.lbl25.Size = new System.Drawing.Size(68, 13);
            this.lbl25.TabIndex = 19;
            this.lbl25.Text = "Baukennung";
            // 
            // build_lbl
            // 
            this.build_lbl.AutoSize = true;
            this.build_lbl.Location = new System.Drawing.Point(116, 210);
            this.build_lbl.Name = "build_lbl";
            this.build_lbl.Size = new System.Drawing.Size(28, 13);
            this.build_lbl.TabIndex = 20;
            this.build_lbl.Text = "XXX";
            // 
            // lbl27
            // 
            this.lbl27.AutoSize = true;
            this.lbl27.Location = new System.Drawing.Point(10, 230);
            this.lbl27.Name = "lbl27";
            this.lbl27.Size = new System.Drawing.Size(31, 13);
            this.lbl27.TabIndex = 21;
            this.lbl27.Text = "Lage";
            // 
            // location_lbl
            // 
            this.location_lbl.AutoSize = true;
            this.location_lbl.Location = new System.Drawing.Point(116, 230);
            this.location_lbl.Name = "location_lbl";
            this.location_lbl.Size = new System.Drawing.Size(28, 13);
            this.location_lbl.TabIndex = 22;
            this.location_lbl.Text = "XXX";
            // 
            // lbl29
            // 
            this.lbl29.AutoSize = true;
            this.lbl29.Location = new System.Drawing.Point(10, 250);
            this.lbl29.Name = "lbl29";
            this.lbl29.Size = new System.Drawing.Size(35, 13);
            this.lbl29.TabIndex = 23;
            this.lbl29.Text = "Etage";
            // 
            // floor_lbl
            // 
            this.floor_lbl.AutoSize = true;
            this.floor_lbl.Location = new System.Drawing.Point(116, 250);
            this.floor_lbl.Name = "floor_lbl";
            this.floor_lbl.Size = new System.Drawing.Size(28, 13);
            this.floor_lbl.TabIndex = 24;
            this.floor_lbl.Text = "XXX";
            // 
            // dwg_lbl
            // 
            this.dwg_lbl.AutoSize = true;
            this.dwg_lbl.Location = new System.Drawing.Point(12, 12);
            this.dwg_lbl.Name = "dwg_lbl";
            this.dwg_lbl.Size = new System.Drawing.Size(27, 13);
            this.dwg_lbl.TabIndex = 9;
            this.dwg_lbl.Text = "dwg";
            // 
            // select_btn
            // 
            this.select_btn.Location = new System.Drawing.Point(12, 318);
            this.select_btn.Name = "select_btn";
            this.select_btn.Size = new System.Drawing.Size(120, 23);
            this.select_btn.TabIndex = 11;
            this.select_btn.Text = "Wählen";
            this.select_btn.Click += new System.EventHandler(this.select_btn_Click);
            // 
            // select_all_btn
            // 
            this.select_all_btn.Location = new System.Drawing.Point(138, 318);
            this.select_all_btn.Name = "select_all_btn";
            this.select_all_btn.Size = new System.Drawing.Size(120, 23);
            this.select_all_btn.TabIndex = 12;
            this.select_all_btn.Text = "Alle wählen";
            this.select_all_btn.Click += new System.EventHandler(this.select_all_btn_Click);
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(264, 12);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(36, 13);
            this.lbl5.TabIndex = 13;
            this.lbl5.Text = "Import";
            // 
            // import_lb
            // 
            this.import_lb.Location = new System.Drawing.Point(264, 31);
            this.import_lb.Name = "import_lb";
            this.import_lb.Size = new System.Drawing.Size(136, 277);
            this.import_lb.TabIndex = 14;
            this.import_lb.SelectedIndexChanged += new System.EventHandler(this.import_lb_SelectedIndexChanged);
            // 
            // rem_btn
            // 
            this.rem_btn.Location = new System.Drawing.Point(272, 318);
            this.rem_btn.Name = "rem_btn";
            this.rem_btn.Size = new System.Drawing.Size(120, 23);
            this.rem_btn.TabIndex = 15;
            this.rem_btn.Text = "Entfernen";
            this.rem_btn.Click += new System.EventHandler(this.rem_btn_Click);
            // 
            // project_tv
            // 
            this.project_tv.HideSelection = false;
            this.project_tv.Location = new System.Drawing.Point(12, 31);
            this.project_tv.Name = "project_tv";
            this.project_tv.Size = new System.Drawing.Size(246, 277);
            this.project_tv.TabIndex = 16;
            this.project_tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.project_tv_AfterSelect);
            // 
            // BuildImportDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(785, 353);
            this.Controls.Add(this.project_tv);
            this.Controls.Add(this.gb7);
            this.Controls.Add(this.dwg_lbl);
            this.Controls.Add(this.select_btn);
            this.Controls.Add(this.select_all_btn);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.import_lb);
            this.Controls.Add(this.rem_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AthBuildImportDlg";
            this.Text = "Projektimport";
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.rem_btn, 0);
            this.Controls.SetChildIndex(this.import_lb, 0);
            this.Controls.SetChildIndex(this.lbl5, 0);
            this.Controls.SetChildIndex(this.select_all_btn, 0);
            this.Controls.SetChildIndex(this.select_btn, 0);
            this.Controls.SetChildIndex(this.dwg_lbl, 0);
            this.Controls.SetChildIndex(this.gb7, 0);
            this.Controls.SetChildIndex(this.project_tv, 0);
            this.panel4.ResumeLayout(false);
            this.gb7.ResumeLayout(false);
            this.gb7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gb7;
        private System.Windows.Forms.Label name_txt_lbl;
        private System.Windows.Forms.Label name_lbl;
        private System.Windows.Forms.Label lbl11;
        private System.Windows.Forms.Label label_lbl;
        private System.Windows.Forms.Label offer_txt_lbl;
        private System.Windows.Forms.Label offer_lbl;
        private System.Windows.Forms.Label lbl14;
        private System.Windows.Forms.Label create_lbl;
        private System.Windows.Forms.Label lbl15;
        private System.Windows.Forms.Label date_lbl;
        private System.Windows.Forms.Label time_lbl;
        private System.Windows.Forms.Label lbl17;
        private System.Windows.Forms.Label architect_lbl;
        private System.Windows.Forms.Label lbl19;
        private System.Windows.Forms.Label manufacturer_lbl;
        private System.Windows.Forms.Label lbl21;
        private System.Windows.Forms.Label person_lbl;
        private System.Windows.Forms.Label lbl23;
        private System.Windows.Forms.Label phase_lbl;
        private System.Windows.Forms.Label lbl25;
        private System.Windows.Forms.Label build_lbl;
        private System.Windows.Forms.Label lbl27;
        private System.Windows.Forms.Label location_lbl;
        private System.Windows.Forms.Label lbl29;
        private System.Windows.Forms.Label floor_lbl;
        private System.Windows.Forms.Label dwg_lbl;
        private System.Windows.Forms.Button select_btn;
        private System.Windows.Forms.Button select_all_btn;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.ListBox import_lb;
        private System.Windows.Forms.Button rem_btn;
        private SolriNia.Controls.CplBuildTreeView project_tv;
    }
}
