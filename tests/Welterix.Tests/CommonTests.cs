/*
 * Exercises the Common library's certificate helpers, settings readers, client id logic, QR login
 * data and small utilities, each through its public calls. The certificate tests read
 * Data/test.cer next to the test assembly and expect the values stored in it. The settings tests
 * depend on the test run's configuration file (for example a max row count of 500, "smtp.local", a
 * disabled-reglament list of "ABC"). Changing either data file means changing the expected values
 * here.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using RalleTro.WELTERIX.Common;
using RalleTro.WELTERIX.Common.Attributes;
using RalleTro.WELTERIX.Common.Configuration;
using RalleTro.WELTERIX.Common.Interfaces;
using RalleTro.WELTERIX.Common.QRCode;
using Xunit;

namespace Welterix.Tests
{
    public class CommonTests
    {
        /// <summary>
        /// Read once, when the class is first used. A missing Data/test.cer makes the type
        /// initializer throw, which fails the tests in this class.
        /// </summary>
        private static readonly byte[] CertBytes = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "test.cer"));

        /// <summary>
        /// Builds a Certificate the way stored ones look: raw bytes, plus thumbprint and serial
        /// from X509Certificate2, plus details parsed from the same bytes.
        /// </summary>
        private static Certificate MakeCertificate()
        {
            var x509 = new X509Certificate2(CertBytes);
            return new Certificate
            {
                CertificateData = CertBytes,
                CertificateThumbprintString = x509.Thumbprint,
                CertificateSerialNumberString = x509.SerialNumber,
                CertificateDetails = new CertificateParser().ParseCertificate(CertBytes, Guid.NewGuid())
            };
        }

        [Fact]
        public void ParsesCertificateBytes()
        {
            // Parses the DER bytes. All subject fields, the issuer and an issue date are expected
            // to be filled, and the key must be RSA.
            var d = new CertificateParser().ParseCertificate(CertBytes, Guid.Empty);
            Assert.Equal("7701234567", d.Inn);
            Assert.Equal("1027700000000", d.Ogrn);
            Assert.Equal("12345678901", d.Snils);
            Assert.Equal("Иванов Иван Иванович", d.CommonName);
            Assert.Equal("ООО Ромашка", d.OrganizationName);
            Assert.Equal("Директор", d.Title);
            Assert.Equal("ivanov@romashka.example", d.Email);
            Assert.Equal("Иванов Иван Иванович", d.Issuer);
            Assert.NotNull(d.IssueDate);
            Assert.True(new X509Certificate2(CertBytes).IsRsaCertificate());
        }

        [Fact]
        public void ParsesSubjectString()
        {
            // The subject string's CN is an organization, yet CommonName is expected to be built
            // from SN plus G. The 12-digit INN "000123456789" is expected back as the 10 digits
            // "0123456789", with two leading zeros dropped. The doubled quotes inside the quoted O
            // value come back as single quotes. A subject string carries no date, so IssueDate is
            // null.
            var d = new CertificateParser().ParseCertificate(
                "CN=Ромашка, SN=Петров, G=Пётр Петрович, O=\"ООО \"\"Ромашка\"\"\", T=Бухгалтер, OID.1.2.643.3.131.1.1=000123456789", Guid.Empty);
            Assert.Equal("Петров Пётр Петрович", d.CommonName);
            Assert.Equal("0123456789", d.Inn);
            Assert.Equal("ООО \"Ромашка\"", d.OrganizationName);
            Assert.Equal("Бухгалтер", d.Title);
            Assert.Null(d.IssueDate);
            // PartialName takes the first word as the last name. A one-word name gives an empty,
            // not missing, patronymic.
            Assert.Equal("Петров", NameUtils.PartialName("Петров Пётр Петрович", PartialNames.LastName));
            Assert.Equal(string.Empty, NameUtils.ExtractPartialNamesFromFullName("Петров")[PartialNames.Patronymic]);
        }

        [Fact]
        public void CertificateShowsItsProperties()
        {
            var c = MakeCertificate();
            var x509 = c.X509Certificate2;
            // The owner, INN, thumbprint and serial come from the certificate data. The dates are
            // its NotBefore and NotAfter formatted dd.MM.yyyy.
            Assert.Equal("Иванов Иван Иванович", c.CertificateOwner);
            Assert.Equal("7701234567", c.CertificateInn);
            Assert.Equal(x509.Thumbprint, c.CertificateThumbprintString);
            Assert.Equal(x509.SerialNumber, c.CertificateSerialNumberString);
            Assert.Equal(x509.NotBefore.ToString("dd.MM.yyyy"), c.IssueDate);
            Assert.Equal(x509.NotAfter.ToString("dd.MM.yyyy"), c.ExpireDate);
            Assert.True(c.IsFl63);
            Assert.True(c.IsValid);

            // With no usage flag set, the text is null. Setting director signature and
            // authentication gives both in one text, authentication first.
            Assert.Null(c.UsageText);
            Assert.False(c.UsingForSignature);
            c.UsingForDirectorSignature = true;
            c.UsingForAuthentication = true;
            Assert.Equal("Аутентификация, подпись директора (для ФНС)", c.UsageText);
            Assert.True(c.CheckUsingForSignature(CertificateUsageFlags.DirectorSignature));
            Assert.False(c.CheckUsingForSignature(CertificateUsageFlags.AccountantSignature));
            // Clearing the director flag leaves Usage with authentication alone, so the flags
            // change independently.
            c.UsingForDirectorSignature = false;
            Assert.Equal(CertificateUsageFlags.Authentication, c.Usage);
        }

        [Fact]
        public void CertificateUtilFindsCertificates()
        {
            var c = MakeCertificate();
            var other = new Certificate { CertificateSubject = "CN=Петров Пётр, OID.1.2.643.3.131.1.1=001111111111", CertificateThumbprintString = "AB" };
            var list = new[] { other, c };

            // The thumbprint is passed lowercased and still matches. The serial is passed with a
            // leading space and still matches together with the thumbprint.
            Assert.Same(c, list.SearchCertificateBy(c.CertificateThumbprintString.ToLower()));
            Assert.Same(c, list.SearchCertificateBy(c.CertificateThumbprintString, " " + c.CertificateSerialNumberString));
            Assert.Same(c, list.SearchCertificateBy("Иванов", "Иван", "Иванович", "7701234567"));
            // A null patronymic and a null INN still find a certificate whose subject has the
            // surname and given name.
            Assert.Same(other, list.SearchCertificateBy("Петров", "Пётр", null, null));
            // No certificate has both this name and this INN, so the search gives null rather than
            // a partial match.
            Assert.Null(list.SearchCertificateBy("Иванов", "Иван", null, "1111111111"));
        }

        [Fact]
        public void ValidationRulesComeFromAppConfig()
        {
            // Values come from the configuration file's section. The disabled-reglament list is
            // expected to be exactly "ABC".
            var rules = CertificateValidationRulesSettingsAppConfig.Instance;
            Assert.Equal(TrustChainValidationMode.TrustedRootCertificates, rules.TrustChainValidationMode);
            Assert.True(rules.TrustChainValidationDisabled);
            Assert.True(rules.RevocationListValidationDisabled);
            Assert.True(rules.InnMismatchValidationDisabled);
            Assert.False(rules.AllTrustValidationDisabled);
            Assert.Equal(new[] { "ABC" }, rules.GetFL63ValidationDisableReglaments().ToArray());
            // "abc-1" counts as the listed "ABC", so the match ignores case and is not plain
            // equality. An unlisted or null reglament still needs the check.
            Assert.False(rules.IsFL63CheckNeededForReglament("abc-1"));
            Assert.True(rules.IsFL63CheckNeededForReglament("XYZ"));
            Assert.True(rules.IsFL63CheckNeededForReglament(null));

            // The override wraps the config rules: values set here win, and unset ones such as
            // RevocationListValidationDisabled are read from the wrapped rules.
            var own = new OverridableCertificateValidationRulesSettings(rules) { FL63ValidationDisabled = true, InnMismatchValidationDisabled = false };
            Assert.False(own.IsFL63CheckNeededForReglament("XYZ"));
            Assert.False(own.InnMismatchValidationDisabled);
            Assert.True(own.RevocationListValidationDisabled);
            // A section name not in the configuration gives a trust-chain flag of false instead of
            // throwing.
            Assert.False(((ICertificateValidationRulesSettings)new CertificateValidationRulesSettingsAppConfig("Missing.Section")).TrustChainValidationDisabled);
        }

        [Fact]
        public void SettingsComeFromAppSettings()
        {
            var provider = new CommonApplicationSettingsProvider();
            // The typed read parses the stored text to 500. A missing key returns the default
            // passed in, here 7.
            Assert.Equal(500, provider.GetSettingByKey<int?>("WELTERIX.Search.QueryDefinition.MaxRowCount"));
            Assert.Equal(7, provider.GetSettingByKey("missing", 7));

            var repository = new CommonApplicationSettingsRepository(provider);
            Assert.Equal(500, repository.SearchQueryDefinitionMaxRowCount);
            Assert.Equal("smtp.local", repository.SmtpServer);
            Assert.Equal("/Account/LogOn", repository.LoginPageUrl);
            // WebAppUrl is expected to be null under this configuration.
            Assert.Null(repository.WebAppUrl);

            var settings = new DefaultApplicationSettings(provider);
            Assert.True(settings.IsJalmevoFilerModeOn());
            Assert.False(settings.IsFreeRegistrationModeOn());
        }

        [Fact]
        public void EdxClientIdsAreGeneratedCheckedAndSplit()
        {
            // The generated id is "2AL-", the abonent Guid in upper case, then "-00000".
            // GetOperatorId returns the part before the first hyphen, and throws ArgumentException
            // for null.
            IEdxClientIdLogic logic = new EdxClientIdLogic(new CommonApplicationSettingsProvider());
            var id = logic.GenerateEdxClientIdByAbonentId(new Guid("0f8fad5b-d9cb-469f-a165-70867728950e"));
            Assert.Equal("2AL-0F8FAD5B-D9CB-469F-A165-70867728950E-00000", id);
            Assert.True(logic.CheckEdxClientIdFormat(logic.GetSpecOperatorEdxClientId()));
            Assert.Equal("2AL", logic.GetOperatorId(id));
            Assert.False(logic.CheckEdxClientIdFormat("2AL id"));
            Assert.Throws<ArgumentException>(() => logic.GetOperatorId(null));

            var token = new DoubleGuidNTokenGenerator().Generate();
            // The token must be exactly 64 lowercase hex digits, with nothing else.
            Assert.Matches("^[0-9a-f]{64}$", token);
        }

        [Fact]
        public void QrLoginDataRoundTrips()
        {
            var info = new AbonentQRCodeInformation { Name = "Ромашка", Login = "user", Password = "p", Server = "srv" };
            // Serializing then deserializing keeps the Cyrillic name and the server.
            var back = AbonentQRCodeSerializer.DeserializeQRData(AbonentQRCodeSerializer.SerializeQRData(info));
            Assert.Equal("Ромашка", back.Name);
            Assert.Equal("srv", back.Server);

            var id = Guid.NewGuid();
            var password = AbonentQRCodePasswordHelper.GeneratePasswordFromAbonentId(id);
            Assert.StartsWith("qrp-", password);
            // The password depends only on the Guid: the same id gives the same "qrp-" password
            // every time.
            Assert.Equal(password, AbonentQRCodePasswordHelper.GeneratePasswordFromAbonentId(id));
        }

        /// <summary>
        /// First has a description and no Obsolete mark; Old has the reverse. This gives each
        /// helper a case that yields a value and one that does not.
        /// </summary>
        public enum Sample
        {
            [ValueDescription("Первый")] First,
            [Obsolete] Old
        }

        private class Described
        {
            [PropertyDescription("Имя")] public string Name { get; set; }
        }

        [Fact]
        public void CollectionComparerAndEnumHelpers()
        {
            // Items are matched by the text before "=", and byAll then decides whether a matched
            // pair changed.
            var byId = new KeyComparer(s => s.Split('=')[0]);
            var byAll = new KeyComparer(s => s);
            var result = new CollectionComparer<string>(byId, byAll).Compare(new[] { "a=1", "b=2", "c=3" }, new[] { "b=2", "c=0", "d=4" });
            // a=1 is only in the first collection, so it is New, and d=4 only in the second, so it
            // is Removed. c has 3 against 0, so it is Changed and reported with the first
            // collection's item. b=2 is equal in both.
            Assert.Equal(new[] { "a=1" }, result.New);
            Assert.Equal(new[] { "d=4" }, result.Removed);
            Assert.Equal(new[] { "c=3" }, result.Changed);
            Assert.Equal(new[] { "b=2" }, result.NotChanged);

            Assert.Equal("Первый", Sample.First.GetDescription());
            Assert.Null(Sample.Old.GetDescription());
            Assert.True(Sample.Old.IsObsolete());
            Assert.False(Sample.First.IsObsolete());
            // A value with no enum member gives a null description and is not obsolete, rather
            // than throwing.
            Assert.Null(((Sample)5).GetDescription());
            Assert.False(((Sample)5).IsObsolete());
            // The description is expected to be visible through TypeDescriptor, not only through
            // reflection on the attribute.
            Assert.Equal("Имя", System.ComponentModel.TypeDescriptor.GetProperties(typeof(Described))["Name"].Description);
        }

        /// <summary>
        /// Equals and GetHashCode both use the key only, so items that are equal share a hash code,
        /// as hash-based comparison needs.
        /// </summary>
        private class KeyComparer : System.Collections.Generic.IEqualityComparer<string>
        {
            private readonly Func<string, string> _key;
            public KeyComparer(Func<string, string> key) { _key = key; }
            public bool Equals(string x, string y) { return _key(x) == _key(y); }
            public int GetHashCode(string s) { return _key(s).GetHashCode(); }
        }
    }
}
