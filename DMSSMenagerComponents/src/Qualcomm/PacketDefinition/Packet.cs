using System;
using System.Collections.Generic;
using System.Text;
using ConnectionMenager;

namespace Qualcomm.PacketDefinition
{
    /// <summary>
    /// A little-endian DIAG packet: built field by field for a request, read field by field from
    /// an answer.
    /// </summary>
    public class Packet
    {
        private readonly List<Byte> data = new List<Byte>();
        private int pos;

        public Packet(params Byte[] head)
        {
            data.AddRange(head);
        }

        public Packet Add8(Byte value) { data.Add(value); return this; }
        public Packet Add16(UInt16 value) { data.AddRange(BitConverter.GetBytes(value)); return this; }
        public Packet Add32(UInt32 value) { data.AddRange(BitConverter.GetBytes(value)); return this; }
        public Packet AddData(IEnumerable<Byte> value) { data.AddRange(value); return this; }

        /// <summary>
        /// Phone paths go out as ASCII closed by a zero byte.
        /// </summary>
        public Packet AddPath(string path)
        {
            data.AddRange(Encoding.ASCII.GetBytes(path));
            data.Add(0);
            return this;
        }

        /// <summary>
        /// Sends the request and returns the answer positioned after its first head bytes, or
        /// null when the phone gave no valid answer.
        /// </summary>
        public Packet Send(SPRT port, int head)
        {
            Byte[] answer = port.Command(data.ToArray());
            if (answer == null || answer.Length < head) return null;
            Packet ret = new Packet(answer);
            ret.pos = head;
            return ret;
        }

        /// <summary>
        /// Runs an operation that reads answers: one shorter than its fields fails the operation,
        /// as a bad frame does.
        /// </summary>
        public static bool Run(Func<bool> operation)
        {
            try { return operation(); }
            catch (ArgumentException) { return false; }
        }

        public Byte Get8() { return data[pos++]; }
        public UInt16 Get16() { return BitConverter.ToUInt16(GetData(2).ToArray(), 0); }
        public UInt32 Get32() { return BitConverter.ToUInt32(GetData(4).ToArray(), 0); }
        public List<Byte> GetData(int length) { pos += length; return data.GetRange(pos - length, length); }

        public string GetPath()
        {
            int end = data.IndexOf(0, pos);
            string path = Encoding.ASCII.GetString(GetData(end - pos).ToArray());
            pos++;
            return path;
        }
    }
}
