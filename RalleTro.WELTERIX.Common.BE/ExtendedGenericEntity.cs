/*
 * Mutable entity with an id, label, extra-data string and description, each backed by a private
 * field. Each constructor sets more of the fields and leaves the rest at their defaults:
 * Guid.Empty for the id, null for the strings.
 */
using System;

namespace RalleTro.WELTERIX.Common.BE
{
    public class ExtendedGenericEntity
    {
        private Guid _id;
        private string _label;
        private string _extData;
        private string _description;

        /// <summary>
        /// Leaves all four fields at their defaults, so instances can be built with property
        /// initializers instead.
        /// </summary>
        public ExtendedGenericEntity() { }
        public ExtendedGenericEntity(Guid id, string label)
        {
            _id = id;
            _label = label;
        }
        public ExtendedGenericEntity(Guid id, string label, string extData)
        {
            _id = id;
            _label = label;
            _extData = extData;
        }
        public ExtendedGenericEntity(Guid id, string label, string extData, string description)
        {
            _id = id;
            _label = label;
            _extData = extData;
            _description = description;
        }
        public Guid ID
        {
            get { return _id; }
		    set { _id = value; }
        }
        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }
        /// <summary>
        /// AbonentAllowedTemplate builds its DescriptionToShow text from this value.
        /// </summary>
        public string ExtData
        {
            get { return _extData; }
            set { _extData = value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
    }
}
