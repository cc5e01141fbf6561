/*
 * Mutable holder for the addressing of an async task: target host, target application and current
 * application, which AsyncTaskException prints as To, ToApp and From.
 */
using System;

namespace Jalmevo.Shared.AsyncTasks
{
    public class AsyncTaskContractSettings : IAsyncTaskContractSettings
    {
        /// <summary>
        /// Leaves all three properties null so they can be set afterwards.
        /// </summary>
        public AsyncTaskContractSettings()
        {
        }

        /// <summary>
        /// Chains to the obsolete constructor with CurrentAppName left null.
        /// </summary>
        public AsyncTaskContractSettings(string appHost, string appName)
            : this(appHost, appName, null)
        {
        }

        [Obsolete("Use IAsyncTaskManager's or MessageAppBasedAsyncTaskDispatcher ApplicationName property instead")]
        public AsyncTaskContractSettings(string appHost, string appName, string currentAppName)
        {
            this.AppHost = appHost;
            this.AppName = appName;
            this.CurrentAppName = currentAppName;
        }

        public string CurrentAppName
        {
            get;
            set;
        }

        public string AppHost
        {
            get;
            set;
        }

        public string AppName
        {
            get;
            set;
        }
    }
}
