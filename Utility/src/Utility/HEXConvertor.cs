/*
 * Converts between byte arrays and text in two ways: hex strings, with optional byte-order
 * reversal and separators, and a digit encoding with one byte per decimal digit where zero is
 * stored as 10. IsSameData compares two byte lists element by element. The methods are static and
 * share no state.
 */
using System;
using System.Collections.Generic;

namespace Utility
{
    public class HEXConvertor
    {
        public static bool IsSameData(List<byte> a, List<byte> b)
        {
            // Lists of different lengths return false at once. Otherwise the first unequal
            // position returns false, so two empty lists count as equal.
            if (a.Count != b.Count) return false;
            for (int i = 0; i < a.Count; i++)
                if (a[i] != b[i]) return false;
            return true;
        }
        public static string ToString(byte[] data, bool bReverse)
        {
            List<byte> lt = new List<byte>(data);
            // Reversing a copy leaves the caller's array untouched. For example, {0x12,0xAB} with
            // bReverse gives "AB12".
            if (bReverse) lt.Reverse();
            try
            {
                return BitConverter.ToString(lt.ToArray()).Replace("-", string.Empty);
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }
        public static string ToString(byte[] data, bool bReverse, string separator)
        {
            List<byte> lt = new List<byte>(data);
            if (bReverse) lt.Reverse();
            try
            {
                // BitConverter writes uppercase pairs joined by '-', and each '-' is swapped for
                // the separator, so {0x12,0xAB} with ":" gives "12:AB".
                return BitConverter.ToString(lt.ToArray()).Replace("-", separator);
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }
        public static bool ToBoolean(byte bt)
        {
            return bt != 0;
        }

        public static string ToDigits(byte[] hex_digits)
        {
            string str = "";
            for (int i = 0; i < hex_digits.Length; i++)
            {
                int digit = hex_digits[i];
                // Value 10 is how GetBytes(string) stores a zero digit, so {1,10,3} becomes "103".
                // Other values are written in decimal as they are.
                if (digit == 10) digit = 0;
                str += digit;
            }

            return str;
        }
        public static byte[] GetBytes(string str,bool bReverse)
        {
            // Odd-length input gets a leading zero so pairs align from the right. For example,
            // "ABC" is read as "0A" and "BC".
            while (str.Length % 2 > 0)
            {
                str = "0" + str;
            }
            List<byte> lt = new List<byte>();
            for (int i = 0; i < str.Length / 2; i++)
            {
                // A pair that is not valid hex stops parsing, and only the bytes before it are
                // returned.
                try { 
                lt.Add(byte.Parse(str.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber));
                }
                catch { break; }
            }
            if (bReverse) lt.Reverse();
            return lt.ToArray();
        }
        public static byte[] GetBytes(string digits)
        {
            List<byte> lt = new List<byte>();
            char[] cs = digits.ToCharArray();
            foreach (char c in cs)
            {
                if (char.IsDigit(c))
                {
                    byte bt = byte.Parse(c.ToString());
                    // Zero is stored as 0x0A and any non-digit character as 0xFF, so "10x" gives
                    // {1,0x0A,0xFF}.
                    if (bt == 0) bt = 0x0A;
                    lt.Add(bt);
                }
                else
                    lt.Add(0xFF);
            }
            return lt.ToArray();
        }
    }
}
