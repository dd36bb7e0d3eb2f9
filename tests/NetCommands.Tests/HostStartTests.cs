/*
 * Loads the command plug-in's assembly into a fresh host and checks that it registers exactly one
 * application, the plug-in, and that an unknown LISP function reports an error.
 */
using System.Linq;
using AcadHost;
using Xunit;

namespace NetCommands.Tests
{
    public class HostStartTests
    {
        [Fact]
        public void HostLoadsThePlugInAndRunsItsInitialize()
        {
            var host = new Host();
            host.Load(typeof(NetCommands.AthCommandsPlugin).Assembly.Location);
            Assert.IsType<NetCommands.AthCommandsPlugin>(host.Applications.Single());
            Assert.StartsWith("; error: no function definition", host.Execute("(no_such_function)"));
        }
    }
}
