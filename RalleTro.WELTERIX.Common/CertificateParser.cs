/*
 * Builds CertificateDetails either from subject text or from encoded certificate bytes. Both paths
 * fill name, address and organization fields through ParseCertificateSubject and CertificateUtil.
 * The text path reads the OGRN, SNILS, FSS and INN identifiers with this class's own subject
 * parser, which maps each key to a list of values and returns the first. The bytes path takes
 * those identifiers from CertificateUtil and also fills Certificate, Issuer, Email and IssueDate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using RalleTro.WELTERIX.Common.Interfaces;


namespace RalleTro.WELTERIX.Common
{
    public class CertificateParser : ICertificateInfoParser
    {
        /// <summary>
        /// Dotted identifiers, looked up as subject keys written "OID." plus the value; a subject
        /// that spells the attribute differently gives no match.
        /// </summary>
        private const string OgrnFieldName = "1.2.643.100.1";

        private const string SnilsFieldName = "1.2.643.100.3";

        private const string RnsFieldName = "1.2.643.3.141.1.1";

        private const string InnFieldName = "1.2.643.3.131.1.1";

        private const string FssKp = "1.2.643.3.141.1.2";

        /// <summary>
        /// Builds details from subject text alone. Id and the name fields are set, Certificate,
        /// Issuer and Email stay unset, and IssueDate is null. The five identifier extractors throw
        /// ArgumentNullException for a null or empty subject.
        /// </summary>
        public CertificateDetails ParseCertificate(string certificateSubject, Guid certId)
        {
            var details = new CertificateDetails();

            details.Id = certId;

            ParseCertificateSubject(details, certificateSubject);

            details.Ogrn = this.ExtractOgrnFromSubject(certificateSubject);
            details.Snils = this.ExtractSnilsFromSubject(certificateSubject);
            details.RnsFss = this.ExtractRnsFssFromSubject(certificateSubject);
            details.KpFss = this.ExtractFssKpFromSubject(certificateSubject);
            details.Inn = this.ExtractInnFromSubject(certificateSubject);

            details.IssueDate = null;

            return details;
        }

        /// <summary>
        /// Invalid bytes make the X509Certificate2 constructor throw before anything else is
        /// filled. IssueDate keeps only the date part of NotBefore.
        /// </summary>
        public CertificateDetails ParseCertificate(byte[] certificateBin, Guid certId)
        {
            var details = new CertificateDetails();

            details.Id = certId;

            details.Certificate = new X509Certificate2(certificateBin);

            ParseCertificateSubject(details, details.Certificate.Subject);

            details.Ogrn = CertificateUtil.ExtractOgrnFromSubject(details.Certificate.Subject);
            details.Snils = CertificateUtil.ExtractSnilsFromSubject(details.Certificate.Subject);
            details.RnsFss = CertificateUtil.ExtractRnsFssFromSubject(details.Certificate.Subject);
            details.KpFss = CertificateUtil.ExtractFssKpFromSubject(details.Certificate.Subject);
            details.Inn = CertificateUtil.ExtractInnFromSubject(details.Certificate.Subject);

            details.Issuer = CertificateUtil.ExtractCAFromIssuer(details.Certificate.Issuer);
            details.Email = GetEmailFromCertificate(details.Certificate);
            details.IssueDate = details.Certificate.NotBefore.Date;

            return details;
        }

        /// <summary>
        /// Shared by both overloads; passes the same subject to one CertificateUtil extractor per
        /// field, filling ten fields.
        /// </summary>
        private static void ParseCertificateSubject(CertificateDetails certDetails, string subject)
        {
            certDetails.CommonName = CertificateUtil.ExtractCommonNameFromSubject(subject);
            certDetails.SurName = CertificateUtil.ExtractSurNameFromSubject(subject);
            certDetails.GivenName = CertificateUtil.ExtractGivenNameFromSubject(subject);
            certDetails.CountryName = CertificateUtil.ExtractCountryFromSubject(subject);
            certDetails.StreetAddress = CertificateUtil.ExtractStreetFromSubject(subject);
            certDetails.LocalityName = CertificateUtil.ExtractLocalityFromSubject(subject);
            certDetails.StateOrProvinceName = CertificateUtil.ExtractStateFromSubject(subject);
            certDetails.OrganizationUnitName = CertificateUtil.ExtractOUFromSubject(subject);
            certDetails.OrganizationName = CertificateUtil.ExtractOrganizatonNameFromSubject(subject);
            certDetails.Title = CertificateUtil.ExtractPositionFromSubject(subject, false);
        }

        /// <summary>
        /// Any exception from the lookup leaves an empty string.
        /// </summary>
        private static string GetEmailFromCertificate(X509Certificate2 certificate)
        {
            var result = "";

            try
            {
                result = certificate.GetNameInfo(X509NameType.EmailName, false);
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Drops a leading "00": "001234567890" becomes "1234567890". Values without that prefix,
        /// and empty results, pass through unchanged.
        /// </summary>
        private string ExtractInnFromSubject(string subject)
        {
            var inn = ExtractPropertyFromCertificateSubject(subject, "OID." + InnFieldName);

            if (!string.IsNullOrEmpty(inn) && inn.StartsWith("00"))
                inn = inn.Substring(2);

            return inn;
        }

        private string ExtractOgrnFromSubject(string subject)
        {
            return ExtractPropertyFromCertificateSubject(subject, "OID." + OgrnFieldName);
        }

        private string ExtractSnilsFromSubject(string subject)
        {
            return ExtractPropertyFromCertificateSubject(subject, "OID." + SnilsFieldName);
        }

        private string ExtractRnsFssFromSubject(string subject)
        {
            return ExtractPropertyFromCertificateSubject(subject, "OID." + RnsFieldName);
        }

        private string ExtractFssKpFromSubject(string subject)
        {
            return this.ExtractPropertyFromCertificateSubject(subject, "OID." + FssKp);
        }

        /// <summary>
        /// Keys are tried in the order given, and the first one present in the parsed subject wins.
        /// Its first recorded value is returned, or an empty string if no key matches; a key that
        /// appeared without a value yields null.
        /// </summary>
        private string ExtractPropertyFromCertificateSubject(string subject, params string[] paramNames)
        {
            var subjectParams = ParseSubject(subject);
            var paramName = paramNames.FirstOrDefault(subjectParams.ContainsKey);
            var result = paramName != null
                             ? subjectParams[paramName].ToString()
                             : string.Empty;

            return result;
        }

        /// <summary>
        /// Splits a distinguished-name string into key-to-value-list pairs. The regex marks each
        /// "key=" that starts at a character other than a space or comma, and a line break is
        /// inserted before it, so a comma not followed by "key=" stays inside its value. Example:
        /// CN="A, B", O=X becomes an empty line, then CN="A, B", then O=X. The empty line is
        /// skipped, CN gets A, B after trimming and quote removal, and O gets X.
        /// </summary>
        private IDictionary<string, StringListWithDefault> ParseSubject(string subject)
        {
            if (string.IsNullOrEmpty(subject))
            {
                throw new ArgumentNullException("subject");
            }

            var reg = new Regex("([^\\s,][^,]*)=");

            // вставляем перевод строки перед каждым key (пробел запятая)key= 
            string patchedSubject = reg.Replace(subject, m => "\r\n" + m);

            // разбиваем на строки по переходу строки
            string[] lines = patchedSubject.Split(new[] { "\r\n" }, StringSplitOptions.None);

            //создаем справочник размером с кол-во строк
            var propList = new Dictionary<string, StringListWithDefault>(lines.Count());

            string[] pair;
            string key, value;

            //цикл по всем строчкам
            foreach (string current in lines)
            {
                // Text before the first key becomes a blank line and is skipped; it is empty when
                // the subject starts with a key.
                if (string.IsNullOrWhiteSpace(current))
                    continue;

                //из строки выделяем 2 части до первого знака равно и после=значение, удаляем пробелы в начале и конце
                pair = current.Split(new char[] { '=' }, 2, StringSplitOptions.RemoveEmptyEntries);
                key = pair[0].Trim();
                value = null;

                //отсекаем ведущие и лишние пробелы и запятые
                if (pair.Length > 1)
                {
                    value = pair[1].Trim(new char[] { ' ', ',' });
                    // When the value ends with a quote, its first and last characters are both
                    // removed; the first character is not checked.
                    if (value.EndsWith("\""))
                    {
                        value = value.Substring(1, value.Length - 2);
                    }
                }

                // Repeated keys, such as several OU entries, keep all their values in order;
                // lookups through ToString use only the first.
                if (!propList.ContainsKey(key)) 
                    propList.Add(key, new StringListWithDefault(value)); //если справочник не содержит ключ, то добавляем
                else
                    propList[key].Add(value); //иначе добавляем в список
            }

            return propList;
        }

        /// <summary>
        /// List whose ToString gives the first element, or an empty string when the list is empty.
        /// </summary>
        private class StringListWithDefault : List<string>
        {
            public StringListWithDefault(string firstMember)
            {
                Add(firstMember);
            }

            public override string ToString()
            {
                if (Count > 0)
                {
                    return this[0];
                }
                else
                {
                    return string.Empty;
                }
            }
        }
    }
}
