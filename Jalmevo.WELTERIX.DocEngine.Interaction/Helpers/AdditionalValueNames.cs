/*
 * Groups five string constants. Each is a slash-separated path under one shared root segment, and
 * the three signer-related ones are nested under a common second segment.
 */
namespace Jalmevo.WELTERIX.DocEngine.Interaction.Helpers
{
    public class AdditionalValueNames
    {
        public const string PackageId = "СлужебныйРаздел/ИдентификаторПакета";

        public const string SignatureOrganization = "СлужебныйРаздел/ДанныеПодписи/НаимНО";

        public const string SignatureOwnerName = "СлужебныйРаздел/ДанныеПодписи/Подписант/ФИО";

        public const string SignatureOwnerPosition = "СлужебныйРаздел/ДанныеПодписи/Подписант/Должность";

        public const string SignatureCertificateSerial = "СлужебныйРаздел/ДанныеПодписи/СерийныйНомер";        
    }
}
