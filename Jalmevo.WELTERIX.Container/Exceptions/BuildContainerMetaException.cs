/*
 * Reports failures with a container's meta.xml as a BuildContainerException that carries an
 * ExceptionCode. Constructors either take a message directly or derive one from the code via
 * GetMessageForCode, which maps each of the four codes to a fixed text.
 */
using System;

namespace Jalmevo.WELTERIX.Container.Exceptions
{
    public class BuildContainerMetaException : BuildContainerException
    {
        /// <summary>
        /// The base message comes from GetMessageForCode, so a code outside the four declared
        /// values produces a null message.
        /// </summary>
        public BuildContainerMetaException(ExceptionCode code)
            :
                base(GetMessageForCode(code)) 
        {
            this.Code = code;
        }
       
        public BuildContainerMetaException(ExceptionCode code, Exception innerException)
            :
                base(GetMessageForCode(code), innerException)
        {
            this.Code = code;
        }
        public BuildContainerMetaException(string message, ExceptionCode code)
            :
               base(message) 
        {
            this.Code = code;
        }
        public BuildContainerMetaException(string message, Exception innerException, ExceptionCode code)
            :
                base(message, innerException)
        {
            this.Code = code;
        }

        /// <summary>
        /// Constructors without a code leave Code at its default, MissingMeta (value 0), so a
        /// plain-message exception reads the same as a missing-meta one.
        /// </summary>
        public BuildContainerMetaException(string message)
            :
                base(message)
        { }

        public BuildContainerMetaException(string message, Exception innerException)
            :
                base(message, innerException)
        { }

        public ExceptionCode Code
        {
            get;
            // Set only inside the constructors, so the code is fixed once the exception is built.
            private set;
        }

        private static string GetMessageForCode(ExceptionCode code)
        {
            switch (code)
            {
                case ExceptionCode.MissingMeta:
                    return "В контейнере отсутствует файл meta.xml";
                case ExceptionCode.MetaXmlNotMatchSchema:
                    return "Файл meta.xml в контейнере не соответствует схеме";
                case ExceptionCode.MetaXmlNotValid:
                    return "Файл meta.xml не является валидным xml документом";
                case ExceptionCode.CardReferenceMissing:
                    return "В meta.xml отсутствует ссылка на card.xml";

                // Reached only by integers cast to ExceptionCode that match no declared member.
                default:
                    return null;
            }
        }

        public enum ExceptionCode
        {
            MissingMeta,
            MetaXmlNotMatchSchema,
            MetaXmlNotValid,
            CardReferenceMissing
        }
    }
}
