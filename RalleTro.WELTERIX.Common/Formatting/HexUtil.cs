/*
 * Converts between bytes and hex text; a byte array survives a round trip through both methods.
 */
using System;

namespace RalleTro.WELTERIX.Common.Formatting
{
    /// <summary>
    /// Шестнадцатеричное представление байтов: прописные цифры без разделителей.
    /// </summary>
    public static class HexUtil
    {
        public static string BytesToHexString(byte[] bytes)
        {
            // BitConverter gives "0A-FF"; removing the dashes yields "0AFF". A null array throws.
            return BitConverter.ToString(bytes).Replace("-", string.Empty);
        }

        public static byte[] HexStringToBytes(string hex)
        {
            if (hex == null)
            {
                return null;
            }

            // An odd length drops the last digit, so "ABC" gives the single byte 0xAB. A non-hex
            // digit makes ToByte throw.
            var bytes = new byte[hex.Length / 2];
            for (var i = 0; i < bytes.Length; i++)
            {
                bytes[i] = System.Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }

            return bytes;
        }
    }
}
