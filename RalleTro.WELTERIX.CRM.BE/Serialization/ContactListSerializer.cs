/*
 * Converts ContactList objects to and from UTF-8 XML, through streams or strings. The string
 * overloads wrap the stream ones: serialization writes into a MemoryStream and decodes its bytes,
 * and deserialization encodes the text into a MemoryStream and parses it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace RalleTro.WELTERIX.CRM.BE.Serialization
{
    public class ContactListSerializer
    {
        public static string SerializeContactList(ContactList contactList)
        {
            MemoryStream stream = new MemoryStream();
            SerializeContactList(contactList, stream);
            // ToArray returns the written bytes regardless of the stream position left by the
            // writer.
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        public static void SerializeContactList(ContactList contactList, Stream target)
        {
            if (contactList == null)
            {
                throw new ArgumentNullException("contactList");
            }

            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the contact namespace writes elements unprefixed and
            // keeps the serializer from adding its default xsi and xsd declarations.
            namespaces.Add(string.Empty, ContactList.XmlNamespace);
            // CloseOutput = false leaves the target stream open after the writer is disposed; the
            // caller owns it.
            using (var writer = XmlWriter.Create(target, new XmlWriterSettings { Encoding = Encoding.UTF8, CloseOutput = false }))
            {
                var serializer = new XmlSerializer(typeof(ContactList));
                serializer.Serialize(writer, contactList, namespaces);
            }
        }

        public static ContactList DeserializeContactList(Stream source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            var serializer = new XmlSerializer(typeof(ContactList));
            // Prohibiting DTDs and clearing the resolver stops parsing from processing DTDs or
            // loading external resources.
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (var reader = XmlReader.Create(source, settings))
            {
                // Disposing the reader does not close the source stream, which stays with the
                // caller.
                return (ContactList)serializer.Deserialize(reader);
            }
        }

        public static ContactList DeserializeContactList(string xml)
        {
            // Empty text is rejected along with null, both with ArgumentNullException.
            if (string.IsNullOrEmpty(xml))
            {
                throw new ArgumentNullException("xml");
            }

            return DeserializeContactList(new MemoryStream(Encoding.UTF8.GetBytes(xml)));
        }
    }
}
