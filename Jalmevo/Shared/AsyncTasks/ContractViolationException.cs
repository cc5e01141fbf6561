/*
 * Exception that records a contract name and contract type alongside the Id and logging flags
 * inherited from WelterixException.
 */
using System;
using System.Runtime.Serialization;
using Microsoft.Practices.ServiceLocation;
using Jalmevo.Shared;
using Jalmevo.Shared.Exceptions;

namespace Jalmevo.Shared.AsyncTasks
{
    [Serializable]
    public class ContractViolationException : WelterixException
    {
        /// <summary>
        /// Calls the parameterless base constructor, so Message falls back to the runtime's default
        /// text for the exception type.
        /// </summary>
        public ContractViolationException(string contractName, Type contractType)
        {
            ContractName = contractName;
            ContractType = contractType;
        }

        public ContractViolationException(string contractName, Type contractType, string message)
            : base(message)
        {
            ContractName = contractName;
            ContractType = contractType;
        }

        public ContractViolationException(string contractName, Type contractType, string message, Exception inner)
            : base(message, inner)
        {
            ContractName = contractName;
            ContractType = contractType;
        }

        protected ContractViolationException(
            SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Both contract properties stay publicly settable after construction, and no constructor
        /// checks them for null.
        /// </summary>
        public string ContractName
        {
            get;
            set;
        }

        public Type ContractType
        {
            get;
            set;
        }
    }
}
