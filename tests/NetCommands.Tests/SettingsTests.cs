using System;
using System.IO;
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
    }
}
