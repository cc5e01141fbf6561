// Stand-in for the document engine (namespace RalleTro.WELTERIX.DocEngine), which is not
// here: the provider interfaces that Jalmevo.WELTERIX.DocEngine implements, the engine's exceptions and its
// configuration. The engine finds its providers by the type names in appSettings
// (keys DocEngine.*), as DocumentConverter.dll.config gives them.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using RalleTro.WELTERIX.DocEngine.Certificate;

namespace RalleTro.WELTERIX.DocEngine
{
    public interface IMetaInfoProvider
    {
        string GetDocumentMetaInfo(string templateHandle, string metaInfoTypeHandle);

        IList<string> GetAllTemplateHandles();

        IList<string> GetTemplateMetaInfoTypeHandles(string templateHandle);
    }

    public interface INsiProvider
    {
        DataTable GetNsiData(string classifierSymbolicID, string filter);

        DataTable GetNsiData(string classifierSymbolicID);

        string GetNsiDataValue(string classifierSymbolicID, string valueColumnId, string resultColumnID, string value);

        string GetCustomDataValue(string requestId, params string[] parameters);

        string GetSpecifiedPartOfAddress(string address, string fieldName, bool getPrefix);

        string GetAddressCode(string address);

        string BuildAddressInNineCommasFormat(string index, string region, string district, string city, string town, string street, string house, string corp, string flat);

        string ConvertNineCommasAddressToUnformalText(string address);

        bool IsAddressInNineCommasFormat(string address);

        string GetAbonentContextProperty(string propertyName, Guid? abonentId = null);

        XmlRepresentation GetRepresentationForAssociatedDocument(Guid currentDocumentId, string targetPackageTransaction);

        bool IsAssociatedDocumentExists(Guid currentDocumentId, string targetPackageTransaction);

        string GetMainPackageDocumentNameByKnd(Guid currentDocumentId, string knd);

        string GetSignatureContainerFileName(Guid currentPackageId);

        string GetDocflowIdByMainPackageFileName(Guid abonentId, string value);

        string GetDocumentTypeByName(string typeName);

        string GetContainerTypeName(string typeName);
    }

    public class AttachmentInfo
    {
        public string AttachmentIdentifier { get; set; }

        public string FileName { get; set; }

        public string Size { get; set; }

        public long Volume { get; set; }
    }

    public interface IAttachmentProvider
    {
        AttachmentInfo GetAttachmentInfo(string attachmentIdentifier);

        byte[] GetAttachmentBody(string attachmentIdentifier);

        AttachmentInfo SaveAttachment(string attachmentName, byte[] attachmentBody, string attachementId);

        bool CheckAttachment(string attachmentName, byte[] attachmentBody, out string errorMessage);

        void DeleteAttachment(string attachmentIdentifier);

        bool ReloadDocumentAfterChanged { get; }
    }

    public interface ICertificateProvider
    {
        string GetCurrentCertificateOwner();

        string GetCurrentCertificateOwnerInn();

        IList<ISignInfo> GetSignInfo(string signatureBase64String);

        string GetCurrentCertificateOwnerPosition();
    }

    public interface IRequisiteProvider
    {
        string GetRequisite(string requisiteDataRef, XmlRepresentation source);

        bool HasPath(string requisiteDataRef, XmlRepresentation source);
    }

    public interface IDictionaryDataProvider
    {
        IDictionary<object, object> GetData(params object[] args);
    }

    [Serializable]
    public class TemplateException : Exception
    {
        public TemplateException(string message) : base(message) { }

        public TemplateException(string message, Exception innerException) : base(message, innerException) { }
    }

    [Serializable]
    public class IncorrectMetaInfoException : Exception
    {
        public IncorrectMetaInfoException(string message) : base(message) { }
    }

    public class DocEngineSettings
    {
        public string DefaultMetaInfoProviderFormsFolder
        {
            get { return ConfigurationManager.AppSettings["DocEngine.DefaultMetaInfoProviderFormsFolder"] ?? string.Empty; }
        }
    }

    public static class DocEngineConfiguration
    {
        private static readonly DocEngineSettings TheSettings = new DocEngineSettings();

        public static DocEngineSettings Settings
        {
            get { return TheSettings; }
        }

        public static IMetaInfoProvider MetaInfoProvider
        {
            get { return Create<IMetaInfoProvider>("MetaInfoProvider"); }
        }

        /// <summary>Creates the provider whose type name the setting DocEngine.{key} gives.</summary>
        internal static T Create<T>(string key)
        {
            var typeName = ConfigurationManager.AppSettings["DocEngine." + key];
            if (string.IsNullOrEmpty(typeName))
                throw new TemplateException("Не настроен поставщик DocEngine." + key);
            return (T)Activator.CreateInstance(Type.GetType(typeName, true));
        }
    }
}

namespace RalleTro.WELTERIX.DocEngine.Certificate
{
    public interface ISignInfo
    {
    }
}
