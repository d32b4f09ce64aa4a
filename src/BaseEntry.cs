/*
 * Supplies a base implementation of IBackgroundProject whose constructor copies the connection and
 * key pair out of an EntryInfo into protected fields for subclasses. Every event hook is an empty
 * virtual method, and Initial and Dispose return true, so a subclass overrides only what it
 * handles. Shutdown goes through a stored callback: AssignAppShutdownAction has to be called
 * before AppShutdown for anything beyond a log entry to happen.
 */
using MIRIVO.Bg.CommonLib;
using MIRIVO.Cross.Logging;
using System;
using Windows.ApplicationModel.AppService;

namespace MIRIVO.Bg.BackgroundBasic
{
    public class BaseEntry : IBackgroundProject
    {
        protected EncryptServiceConnection _connection;
        protected EntryInfo _entryInfo;
        protected AppServiceConnectionStatus _connectionStatus = AppServiceConnectionStatus.Unknown;
        protected string _publicKey = string.Empty;
        protected string _privateKey = string.Empty;

        protected BaseEntry(object initObj)
        {
            // initObj has to be an EntryInfo. With null or any other type, the as cast yields null
            // and the next line throws NullReferenceException.
            _entryInfo = initObj as EntryInfo;
            _connection = _entryInfo.Connection;
            _publicKey = _entryInfo.PublicKey;
            _privateKey = _entryInfo.PrivateKey;
        }

        public virtual bool Dispose() 
        { 
            return true;
        }

        public virtual bool Initial() 
        { 
            return true;
        }

        public virtual void PowerResume() 
        {
        }

        public virtual void PowerStatusChanged() 
        {
        }

        public virtual void PowerSuspend() 
        {
        }

        public virtual void UserLock() 
        {
        }

        public virtual void UserLogon() 
        {
        }

        public virtual void UserLogout() 
        {
        }

        public virtual void UserUnlock() 
        {
        }

        public virtual void NetworkChanged() 
        {
        }
        
        public virtual void ModernStandbySuspend()
        {
        }

        public virtual void ModernStandbyResume()
        {
        }


        public virtual void Terminated() 
        {
        }

        private Action _appShutdownAction;
        /// <summary>
        /// Each call replaces the previously stored action, and passing null clears it.
        /// </summary>
        public void AssignAppShutdownAction(Action action)
        {
            _appShutdownAction = action;
        }
        
        public void AppShutdown()
        {
            BgLoggingHelper.Log("AppShutdown()", LoggingLevel.Information);
            // With no action assigned, the null-conditional call skips the invoke, so only the log
            // entry is written.
            _appShutdownAction?.Invoke();
        }
    }

    public enum EventEnum
    {
        UO = 0,
        UT = 1,
        UL = 2,
        UU = 3,
        PR = 4,
        PSC = 5,
        PS = 6,
        NSC = 7,
        TER = 8,
        MSS = 9,
        MSR = 10
    }
}
