using System;
using RalleTro.WELTERIX.Common.Attributes;
using RalleTro.WELTERIX.TrackingChanges.BE;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Тип контролирующего органа.
    /// </summary>
    public class ControllingUnitType
    {
        /// <summary>
        /// With the parameterless constructor every field keeps its default: ID is an empty Guid
        /// and both strings are null.
        /// </summary>
        private Guid _id;
        private string _name;
        private string _stringIdentifier;

        /// <summary>
        /// Идентификатор типа контролирующего органа.
        /// </summary>
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Наименование типа контролирующего органа.
        /// </summary>
        [Visible("Тип контролирующего органа")]
        [TrackingChanges]
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }

        /// <summary>
        /// Строковый идентификатор типа контролирующего органа.
        /// </summary>
        [Visible("Строковый идентификатор типа контролирующего органа")]
        [TrackingChanges]
        public string StringIdentifier
        {
            get { return _stringIdentifier; }
            set { _stringIdentifier = value; }
        }

        /// <summary>
        /// Тип контролирующего органа.
        /// </summary>
        /// <param name="id">Идентификатор типа контролирующего органа.</param>
        /// <param name="name">Название типа контролирующего органа.</param>
        public ControllingUnitType(Guid id, string name)
        {
            // This overload leaves StringIdentifier null until it is set through the property.
            _id = id;
            _name = name;
        }

        /// <summary>
        /// Тип контролирующего органа.
        /// </summary>
        /// <param name="id">Идентификатор типа контролирующего органа.</param>
        /// <param name="name">Название типа контролирующего органа.</param>
        /// <param name="stringIdentifier">Строковый идентификатор типа контролирующего органа.</param>
        public ControllingUnitType(Guid id, string name, string stringIdentifier)
        {
            _id = id;
            _name = name;
            _stringIdentifier = stringIdentifier;
        }

        /// <summary>
        /// Тип контролирующего органа.
        /// </summary>
        public ControllingUnitType()
        {
        }

        /// <summary>
        /// Guid parsing ignores letter case, so these mixed-case literals are read the same as any
        /// other casing of the same value. Each value is compared against ID, so changing one stops
        /// it matching types created with the old value.
        /// </summary>
        public static readonly Guid IFNS = new Guid("71CE34E1-2863-4F73-8E5E-F47A8F73E9B4");
        public static readonly Guid UPFR = new Guid("EA24DAA8-17B7-496e-924A-6E7B39235A34");
        public static readonly Guid RosStat = new Guid("CB54C9CB-ED61-4b3c-9110-C192A8A487B5");
        public static readonly Guid B2B = new Guid("45a81390-6695-4f6c-9f56-ae043f27fc53");
        public static readonly Guid FSS = new Guid("4a9a9cea-ab74-4241-b92d-ca1834519a5c");
        public static readonly Guid RPN = new Guid("F1F83C6F-AE64-4E8D-BE58-5A0FB91E18B9");
    }
}
