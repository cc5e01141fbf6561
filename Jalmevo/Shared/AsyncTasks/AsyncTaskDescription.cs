/*
 * Pairs a task object with the contract name it is sent under, either typed through T or as object
 * together with its recorded type.
 */
using System;
using Microsoft.Practices.ServiceLocation;

namespace Jalmevo.Shared.AsyncTasks
{
    public class AsyncTaskDescription<T>
    {
        public AsyncTaskDescription(string contractName, T task)
        {
            ContractName = contractName;
            Task = task;
        }

		public string ContractName
		{
			get; 
			private set;
		}

        public T Task
        {
            get;
            private set;
        }
    }
	
	public class AsyncTaskDescription
	{
		private AsyncTaskDescription(string contractName, Type taskType, object task)
		{
			ContractName = contractName;
			TaskType = taskType;
			Task = task;
		}

		public string ContractName
		{
			get; 
			private set;
		}

		public object Task
		{
			get;
			private set;
		}
		
		public Type TaskType
		{
			get; 
			private set;
		}
		
		/// <summary>
		/// TaskType is typeof(T), the compile-time type, not task.GetType():
		/// Create&lt;object&gt;("x") records object, and a null task still gets a type.
		/// </summary>
		public static AsyncTaskDescription Create<T>(string contractName, T task)
		{
			return new AsyncTaskDescription(contractName, typeof(T), task);
		}
	}
}
