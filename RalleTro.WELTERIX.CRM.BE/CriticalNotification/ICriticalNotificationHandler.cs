/*
 * Contract for producing the critical notifications of a given abonent.
 */
using System.Collections.Generic;

namespace RalleTro.WELTERIX.CRM.BE.CriticalNotification
{
    public interface ICriticalNotificationHandler
    {
        IEnumerable<CriticalNotification> GetCriticalNotifications(IAbonent abonent);
    }
}
