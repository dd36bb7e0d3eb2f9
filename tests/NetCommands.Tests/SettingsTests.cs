using System;
using System.IO;
using System.Windows.Forms;
using DalreLor;

namespace NetCommands.Tests
{
    // A test class whose tests each get a settings folder of their own (DALRELOR_SETTINGS, an empty
    // configuration store); the engine's settings folder is one per process, so these classes share
    // the collection "Settings" and run one at a time.
    public abstract class SettingsTests : IDisposable
    {
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "settings-" + Guid.NewGuid().ToString("N"));

        protected SettingsTests()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("DALRELOR_SETTINGS", dir);
            CplNative.CfgReload();
        }

        public void Dispose()
        {
            CplNative.CfgReload();
            Directory.Delete(dir, true);
        }

        // runs "line" on a host started with the plug-in, answers the dialog it opens and gives what
        // the host prints
        internal static string Job(string line, Action<Form> answer)
        {
            var host = new AcadHost.Host { Output = new StringWriter() };
            host.Load(typeof(NetCommands.AthCommandsPlugin).Assembly.Location);
            string printed = null;
            CplFormTests.AnswerOpened(() => printed = host.Execute(line), answer);
            return printed;
        }
    }
}
