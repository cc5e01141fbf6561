/*
 * Read-only identity of an abonent: INN, KPP and id.
 */
using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    public interface IAbonentShortInfo
    {
        String Inn { get; }
        String Kpp { get; }
        Guid AbonentId { get; }
    }
}
