using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace ConnectionMenager
{
    /// <summary>
    /// The DIAG serial port to the phone. The host sets PortName and opens it; Command sends one
    /// request frame and returns the payload of the answer frame.
    /// </summary>
    public class SPRT : SerialPort
    {
        private const Byte FLAG = 0x7E;
        private const Byte ESCAPE = 0x7D;

        public SPRT()
        {
            BaudRate = 115200;
            // Mono never raises DataReceived, so answers are read with a timeout.
            ReadTimeout = 3000;
            WriteTimeout = 3000;
        }

        /// <summary>
        /// Returns the answer's payload, or null when the port is closed, nothing comes back in
        /// time, the CRC is bad or the answer is not for this command.
        /// </summary>
        public Byte[] Command(Byte[] request)
        {
            try
            {
                DiscardInBuffer();
                Byte[] frame = Frame(request);
                Write(frame, 0, frame.Length);

                List<Byte> answer = new List<Byte>();
                bool escaped = false;
                while (true)
                {
                    int b = ReadByte();
                    if (b < 0) return null;
                    if (b == FLAG)
                    {
                        if (answer.Count == 0) continue;
                        break;
                    }
                    if (b == ESCAPE) { escaped = true; continue; }
                    answer.Add(escaped ? (Byte)(b ^ 0x20) : (Byte)b);
                    escaped = false;
                }

                if (answer.Count < 3) return null;
                int len = answer.Count - 2;
                UInt16 crc = Crc(answer, len);
                if (answer[len] != (Byte)crc || answer[len + 1] != (Byte)(crc >> 8)) return null;
                if (answer[0] != request[0]) return null;
                return answer.GetRange(0, len).ToArray();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Payload, CRC-16/X.25 low byte first, 0x7E and 0x7D escaped, closing 0x7E.
        /// </summary>
        private static Byte[] Frame(Byte[] payload)
        {
            List<Byte> raw = new List<Byte>(payload);
            UInt16 crc = Crc(raw, raw.Count);
            raw.Add((Byte)crc);
            raw.Add((Byte)(crc >> 8));

            List<Byte> frame = new List<Byte>();
            foreach (Byte b in raw)
            {
                if (b == FLAG || b == ESCAPE)
                {
                    frame.Add(ESCAPE);
                    frame.Add((Byte)(b ^ 0x20));
                }
                else
                    frame.Add(b);
            }
            frame.Add(FLAG);
            return frame.ToArray();
        }

        private static UInt16 Crc(List<Byte> data, int length)
        {
            UInt16 crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = ((crc & 1) != 0) ? (UInt16)((crc >> 1) ^ 0x8408) : (UInt16)(crc >> 1);
            }
            return (UInt16)~crc;
        }
    }
}
