/*
 * Mutable holder for a document type group: id, name, comment, short identifier, deleted flag and
 * an optional controlling unit type, plus two predefined group ids, one kept as a string constant
 * and one as a Guid.
 */
namespace RalleTro.WELTERIX.CRM.BE
{
    public class DocumentTypeGroup
    {
        private System.Guid _id;
        private string _name;
        private string _comment;
        private string shortIdent;
        private bool _deleted;

        /// <summary>Значение Id предопределенного документооборота для АРМ доклайнера</summary>
        public const string CommonTypeGroup = "E1430B21-A8CF-4c96-A1F4-9F36BCEF9D38";
        /// <summary>Id предопределенного документооборота для Partner B2B</summary>
        public static readonly System.Guid B2B = new System.Guid("CE25A9AB-EEB1-49E1-B34A-C90B8E8047BC");

        public System.Guid ID
        {
            get
            {
                return this._id;
            }

            set
            {
                this._id = value;
            }
        }

        /// <summary>
        /// Null when no controlling unit type is set; unlike the other properties it has no
        /// explicit backing field.
        /// </summary>
        public System.Guid? ControllinUnitTypeId { get; set; }

        public string Name
        {
            get
            {
                return this._name;
            }

            set
            {
                this._name = value;
            }
        }

        public string Comment
        {
            get
            {
                return this._comment;
            }

            set
            {
                this._comment = value;
            }
        }

        public string ShortIdent
        {
            get { return shortIdent; }
            set { shortIdent = value; }
        }

        public bool Deleted
        {
            get
            {
                return this._deleted;
            }

            set
            {
                this._deleted = value;
            }
        }

        /// <summary>
        /// Leaves every field at its default: empty Guid, null strings, null unit type and Deleted
        /// false.
        /// </summary>
        public DocumentTypeGroup()
        {
        }
    }
}
