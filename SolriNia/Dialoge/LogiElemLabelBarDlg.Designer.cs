using System.Windows.Forms;

namespace SolriNia.Dialoge {
  partial class LogiElemLabelBarDlg {
    private System.ComponentModel.IContainer components = null;
    private ListView orderLv;
    private Label orderLbl;

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogiElemLabelBarDlg));
      this.orderLv = new System.Windows.Forms.ListView();
      this.orderLbl = new System.Windows.Forms.Label();
      this.panel4.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel4
      // 
      this.panel4.Location = new System.Drawing.Point(81, 214);
      this.panel4.TabIndex = 0;
      // 
      // orderLv
      // 
      this.orderLv.FullRowSelect = true;
      this.orderLv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.orderLv.HideSelection = false;
      this.orderLv.Location = new System.Drawing.Point(9, 30);
      this.orderLv.Name = "orderLv";
      this.orderLv.Size = new System.Drawing.Size(302, 178);
      this.orderLv.TabIndex = 1;
      this.orderLv.UseCompatibleStateImageBehavior = false;
      this.orderLv.View = System.Windows.Forms.View.Details;
      this.orderLv.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(orderLv_ItemSelectionChanged);
      // 
      // orderLbl
      // 
      this.orderLbl.AutoSize = true;
      this.orderLbl.Location = new System.Drawing.Point(12, 9);
      this.orderLbl.Name = "orderLbl";
      this.orderLbl.Size = new System.Drawing.Size(36, 13);
      this.orderLbl.TabIndex = 2;
      this.orderLbl.Text = "Artikel";
      // 
      // AthLogiElemLabelBarDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(318, 246);
      this.Controls.Add(this.orderLbl);
      this.Controls.Add(this.orderLv);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "AthLogiElemLabelBarDlg";
      this.Text = "Stäbe beschriften";
      this.Controls.SetChildIndex(this.panel4, 0);
      this.Controls.SetChildIndex(this.orderLv, 0);
      this.Controls.SetChildIndex(this.orderLbl, 0);
      this.panel4.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}  
