namespace SolriNia.Dialoge
{
    partial class DlSlideDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlSlideDlg));
            this.txtLv = new System.Windows.Forms.ListView();
            this.picsFlowLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.lblText = new System.Windows.Forms.Label();
            this.panel4.SuspendLayout();
            this.gb1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(511, 478);
            this.panel4.TabIndex = 0;
            // 
            // txtLv
            // 
            this.txtLv.HideSelection = false;
            this.txtLv.Location = new System.Drawing.Point(12, 12);
            this.txtLv.MultiSelect = false;
            this.txtLv.Name = "txtLv";
            this.txtLv.ShowItemToolTips = true;
            this.txtLv.Size = new System.Drawing.Size(218, 460);
            this.txtLv.TabIndex = 41;
            this.txtLv.UseCompatibleStateImageBehavior = false;
            this.txtLv.View = System.Windows.Forms.View.List;
            this.txtLv.Click += new System.EventHandler(this.txtLv_Click);
            this.txtLv.DoubleClick += new System.EventHandler(this.txtLv_DoubleClick);
            // 
            // picsFlowLayout
            // 
            this.picsFlowLayout.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picsFlowLayout.AutoScroll = true;
            this.picsFlowLayout.Location = new System.Drawing.Point(239, 12);
            this.picsFlowLayout.Name = "picsFlowLayout";
            this.picsFlowLayout.Size = new System.Drawing.Size(502, 403);
            this.picsFlowLayout.TabIndex = 40;
            // 
            // gb1
            // 
            this.gb1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb1.Controls.Add(this.lblText);
            this.gb1.Location = new System.Drawing.Point(239, 421);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(502, 51);
            this.gb1.TabIndex = 44;
            this.gb1.TabStop = false;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(16, 21);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(35, 13);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "label1";
            // 
            // DlSlideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(748, 510);
            this.Controls.Add(this.gb1);
            this.Controls.Add(this.txtLv);
            this.Controls.Add(this.picsFlowLayout);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DlSlideDlg";
            this.Text = "Auswahl";
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.picsFlowLayout, 0);
            this.Controls.SetChildIndex(this.txtLv, 0);
            this.Controls.SetChildIndex(this.gb1, 0);
            this.panel4.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView txtLv;
        private System.Windows.Forms.FlowLayoutPanel picsFlowLayout;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.Label lblText;
    }
}
