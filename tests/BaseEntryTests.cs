/*
 * Checks BaseEntry through a nested subclass that exposes its protected connection and key fields.
 * Construction must copy EntryInfo's values, and Initial and Dispose must report true. AppShutdown
 * must log each call while running only the most recently assigned action.
 */
using MIRIVO.Bg.BackgroundBasic;
using MIRIVO.Bg.CommonLib;
using System;
using System.IO;
using Xunit;

namespace MIRIVO.Bg.Tests
{
    public class BaseEntryTests
    {
        private class Module : BaseEntry
        {
            public Module(object initObj) : base(initObj)
            {
            }

            public EncryptServiceConnection Connection => _connection;
            public string PublicKey => _publicKey;
            public string PrivateKey => _privateKey;
        }

        [Fact]
        public void ModuleTakesEntryInfoAndStartsAndStops()
        {
            var entryInfo = new EntryInfo { Connection = new EncryptServiceConnection(), PublicKey = "pub", PrivateKey = "priv" };
            var module = new Module(entryInfo);

            Assert.Same(entryInfo.Connection, module.Connection);
            Assert.Equal("pub", module.PublicKey);
            Assert.Equal("priv", module.PrivateKey);
            IBackgroundProject project = module;
            Assert.True(project.Initial());
            Assert.True(project.Dispose());
        }

        [Fact]
        public void AppShutdownLogsAndRunsOnlyTheLastAssignedAction()
        {
            var module = new Module(new EntryInfo());
            int first = 0, second = 0;
            var output = new StringWriter();
            var original = Console.Out;
            // Console output is captured so the logged lines can be counted, and restored in
            // finally so later tests write normally.
            Console.SetOut(output);
            try
            {
                module.AssignAppShutdownAction(() => first++);
                module.AssignAppShutdownAction(() => second++);
                module.AppShutdown();
                // Assigning null clears the action: the second AppShutdown must still log without
                // running second again.
                module.AssignAppShutdownAction(null);
                module.AppShutdown();
            }
            finally
            {
                Console.SetOut(original);
            }

            Assert.Equal(0, first);
            Assert.Equal(1, second);
            // Two occurrences split the text into three pieces, so pieces minus one counts the log
            // lines.
            Assert.Equal(2, output.ToString().Split("[Information] AppShutdown()").Length - 1);
        }
    }
}
