/*
 * Returns critical notifications for an abonent, with the same signature as
 * ICriticalNotificationHandler.
 */
using System.Collections.Generic;

namespace RalleTro.WELTERIX.CRM.BE.CriticalNotification
{
    public interface ICriticalNotificationManager
    {
        IEnumerable<CriticalNotification> GetCriticalNotifications(IAbonent abonent);
    }
}
