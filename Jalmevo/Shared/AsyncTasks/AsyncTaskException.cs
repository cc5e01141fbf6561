/*
 * Exception for async task failures that carries the contract settings involved and renders them
 * as a short address string.
 */
using System;
using System.Runtime.Serialization;
using Microsoft.Practices.ServiceLocation;

namespace Jalmevo.Shared.AsyncTasks
{
    [Serializable]
    public class AsyncTaskException : Exception
    {
        public IAsyncTaskContractSettings TaskSettings { get; private set; }

        /// <summary>
        /// Null when no settings were given; otherwise AppHost h, AppName a and a null
        /// CurrentAppName yield "To=h;ToApp=a;From=", since string.Format writes null as empty.
        /// </summary>
        public string TaskDescription
        {
            get
            {
                if (TaskSettings == null)
                {
                    return null;
                }
				
                return string.Format("To={0};ToApp={1};From={2}",
                                     TaskSettings.AppHost,
                                     TaskSettings.AppName,
                                     TaskSettings.CurrentAppName);
            }
        }

        /// <summary>
        /// The settings reference is stored as given and may be null.
        /// </summary>
        public AsyncTaskException(string message, IAsyncTaskContractSettings asyncTaskContractSettings)
            : base(message)
        {
            TaskSettings = asyncTaskContractSettings;
        }

        public AsyncTaskException(string message, IAsyncTaskContractSettings asyncTaskContractSettings, Exception inner)
            : base(message, inner)
        {
            TaskSettings = asyncTaskContractSettings;
        }

        protected AsyncTaskException(
            SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
