using AcadHost;
using DalreLor;
using Xunit;

namespace NetCommands.Tests
{
    // Module1's ads_* functions, defined by the plug-in's start as ath_* LISP functions and typed on the host's
    // command line: what each hands back through the engine's retValue / retDataItem.
    public class AdsTests
    {
        readonly Host host = new Host { Output = new System.IO.StringWriter() };

        public AdsTests()
        {
            host.Load(typeof(NetCommands.AthCommandsPlugin).Assembly.Location);
        }

        [Fact]
        public void NormLockDialogHandsItsResultBackThroughRetValue()
        {
            Assert.Equal("1", JobsTests.RunAnswering(host, "(ath_norm_lock_dial)", "btn_OK"));
            Assert.Equal("0", JobsTests.RunAnswering(host, "(ath_norm_lock_dial)", "btn_Cancel"));
        }

        [Fact]
        public void GridInitHandsTheGridSettingsBackAsAnAssociationList()
        {
            Assert.True(Main.cfgSet(new object[] { "*GRID*", "COUNTRY" }, "DE"));
            string list = host.Execute("(ath_grid_init)");
            Assert.Contains("(\"COUNTRY\" . \"DE\")", list);
            Assert.Contains("(\"TYPE\" . \"GRID\")", list);
        }

        // a string array of the style catalogue (DEFAULT_PATH) comes back as a list of strings
        [Fact]
        public void StairStylesHandTheirDefaultPathsBackAsListsOfStrings()
        {
            Assert.Contains("(\"DEFAULT_PATH\" \"FLIGHT\" \"BEAM\" \"STRING\" \"TOP\")", host.Execute("(ath_stair_styles)"));
        }

        // (ath_coat_dial): "Als Vorgabe" stores the coating settings as the preset that the dialog
        // looks for (*ATH_OBJ_PROP* *COAT*) to offer its removal
        [Fact]
        public void CoatDialogOffersToRemoveThePresetItStored()
        {
            Main.cfgSet(new object[] { "*ATH_OBJ_PROP*", "*COAT*" }, null);
            Main.cfgSet(new object[] { "*COAT*", "IS_TXT" }, 1);
            bool offered = false;
            CplFormTests.AnswerOpened(() => host.Execute("(ath_coat_dial)"), f =>
            {
                f.GetType().GetMethod("btn_preset_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(f, new object[] { null, System.EventArgs.Empty });
                offered = f.Controls.Find("btn_preset_rem", true)[0].Enabled;
                ((System.Windows.Forms.Button)f.Controls.Find("btn_Cancel", true)[0]).PerformClick();
            });
            Assert.True(offered);
        }

        // (ath_dl_slide9_dial) with no symbol to offer: a click on its first tile selects nothing, and
        // the dialog is left by Cancel
        [Fact]
        public void SlideDialogTileWithoutASymbolSelectsNothing()
        {
            string printed = null;
            CplFormTests.AnswerOpened(() => printed = host.Execute("(ath_dl_slide9_dial)"), f =>
            {
                f.GetType().GetMethod("img0_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(f, new object[] { null, System.EventArgs.Empty });
                CplFormTests.Click(f, "btn_Cancel");
            });
            Assert.Equal("0", printed);
        }

        // each dialog job of the module handed back through acedRetInt: Cancel gives 0
        [Theory]
        [InlineData("(ath_bar_cs_shear_dial)")]
        [InlineData("(ath_bar_cs_edit_dial)")]
        [InlineData("(ath_bar_job_export_dial)")]
        [InlineData("(ath_bar_parm_dial)")]
        [InlineData("(ath_bar_tagging_list_dial)")]
        [InlineData("(ath_bar_workshop_dial)")]
        [InlineData("(ath_bar_workshop_att_dial)")]
        [InlineData("(ath_dl_slide9_dial)")]
        [InlineData("(ath_build_obj_new_dial)")]
        [InlineData("(ath_build_obj_rename_dial)")]
        [InlineData("(ath_build_import_dial)")]
        [InlineData("(ath_build_renumber_dial)")]
        [InlineData("(ath_c3d_join_dial)")]
        [InlineData("(ath_c3d_view_dial)")]
        [InlineData("(ath_c3d_renumber_dial)")]
        [InlineData("(ath_stair_dial)")]
        [InlineData("(ath_st3d_bar_list_dial)")]
        [InlineData("(ath_extr_dial)")]
        [InlineData("(ath_front_plus_dial)")]
        [InlineData("(ath_logi_elem_dial)")]
        [InlineData("(ath_logi_elem_input_dial)")]
        [InlineData("(ath_logi_object_change)")]
        [InlineData("(ath_logi_offer_restore)")]
        [InlineData("(ath_mat_format_dial)")]
        [InlineData("(ath_mat_hatch_dial)")]
        [InlineData("(ath_mat_sys_phys_dial)")]
        [InlineData("(ath_obj_save_dial)")]
        [InlineData("(ath_obj_shear_dial)")]
        [InlineData("(ath_panel_cs_dim_dial)")]
        [InlineData("(ath_panel_workshop_dial)")]
        public void DialogJobCancelledHandsBackZero(string line)
        {
            Assert.Equal("0", JobsTests.RunAnswering(host, line, "btn_Cancel"));
        }
    }
}
