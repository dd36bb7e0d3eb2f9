/*
 * A 66x31 user control that holds two 30x30 image buttons, which save and restore a favourite for
 * the object type named by ObjType. A click forwards ObjType and the parent window's handle, as a
 * 64-bit integer, to SolriNia.Ath.FavSave or FavRestore, and does nothing while ObjType is empty.
 * Hovering sets each button's tooltip from DalreLor.Main.msgGet with keys DLG_007 and DLG_008. The
 * designer class below opens both buttons to editing in the forms designer.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SolriNia.Controls
{
    [Designer(typeof(AthFavoritCtrlDesigner))]
    public class AthFavoritCtrl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button favSaveBtn;
        private System.Windows.Forms.Button favRestoreBtn;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip toolTip2;

        #region Properties

        [Category("ATHENA")]
		public string ObjType
		{
			get { return this._objType; }
			set
			{
				if (this._objType == value) return;
				this._objType = value;
			}
		}
        string _objType = String.Empty;
        #endregion

        public AthFavoritCtrl()
        {
            InitializeComponent();
        }

        private void favSaveBtn_Click(object sender, EventArgs e)
        {
            // Parent.Handle is read here, so the control must sit inside a parent when clicked.
            // ObjType must not be null, because its Length is read first.
            if (ObjType.Length > 0)
            {
                SolriNia.Ath.FavSave(ObjType, this.Parent.Handle.ToInt64());
            }
        }

        private void favRestoreBtn_Click(object sender, EventArgs e)
        {
            if (ObjType.Length > 0)
            {
                SolriNia.Ath.FavRestore(ObjType, this.Parent.Handle.ToInt64());
            }
        }

        private void favSaveBtn_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.favSaveBtn, DalreLor.Main.msgGet("DLG_007", "Favorit speichern"));
        }

        private void favRestoreBtn_MouseHover(object sender, EventArgs e)
        {
            toolTip2.SetToolTip(this.favRestoreBtn, DalreLor.Main.msgGet("DLG_008", "Favorit holen"));
        }

        /// <summary>
        /// Content serialization makes the designer write changes to the buttons' own properties
        /// into the hosting form's code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Button SaveBtn { get { return this.favSaveBtn; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Button RestoreBtn { get { return this.favRestoreBtn; } }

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
            this.components = new System.ComponentModel.Container();
            this.favSaveBtn = new System.Windows.Forms.Button();
            this.favRestoreBtn = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // favSaveBtn
            // 
            this.favSaveBtn.BackgroundImage = global::SolriNia.Properties.Resources.favour_save;
            this.favSaveBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.favSaveBtn.Location = new System.Drawing.Point(0, 0);
            this.favSaveBtn.Name = "favSaveBtn";
            this.favSaveBtn.Size = new System.Drawing.Size(30, 30);
            this.favSaveBtn.TabIndex = 0;
            this.favSaveBtn.UseVisualStyleBackColor = true;
            this.favSaveBtn.Click += new System.EventHandler(this.favSaveBtn_Click);
            this.favSaveBtn.MouseHover += new System.EventHandler(this.favSaveBtn_MouseHover);
            // 
            // favRestoreBtn
            // 
            this.favRestoreBtn.BackgroundImage = global::SolriNia.Properties.Resources.favour_restore;
            this.favRestoreBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.favRestoreBtn.Location = new System.Drawing.Point(36, 0);
            this.favRestoreBtn.Name = "favRestoreBtn";
            this.favRestoreBtn.Size = new System.Drawing.Size(30, 30);
            this.favRestoreBtn.TabIndex = 1;
            this.favRestoreBtn.UseVisualStyleBackColor = true;
            this.favRestoreBtn.Click += new System.EventHandler(this.favRestoreBtn_Click);
            this.favRestoreBtn.MouseHover += new System.EventHandler(this.favRestoreBtn_MouseHover);
            // 
            // AthFavoritCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.favRestoreBtn);
            this.Controls.Add(this.favSaveBtn);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AthFavoritCtrl";
            this.Size = new System.Drawing.Size(66, 31);
            this.ResumeLayout(false);
        }
    }

    public class AthFavoritCtrlDesigner : ParentControlDesigner
    {
        /// <summary>
        /// EnableDesignMode registers each inner button under the given name, so it can be selected
        /// and edited on the design surface of a form that hosts this control.
        /// </summary>
        public override void Initialize(System.ComponentModel.IComponent component)
        {
            base.Initialize(component);

            AthFavoritCtrl realControl = component as AthFavoritCtrl;
            if (realControl != null)
            {
                var saveBtn = realControl.SaveBtn;
                if (saveBtn != null)
                {
                    // Enable design mode on the button.
                    this.EnableDesignMode(saveBtn, "favSaveBtn");
                }
                var restoreBtn = realControl.RestoreBtn;
                if (restoreBtn != null)
                {
                    // Enable design mode on the button.
                    this.EnableDesignMode(restoreBtn, "favRestoreBtn");
                }
            }
        }
    }

}
