/*
 * Checks business entities with no running services, through conversions, XML round trips, filters
 * and small state rules. Covered are contact pair status mapping, contact list serialization,
 * legal form detection from an INN, filter presets and their Russian descriptions, and template
 * display text. Also covered are walkthrough history, negotiation paging and warrant validity,
 * plus the element and attribute names that XmlSerializer gives to the file and tariff documents.
 * A local helper serializes any type with XmlSerializer so the raw XML text can be searched.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using RalleTro.WELTERIX.Common.BE;
using RalleTro.WELTERIX.Common.BE.ContactList;
using RalleTro.WELTERIX.Common.BE.TIS;
using RalleTro.WELTERIX.CRM.BE;
using RalleTro.WELTERIX.CRM.BE.Negotiation;
using RalleTro.WELTERIX.CRM.BE.Representative;
using RalleTro.WELTERIX.CRM.BE.Serialization;
using Xunit;

namespace Welterix.Tests
{
    public class CrmTests
    {
        [Fact]
        public void ContactPairStatusGoesBothWays()
        {
            // For every status, each (My, His) pair offered for it must map back to that same
            // status, so the two directions agree.
            foreach (ContactPairStatus status in Enum.GetValues(typeof(ContactPairStatus)))
                foreach (var pair in ContactPairStatusStruct.GetPossibleCombinations(status))
                    Assert.Equal(status, pair.AsContactPairStatus);
            // Six different pairs all count as Rejected.
            Assert.Equal(6, ContactPairStatusStruct.GetPossibleCombinations(ContactPairStatus.Rejected).Count());
            // A pair with no His side has no combined status and throws.
            Assert.Throws<InvalidOperationException>(() => new ContactPairStatusStruct { My = ContactStatus.Pending, His = null }.AsContactPairStatus);
        }

        [Fact]
        public void ContactListRoundTrips()
        {
            // Every field is filled, so the round trip below can check each one.
            var list = new ContactList
            {
                Asof = new DateTime(2026, 1, 2, 3, 4, 5),
                TemplateId = Guid.NewGuid(),
                Contacts = new[]
                {
                    new ContactListItem
                    {
                        Inn = "7701234567", Kpp = "770101001", Nickname = "Ромашка", EdxClientId = "2AL-1", ExternalContactId = "ext", Comment = "note",
                        State = new ContactState { Code = ContactStateCode.Error, ErrorCode = ContactError.NotFound, Description = "сбой" },
                        Agreement = new ContactAgreement { AgreementNumber = "A-1" }
                    }
                }
            };
            var xml = ContactListSerializer.SerializeContactList(list);
            // AgreementNumber is written as a Number attribute on an empty Agreement element.
            Assert.Contains("<Agreement Number=\"A-1\" />", xml);

            var back = ContactListSerializer.DeserializeContactList(xml);
            var contact = back.Contacts.Single();
            Assert.Equal(list.TemplateId, back.TemplateId);
            Assert.Equal("Ромашка", contact.Nickname);
            Assert.Equal("770101001", contact.Kpp);
            Assert.Equal(ContactError.NotFound, contact.State.ErrorCode);
            Assert.Equal("сбой", contact.State.Description);
            Assert.Equal("A-1", contact.Agreement.AgreementNumber);

            // A root element in another XML namespace is refused with InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => ContactListSerializer.DeserializeContactList("<Contacts xmlns=\"urn:other\" />"));
        }

        [Fact]
        public void RegistrationAndFilters()
        {
            // A 10-digit INN gives Ul whatever the flag is; a 12-digit INN gives Ip when the
            // second argument is true and Fl when it is false.
            Assert.Equal(AbonentLegalFormTypes.Ul, RegistrationRequestDraft.GetLegalFormTypeByInn("7701234567", false));
            Assert.Equal(AbonentLegalFormTypes.Ip, RegistrationRequestDraft.GetLegalFormTypeByInn("770123456789", true));
            Assert.Equal(AbonentLegalFormTypes.Fl, RegistrationRequestDraft.GetLegalFormTypeByInn("770123456789", false));

            var certificates = new CertificateFilterPreset { Active = true, Expiring = true };
            // Each set boolean becomes one flag, and the flags are OR-ed together; any set flag
            // turns FilterOn on.
            Assert.Equal(CertificateFilterFlag.IsActive | CertificateFilterFlag.IsExpiring, certificates.FilterFlag);
            Assert.True(certificates.FilterOn);
            var preset = new PartnerCabinetListFilterPreset { Inn = "7701234567", GetBlocked = false, CertificateFilterPreset = certificates };
            // Descriptions come back in this order: INN, block state (GetBlocked false reads as
            // active), then the certificate flags by name.
            Assert.Equal(new[] { "ИНН: 7701234567", "Блокировка: активные", "Сертификаты: активные, заканчивающиеся" }, preset.GetFilterPresetDescriptions());

            var thresholds = new CertificateFilterPreset.CertificateFilterThresholds();
            // Both day thresholds reject negative values with ArgumentException.
            Assert.Throws<ArgumentException>(() => thresholds.ExpiredDaysCount = -1);
            Assert.Throws<ArgumentException>(() => thresholds.ExpiringDaysCount = -1);

            // When the last argument is true, "× " is put right after a "code - " prefix, or at
            // the front if there is none; when it is false, the text is shown unchanged.
            Assert.Equal("1110 - × Декларация", new AbonentAllowedTemplate(Guid.NewGuid(), "l", "1110 - Декларация", "d", true).DescriptionToShow);
            Assert.Equal("× Декларация", new AbonentAllowedTemplate(Guid.NewGuid(), "l", "Декларация", "d", true).DescriptionToShow);
            Assert.Equal("Декларация", new AbonentAllowedTemplate(Guid.NewGuid(), "l", "Декларация", "d", false).DescriptionToShow);
        }

        [Fact]
        public void WalkthroughHistoryPagingAndWarrants()
        {
            var history = new DocumentWalkthroughHistory();
            var negotiation = new Negotiation { AddedDate = new DateTime(2026, 5, 1), Requester = new NegotiationMemberInfo() };
            // Steps of different action types are kept in one history and can be filtered by type.
            history.AddSteps(new IDocumentWalkthroughAction[] { negotiation, new DocumentMovement() });
            Assert.Same(negotiation, history.GetDocumentStepsByActionType(DocumentWalkthroughType.Negotation).Single());
            Assert.Equal(2, history.GetDocumentSteps().Count);
            // The step at index 0 reports the negotiation's AddedDate as its walkthrough date.
            Assert.Equal(negotiation.AddedDate, history.GetDocumentSteps()[0].GetWalkthroughDate());

            // Built with 2: after one task the page is not last and the timestamp is the task's
            // AddedDate ticks.
            var page = new NegotiationList(2);
            page.AddTask(negotiation);
            Assert.False(page.IsLast);
            Assert.Equal(negotiation.AddedDate.Ticks, page.LastEventTimeStamp);
            page.AddTask(new Negotiation { AddedDate = new DateTime(2026, 4, 1) });
            // After the second task IsLast turns true and LastEventTimeStamp is cleared to null.
            Assert.True(page.IsLast);
            Assert.Null(page.LastEventTimeStamp);

            // An organization with no warrant counts as actual.
            Assert.True(new RepresentedOrganization().IsWarrantActual);
            // This warrant ended half a day ago, so it is not actual; moving EndDate to tomorrow
            // on the same object makes a new organization actual.
            var warrant = new RepresentedOrganizationWarrant { StartDate = DateTime.Now.AddDays(-1), EndDate = DateTime.Now.AddDays(-0.5) };
            Assert.False(new RepresentedOrganization { Id = Guid.NewGuid(), Warrant = warrant }.IsWarrantActual);
            warrant.EndDate = DateTime.Now.AddDays(1);
            Assert.True(new RepresentedOrganization { Id = Guid.NewGuid(), Warrant = warrant }.IsWarrantActual);
        }

        /// <summary>
        /// Serializes with a plain XmlSerializer into a string so the tests can search the produced
        /// element and attribute names.
        /// </summary>
        private static string Serialize<T>(T value)
        {
            var writer = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(writer, value);
            return writer.ToString();
        }

        [Fact]
        public void XmlDocumentsUseTheirNames()
        {
            var member = Serialize(new MemberFile
            {
                FileIdentifier = "ID1", FormatVersion = FileFormatVersion.Item502,
                Document = new FileDocument
                {
                    Knd = FileDocumentKnd.Item1115109,
                    Member = new FileDocumentMember { MemberId = "2AL-1", Item = new FileDocumentMemberOrganization { Inn = "7701234567" } }
                }
            });
            Assert.Contains("<Файл", member);
            Assert.Contains("ИдФайл=\"ID1\"", member);
            // The enum members Item502 and Item1115109 are written as the texts "5.02" and
            // "1115109".
            Assert.Contains("ВерсФорм=\"5.02\"", member);
            Assert.Contains("<Документ КНД=\"1115109\">", member);
            Assert.Contains("<УчастЭДО ИдУчастЭДО=\"2AL-1\">", member);
            // The member's Item, an organization, is written as a ЮЛ element carrying its INN as
            // ИННЮЛ.
            Assert.Contains("<ЮЛ ИННЮЛ=\"7701234567\"", member);

            var tariff = Serialize(new TariffUpdate
            {
                Items = new[] { new TariffUpdateItem { Id = Guid.Empty, Consumed = 3 } },
                Version = new TariffUpdateVersion { Number = 7, IsLast = true }
            });
            // Items is written as Products, and Consumed as ConsumedQuantity.
            Assert.Contains("<Products>", tariff);
            Assert.Contains("<ConsumedQuantity>3</ConsumedQuantity>", tariff);
            Assert.Contains("<Number>7</Number>", tariff);
        }
    }
}
