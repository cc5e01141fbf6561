/*
 * A controlling-unit record with an id, code, name, type id and comment, each kept in its own
 * backing field. Code, Name, TypeID and Comment carry TrackingChanges and Visible, while ID
 * carries neither. TypeID's tracking argument points at ControllingUnitType, so it holds that
 * type's id.
 */
using System;
using RalleTro.WELTERIX.Common.Attributes;
using RalleTro.WELTERIX.TrackingChanges.BE;

namespace RalleTro.WELTERIX.CRM.BE
{
    [Serializable]
    public class ControllingUnit
    {
        /// <summary>
        /// Static readonly rather than const, so code in other assemblies reads the value at run
        /// time instead of compiling in a copy.
        /// </summary>
        public static readonly String CodeB2B = "B2B";

        private Guid _id;
        private string _code;
        private string _name;
        private Guid _type;
        private string _comment;

        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        [TrackingChanges]
        [Visible("Код")]
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        [Visible("Наименование")]
        [TrackingChanges]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [TrackingChanges(typeof(ControllingUnitType))]
        [Visible("Тип контролирующего органа")]
        public Guid TypeID
        {
            get { return _type; }
            set { _type = value; }
        }

        [Visible("Комментарий")]
        [TrackingChanges]
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
    }
}
