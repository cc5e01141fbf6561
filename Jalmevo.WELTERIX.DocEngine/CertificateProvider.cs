using System.Collections.Generic;
using RalleTro.WELTERIX.DocEngine;
using RalleTro.WELTERIX.DocEngine.Certificate;

namespace Jalmevo.WELTERIX.DocEngine
{
    public class CertificateProvider : ICertificateProvider
    {
        #region Implementation of ICertificateProvider

        /// <summary>
        /// Получение информации о владельце текущего откртытого ключа
        /// </summary>
        /// <returns>Имя владельца</returns>
        public string GetCurrentCertificateOwner()
        {
            return string.Empty;
        }

        /// <summary>
        /// Получение инн текущего открытого ключа
        /// </summary>
        /// <returns>ИНН владельца</returns>
        public string GetCurrentCertificateOwnerInn()
        {
            return string.Empty;
        }

        /// <summary>
        /// Получение информации о подписанте
        /// </summary>
        /// <returns>Информация о подписи</returns>
        public IList<ISignInfo> GetSignInfo(string signatureBase64String)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Получение информации о должности владельца текущего открытоко ключа
        /// </summary>
        /// <returns>Должность</returns>
        public string GetCurrentCertificateOwnerPosition()
        {
            return string.Empty;
        }

        #endregion
    }
}
