using System;

namespace PKIWeb
{
    /// <summary>
    /// Hex conversions between byte arrays and the strings that the signing service exchanges.
    /// </summary>
    public class Common
    {
        /// <summary>
        /// Writes each byte as two uppercase hex digits with no separators, e.g. { 0xAA, 0x01 }
        /// gives "AA01". A null array throws ArgumentNullException.
        /// </summary>
        public static string getHexStringFromBytes(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", "");
        }

        /// <summary>
        /// Reads a hex string, two digits a byte, back into bytes; "AA01" gives { 0xAA, 0x01 }.
        /// </summary>
        public static byte[] getByteArray(string hex)
        {
            byte[] data = new byte[hex.Length / 2];
            for (int ii = 0; ii < data.Length; ii++)
            {
                data[ii] = Convert.ToByte(hex.Substring(ii * 2, 2), 16);
            }
            return data;
        }
    }
}
