/*
 * Describes one reason an abonent can be blocked: an id, a description and a deleted flag. It also
 * defines two well-known ids as constants. Abonent.Blocked stores such an id, and
 * Abonent.IsBlocked compares it with NotBlocked.
 */
namespace RalleTro.WELTERIX.CRM.BE
{
    public class AbonentBlockReason
    {
        /// <summary>
        /// The only id Abonent.IsBlocked treats as not blocked. Every other id, Undefined included,
        /// means blocked.
        /// </summary>
        public const int NotBlocked = 0;
        public const int Undefined = 1;

        private int _id;
        private string _description;
        private bool _deleted;

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public bool Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        public AbonentBlockReason() { }

        /// <summary>
        /// Leaves Deleted at false; it can only be set afterwards through the property.
        /// </summary>
        public AbonentBlockReason(int id, string description)
        {
            ID = id;
            Description = description;
        }
    }
}
