/*
 * Data contract for abonent QR payloads, serialized under one-letter JSON member names. Alongside
 * it are a Base64-over-JSON serializer pair and a helper that derives a prefixed password from an
 * abonent id.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace RalleTro.WELTERIX.Common.QRCode
{
    [DataContract]
    public class AbonentQRCodeInformation
    {
        [DataMember(Name = "N")]
        public string Name { get; set; }

        [DataMember(Name = "L")]
        public string Login { get; set; }

        [DataMember(Name = "P")]
        public string Password { get; set; }

        [DataMember(Name = "S")]
        public string Server { get; set; }
    }

    public static class AbonentQRCodePasswordHelper
    {
        /// <summary>
        /// Mutable static prefix; changing it affects every later generated password.
        /// </summary>
        public static string PasswordPrefix = "qrp-";

        /// <summary>
        /// The Guid's text is encoded to bytes and Base64-encoded, and that string's runtime hash
        /// code is formatted as hex after the prefix. X6 pads to at least six digits, so a hash of
        /// 0x1A2B gives "qrp-001A2B", while a negative hash gives eight digits.
        /// </summary>
        public static string GeneratePasswordFromAbonentId(Guid abonentId)
        {
            var abonentIdBuf = Encoding.Default.GetBytes(abonentId.ToString());
            var abonentIdB64 = Convert.ToBase64String(abonentIdBuf);

            return PasswordPrefix+abonentIdB64.GetHashCode().ToString("X6");
        }

    }

    public static class AbonentQRCodeSerializer
    {
        /// <summary>
        /// Writes the object as JSON into a memory buffer and returns the buffer's bytes as Base64;
        /// DeserializeQRData reverses this.
        /// </summary>
        public static string SerializeQRData(AbonentQRCodeInformation information)
        {
            using (var ms = new MemoryStream())
            {
                var serializer = new DataContractJsonSerializer(typeof(AbonentQRCodeInformation));
                serializer.WriteObject(ms, information);
                var buffer = ms.ToArray();
                var base64string = Convert.ToBase64String(buffer);
                return base64string;
            }
        }

        /// <summary>
        /// Text that is not valid Base64 throws FormatException before any JSON is read.
        /// </summary>
        public static AbonentQRCodeInformation DeserializeQRData(string QRData)
        {
            var serializedData = Convert.FromBase64String(QRData);
            using (var ms = new MemoryStream(serializedData))
            {
                var serializer = new DataContractJsonSerializer(typeof(AbonentQRCodeInformation));
                var information = serializer.ReadObject(ms) as AbonentQRCodeInformation;
                return information;
            }
        }

    }

}
