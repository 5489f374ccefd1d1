/*
 * Small helpers that mimic character and numeric routines working on the bytes of
 * Encoding.Default.
 */
using System;
using System.Text;

namespace CLApplib
{
    class CAPPUtil
    {

        public static bool IsNumeric(object obj)
        {
            double doubleValue;

            return double.TryParse(Convert.ToString(obj), out doubleValue);
        }

        /// <summary>
        /// Returns a copy of input with the character at 1-based position index replaced, so index
        /// 1 changes the first character. Index 0, or an index beyond the length, throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string Mid(string input, int index, char newChar)
        {
            if (input == null)
                throw new ArgumentNullException("input");

            var chars = input.ToCharArray();
            chars[index - 1] = newChar;

            return new string(chars);
        }

        /// <summary>
        /// Returns only the first byte of the encoded string. An empty string throws, because the
        /// byte array has no element 0.
        /// </summary>
        public static short Asc(string String)
        {
            return (Encoding.Default.GetBytes(String)[0]);
        }

        public static string Chr(int CharCode)
        {
            if (CharCode > 255)
                throw new ArgumentOutOfRangeException("CharCode", CharCode, "CharCode must be between 0 and 255.");

            return Encoding.Default.GetString(new byte[] { (byte)CharCode });
        }

    }
}
