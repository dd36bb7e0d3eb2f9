namespace SolriNia.Dialoge
{
    public partial class FrontDlg
    {
        private Controls.cplTextBox tb_mullion_stock;
        private Controls.cplTextBox tb_mullion_gap;
        private Controls.cplTextBox tb_mullion_depth;
        private Controls.cplTextBox tb_mullion_width;
        private System.Windows.Forms.CheckBox chk_mullion_equal;
        private System.Windows.Forms.ComboBox cb_mullion_type;
        private System.Windows.Forms.CheckBox chk_is_ssg1;
        private System.Windows.Forms.CheckBox chk_is_ssg3;
    }
}
