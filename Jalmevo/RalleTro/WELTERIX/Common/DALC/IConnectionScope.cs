using System;
using Jalmevo.Shared.QueryObjects.Interfaces;

namespace RalleTro.WELTERIX.Common.DALC
{
    /// <summary>
    /// Область действия подключения к базе данных.
    /// </summary>
    public interface IConnectionScope : ISqlConnectionProvider, IDisposable
    {
    }
}
