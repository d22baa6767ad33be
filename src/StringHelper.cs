using System.Text;

namespace PKIWeb
{
    public class StringHelper
    {
        /// <summary>
        /// Writes each character's ASCII code as two hex digits: "A1" gives "4131".
        /// </summary>
        public static string ASCIItoHex(string text)
        {
            return Common.getHexStringFromBytes(Encoding.ASCII.GetBytes(text));
        }
    }
}
