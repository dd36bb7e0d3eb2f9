using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.ComponentModel;

using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
    public partial class FrontDlg
    {
        private void InitializeComponentPart4()
        {            
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrontDlg));            
            
            this.athModalPopup3.InternalButton.Image                = global::SolriNia.Properties.Resources.pfeil02;
            this.athModalPopup3.InternalButton.ImageAlign           = System.Drawing.ContentAlignment.MiddleRight;
            this.athModalPopup3.InternalButton.Location             = new System.Drawing.Point(24, 0);
            this.athModalPopup3.InternalButton.Name                 = "InternalButton";
            this.athModalPopup3.InternalButton.Size                 = new System.Drawing.Size(310, 23);
            this.athModalPopup3.InternalButton.TabIndex             = 0;
            this.athModalPopup3.InternalButton.Tag                  = "btn_draw";
            this.athModalPopup3.InternalButton.Text                 = "Darstellung";
            this.athModalPopup3.InternalButton.UseVisualStyleBackColor = true;
            this.athModalPopup3.InternalButton.Click               += new System.EventHandler(this.athModalPopup3_InternalButton_Click);
            
            this.athModalPopup3.InternalGroupBox.Anchor             = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.athModalPopup3.InternalGroupBox.Controls.Add(this.gb_mullion4);
            this.athModalPopup3.InternalGroupBox.Controls.Add(this.gb_transom5);
            this.athModalPopup3.InternalGroupBox.Controls.Add(this.gb_draw);
            this.athModalPopup3.InternalGroupBox.Location           = new System.Drawing.Point(3, 26);
            this.athModalPopup3.InternalGroupBox.Margin             = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.athModalPopup3.InternalGroupBox.Name               = "InternalGroupBox";
            this.athModalPopup3.InternalGroupBox.Size               = new System.Drawing.Size(331, 348);
            this.athModalPopup3.InternalGroupBox.TabIndex           = 1;
            this.athModalPopup3.InternalGroupBox.TabStop            = false;
            this.athModalPopup3.InternalGroupBox.Visible            = false;

            this.athModalPopup3.Location                            = new System.Drawing.Point(3, 266);
            this.athModalPopup3.Name                                = "athModalPopup3";
            this.athModalPopup3.Size                                = new System.Drawing.Size(338, 377);
            this.athModalPopup3.TabIndex                            = 2;
            
            this.gb_mullion4.Controls.Add(this.tb_mullion_splice2);
            this.gb_mullion4.Controls.Add(this.lbl_mullion2);
            this.gb_mullion4.Controls.Add(this.chk_mullion_equal2);
            this.gb_mullion4.Controls.Add(this.cb_mullion_type2);
            this.gb_mullion4.Location                               = new System.Drawing.Point(13, 261);
            this.gb_mullion4.Name                                   = "gb_mullion4";
            this.gb_mullion4.Size                                   = new System.Drawing.Size(309, 77);
            this.gb_mullion4.TabIndex                               = 2;
            this.gb_mullion4.TabStop                                = false;
            this.gb_mullion4.Text                                   = "I-Stoß";
            
            this.tb_mullion_splice2.Location                        = new System.Drawing.Point(176, 45);
            this.tb_mullion_splice2.Name                            = "tb_mullion_splice2";
            this.tb_mullion_splice2.Size                            = new System.Drawing.Size(81, 20);
            this.tb_mullion_splice2.TabIndex                        = 3;
            this.tb_mullion_splice2.TextAlign                       = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_mullion_splice2.Validating                     += new System.ComponentModel.CancelEventHandler(this.tb_mullion_splice2_Validating);
            
            this.lbl_mullion2.AutoSize                              = true;
            this.lbl_mullion2.Location                              = new System.Drawing.Point(8, 48);
            this.lbl_mullion2.Name                                  = "lbl_mullion2";
            this.lbl_mullion2.Size                                  = new System.Drawing.Size(50, 13);
            this.lbl_mullion2.TabIndex                              = 2;
            this.lbl_mullion2.Text                                  = "Stoßfuge";
            
            this.chk_mullion_equal2.AutoSize                        = true;
            this.chk_mullion_equal2.Location                        = new System.Drawing.Point(176, 21);
            this.chk_mullion_equal2.Name                            = "chk_mullion_equal2";
            this.chk_mullion_equal2.Size                            = new System.Drawing.Size(74, 17);
            this.chk_mullion_equal2.TabIndex                        = 1;
            this.chk_mullion_equal2.Text                            = "Alle gleich";
            this.chk_mullion_equal2.UseVisualStyleBackColor         = true;
            this.chk_mullion_equal2.CheckedChanged                 += new System.EventHandler(this.chk_mullion_equal2_CheckedChanged);
            
            this.cb_mullion_type2.DropDownStyle                     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_mullion_type2.FormattingEnabled                 = true;
            this.cb_mullion_type2.Location                          = new System.Drawing.Point(11, 19);
            this.cb_mullion_type2.Name                              = "cb_mullion_type2";
            this.cb_mullion_type2.Size                              = new System.Drawing.Size(148, 21);
            this.cb_mullion_type2.TabIndex                          = 0;
            this.cb_mullion_type2.SelectedIndexChanged             += new System.EventHandler(this.cb_mullion_type2_SelectedIndexChanged);
                        
            this.gb_transom5.Controls.Add(this.tb_transom_splice2);
            this.gb_transom5.Controls.Add(this.lbl_transom2);
            this.gb_transom5.Controls.Add(this.chk_transom_equal2);
            this.gb_transom5.Controls.Add(this.cb_transom_type2);
            this.gb_transom5.Location                               = new System.Drawing.Point(13, 178);
            this.gb_transom5.Name                                   = "gb_transom5";
            this.gb_transom5.Size                                   = new System.Drawing.Size(309, 77);
            this.gb_transom5.TabIndex                               = 1;
            this.gb_transom5.TabStop                                = false;
            this.gb_transom5.Text                                   = "T-Stoß";
            
            this.tb_transom_splice2.Location                        = new System.Drawing.Point(176, 45);
            this.tb_transom_splice2.Name                            = "tb_transom_splice2";
            this.tb_transom_splice2.Size                            = new System.Drawing.Size(81, 20);
            this.tb_transom_splice2.TabIndex                        = 3;
            this.tb_transom_splice2.TextAlign                       = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_transom_splice2.Validating                     += new System.ComponentModel.CancelEventHandler(this.tb_transom_splice2_Validating);
            
            this.lbl_transom2.AutoSize                              = true;
            this.lbl_transom2.Location                              = new System.Drawing.Point(8, 48);
            this.lbl_transom2.Name                                  = "lbl_transom2";
            this.lbl_transom2.Size                                  = new System.Drawing.Size(50, 13);
            this.lbl_transom2.TabIndex                              = 2;
            this.lbl_transom2.Text                                  = "Stoßfuge";
            
            this.chk_transom_equal2.AutoSize                        = true;
            this.chk_transom_equal2.Location                        = new System.Drawing.Point(176, 21);
            this.chk_transom_equal2.Name                            = "chk_transom_equal2";
            this.chk_transom_equal2.Size                            = new System.Drawing.Size(74, 17);
            this.chk_transom_equal2.TabIndex                        = 1;
            this.chk_transom_equal2.Text                            = "Alle gleich";
            this.chk_transom_equal2.UseVisualStyleBackColor         = true;
            this.chk_transom_equal2.CheckedChanged                 += new System.EventHandler(this.chk_transom_equal2_CheckedChanged);
            
            this.cb_transom_type2.DropDownStyle                     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_transom_type2.FormattingEnabled                 = true;
            this.cb_transom_type2.Location                          = new System.Drawing.Point(11, 19);
            this.cb_transom_type2.Name                              = "cb_transom_type2";
            this.cb_transom_type2.Size                              = new System.Drawing.Size(148, 21);
            this.cb_transom_type2.TabIndex                          = 0;
            this.cb_transom_type2.SelectedIndexChanged             += new System.EventHandler(this.gb_transom_type2_SelectedIndexChanged);
            
            this.gb_draw.Controls.Add(this.chk_is_symbol);
            this.gb_draw.Controls.Add(this.chk_is_profil_hide);            
            this.gb_draw.Controls.Add(this.btn_layer);
            this.gb_draw.Controls.Add(this.chk_is_rough);
            this.gb_draw.Controls.Add(this.chk_is_field);
            this.gb_draw.Controls.Add(this.chk_is_profil);
            this.gb_draw.Controls.Add(this.chk_is_axis);
            this.gb_draw.Location                                   = new System.Drawing.Point(13, 16);
            this.gb_draw.Name                                       = "gb_draw";
            this.gb_draw.Size                                       = new System.Drawing.Size(307, 156);
            this.gb_draw.TabIndex                                   = 0;
            this.gb_draw.TabStop                                    = false;
            this.gb_draw.Text                                       = "Ansicht";
            
            this.chk_is_symbol.AutoSize                             = true;
            this.chk_is_symbol.Location                             = new System.Drawing.Point(11, 88);
            this.chk_is_symbol.Name                                 = "chk_is_symbol";
            this.chk_is_symbol.Size                                 = new System.Drawing.Size(97, 17);
            this.chk_is_symbol.TabIndex                             = 8;
            this.chk_is_symbol.Tag                                  = "";
            this.chk_is_symbol.Text                                 = "Füllungssymbol";
            this.chk_is_symbol.UseVisualStyleBackColor              = true;
            this.chk_is_symbol.CheckedChanged                      += new System.EventHandler(this.chk_is_symbol_CheckedChanged);
            
            this.chk_is_profil_hide.AutoSize                        = true;
            this.chk_is_profil_hide.Location                        = new System.Drawing.Point(11, 134);
            this.chk_is_profil_hide.Name                            = "chk_is_profil_hide";
            this.chk_is_profil_hide.Size                            = new System.Drawing.Size(100, 17);
            this.chk_is_profil_hide.TabIndex                        = 4;
            this.chk_is_profil_hide.Tag                             = "";
            this.chk_is_profil_hide.Text                            = "Profile verdeckt";
            this.chk_is_profil_hide.UseVisualStyleBackColor         = true;
            this.chk_is_profil_hide.CheckedChanged                 += new System.EventHandler(this.chk_is_profil_hide_CheckedChanged);
            
            this.btn_layer.BackgroundImageLayout                    = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_layer.Image                                    = ((System.Drawing.Image)(resources.GetObject("btn_layer.Image")));
            this.btn_layer.Location                                 = new System.Drawing.Point(201, 36);
            this.btn_layer.Margin                                   = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.btn_layer.Name                                     = "btn_layer";
            this.btn_layer.Size                                     = new System.Drawing.Size(40, 40);
            this.btn_layer.TabIndex                                 = 7;
            this.btn_layer.UseVisualStyleBackColor                  = true;
            this.btn_layer.Click                                   += new System.EventHandler(this.btn_layer_Click);
           
            this.chk_is_rough.AutoSize                              = true;
            this.chk_is_rough.Location                              = new System.Drawing.Point(11, 111);
            this.chk_is_rough.Name                                  = "chk_is_rough";
            this.chk_is_rough.Size                                  = new System.Drawing.Size(64, 17);
            this.chk_is_rough.TabIndex                              = 3;
            this.chk_is_rough.Tag                                   = "";
            this.chk_is_rough.Text                                  = "Rohbau";
            this.chk_is_rough.UseVisualStyleBackColor               = true;
            this.chk_is_rough.CheckedChanged                       += new System.EventHandler(this.chk_is_rough_CheckedChanged);
            
            this.chk_is_field.AutoSize                              = true;
            this.chk_is_field.Location                              = new System.Drawing.Point(11, 65);
            this.chk_is_field.Name                                  = "chk_is_field";
            this.chk_is_field.Size                                  = new System.Drawing.Size(60, 17);
            this.chk_is_field.TabIndex                              = 2;
            this.chk_is_field.Tag                                   = "";
            this.chk_is_field.Text                                  = "Füllung";
            this.chk_is_field.UseVisualStyleBackColor               = true;
            this.chk_is_field.CheckedChanged                       += new System.EventHandler(this.chk_is_field_CheckedChanged);
            
            this.chk_is_profil.AutoSize                             = true;
            this.chk_is_profil.Location                             = new System.Drawing.Point(11, 42);
            this.chk_is_profil.Name                                 = "chk_is_profil";
            this.chk_is_profil.Size                                 = new System.Drawing.Size(49, 17);
            this.chk_is_profil.TabIndex                             = 1;
            this.chk_is_profil.Tag                                  = "";
            this.chk_is_profil.Text                                 = "Profil";
            this.chk_is_profil.UseVisualStyleBackColor              = true;
            this.chk_is_profil.CheckedChanged                      += new System.EventHandler(this.chk_is_profil_CheckedChanged);
            
            this.chk_is_axis.AutoSize                               = true;
            this.chk_is_axis.Location                               = new System.Drawing.Point(11, 19);
            this.chk_is_axis.Name                                   = "chk_is_axis";
            this.chk_is_axis.Size                                   = new System.Drawing.Size(62, 17);
            this.chk_is_axis.TabIndex                               = 0;
            this.chk_is_axis.Tag                                    = "";
            this.chk_is_axis.Text                                   = "Achsen";
            this.chk_is_axis.UseVisualStyleBackColor                = true;
            this.chk_is_axis.CheckedChanged                        += new System.EventHandler(this.chk_is_axis_CheckedChanged);
            
            this.athModalPopup_Check4.AutoSize                      = true;
            this.athModalPopup_Check4.AutoSizeMode                  = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.athModalPopup_Check4.BackColor                     = System.Drawing.Color.Transparent;
            this.athModalPopup_Check4.InternalButton.Anchor         = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.athModalPopup_Check4.InternalButton.Image          = global::SolriNia.Properties.Resources.pfeil02;
            this.athModalPopup_Check4.InternalButton.ImageAlign     = System.Drawing.ContentAlignment.MiddleRight;
            this.athModalPopup_Check4.InternalButton.Location       = new System.Drawing.Point(24, 0);
            this.athModalPopup_Check4.InternalButton.Name           = "InternalButton";
            this.athModalPopup_Check4.InternalButton.Size           = new System.Drawing.Size(310, 23);
            this.athModalPopup_Check4.InternalButton.TabIndex       = 0;
            this.athModalPopup_Check4.InternalButton.Tag            = "btn_dim";
            this.athModalPopup_Check4.InternalButton.Text           = "Bemaßung";
            this.athModalPopup_Check4.InternalButton.UseVisualStyleBackColor = true;
            this.athModalPopup_Check4.InternalButton.Click         += new System.EventHandler(this.athModalPopup_Check4_InternalButton_Click);           
            
            this.athModalPopup_Check4.InternalCheckBox.Location     = new System.Drawing.Point(3, 5);
            this.athModalPopup_Check4.InternalCheckBox.Name         = "InternalCheckBox";
            this.athModalPopup_Check4.InternalCheckBox.Size         = new System.Drawing.Size(15, 14);
            this.athModalPopup_Check4.InternalCheckBox.TabIndex     = 2;
            this.athModalPopup_Check4.InternalCheckBox.Tag          = "mode1";
            this.athModalPopup_Check4.InternalCheckBox.UseVisualStyleBackColor = true;
            this.athModalPopup_Check4.InternalCheckBox.CheckedChanged += new System.EventHandler(this.athModalPopup_Check4_InternalCheckBox_CheckedChanged);
            
            this.athModalPopup_Check4.InternalGroupBox.Anchor       = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.btn_dim_prop);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.tb_suff_width);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.tb_suff_axis);            
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.pb_annosymbol);            
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.lbl_heff);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.lbl_dimtxt);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.cb_style_axro);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.cb_style_frame);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.chk_is_style_axro);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.chk_is_style_frame);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.cb_style_ro);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.cb_style_dlo);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.chk_is_style_ro);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.chk_is_style_dlo);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.cb_style_width);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.cb_style_axis);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.chk_is_style_width);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.chk_is_style_axis);            
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.lbl_style);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.lbl_suff);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.chk_dim_axro);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.chk_dim_frame);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.chk_dim_ro);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.chk_dim_dlo);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.chk_dim_width);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.chk_dim_axis);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.tb_suff_axro);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.tb_suff_frame);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.tb_suff_ro);
            this.athModalPopup_Check4.InternalGroupBox.Controls.Add(this.tb_suff_dlo);
            this.athModalPopup_Check4.InternalGroupBox.Location     = new System.Drawing.Point(3, 26);
            this.athModalPopup_Check4.InternalGroupBox.Margin       = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.athModalPopup_Check4.InternalGroupBox.Name         = "InternalGroupBox";
            this.athModalPopup_Check4.InternalGroupBox.Size         = new System.Drawing.Size(331, 287);
            this.athModalPopup_Check4.InternalGroupBox.TabIndex     = 1;
            this.athModalPopup_Check4.InternalGroupBox.TabStop      = false;
            this.athModalPopup_Check4.InternalGroupBox.Visible      = false;
            
            this.athModalPopup_Check4.Location                      = new System.Drawing.Point(347, 3);
            this.athModalPopup_Check4.Name                          = "athModalPopup_Check4";
            this.athModalPopup_Check4.Size                          = new System.Drawing.Size(338, 316);
            this.athModalPopup_Check4.TabIndex                      = 3;
           
            this.btn_dim_prop.Location                              = new System.Drawing.Point(8, 250);
            this.btn_dim_prop.Name                                  = "btn_dim_prop";
            this.btn_dim_prop.Size                                  = new System.Drawing.Size(106, 23);
            this.btn_dim_prop.TabIndex                              = 28;
            this.btn_dim_prop.Text                                  = "Einstellungen...";
            this.btn_dim_prop.UseVisualStyleBackColor               = true;
            this.btn_dim_prop.Click                                += new System.EventHandler(this.btn_dim_prop_Click);
           
            this.tb_suff_width.Location                             = new System.Drawing.Point(236, 77);
            this.tb_suff_width.Name                                 = "tb_suff_width";
            this.tb_suff_width.Size                                 = new System.Drawing.Size(81, 20);
            this.tb_suff_width.TabIndex                             = 7;
            this.tb_suff_width.Validating                          += new System.ComponentModel.CancelEventHandler(this.tb_suff_width_Validating);
                        
            this.tb_suff_axis.Location                              = new System.Drawing.Point(237, 131);
            this.tb_suff_axis.Name                                  = "tb_suff_axis";
            this.tb_suff_axis.Size                                  = new System.Drawing.Size(81, 20);
            this.tb_suff_axis.TabIndex                              = 15;
            this.tb_suff_axis.Validating                           += new System.ComponentModel.CancelEventHandler(this.tb_suff_axis_Validating);
            
            this.pb_annosymbol.BackColor                            = System.Drawing.Color.Transparent;
            this.pb_annosymbol.BackgroundImageLayout                = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_annosymbol.Location                             = new System.Drawing.Point(231, 17);
            this.pb_annosymbol.Name                                 = "pb_annosymbol";
            this.pb_annosymbol.Size                                 = new System.Drawing.Size(17, 17);
            this.pb_annosymbol.TabIndex                             = 39;
            this.pb_annosymbol.TabStop                              = false;
            this.pb_annosymbol.Visible                              = false;
            
            this.lbl_heff.AutoSize                                  = true;
            this.lbl_heff.Location                                  = new System.Drawing.Point(261, 21);
            this.lbl_heff.Name                                      = "lbl_heff";
            this.lbl_heff.Size                                      = new System.Drawing.Size(22, 13);
            this.lbl_heff.TabIndex                                  = 1;
            this.lbl_heff.Text                                      = "3.5";
            
            this.lbl_dimtxt.AutoSize                                = true;
            this.lbl_dimtxt.Location                                = new System.Drawing.Point(150, 21);
            this.lbl_dimtxt.Name                                    = "lbl_dimtxt";
            this.lbl_dimtxt.Size                                    = new System.Drawing.Size(70, 13);
            this.lbl_dimtxt.TabIndex                                = 0;
            this.lbl_dimtxt.Text                                    = "Texthöhe eff.";

            this.cb_style_axro.DropDownStyle                        = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_style_axro.FormattingEnabled                    = true;
            this.cb_style_axro.Location                             = new System.Drawing.Point(146, 158);
            this.cb_style_axro.Name                                 = "cb_style_axro";
            this.cb_style_axro.Size                                 = new System.Drawing.Size(79, 21);
            this.cb_style_axro.TabIndex                             = 18;
            this.cb_style_axro.SelectedIndexChanged                += new System.EventHandler(this.cb_style_axro_SelectedIndexChanged);
            
            this.cb_style_frame.DropDownStyle                       = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_style_frame.FormattingEnabled                   = true;
            this.cb_style_frame.Location                            = new System.Drawing.Point(146, 185);
            this.cb_style_frame.Name                                = "cb_style_frame";
            this.cb_style_frame.Size                                = new System.Drawing.Size(79, 21);
            this.cb_style_frame.TabIndex                            = 22;
            this.cb_style_frame.SelectedIndexChanged               += new System.EventHandler(this.cb_style_frame_SelectedIndexChanged);
            
            this.chk_is_style_axro.AutoSize                         = true;
            this.chk_is_style_axro.Location                         = new System.Drawing.Point(125, 161);
            this.chk_is_style_axro.Name                             = "chk_is_style_axro";
            this.chk_is_style_axro.Size                             = new System.Drawing.Size(15, 14);
            this.chk_is_style_axro.TabIndex                         = 17;
            this.chk_is_style_axro.Tag                              = "";
            this.chk_is_style_axro.UseVisualStyleBackColor          = true;
            this.chk_is_style_axro.CheckedChanged                  += new System.EventHandler(this.chk_is_style_axro_CheckedChanged);
            
            this.chk_is_style_frame.AutoSize                        = true;
            this.chk_is_style_frame.Location                        = new System.Drawing.Point(125, 188);
            this.chk_is_style_frame.Name                            = "chk_is_style_frame";
            this.chk_is_style_frame.Size                            = new System.Drawing.Size(15, 14);
            this.chk_is_style_frame.TabIndex                        = 21;
            this.chk_is_style_frame.Tag                             = "";
            this.chk_is_style_frame.UseVisualStyleBackColor         = true;
            this.chk_is_style_frame.CheckedChanged                 += new System.EventHandler(this.chk_is_style_frame_CheckedChanged);
            
            this.cb_style_ro.DropDownStyle                          = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_style_ro.FormattingEnabled                      = true;
            this.cb_style_ro.Location                               = new System.Drawing.Point(146, 212);
            this.cb_style_ro.Name                                   = "cb_style_ro";
            this.cb_style_ro.Size                                   = new System.Drawing.Size(79, 21);
            this.cb_style_ro.TabIndex                               = 26;
            this.cb_style_ro.SelectedIndexChanged                  += new System.EventHandler(this.cb_style_ro_SelectedIndexChanged);
            
            this.cb_style_dlo.DropDownStyle                         = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_style_dlo.FormattingEnabled                     = true;
            this.cb_style_dlo.Location                              = new System.Drawing.Point(146, 104);
            this.cb_style_dlo.Name                                  = "cb_style_dlo";
            this.cb_style_dlo.Size                                  = new System.Drawing.Size(79, 21);
            this.cb_style_dlo.TabIndex                              = 10;
            this.cb_style_dlo.SelectedIndexChanged                 += new System.EventHandler(this.cb_style_dlo_SelectedIndexChanged);
            
            this.chk_is_style_ro.AutoSize                           = true;
            this.chk_is_style_ro.Location                           = new System.Drawing.Point(125, 215);
            this.chk_is_style_ro.Name                               = "chk_is_style_ro";
            this.chk_is_style_ro.Size                               = new System.Drawing.Size(15, 14);
            this.chk_is_style_ro.TabIndex                           = 25;
            this.chk_is_style_ro.Tag                                = "";
            this.chk_is_style_ro.UseVisualStyleBackColor            = true;
            this.chk_is_style_ro.CheckedChanged                    += new System.EventHandler(this.chk_is_style_ro_CheckedChanged);
            
            this.chk_is_style_dlo.AutoSize                          = true;
            this.chk_is_style_dlo.Location                          = new System.Drawing.Point(125, 107);
            this.chk_is_style_dlo.Name                              = "chk_is_style_dlo";
            this.chk_is_style_dlo.Size                              = new System.Drawing.Size(15, 14);
            this.chk_is_style_dlo.TabIndex                          = 9;
            this.chk_is_style_dlo.Tag                               = "";
            this.chk_is_style_dlo.UseVisualStyleBackColor           = true;
            this.chk_is_style_dlo.CheckedChanged                   += new System.EventHandler(this.chk_is_style_dlo_CheckedChanged);
            
            this.cb_style_width.DropDownStyle                       = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_style_width.FormattingEnabled                   = true;
            this.cb_style_width.Location                            = new System.Drawing.Point(146, 77);
            this.cb_style_width.Name                                = "cb_style_width";
            this.cb_style_width.Size                                = new System.Drawing.Size(79, 21);
            this.cb_style_width.TabIndex                            = 6;
            this.cb_style_width.SelectedIndexChanged               += new System.EventHandler(this.cb_style_width_SelectedIndexChanged);
            
            this.cb_style_axis.DropDownStyle                        = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_style_axis.FormattingEnabled                    = true;
            this.cb_style_axis.Location                             = new System.Drawing.Point(146, 131);
            this.cb_style_axis.Name                                 = "cb_style_axis";
            this.cb_style_axis.Size                                 = new System.Drawing.Size(79, 21);
            this.cb_style_axis.TabIndex                             = 14;
            this.cb_style_axis.SelectedIndexChanged                += new System.EventHandler(this.cb_style_axis_SelectedIndexChanged);
            
            this.chk_is_style_width.AutoSize                        = true;
            this.chk_is_style_width.Location                        = new System.Drawing.Point(125, 80);
            this.chk_is_style_width.Name                            = "chk_is_style_width";
            this.chk_is_style_width.Size                            = new System.Drawing.Size(15, 14);
            this.chk_is_style_width.TabIndex                        = 5;
            this.chk_is_style_width.Tag                             = "";
            this.chk_is_style_width.UseVisualStyleBackColor         = true;
            this.chk_is_style_width.CheckedChanged                 += new System.EventHandler(this.chk_is_style_width_CheckedChanged);
            
            this.chk_is_style_axis.AutoSize                         = true;
            this.chk_is_style_axis.Location                         = new System.Drawing.Point(125, 134);
            this.chk_is_style_axis.Name                             = "chk_is_style_axis";
            this.chk_is_style_axis.Size                             = new System.Drawing.Size(15, 14);
            this.chk_is_style_axis.TabIndex                         = 13;
            this.chk_is_style_axis.Tag                              = "";
            this.chk_is_style_axis.UseVisualStyleBackColor          = true;
            this.chk_is_style_axis.CheckedChanged                  += new System.EventHandler(this.chk_is_style_axis_CheckedChanged);            
            
            this.lbl_style.AutoSize                                 = true;
            this.lbl_style.Location                                 = new System.Drawing.Point(150, 57);
            this.lbl_style.Name                                     = "lbl_style";
            this.lbl_style.Size                                     = new System.Drawing.Size(75, 13);
            this.lbl_style.TabIndex                                 = 2;
            this.lbl_style.Tag                                      = "";
            this.lbl_style.Text                                     = "Bemaßungsstil";
                        
            this.lbl_suff.AutoSize                                  = true;
            this.lbl_suff.Location                                  = new System.Drawing.Point(261, 57);
            this.lbl_suff.Name                                      = "lbl_suff";
            this.lbl_suff.Size                                      = new System.Drawing.Size(33, 13);
            this.lbl_suff.TabIndex                                  = 3;
            this.lbl_suff.Tag                                       = "";
            this.lbl_suff.Text                                      = "Suffix";

            this.chk_dim_axro.AutoSize                              = true;
            this.chk_dim_axro.Location                              = new System.Drawing.Point(8, 160);
            this.chk_dim_axro.Name                                  = "chk_dim_axro";
            this.chk_dim_axro.Size                                  = new System.Drawing.Size(114, 17);
            this.chk_dim_axro.TabIndex                              = 16;
            this.chk_dim_axro.Tag                                   = "";
            this.chk_dim_axro.Text                                  = "Achse --> Rohmaß";
            this.chk_dim_axro.UseVisualStyleBackColor               = true;
            this.chk_dim_axro.CheckedChanged                       += new System.EventHandler(this.chk_dim_axro_CheckedChanged);
            
            this.chk_dim_frame.AutoSize                             = true;
            this.chk_dim_frame.Location                             = new System.Drawing.Point(8, 187);
            this.chk_dim_frame.Name                                 = "chk_dim_frame";
            this.chk_dim_frame.Size                                 = new System.Drawing.Size(81, 17);
            this.chk_dim_frame.TabIndex                             = 20;
            this.chk_dim_frame.Tag                                  = "";
            this.chk_dim_frame.Text                                 = "Aussenmaß";
            this.chk_dim_frame.UseVisualStyleBackColor              = true;
            this.chk_dim_frame.CheckedChanged                      += new System.EventHandler(this.chk_dim_frame_CheckedChanged);
            
            this.chk_dim_ro.AutoSize                                = true;
            this.chk_dim_ro.Location                                = new System.Drawing.Point(8, 214);
            this.chk_dim_ro.Name                                    = "chk_dim_ro";
            this.chk_dim_ro.Size                                    = new System.Drawing.Size(66, 17);
            this.chk_dim_ro.TabIndex                                = 24;
            this.chk_dim_ro.Tag                                     = "";
            this.chk_dim_ro.Text                                    = "Rohmaß";
            this.chk_dim_ro.UseVisualStyleBackColor                 = true;
            this.chk_dim_ro.CheckedChanged                         += new System.EventHandler(this.chk_dim_ro_CheckedChanged);
            
            this.chk_dim_dlo.AutoSize                               = true;
            this.chk_dim_dlo.Location                               = new System.Drawing.Point(8, 106);
            this.chk_dim_dlo.Name                                   = "chk_dim_dlo";
            this.chk_dim_dlo.Size                                   = new System.Drawing.Size(69, 17);
            this.chk_dim_dlo.TabIndex                               = 8;
            this.chk_dim_dlo.Tag                                    = "";
            this.chk_dim_dlo.Text                                   = "Lichtmaß";
            this.chk_dim_dlo.UseVisualStyleBackColor                = true;
            this.chk_dim_dlo.CheckedChanged                        += new System.EventHandler(this.chk_dim_dlo_CheckedChanged);
            
            this.chk_dim_width.AutoSize                             = true;
            this.chk_dim_width.Location                             = new System.Drawing.Point(8, 79);
            this.chk_dim_width.Name                                 = "chk_dim_width";
            this.chk_dim_width.Size                                 = new System.Drawing.Size(75, 17);
            this.chk_dim_width.TabIndex                             = 4;
            this.chk_dim_width.Tag                                  = "";
            this.chk_dim_width.Text                                 = "Profilbreite";
            this.chk_dim_width.UseVisualStyleBackColor              = true;
            this.chk_dim_width.CheckedChanged                      += new System.EventHandler(this.chk_dim_width_CheckedChanged);
            
            this.chk_dim_axis.AutoSize                              = true;
            this.chk_dim_axis.Location                              = new System.Drawing.Point(8, 133);
            this.chk_dim_axis.Name                                  = "chk_dim_axis";
            this.chk_dim_axis.Size                                  = new System.Drawing.Size(62, 17);
            this.chk_dim_axis.TabIndex                              = 12;
            this.chk_dim_axis.Tag                                   = "";
            this.chk_dim_axis.Text                                  = "Achsen";
            this.chk_dim_axis.UseVisualStyleBackColor               = true;
            this.chk_dim_axis.CheckedChanged                       += new System.EventHandler(this.chk_dim_axis_CheckedChanged);
            
            this.tb_suff_axro.Location                              = new System.Drawing.Point(236, 158);
            this.tb_suff_axro.Name                                  = "tb_suff_axro";
            this.tb_suff_axro.Size                                  = new System.Drawing.Size(81, 20);
            this.tb_suff_axro.TabIndex                              = 19;
            this.tb_suff_axro.Validating                           += new System.ComponentModel.CancelEventHandler(this.tb_suff_axro_Validating);
            
            this.tb_suff_frame.Location                             = new System.Drawing.Point(237, 185);
            this.tb_suff_frame.Name                                 = "tb_suff_frame";
            this.tb_suff_frame.Size                                 = new System.Drawing.Size(81, 20);
            this.tb_suff_frame.TabIndex                             = 23;
            this.tb_suff_frame.Validating                          += new System.ComponentModel.CancelEventHandler(this.tb_suff_frame_Validating);
            
            this.tb_suff_ro.Location                                = new System.Drawing.Point(237, 212);
            this.tb_suff_ro.Name                                    = "tb_suff_ro";
            this.tb_suff_ro.Size                                    = new System.Drawing.Size(81, 20);
            this.tb_suff_ro.TabIndex                                = 27;
            this.tb_suff_ro.Validating                             += new System.ComponentModel.CancelEventHandler(this.tb_suff_ro_Validating);
            
            this.tb_suff_dlo.Location                               = new System.Drawing.Point(236, 104);
            this.tb_suff_dlo.Name                                   = "tb_suff_dlo";
            this.tb_suff_dlo.Size                                   = new System.Drawing.Size(81, 20);
            this.tb_suff_dlo.TabIndex                               = 11;
            this.tb_suff_dlo.Validating                            += new System.ComponentModel.CancelEventHandler(this.tb_suff_dlo_Validating);
            
            this.athModalPopup_Check3.AutoSize                      = true;
            this.athModalPopup_Check3.AutoSizeMode                  = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.athModalPopup_Check3.BackColor                     = System.Drawing.Color.Transparent;
            this.athModalPopup_Check3.InternalButton.Anchor         = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.athModalPopup_Check3.InternalButton.Image          = global::SolriNia.Properties.Resources.pfeil02;
            this.athModalPopup_Check3.InternalButton.ImageAlign     = System.Drawing.ContentAlignment.MiddleRight;
            this.athModalPopup_Check3.InternalButton.Location       = new System.Drawing.Point(24, 0);
            this.athModalPopup_Check3.InternalButton.Name           = "InternalButton";
            this.athModalPopup_Check3.InternalButton.Size           = new System.Drawing.Size(310, 23);
            this.athModalPopup_Check3.InternalButton.TabIndex       = 0;
            this.athModalPopup_Check3.InternalButton.Tag            = "btn_ldr";
            this.athModalPopup_Check3.InternalButton.Text           = "Beschriftung";
            this.athModalPopup_Check3.InternalButton.UseVisualStyleBackColor = true;
            this.athModalPopup_Check3.InternalButton.Click         += new System.EventHandler(this.athModalPopup_Check3_InternalButton_Click);       
            
            this.athModalPopup_Check3.InternalCheckBox.Location     = new System.Drawing.Point(3, 5);
            this.athModalPopup_Check3.InternalCheckBox.Name         = "InternalCheckBox";
            this.athModalPopup_Check3.InternalCheckBox.Size         = new System.Drawing.Size(15, 14);
            this.athModalPopup_Check3.InternalCheckBox.TabIndex     = 2;
            this.athModalPopup_Check3.InternalCheckBox.Tag          = "mode1";
            this.athModalPopup_Check3.InternalCheckBox.UseVisualStyleBackColor = true;
            this.athModalPopup_Check3.InternalCheckBox.CheckedChanged += new System.EventHandler(this.athModalPopup_Check3_InternalCheckBox_CheckedChanged);
            
            this.athModalPopup_Check3.InternalGroupBox.Anchor       = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.athModalPopup_Check3.InternalGroupBox.Controls.Add(this.btn_ldr_panel_edit);            
            this.athModalPopup_Check3.InternalGroupBox.Controls.Add(this.gb_range);
            this.athModalPopup_Check3.InternalGroupBox.Controls.Add(this.pb_splice);
            this.athModalPopup_Check3.InternalGroupBox.Controls.Add(this.lbl_splice_heff);
            this.athModalPopup_Check3.InternalGroupBox.Controls.Add(this.tb_tag);
            this.athModalPopup_Check3.InternalGroupBox.Controls.Add(this.lbl_tag);
            this.athModalPopup_Check3.InternalGroupBox.Controls.Add(this.btn_ldr_splice_edit);
            this.athModalPopup_Check3.InternalGroupBox.Controls.Add(this.chk_ldr_splice);
            this.athModalPopup_Check3.InternalGroupBox.Controls.Add(this.chk_ldr_panel);
            this.athModalPopup_Check3.InternalGroupBox.Location     = new System.Drawing.Point(3, 26);
            this.athModalPopup_Check3.InternalGroupBox.Margin       = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.athModalPopup_Check3.InternalGroupBox.Name         = "InternalGroupBox";
            this.athModalPopup_Check3.InternalGroupBox.Size         = new System.Drawing.Size(331, 196);
            this.athModalPopup_Check3.InternalGroupBox.TabIndex     = 1;
            this.athModalPopup_Check3.InternalGroupBox.TabStop      = false;
            this.athModalPopup_Check3.InternalGroupBox.Visible      = false;
            
            this.athModalPopup_Check3.Location                      = new System.Drawing.Point(347, 325);
            this.athModalPopup_Check3.Name                          = "athModalPopup_Check3";
            this.athModalPopup_Check3.Size                          = new System.Drawing.Size(338, 225);
            this.athModalPopup_Check3.TabIndex                      = 4;
            
            this.btn_ldr_panel_edit.BackgroundImageLayout           = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_ldr_panel_edit.Image                           = global::SolriNia.Properties.Resources.pos_settings;
            this.btn_ldr_panel_edit.Location                        = new System.Drawing.Point(142, 16);
            this.btn_ldr_panel_edit.Margin                          = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.btn_ldr_panel_edit.Name                            = "btn_ldr_panel_edit";
            this.btn_ldr_panel_edit.Size                            = new System.Drawing.Size(40, 40);
            this.btn_ldr_panel_edit.TabIndex                        = 52;
            this.btn_ldr_panel_edit.Tag                             = "btn_panel_label";
            this.btn_ldr_panel_edit.UseVisualStyleBackColor         = true;
            this.btn_ldr_panel_edit.Click                          += new System.EventHandler(this.btn_ldr_panel_edit_Click);
            
            this.gb_range.Controls.Add(this.radio_elev);
            this.gb_range.Controls.Add(this.radio_infill);
            this.gb_range.Location                                  = new System.Drawing.Point(17, 90);
            this.gb_range.Name                                      = "gb_range";
            this.gb_range.Size                                      = new System.Drawing.Size(300, 45);
            this.gb_range.TabIndex                                  = 46;
            this.gb_range.TabStop                                   = false;
            this.gb_range.Text                                      = "Bereich";
            
            this.radio_elev.AutoSize                                = true;
            this.radio_elev.Location                                = new System.Drawing.Point(187, 19);
            this.radio_elev.Name                                    = "radio_elev";
            this.radio_elev.Size                                    = new System.Drawing.Size(65, 17);
            this.radio_elev.TabIndex                                = 1;
            this.radio_elev.TabStop                                 = true;
            this.radio_elev.Text                                    = "Fassade";
            this.radio_elev.UseVisualStyleBackColor                 = true;
            this.radio_elev.Click                                  += new System.EventHandler(this.radio_elev_Click);
            
            this.radio_infill.AutoSize                              = true;
            this.radio_infill.Location                              = new System.Drawing.Point(55, 19);
            this.radio_infill.Name                                  = "radio_infill";
            this.radio_infill.Size                                  = new System.Drawing.Size(59, 17);
            this.radio_infill.TabIndex                              = 0;
            this.radio_infill.TabStop                               = true;
            this.radio_infill.Text                                  = "Füllung";
            this.radio_infill.UseVisualStyleBackColor               = true;
            this.radio_infill.Click                                += new System.EventHandler(this.radio_infill_Click);
            
            this.pb_splice.BackColor                                = System.Drawing.Color.Transparent;
            this.pb_splice.BackgroundImageLayout                    = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_splice.Location                                 = new System.Drawing.Point(252, 145);
            this.pb_splice.Name                                     = "pb_splice";
            this.pb_splice.Size                                     = new System.Drawing.Size(17, 17);
            this.pb_splice.TabIndex                                 = 45;
            this.pb_splice.TabStop                                  = false;
            this.pb_splice.Visible                                  = false;

            this.lbl_splice_heff.AutoSize                           = true;
            this.lbl_splice_heff.Location                           = new System.Drawing.Point(282, 149);
            this.lbl_splice_heff.Name                               = "lbl_splice_heff";
            this.lbl_splice_heff.Size                               = new System.Drawing.Size(22, 13);
            this.lbl_splice_heff.TabIndex                           = 44;
            this.lbl_splice_heff.Text                               = "3.5";
            
            this.tb_tag.Location                                    = new System.Drawing.Point(143, 64);
            this.tb_tag.Name                                        = "tb_tag";
            this.tb_tag.Size                                        = new System.Drawing.Size(81, 20);
            this.tb_tag.TabIndex                                    = 7;
            this.tb_tag.Validating                                 += new System.ComponentModel.CancelEventHandler(this.tb_tag_Validating);
            
            this.lbl_tag.AutoSize                                   = true;
            this.lbl_tag.Location                                   = new System.Drawing.Point(33, 66);
            this.lbl_tag.Name                                       = "lbl_tag";
            this.lbl_tag.Size                                       = new System.Drawing.Size(50, 13);
            this.lbl_tag.TabIndex                                   = 6;
            this.lbl_tag.Text                                       = "Kennung";
            
            this.btn_ldr_splice_edit.Image                          = global::SolriNia.Properties.Resources.pos_settings;
            this.btn_ldr_splice_edit.Location                       = new System.Drawing.Point(142, 144);
            this.btn_ldr_splice_edit.Name                           = "btn_ldr_splice_edit";
            this.btn_ldr_splice_edit.Size                           = new System.Drawing.Size(40, 40);
            this.btn_ldr_splice_edit.TabIndex                       = 5;
            this.btn_ldr_splice_edit.Text                           = "...";
            this.btn_ldr_splice_edit.UseVisualStyleBackColor        = true;
            this.btn_ldr_splice_edit.Click                         += new System.EventHandler(this.btn_ldr_splice_edit_Click);
            
            this.chk_ldr_splice.AutoSize                            = true;
            this.chk_ldr_splice.Location                            = new System.Drawing.Point(17, 155);
            this.chk_ldr_splice.Name                                = "chk_ldr_splice";
            this.chk_ldr_splice.Size                                = new System.Drawing.Size(82, 17);
            this.chk_ldr_splice.TabIndex                            = 4;
            this.chk_ldr_splice.Tag                                 = "";
            this.chk_ldr_splice.Text                                = "Pfostenstoß";
            this.chk_ldr_splice.UseVisualStyleBackColor             = true;
            this.chk_ldr_splice.CheckedChanged                     += new System.EventHandler(this.chk_ldr_splice_CheckedChanged);
            
            this.chk_ldr_panel.AutoSize                             = true;
            this.chk_ldr_panel.Location                             = new System.Drawing.Point(17, 29);
            this.chk_ldr_panel.Name                                 = "chk_ldr_panel";
            this.chk_ldr_panel.Size                                 = new System.Drawing.Size(60, 17);
            this.chk_ldr_panel.TabIndex                             = 0;
            this.chk_ldr_panel.Tag                                  = "";
            this.chk_ldr_panel.Text                                 = "Füllung";
            this.chk_ldr_panel.UseVisualStyleBackColor              = true;
            this.chk_ldr_panel.CheckedChanged                      += new System.EventHandler(this.chk_ldr_panel_CheckedChanged);
            
            this.tab_admin.Controls.Add(this.btn_preset_rem);
            this.tab_admin.Controls.Add(this.btn_reset);
            this.tab_admin.Controls.Add(this.gb_prop);
            this.tab_admin.Controls.Add(this.btn_preset);
            this.tab_admin.Controls.Add(this.btn_object);
            this.tab_admin.Controls.Add(this.btn_save);
            this.tab_admin.Controls.Add(this.btn_restore);
            this.tab_admin.Location                                 = new System.Drawing.Point(4, 22);
            this.tab_admin.Name                                     = "tab_admin";
            this.tab_admin.Padding                                  = new System.Windows.Forms.Padding(3);
            this.tab_admin.Size                                     = new System.Drawing.Size(354, 663);
            this.tab_admin.TabIndex                                 = 5;
            this.tab_admin.Text                                     = "Verwaltung";
            this.tab_admin.UseVisualStyleBackColor                  = true;
            
            this.btn_preset_rem.Location                            = new System.Drawing.Point(222, 456);
            this.btn_preset_rem.Name                                = "btn_preset_rem";
            this.btn_preset_rem.Size                                = new System.Drawing.Size(120, 23);
            this.btn_preset_rem.TabIndex                            = 9;
            this.btn_preset_rem.Tag                                 = "";
            this.btn_preset_rem.Text                                = "Vorgabe entfernen";
            this.btn_preset_rem.UseVisualStyleBackColor             = true;
            this.btn_preset_rem.Click                              += new System.EventHandler(this.btn_preset_rem_Click);
            
            this.btn_reset.Location                                 = new System.Drawing.Point(222, 485);
            this.btn_reset.Name                                     = "btn_reset";
            this.btn_reset.Size                                     = new System.Drawing.Size(120, 23);
            this.btn_reset.TabIndex                                 = 10;
            this.btn_reset.Tag                                      = "";
            this.btn_reset.Text                                     = "Reset";
            this.btn_reset.UseVisualStyleBackColor                  = true;
            this.btn_reset.Click                                   += new System.EventHandler(this.btn_reset_Click);

            this.gb_prop.Controls.Add(this.orderLbl);
            this.gb_prop.Controls.Add(this.orderBtn);
            this.gb_prop.Controls.Add(this.lbl_folder);
            this.gb_prop.Controls.Add(this.lbl_name);
            this.gb_prop.Controls.Add(this.txtgen_btn);
            this.gb_prop.Controls.Add(this.lbl_prodsys);
            this.gb_prop.Controls.Add(this.tb_label);
            this.gb_prop.Controls.Add(this.btn_label_edit);
            this.gb_prop.Controls.Add(this.lbl100);
            this.gb_prop.Controls.Add(this.cb_country);
            this.gb_prop.Controls.Add(this.lbl_label);
            this.gb_prop.Location                                   = new System.Drawing.Point(13, 14);
            this.gb_prop.Name                                       = "gb_prop";
            this.gb_prop.Size                                       = new System.Drawing.Size(329, 218);
            this.gb_prop.TabIndex                                   = 11;
            this.gb_prop.TabStop                                    = false;
            this.gb_prop.Tag                                        = "";
            this.gb_prop.Text                                       = "Eigenschaften";

            this.orderLbl.Location                                  = new System.Drawing.Point(101, 139);
            this.orderLbl.Name                                      = "orderLbl";
            this.orderLbl.Size                                      = new System.Drawing.Size(217, 13);
            this.orderLbl.TabIndex                                  = 13;
            this.orderLbl.Text                                      = "123";

            this.orderBtn.Location                                  = new System.Drawing.Point(13, 134);
            this.orderBtn.Name                                      = "orderBtn";
            this.orderBtn.Size                                      = new System.Drawing.Size(80, 23);
            this.orderBtn.TabIndex                                  = 12;
            this.orderBtn.Tag                                       = "";
            this.orderBtn.Text                                      = "Artikel...";
            this.orderBtn.UseVisualStyleBackColor                   = true;
            this.orderBtn.Click                                    += new System.EventHandler(this.orderBtn_Click);

            this.lbl_folder.AutoSize                                = true;
            this.lbl_folder.Location                                = new System.Drawing.Point(12, 53);
            this.lbl_folder.Name                                    = "lbl_folder";
            this.lbl_folder.Size                                    = new System.Drawing.Size(39, 13);
            this.lbl_folder.TabIndex                                = 11;
            this.lbl_folder.Text                                    = "Ordner";
            
            this.lbl_name.AutoSize                                  = true;
            this.lbl_name.Location                                  = new System.Drawing.Point(101, 26);
            this.lbl_name.Name                                      = "lbl_name";
            this.lbl_name.Size                                      = new System.Drawing.Size(35, 13);
            this.lbl_name.TabIndex                                  = 10;
            this.lbl_name.Tag                                       = "";
            this.lbl_name.Text                                      = "Name";
            
            this.txtgen_btn.BackgroundImageLayout                   = System.Windows.Forms.ImageLayout.Zoom;
            this.txtgen_btn.Image                                   = ((System.Drawing.Image)(resources.GetObject("txtgen_btn.Image")));
            this.txtgen_btn.Location                                = new System.Drawing.Point(278, 165);
            this.txtgen_btn.Margin                                  = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.txtgen_btn.Name                                    = "txtgen_btn";
            this.txtgen_btn.Size                                    = new System.Drawing.Size(40, 40);
            this.txtgen_btn.TabIndex                                = 9;
            this.txtgen_btn.Tag                                     = "txtgen_btn";
            this.txtgen_btn.UseVisualStyleBackColor                 = true;
            this.txtgen_btn.Click                                  += new System.EventHandler(this.txtgen_btn_Click);

            this.lbl_prodsys.AutoSize                               = true;
            this.lbl_prodsys.Location                               = new System.Drawing.Point(101, 53);
            this.lbl_prodsys.Name                                   = "lbl_prodsys";
            this.lbl_prodsys.Size                                   = new System.Drawing.Size(43, 13);
            this.lbl_prodsys.TabIndex                               = 7;
            this.lbl_prodsys.Text                                   = "prodsys";

            this.tb_label.Location                                  = new System.Drawing.Point(104, 108);
            this.tb_label.Name                                      = "tb_label";
            this.tb_label.Size                                      = new System.Drawing.Size(214, 20);
            this.tb_label.TabIndex                                  = 3;
            this.tb_label.Validating                               += new System.ComponentModel.CancelEventHandler(this.tb_label_Validating);
            
            this.btn_label_edit.Location                            = new System.Drawing.Point(282, 77);
            this.btn_label_edit.Name                                = "btn_label_edit";
            this.btn_label_edit.Size                                = new System.Drawing.Size(36, 23);
            this.btn_label_edit.TabIndex                            = 2;
            this.btn_label_edit.Text                                = "...";
            this.btn_label_edit.UseVisualStyleBackColor             = true;
            this.btn_label_edit.Click                              += new System.EventHandler(this.btn_label_edit_Click);

            this.lbl100.AutoSize                                    = true;
            this.lbl100.Location                                    = new System.Drawing.Point(12, 26);
            this.lbl100.Name                                        = "lbl100";
            this.lbl100.Size                                        = new System.Drawing.Size(35, 13);
            this.lbl100.TabIndex                                    = 0;
            this.lbl100.Tag                                         = "";
            this.lbl100.Text                                        = "Name";

            this.cb_country.DropDownStyle                           = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_country.FormattingEnabled                       = true;
            this.cb_country.Location                                = new System.Drawing.Point(104, 79);
            this.cb_country.Name                                    = "cb_country";
            this.cb_country.Size                                    = new System.Drawing.Size(172, 21);
            this.cb_country.TabIndex                                = 1;
            this.cb_country.SelectedIndexChanged                   += new System.EventHandler(this.cb_country_SelectedIndexChanged);

            this.lbl_label.AutoSize                                 = true;
            this.lbl_label.Location                                 = new System.Drawing.Point(12, 82);
            this.lbl_label.Name                                     = "lbl_label";
            this.lbl_label.Size                                     = new System.Drawing.Size(69, 13);
            this.lbl_label.TabIndex                                 = 0;
            this.lbl_label.Tag                                      = "";
            this.lbl_label.Text                                     = "Bezeichnung";

            this.btn_preset.Location                                = new System.Drawing.Point(222, 427);
            this.btn_preset.Name                                    = "btn_preset";
            this.btn_preset.Size                                    = new System.Drawing.Size(120, 23);
            this.btn_preset.TabIndex                                = 8;
            this.btn_preset.Tag                                     = "";
            this.btn_preset.Text                                    = "Als Vorgabe";
            this.btn_preset.UseVisualStyleBackColor                 = true;
            this.btn_preset.Click                                  += new System.EventHandler(this.btn_preset_Click);

            this.btn_object.Location                                = new System.Drawing.Point(222, 398);
            this.btn_object.Name                                    = "btn_object";
            this.btn_object.Size                                    = new System.Drawing.Size(120, 23);
            this.btn_object.TabIndex                                = 7;
            this.btn_object.Tag                                     = "";
            this.btn_object.Text                                    = "Objekt <";
            this.btn_object.UseVisualStyleBackColor                 = true;
            this.btn_object.Click                                  += new System.EventHandler(this.btn_object_Click);
            
            this.btn_save.Location                                  = new System.Drawing.Point(222, 369);
            this.btn_save.Name                                      = "btn_save";
            this.btn_save.Size                                      = new System.Drawing.Size(120, 23);
            this.btn_save.TabIndex                                  = 3;
            this.btn_save.Tag                                       = "";
            this.btn_save.Text                                      = "Speichern...";
            this.btn_save.UseVisualStyleBackColor                   = true;
            this.btn_save.Click                                    += new System.EventHandler(this.btn_save_Click);
            
            this.btn_restore.Location                               = new System.Drawing.Point(222, 340);
            this.btn_restore.Name                                   = "btn_restore";
            this.btn_restore.Size                                   = new System.Drawing.Size(120, 23);
            this.btn_restore.TabIndex                               = 2;
            this.btn_restore.Tag                                    = "";
            this.btn_restore.Text                                   = "Holen...";
            this.btn_restore.UseVisualStyleBackColor                = true;
            this.btn_restore.Click                                 += new System.EventHandler(this.btn_restore_Click);
                        
            this.chk_is_splice.AutoSize                             = true;
            this.chk_is_splice.Location                             = new System.Drawing.Point(6, 5);
            this.chk_is_splice.Name                                 = "chk_is_splice";
            this.chk_is_splice.Size                                 = new System.Drawing.Size(15, 14);
            this.chk_is_splice.TabIndex                             = 0;
            this.chk_is_splice.UseVisualStyleBackColor              = true;
            
            this.lbl_obj_label.AutoSize                             = true;
            this.lbl_obj_label.Location                             = new System.Drawing.Point(12, 21);
            this.lbl_obj_label.Name                                 = "lbl_obj_label";
            this.lbl_obj_label.Size                                 = new System.Drawing.Size(28, 13);
            this.lbl_obj_label.TabIndex                             = 1;
            this.lbl_obj_label.Text                                 = "XXX";
            
            this.displayImage1.Anchor                               = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.displayImage1.BackColor                            = System.Drawing.SystemColors.Control;
            this.displayImage1.Cursor                               = System.Windows.Forms.Cursors.Default;
            this.displayImage1.Location                             = new System.Drawing.Point(15, 48);
            this.displayImage1.MinimumSize                          = new System.Drawing.Size(674, 653);
            this.displayImage1.Name                                 = "displayImage1";
            this.displayImage1.Size                                 = new System.Drawing.Size(674, 653);
            this.displayImage1.TabIndex                             = 46;
            this.displayImage1.TabStop                              = false;
            this.displayImage1.MouseDown                           += new System.Windows.Forms.MouseEventHandler(this.displayImage1_MouseDown);

            this.btn_splice.Image                                   = ((System.Drawing.Image)(resources.GetObject("btn_splice.Image")));
            this.btn_splice.ImageAlign                              = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_splice.Location                                = new System.Drawing.Point(34, 0);
            this.btn_splice.Margin                                  = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btn_splice.Name                                    = "btn_splice";
            this.btn_splice.Size                                    = new System.Drawing.Size(296, 23);
            this.btn_splice.TabIndex                                = 0;
            this.btn_splice.Text                                    = "Stoßfuge";
            this.btn_splice.UseVisualStyleBackColor                 = true;
                       
            this.frontPlusBtn.BackgroundImage                       = global::SolriNia.Properties.Resources.front_to_front_;
            this.frontPlusBtn.BackgroundImageLayout                 = System.Windows.Forms.ImageLayout.Stretch;
            this.frontPlusBtn.Location                              = new System.Drawing.Point(629, 12);
            this.frontPlusBtn.Name                                  = "frontPlusBtn";
            this.frontPlusBtn.Size                                  = new System.Drawing.Size(30, 30);
            this.frontPlusBtn.TabIndex                              = 47;
            this.frontPlusBtn.UseVisualStyleBackColor               = true;
            this.frontPlusBtn.Click                                += new System.EventHandler(this.frontPlusBtn_Click);
            
            this.AutoScaleDimensions                                = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode                                      = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize                                         = new System.Drawing.Size(1064, 736);
            this.Controls.Add(this.frontPlusBtn);
            this.Controls.Add(this.displayImage1);
            this.Controls.Add(this.lbl_obj_label);
            this.Controls.Add(this.TabCtrl);
            this.Icon                                               = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize                                        = new System.Drawing.Size(1080, 772);
            this.Name                                               = "FrontDlg";
            this.Text                                               = "Fassadenelement";
            this.Controls.SetChildIndex(this.TabCtrl, 0);
            this.Controls.SetChildIndex(this.lbl_obj_label, 0);
            this.Controls.SetChildIndex(this.displayImage1, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.frontPlusBtn, 0);
            this.panel4.ResumeLayout(false);
            this.TabCtrl.ResumeLayout(false);
            this.tab_main.ResumeLayout(false);
            this.athFlowLayoutForPopup1.ResumeLayout(false);
            this.athFlowLayoutForPopup1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.athModalPopup2.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup2.InternalGroupBox.PerformLayout();
            this.athModalPopup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb3)).EndInit();
            this.athModalPopup1.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup1.ResumeLayout(false);
            this.gb_sill.ResumeLayout(false);
            this.gb_sill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb6)).EndInit();
            this.gb_div.ResumeLayout(false);
            this.gb_div.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb1)).EndInit();
            this.gb_head.ResumeLayout(false);
            this.gb_head.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb5)).EndInit();
            this.athModalPopup_Check1.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup_Check1.InternalGroupBox.PerformLayout();
            this.athModalPopup_Check1.ResumeLayout(false);
            this.athModalPopup_Check8.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup_Check8.InternalGroupBox.PerformLayout();
            this.athModalPopup_Check8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_types)).EndInit();
            this.gb_prop2.ResumeLayout(false);
            this.gb_prop2.PerformLayout();
            this.athModalPopup_Check2.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup_Check2.ResumeLayout(false);
            this.gb_splice_sill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_sill_lst)).EndInit();
            this.context_sill.ResumeLayout(false);
            this.gb_splice_head.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_head_lst)).EndInit();
            this.context_head.ResumeLayout(false);
            this.gb_splice_splice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_splice_lst)).EndInit();
            this.context_splice.ResumeLayout(false);
            this.tab_mullion.ResumeLayout(false);
            this.athFlowLayoutForPopup4.ResumeLayout(false);
            this.athFlowLayoutForPopup4.PerformLayout();
            this.athModalPopup4.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup4.ResumeLayout(false);
            this.gb_mullion2.ResumeLayout(false);
            this.gb_mullion2.PerformLayout();
            this.gb_mullion.ResumeLayout(false);
            this.gb_mullion.PerformLayout();
            this.athModalPopup5.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup5.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_dist_lst_axis)).EndInit();
            this.context_axis.ResumeLayout(false);
            this.athModalPopup7.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_dist_lst_dlo)).EndInit();
            this.context_dlo.ResumeLayout(false);
            this.athModalPopup8.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_dist_lst_dist)).EndInit();
            this.context_dist.ResumeLayout(false);
            this.tab_transom.ResumeLayout(false);
            this.athFlowLayoutForPopup5.ResumeLayout(false);
            this.athFlowLayoutForPopup5.PerformLayout();
            this.athModalPopup9.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup9.ResumeLayout(false);
            this.gb_transom2.ResumeLayout(false);
            this.gb_transom2.PerformLayout();
            this.gb_transom.ResumeLayout(false);
            this.gb_transom.PerformLayout();
            this.athModalPopup12.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup12.ResumeLayout(false);
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_dist_lst_axis2)).EndInit();
            this.context_axis2.ResumeLayout(false);
            this.athModalPopup11.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_dist_lst_dlo2)).EndInit();
            this.context_dlo2.ResumeLayout(false);
            this.athModalPopup10.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_dist_lst_dist2)).EndInit();
            this.context_dist2.ResumeLayout(false);
            this.tab_field.ResumeLayout(false);
            this.athFlowLayoutForPopup3.ResumeLayout(false);
            this.athFlowLayoutForPopup3.PerformLayout();
            this.athModalPopup_Check5.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup_Check5.InternalGroupBox.PerformLayout();
            this.athModalPopup_Check5.ResumeLayout(false);
            this.gb_infill.ResumeLayout(false);
            this.gb_infill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp_infill_img)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_field)).EndInit();
            this.gb_frame.ResumeLayout(false);
            this.gb_frame.PerformLayout();
            this.athModalPopup_Check7.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup_Check7.InternalGroupBox.PerformLayout();
            this.athModalPopup_Check7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_knewall)).EndInit();
            this.athModalPopup_Check6.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup_Check6.InternalGroupBox.PerformLayout();
            this.athModalPopup_Check6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_headwall)).EndInit();
            this.tab_setting.ResumeLayout(false);
            this.athFlowLayoutForPopup2.ResumeLayout(false);
            this.athFlowLayoutForPopup2.PerformLayout();
            this.gb_ssg.ResumeLayout(false);
            this.gb_ssg.PerformLayout();
            this.athModalPopup6.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup6.ResumeLayout(false);
            this.gb_transom4.ResumeLayout(false);
            this.gb_transom4.PerformLayout();
            this.gb_mullion3.ResumeLayout(false);
            this.gb_mullion3.PerformLayout();
            this.athModalPopup3.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup3.ResumeLayout(false);
            this.gb_mullion4.ResumeLayout(false);
            this.gb_mullion4.PerformLayout();
            this.gb_transom5.ResumeLayout(false);
            this.gb_transom5.PerformLayout();
            this.gb_draw.ResumeLayout(false);
            this.gb_draw.PerformLayout();
            this.athModalPopup_Check4.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup_Check4.InternalGroupBox.PerformLayout();
            this.athModalPopup_Check4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_annosymbol)).EndInit();
            this.athModalPopup_Check3.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup_Check3.InternalGroupBox.PerformLayout();
            this.athModalPopup_Check3.ResumeLayout(false);
            this.gb_range.ResumeLayout(false);
            this.gb_range.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_splice)).EndInit();
            this.tab_admin.ResumeLayout(false);
            this.gb_prop.ResumeLayout(false);
            this.gb_prop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displayImage1)).EndInit();

            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
