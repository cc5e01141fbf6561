/*
 * Kinds of critical notification: certificate, balance or license.
 */
using RalleTro.WELTERIX.Common;
using RalleTro.WELTERIX.Common.BE;


namespace RalleTro.WELTERIX.CRM.BE.CriticalNotification
{
    public enum CriticalNotificationType
    {
        Certificate,
        Balance,
        License,
    }
}
