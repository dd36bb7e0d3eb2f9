namespace SolriNia.Dialoge
{
    partial class BuildSelectDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuildSelectDlg));
            this.refs_lbl = new System.Windows.Forms.Label();
            this.add_btn = new System.Windows.Forms.Button();
            this.import_btn = new System.Windows.Forms.Button();
            this.project_tv = new SolriNia.Controls.CplBuildTreeView();
            this.objects_lbl = new System.Windows.Forms.Label();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(42, 365);
            this.panel4.Size = new System.Drawing.Size(231, 24);
            this.panel4.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(0, 1);
            this.btn_OK.Text = "OK";
            // 
            // btn_Help
            // 
            this.btn_Help.TabIndex = 1;
            // 
            // refs_lbl
            // 
            this.refs_lbl.AutoSize = true;
            this.refs_lbl.Location = new System.Drawing.Point(12, 314);
            this.refs_lbl.Name = "refs_lbl";
            this.refs_lbl.Size = new System.Drawing.Size(24, 13);
            this.refs_lbl.TabIndex = 2;
            this.refs_lbl.Text = "refs";
            // 
            // add_btn
            // 
            this.add_btn.Location = new System.Drawing.Point(33, 336);
            this.add_btn.Name = "add_btn";
            this.add_btn.Size = new System.Drawing.Size(120, 23);
            this.add_btn.TabIndex = 7;
            this.add_btn.Text = "Hinzufügen...";
            this.add_btn.Click += new System.EventHandler(this.add_btn_Click);
            // 
            // import_btn
            // 
            this.import_btn.Location = new System.Drawing.Point(159, 336);
            this.import_btn.Name = "import_btn";
            this.import_btn.Size = new System.Drawing.Size(120, 23);
            this.import_btn.TabIndex = 10;
            this.import_btn.Text = "Import..";
            this.import_btn.Click += new System.EventHandler(this.import_btn_Click);
            // 
            // project_tv
            // 
            this.project_tv.HideSelection = false;
            this.project_tv.Location = new System.Drawing.Point(10, 12);
            this.project_tv.Name = "project_tv";
            this.project_tv.Size = new System.Drawing.Size(287, 290);
            this.project_tv.TabIndex = 1;
            this.project_tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.project_tv_AfterSelect);
            // 
            // objects_lbl
            // 
            this.objects_lbl.AutoSize = true;
            this.objects_lbl.Location = new System.Drawing.Point(12, 336);
            this.objects_lbl.Name = "objects_lbl";
            this.objects_lbl.Size = new System.Drawing.Size(41, 13);
            this.objects_lbl.TabIndex = 38;
            this.objects_lbl.Text = "objects";
            // 
            // BuildSelectDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(309, 398);
            this.Controls.Add(this.project_tv);
            this.Controls.Add(this.objects_lbl);
            this.Controls.Add(this.refs_lbl);
            this.Controls.Add(this.add_btn);
            this.Controls.Add(this.import_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BuildSelectDlg";
            this.Text = "Projekte";
            this.Controls.SetChildIndex(this.import_btn, 0);
            this.Controls.SetChildIndex(this.add_btn, 0);
            this.Controls.SetChildIndex(this.refs_lbl, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.project_tv, 0);
            this.Controls.SetChildIndex(this.objects_lbl, 0);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label refs_lbl;
        private System.Windows.Forms.Button add_btn;
        private System.Windows.Forms.Button import_btn;
        private SolriNia.Controls.CplBuildTreeView project_tv;
        private System.Windows.Forms.Label objects_lbl;
    }
}
