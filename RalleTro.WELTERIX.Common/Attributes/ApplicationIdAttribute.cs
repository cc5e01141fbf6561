/*
 * Assembly-level attribute that carries an application identifier string. ID is set through the
 * constructor or the property, and it stays null when the parameterless constructor is used.
 */
namespace RalleTro.WELTERIX.Common.Attributes
{
    using System;

    [AttributeUsage(AttributeTargets.Assembly)]
    public class ApplicationIdAttribute : Attribute
    {
        private string _id;
        public string ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public ApplicationIdAttribute()
        {
        }

        public ApplicationIdAttribute(string id)
        {
            ID = id;
        }
    }
}
