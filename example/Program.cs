/*
 * Runs a sample background module from the command line. Main builds an EntryInfo with a
 * connection and key pair and passes it to ExampleModule. It calls Initial before anything else
 * and exits with 1 if that fails. Each argument is then read as an event code name and dispatched
 * to the matching handler on the module. After that, a shutdown action is assigned, AppShutdown
 * runs and the module is disposed.
 */
using MIRIVO.Bg.BackgroundBasic;
using MIRIVO.Bg.CommonLib;
using System;

namespace MIRIVO.Bg.Example
{
    /// <summary>
    /// Overrides three event handlers to print the public key that BaseEntry took from the
    /// EntryInfo; the other events use the base behaviour.
    /// </summary>
    public class ExampleModule : BaseEntry
    {
        public ExampleModule(object initObj) : base(initObj)
        {
        }

        public override void UserLogon()
        {
            Console.WriteLine($"UserLogon, public key {_publicKey}");
        }

        public override void PowerSuspend()
        {
            Console.WriteLine($"PowerSuspend, public key {_publicKey}");
        }

        public override void NetworkChanged()
        {
            Console.WriteLine($"NetworkChanged, public key {_publicKey}");
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            var entryInfo = new EntryInfo
            {
                Connection = new EncryptServiceConnection(),
                PublicKey = "sample-public-key",
                PrivateKey = "sample-private-key"
            };
            IBackgroundProject module = new ExampleModule(entryInfo);
            if (!module.Initial())
            {
                Console.Error.WriteLine("Initial() failed");
                return 1;
            }

            foreach (var arg in args)
            {
                // Names must match the enum members exactly, since this TryParse overload is case
                // sensitive; for args "UO xyz", UO calls UserLogon and xyz yields null.
                Action handler = !Enum.TryParse(arg, out EventEnum code) ? null : code switch
                {
                    EventEnum.UO => module.UserLogon,
                    EventEnum.UT => module.UserLogout,
                    EventEnum.UL => module.UserLock,
                    EventEnum.UU => module.UserUnlock,
                    EventEnum.PR => module.PowerResume,
                    EventEnum.PSC => module.PowerStatusChanged,
                    EventEnum.PS => module.PowerSuspend,
                    EventEnum.NSC => module.NetworkChanged,
                    EventEnum.TER => module.Terminated,
                    EventEnum.MSS => module.ModernStandbySuspend,
                    EventEnum.MSR => module.ModernStandbyResume,
                    _ => null
                };
                if (handler == null)
                {
                    Console.Error.WriteLine($"Unknown event code: {arg}");
                    continue;
                }
                handler();
            }

            module.AssignAppShutdownAction(() => Console.WriteLine("App shutdown action ran"));
            module.AppShutdown();
            module.Dispose();
            return 0;
        }
    }
}
