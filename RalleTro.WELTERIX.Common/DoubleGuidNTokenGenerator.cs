using System;
using Jalmevo.Api;

namespace RalleTro.WELTERIX.Common
{
    /// <summary>
    /// Реализация генератора маркеров в виде двух подряд сгенерированных гуидов без тире
    /// </summary>
    public class DoubleGuidNTokenGenerator : ITokenGenerator
    {
        /// <summary>
        /// Генерация нового маркера
        /// </summary>
        /// <returns></returns>
        public string Generate()
        {
            // Two "N"-format GUIDs give 64 lowercase hex characters, with no dashes or braces.
            return Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
        }
    }
}
