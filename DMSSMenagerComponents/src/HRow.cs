using System;
using System.Collections.Generic;

namespace DMSSMenagerComponents
{
    /// <summary>
    /// One 16-byte row of the EEPROM view. Both grids of UC_EEPROM bind to the same rows: C_Hn
    /// shows byte n as ViewStyle says, C_Sn shows it as a text character.
    /// </summary>
    public class HRow
    {
        public enum eView { HEX, DEC }

        // Static, so choosing a view changes every row at once.
        public static eView ViewStyle = eView.HEX;

        public readonly UInt16 FIRST_ADDRESS;
        private readonly List<Byte> data = new List<Byte>();

        /// <summary>
        /// Takes the first 16 values; ShowRange's replace case hands in a whole 32-byte block.
        /// </summary>
        public HRow(List<Object> data_, UInt16 addr)
        {
            FIRST_ADDRESS = addr;
            foreach (Object b in data_.GetRange(0, Math.Min(16, data_.Count)))
                data.Add((Byte)b);
        }

        private string H(int i)
        {
            if (i >= data.Count) return String.Empty;
            return (ViewStyle == eView.HEX) ? data[i].ToString("X2") : data[i].ToString();
        }

        private string S(int i)
        {
            if (i >= data.Count) return String.Empty;
            // Printable ASCII as is, anything else as a dot.
            return (data[i] >= 0x20 && data[i] < 0x7F) ? ((Char)data[i]).ToString() : ".";
        }

        public string C_H0 { get { return H(0); } }
        public string C_H1 { get { return H(1); } }
        public string C_H2 { get { return H(2); } }
        public string C_H3 { get { return H(3); } }
        public string C_H4 { get { return H(4); } }
        public string C_H5 { get { return H(5); } }
        public string C_H6 { get { return H(6); } }
        public string C_H7 { get { return H(7); } }
        public string C_H8 { get { return H(8); } }
        public string C_H9 { get { return H(9); } }
        public string C_H10 { get { return H(10); } }
        public string C_H11 { get { return H(11); } }
        public string C_H12 { get { return H(12); } }
        public string C_H13 { get { return H(13); } }
        public string C_H14 { get { return H(14); } }
        public string C_H15 { get { return H(15); } }

        public string C_S0 { get { return S(0); } }
        public string C_S1 { get { return S(1); } }
        public string C_S2 { get { return S(2); } }
        public string C_S3 { get { return S(3); } }
        public string C_S4 { get { return S(4); } }
        public string C_S5 { get { return S(5); } }
        public string C_S6 { get { return S(6); } }
        public string C_S7 { get { return S(7); } }
        public string C_S8 { get { return S(8); } }
        public string C_S9 { get { return S(9); } }
        public string C_S10 { get { return S(10); } }
        public string C_S11 { get { return S(11); } }
        public string C_S12 { get { return S(12); } }
        public string C_S13 { get { return S(13); } }
        public string C_S14 { get { return S(14); } }
        public string C_S15 { get { return S(15); } }
    }
}
