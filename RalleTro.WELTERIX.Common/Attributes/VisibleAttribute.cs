/*
 * Attribute that attaches an optional display name and description to classes, structs, enums,
 * properties and fields, and is inherited by derived classes. The constructor fixes both values,
 * and they cannot change afterwards.
 */
namespace RalleTro.WELTERIX.Common.Attributes
{
    using System;

    /// <summary>
    /// Описывает произвольное имя и текст
    /// описания для стандартных свойств
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public class VisibleAttribute : Attribute
    {
        private readonly string _name;

        private readonly string _description;

        public string Name
        {
            get { return this._name; }
        }

        public string Description
        {
            get { return _description; }
        }

        /// <summary>
        /// With no arguments, Name and Description are both null. The one-argument form leaves
        /// Description null.
        /// </summary>
        public VisibleAttribute()
        {
        }
        public VisibleAttribute(string name)
        {
            _name = name;
        }
        public VisibleAttribute(string name, string description)
        {
            _name = name;
            _description = description;
        }
    }
}
