/*
 * Declares what a background project exposes: Initial and Dispose returning success flags, void
 * hooks for session, power, network, standby and termination events, and registering and
 * triggering a shutdown callback.
 */
using System;

namespace MIRIVO.Bg.BackgroundBasic
{
    public interface IBackgroundProject
    {
        bool Initial();

        bool Dispose();

        void UserLogon();

        void UserLogout();

        void UserUnlock();

        void UserLock();

        void PowerResume();

        void PowerStatusChanged();

        void PowerSuspend();

        void NetworkChanged();
        
        void ModernStandbySuspend();

        void ModernStandbyResume();

        void Terminated();

        void AssignAppShutdownAction(System.Action action);

        void AppShutdown();
    }
}
