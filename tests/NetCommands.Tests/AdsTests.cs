using AcadHost;
using DalreLor;
using Xunit;

namespace NetCommands.Tests
{
    // 004's ads_* functions, defined by the plug-in's start as ath_* LISP functions and typed on the host's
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
    }
}
