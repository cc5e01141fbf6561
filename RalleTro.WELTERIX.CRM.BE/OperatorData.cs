/*
 * Bundles an operator, its certificate and a code string, each a plain settable value with no
 * checks.
 */
using RalleTro.WELTERIX.TrackingChanges.BE;
using System.Security.Cryptography.X509Certificates;
using RalleTro.WELTERIX.Common;

namespace RalleTro.WELTERIX.CRM.BE
{
    public class OperatorData
    {
        private Operator _operator;
        /// <summary>
        /// Declared without an access modifier, so it is private.
        /// </summary>
        Certificate _operatorCertificate;

        public Operator Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }

        /// <summary>
        /// Auto-implemented, unlike the two wrapped fields.
        /// </summary>
        public string CodeNo { get; set; }

        public Certificate OperatorCertificate
        {
            get
            {
                return _operatorCertificate;
            }
            set
            {
                _operatorCertificate = value;
            }
        }
    }
}
