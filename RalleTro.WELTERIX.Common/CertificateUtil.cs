/*
 * Reads fields from certificate subject and issuer strings in Name=Value form, and searches
 * collections of ICertificate either by thumbprint and serial number or by name and INN. Every
 * extractor goes through GetSubjectParam, which runs ParseSubject on the whole string and returns
 * the first value of the first matching attribute name. Each call parses the string again, and a
 * null or empty string raises ArgumentNullException. INN, OGRN and SNILS are looked up under the
 * OID's friendly name or its OID.x form and are unpacked by DecodeSubjectValue when they are
 * hex-encoded. The search methods normalise their inputs and return deferred LINQ queries.
 */
namespace RalleTro.WELTERIX.Common
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Text.RegularExpressions;
    using Attributes;

    public static class CertificateUtil
    {
        /// <summary>
        /// Matches a certificate INN made only of zeros: exactly 12 zeros, exactly 10 zeros, or any
        /// non-zero multiple of 8 zeros. CheckInnEq accepts such a certificate for any requested
        /// INN.
        /// </summary>
        private const string NullsInnRegex = "^((0{12})|(0{10})|(0{8})+)$";
        /// <summary>
        /// OIDs of subject attributes. They are passed to GetOidName so that the value is found
        /// under either key form. FSS_RegNum has the same value as _rnsFieldName.
        /// </summary>
        private const string _ogrnFieldName = "1.2.643.100.1";
        private const string _ogrnIpFieldName = "1.2.643.100.5";
        private const string _snilsFieldName = "1.2.643.100.3";
        private const string _rnsFieldName = "1.2.643.3.141.1.1";
        private const string _innFieldName = "1.2.643.3.131.1.1";
        private const string FSS_RegNum = "1.2.643.3.141.1.1";
        private const string FSS_KP = "1.2.643.3.141.1.2";

        public static string ExtractCommonNameFromSubject(string subject)
        {
            // If SN or G is missing, the CN value is returned unchanged.
            if (!AreAllParamsExists(subject, "SN", "G"))
            { 
                return GetSubjectParam(subject, "CN");
            }

            FullNameEntity fullName = ExtractFullNameFromSubject(subject);
            // Spaces inside each part become underscores, so the result has exactly one
            // space-separated token per part. For example, SN=Aaa_Bbb, G=Ccc Ddd is parsed to last
            // name Aaa Bbb, first name Ccc and patronymic Ddd, and the result is Aaa_Bbb Ccc Ddd.
            fullName.FirstName = fullName.FirstName.Replace(' ', '_');
            fullName.LastName = fullName.LastName.Replace(' ', '_');
            string result = string.Join(" ", fullName.LastName, fullName.FirstName);

            if (!string.IsNullOrWhiteSpace(fullName.Patronymic))
            {
                fullName.Patronymic = fullName.Patronymic.Replace(' ', '_');
                result += " " + fullName.Patronymic;
            }

            return result;
        }

        public static string ExtractSurNameFromSubject(string subject)
        {
            // Underscores in the value are read back as spaces. SN must exist, otherwise the empty
            // string is returned.
            return GetSubjectParam(subject, "SN").Replace("_", " ");
        }

        public static string ExtractGivenNameFromSubject(string subject)
        {
            return GetSubjectParam(subject, "G").Replace("_", " ");
        }

        /// <summary>
        /// SN becomes the last name and G is split on single spaces. The first token is the first
        /// name, the second is the patronymic, and further tokens are dropped. Underscores become
        /// spaces. Without both SN and G, the CN value is split by NameUtils instead.
        /// </summary>
        public static FullNameEntity ExtractFullNameFromSubject(string subject)
        {
            FullNameEntity result = new FullNameEntity();

            if (AreAllParamsExists(subject, "SN", "G"))
            {
                string tmpLastName = GetSubjectParam(subject, "SN");
                result.LastName = tmpLastName.Replace("_", " ");

                var tmpGivenName = GetSubjectParam(subject, "G");
                var tmpNameArr = tmpGivenName.Split(' ');
                if (tmpNameArr.Any())
                {
                    result.FirstName = tmpNameArr[0].Replace("_", " ");
                    if (tmpNameArr.Count() > 1)
                    {
                        result.Patronymic = tmpNameArr[1].Replace("_", " ");
                    }
                }
            }
            else
            {
                var dict = NameUtils.ExtractPartialNamesFromFullName(GetSubjectParam(subject, "CN"));
                result.FirstName = dict[PartialNames.FirstName];
                result.LastName = dict[PartialNames.LastName];
                result.Patronymic = dict[PartialNames.Patronymic];
            }

            return result;
        }

        public static string ExtractCountryFromSubject(string subject)
        {
            return GetSubjectParam(subject, "C").Replace("_", " ");
        }

        public static string ExtractLocalityFromSubject(string subject)
        {
            return GetSubjectParam(subject, "L").Replace("_", " ");
        }

        public static string ExtractOUFromSubject(string subject)
        {
            return GetSubjectParam(subject, "OU").Replace("_", " ");
        }

        public static string ExtractStreetFromSubject(string subject)
        {
            return GetSubjectParam(subject, "STREET").Replace("_", " ");
        }

        public static string ExtractStateFromSubject(string subject)
        {
            return GetSubjectParam(subject, "S").Replace("_", " ");
        }

        /// <summary>
        /// Uses O when present, otherwise the common name, so a personal certificate without O
        /// yields the holder's name.
        /// </summary>
        public static string ExtractOrganizatonNameFromSubject(string subject)
        {
            var ret = GetSubjectParam(subject, "O");
            if (string.IsNullOrEmpty(ret))
            {
                ret = ExtractCommonNameFromSubject(subject);
            }
            if (!string.IsNullOrEmpty(ret))
            {
                // Runs of two or more double quotes collapse to one, and leading quotes are
                // removed. For example, Firm ""Alpha"" becomes Firm "Alpha".
                ret = Regex.Replace(ret, "\"{2,}", "\"").TrimStart('\"');
            }
            return ret;
        }

        public static string ExtractCommonNamePartFromSubject(string subject, PartialNames partialName)
        {
            // NameUtils.PartialName receives the common name in its underscored form from
            // ExtractCommonNameFromSubject.
            string commonName = ExtractCommonNameFromSubject(subject);
            return NameUtils.PartialName(commonName, partialName);
        }

        /// <summary>
        /// Ищет сертификат по серийному номеру и отпечатку
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="certificates"></param>
        /// <param name="thumbprint"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public static T SearchCertificateBy<T>(this IEnumerable<T> certificates, string thumbprint, string serialNumber)
            where T : ICertificate
        {
            // Returns the first match, or default(T) when none matches.
            return SearchCertificatesBy(certificates, thumbprint, serialNumber).FirstOrDefault();
        }


        /// <summary>
        /// Ищет сертификат по серийному номеру и отпечатку
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="certificates"></param>
        /// <param name="thumbprint"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public static IEnumerable<T> SearchCertificatesBy<T>(this IEnumerable<T> certificates, string thumbprint, string serialNumber)
            where T : ICertificate
        {
            // Both inputs lose every space and every control or format character before the
            // case-insensitive comparison, so "ab cd" finds a certificate whose thumbprint is
            // ABCD. The certificate's own values are compared as stored.
            thumbprint = Trim(thumbprint);
            serialNumber = Trim(serialNumber);

            // The query is deferred: it runs again each time the result is enumerated, and every
            // certificate must match both values.
            var filterResults = from c in certificates
                                where string.Equals(c.CertificateSerialNumberString, serialNumber, StringComparison.InvariantCultureIgnoreCase)
                                && string.Equals(c.CertificateThumbprintString, thumbprint, StringComparison.InvariantCultureIgnoreCase)
                                select c;
            return filterResults;
        }

        /// <summary>
        /// Ищет сертификат по ФИО и ИНН
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="certificates"></param>
        /// <param name="lastName"></param>
        /// <param name="firstName"></param>
        /// <param name="patronymic"></param>
        /// <param name="inn"></param>
        /// <returns></returns>
        public static T SearchCertificateBy<T>(this IEnumerable<T> certificates, string lastName, string firstName, string patronymic, string inn)
            where T : ICertificate
        {
            return SearchCertificatesBy(certificates, lastName, firstName, patronymic, inn).FirstOrDefault();
        }

        /// <summary>
        /// Ищет сертификат по ФИО и ИНН
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="certificates"></param>
        /// <param name="lastName"></param>
        /// <param name="firstName"></param>
        /// <param name="patronymic"></param>
        /// <param name="inn"></param>
        /// <returns></returns>
        public static IEnumerable<T> SearchCertificatesBy<T>(this IEnumerable<T> certificates, string lastName, string firstName, string patronymic, string inn)
            where T : ICertificate
        {
            // Names are only trimmed. A null patronymic becomes empty, which CheckFioEq treats as
            // not given.
            lastName = TrimString(lastName);
            firstName = TrimString(firstName);
            patronymic = TrimString(patronymic) ?? string.Empty;

            // All spaces are removed from the INN. A blank INN turns off the INN check in
            // CheckInnEq.
            inn = RemoveAllSpacesFromString(inn);

            var filterResults = from c in certificates
                                where CheckFioEq(lastName, firstName, patronymic, c.CertificateSubject) && CheckInnEq(inn, c.CertificateSubject)
                                select c;
            return filterResults;
        }

        /// <summary>
        /// Ищет сертификат по отпечатку
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="certificates">Список сертификатов для поиска</param>
        /// <param name="thumbprint">Отпечаток</param>
        /// <returns>найденный сертификат или null</returns>
        public static T SearchCertificateBy<T>(this IEnumerable<T> certificates, string thumbprint)
            where T : ICertificate
        {
            // Unlike the thumbprint-and-serial search, this one does not normalise the thumbprint.
            // SingleOrDefault throws InvalidOperationException if two certificates share it.
            return certificates.SingleOrDefault(cert => string.Equals(cert.CertificateThumbprintString, thumbprint, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Returns the keys to try for an OID: the platform's friendly name first, when it knows
        /// one, then OID.&lt;code&gt;. GetSubjectParam uses whichever key it finds first.
        /// </summary>
        private static string[] GetOidName(string oidCode)
        {
            Oid oid = new Oid(oidCode);

            List<string> result = new List<string>();
            if (!string.IsNullOrEmpty(oid.FriendlyName))
            {
                result.Add(oid.FriendlyName);
            }
            result.Add(string.Format("OID.{0}", oidCode));

            return result.ToArray();
        }

        public static string ExtractInnFromSubject(string subject)
        {
            // The value is decoded if it is hex-encoded, and then a leading 00 is dropped, so
            // 001234567890 becomes 1234567890.
            string inn = DecodeSubjectValue(GetSubjectParam(subject, GetOidName(_innFieldName)));
            if (!string.IsNullOrEmpty(inn) && inn.StartsWith("00"))
            {
                inn = inn.Substring(2);
            }

            return inn;
        }

        public static string ExtractOgrnFromSubject(string subject)
        {
            return DecodeSubjectValue(GetSubjectParam(subject, GetOidName(_ogrnFieldName)));
        }

        public static string ExtractOgrnIpFromSubject(string subject)
        {
            return DecodeSubjectValue(GetSubjectParam(subject, GetOidName(_ogrnIpFieldName)));
        }

        public static string ExtractSnilsFromSubject(string subject)
        {
            return DecodeSubjectValue(GetSubjectParam(subject, GetOidName(_snilsFieldName)));
        }

        /// <summary>
        /// Returns the raw value without DecodeSubjectValue, unlike the INN, OGRN and SNILS
        /// extractors. ExtractFssRegnumFromSubject reads the same OID.
        /// </summary>
        public static string ExtractRnsFssFromSubject(string subject)
        {
            // Рег.номер ФСС сотрудника
            return GetSubjectParam(subject, GetOidName(FSS_RegNum));
        }

        /// <summary>
        /// True when the subject carries a non-empty SNILS value.
        /// </summary>
        public static bool IsFl63(string subject)
        {
            return !String.IsNullOrEmpty(ExtractSnilsFromSubject(subject));
        }

        public static string ExtractFssRegnumFromSubject(string subject)
        {
            // Рег.номер ФСС сотрудника
            return GetSubjectParam(subject, GetOidName(FSS_RegNum));
        }

		/// <summary>
		/// Raw value of the FSS_KP attribute; it is not decoded.
		/// </summary>
		public static string ExtractFssKpFromSubject(string subject)
        {
            // Код подразделения
            return GetSubjectParam(subject, GetOidName(FSS_KP));
        }

        public static string ExtractPositionFromSubject(string subject, bool returnZeroPosition = false)
        {
            if (string.IsNullOrEmpty(subject))
            {
                throw new ArgumentNullException("subject");
            }

            var result = GetSubjectParam(subject, "T");

            // A value starting with 0 is returned as empty unless returnZeroPosition is set.
            if(returnZeroPosition || !result.StartsWith("0"))
            {
                // Everything from the first OID onward is cut off, then surrounding whitespace,
                // commas and quotes are trimmed, so Head, OID.x gives Head. When OID is absent or
                // sits at position 0, the whole value is only trimmed.
                var index = result.IndexOf("OID", StringComparison.Ordinal);
                if(index <= 0)
                {
                    return result.Trim().Trim(',').Trim('\"');
                }

                return result.Substring(0, index).Trim().Trim(',').Trim('\"');
            }
            return String.Empty;
        }

        public static string ExtractCAFromIssuer(string issuer)
        {
            // Issuer strings go through the same parser as subjects, so they must use the same
            // Name=Value format.
            return GetSubjectParam(issuer, "CN");
        }

        public const string GostOid = "1.2.643.2.2.3";
        public const string RsaOid = "1.2.840.113549.1.1.5";
        private const string RsaSignatureOidArc = "1.2.840.113549.1.1.";

        public static bool IsGostCertificate(this ICertificate cert)
        {
            // Exact comparison of the signature algorithm OID with GostOid; any other value gives
            // false.
            return cert.X509Certificate2.SignatureAlgorithm.Value.Equals(GostOid);
        }

        /// <summary>
        /// Returns the identifier from the authority key identifier extension with its spaces
        /// removed, or null when the extension, its formatted text or a name=value first line is
        /// missing.
        /// </summary>
        public static string GetCertificateKeyId(this X509Certificate2 cert)
        {
            X509Extension keyIdentifierExt = cert.Extensions["2.5.29.35"]; // ОИД ауторити кей ай ди
            if (keyIdentifierExt == null)
            {
                return null;
            }
            var asnEncodedData = new AsnEncodedData(keyIdentifierExt.Oid, keyIdentifierExt.RawData);
            string aki = asnEncodedData.Format(true);
            if (string.IsNullOrEmpty(aki))
            {
                return null;
            }

            // Format(true) yields multi-line text. Only the first line is used, and the part after
            // its first '=' is taken, so KeyID=ab cd ef gives abcdef.
            var akiList = aki.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (akiList.Count == 0)
            {
                return null;
            }

            var idArr = akiList[0].Split('=');
            if (idArr.Length < 2)
            {
                return null;
            }
            var id = idArr[1].Replace(" ", string.Empty);

            return id;
        }

        public static bool IsRsaCertificate(this X509Certificate2 cert)
        {
            // Matches any signature OID under RsaSignatureOidArc, whereas RsaOid names one exact
            // value.
            return cert.SignatureAlgorithm.Value.StartsWith(RsaSignatureOidArc, StringComparison.Ordinal);
        }

        public static bool Equals(this ICertificate my, ICertificate certificate)
        {
            // Compares thumbprints ordinally and case-sensitively, unlike the case-insensitive
            // search methods.
            return my.CertificateThumbprintString.Equals(certificate.CertificateThumbprintString);
        }

        /// <summary>
        /// Removes every U+0020 space, trims other whitespace at the ends, then strips control and
        /// format characters. Null and empty input are returned unchanged.
        /// </summary>
        public static string Trim(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            return RemoveSpecialCharacters(RemoveAllSpacesFromString(value));
        }


        /// <summary>
        /// Holds every value of one attribute name in the order it appears. ToString yields the
        /// first value, which GetSubjectParam returns, so repeated attributes such as several OU
        /// entries resolve to the first.
        /// </summary>
        class StringListWithDefault : List<string>
        {
            public StringListWithDefault(string firstMember)
            {
                Add(firstMember);
            }
            public override string ToString()
            {
                return this.Count == 0 ? string.Empty : this[0];
            }
        }

        /// <summary>
        /// Разбор строки субьекта (сертификата) на отдельные параметры.
        /// Параметр - значение имеет вид Name=Value, отдленные друг от друга запятой
        /// Если параметр содержит значение, заключенное в кавычки, то допускается внутри него наличие запятых.
        /// Экранирование двойных кавычек в таких параметрах ошибками не считается
        /// </summary>
        /// <param name="subject">строка с параметрами</param>
        /// <returns></returns>
        private static IDictionary<string, StringListWithDefault> ParseSubject(string subject)
        {
            if (string.IsNullOrEmpty(subject))
            {
                throw new ArgumentNullException("subject");
            }

            // A Name= token is a run that starts with a character that is neither whitespace nor a
            // comma and contains no comma up to an '='. A line break is inserted before each token
            // and the string is split there. A comma inside quotes survives because no '=' follows
            // it before the next comma, so CN=Test, O="Alpha, Beta", C=RU splits into CN=Test,
            // then O="Alpha, Beta", then C=RU.
            var regex = new Regex(@"([^\s,][^,]*)=");
            string result = regex.Replace(subject, m => "\r\n" + m);
            var list = result.Split(new[] { "\r\n" }, StringSplitOptions.None);
            // Attribute names are case-sensitive keys, so cn and CN are different entries.
            var dict = new Dictionary<string, StringListWithDefault>(list.Count());
            foreach (var item in list)
            {
                if (string.IsNullOrWhiteSpace(item))
                {
                    continue;
                }

                // Splits at the first '=' only, so any later '=' stays in the value. The value
                // remains null when nothing follows the '='.
                var namesArray = item.Split(new char[] { '=' }, 2, StringSplitOptions.RemoveEmptyEntries);
                var name = namesArray[0].Trim();

                string value = null;
                if (namesArray.Length > 1)
                {
                    // Outer spaces and the separating comma are trimmed. A value ending in a quote
                    // loses its first and last characters, so "Alpha, Beta" becomes Alpha, Beta.
                    value = namesArray[1].Trim(new char[] { ' ', ',' });
                    if (value.EndsWith("\""))
                    {
                        value = value.Substring(1, value.Length - 2);
                    }
                }

                if (!dict.ContainsKey(name))
                {
                    dict.Add(name, new StringListWithDefault(value));
                }
                else
                {
                    dict[name].Add(value);
                }
            }

            return dict;
        }

        /// <summary>
        /// Выбрать значение переменной из строки, предоставленной источником сертификата.
        /// </summary>
        /// <param name="subject"></param>
        /// <param name="paramNames"></param>
        /// <returns></returns>
        private static string GetSubjectParam(string subject, params string[] paramNames)
        {
            var parsedData = ParseSubject(subject);
            // The first name in paramNames that exists wins. When none exists, the result is
            // String.Empty.
            var foundName = paramNames.FirstOrDefault(parsedData.ContainsKey);
            return foundName != null ? parsedData[foundName].ToString() : String.Empty;
        }

        /// <summary>
        /// Проверяет наличие всех указанных параметров в заданной строке свойства субъекта сертификата
        /// </summary>
        /// <param name="subject"></param>
        /// <param name="paramNames"></param>
        /// <returns></returns>
        private static bool AreAllParamsExists(string subject, params string[] paramNames)
        {
            var parsedData = ParseSubject(subject);
            // True only if every given name is present; with no names it is true.
            return paramNames.All(parsedData.ContainsKey);
        }

        /// <summary>
        /// Удаляет спецсимволы Юникод из строки (контрольные символы и др.)
        /// </summary>
        /// <param name="value">Очищаемая строка</param>
        /// <returns>Очищенная строка</returns>
        internal static string RemoveSpecialCharacters(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            var sb = new StringBuilder();
            foreach (char c in value)
            {
                // For example, a tab (control) or a left-to-right mark (format) is dropped, while
                // letters, digits and punctuation are kept.
                if (!char.IsControl(c) && CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.Format)
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        private static string RemoveAllSpacesFromString(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // Only U+0020 is removed inside the string; other whitespace is removed only at
                // the ends.
                value = value.Replace(" ", string.Empty).Trim();
            }

            return value;
        }

        private static bool CheckInnEq(string inn, string certificateSubject)
        {
            var certInn = ExtractInnFromSubject(certificateSubject);
            // Passes when no INN was requested, when the INNs are equal ignoring case, or when the
            // certificate INN is all zeros by NullsInnRegex.
            return
                String.IsNullOrWhiteSpace(inn) ||
                String.Equals(certInn, inn, StringComparison.InvariantCultureIgnoreCase) ||
                Regex.IsMatch(certInn, NullsInnRegex);
        }

        private static bool CheckFioEq(string lastName, string firstName, string patronymic, string certificateSubject)
        {
            // A match is either the case-sensitive string "Last First Patronymic" equal to the
            // certificate's common name, or case-insensitive equality of the first and last name
            // parts, with the patronymic compared only when one was given. With an empty
            // patronymic the formatted string ends in a space, so only the part-by-part branch can
            // match.
            return (String.Equals(String.Format("{0} {1} {2}", lastName, firstName, patronymic), ExtractCommonNameFromSubject(certificateSubject)) ||
                String.Equals(ExtractCommonNamePartFromSubject(certificateSubject, PartialNames.FirstName), firstName, StringComparison.InvariantCultureIgnoreCase) &&
                String.Equals(ExtractCommonNamePartFromSubject(certificateSubject, PartialNames.LastName), lastName, StringComparison.InvariantCultureIgnoreCase) &&
                (String.IsNullOrWhiteSpace(patronymic) || String.Equals(ExtractCommonNamePartFromSubject(certificateSubject, PartialNames.Patronymic), patronymic, StringComparison.InvariantCultureIgnoreCase)));
        }

        private static string TrimString(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // Trims the outer whitespace, and leaves null and empty input as they are.
                value = value.Trim();
            }

            return value;
        }

        /// <summary>
        /// A value starting with # is treated as hex: the code skips # and the next four hex
        /// digits, then keeps the second hex digit of each following byte. For ASCII digits (0x30
        /// to 0x39) that second digit is the digit itself. Other values are returned unchanged.
        /// </summary>
        private static string DecodeSubjectValue(string inputString)
        {
            if (string.IsNullOrWhiteSpace(inputString))
            {
                return inputString;
            }
            if (!inputString.StartsWith("#"))
            {
                return inputString;
            }
            var sb = new StringBuilder();
            // For #1203313233, i takes the values 5, 7 and 9, reading the characters at 6, 8 and
            // 10 and giving 123.
            for (int i = 5; i < inputString.Length; i += 2)
            {
                sb.Append(inputString.Substring(i + 1, 1));
            }
            return sb.ToString();
        }
    }
}
