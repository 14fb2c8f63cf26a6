using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Carrier;
using irregulartypes;
using Utility;
using Xunit;

namespace Tests
{
    public class UtilityTests
    {
        [Fact]
        public void HexTextConvertsBothWays()
        {
            Assert.Equal(new byte[] { 0x0A, 0xBC }, HEXConvertor.GetBytes("ABC", false));
            Assert.Equal(new byte[] { 0x01 }, HEXConvertor.GetBytes("01ZZ02", false));
            Assert.Equal(new byte[] { 0x02, 0x01 }, HEXConvertor.GetBytes("0102", true));

            byte[] data = { 0x01, 0xAB };
            Assert.Equal("AB01", HEXConvertor.ToString(data, true));
            Assert.Equal(0x01, data[0]);
            Assert.Equal("01:AB", HEXConvertor.ToString(data, false, ":"));
        }

        [Fact]
        public void DigitsBooleansAndComparison()
        {
            Assert.Equal(new byte[] { 0x01, 0x0A, 0xFF }, HEXConvertor.GetBytes("10a"));
            Assert.Equal("10", HEXConvertor.ToDigits(new byte[] { 0x01, 0x0A }));
            Assert.True(HEXConvertor.IsSameData(new List<byte> { 1, 2 }, new List<byte> { 1, 2 }));
            Assert.False(HEXConvertor.IsSameData(new List<byte> { 1, 2 }, new List<byte> { 1 }));
            Assert.False(HEXConvertor.IsSameData(new List<byte> { 1, 2 }, new List<byte> { 1, 3 }));
            Assert.False(HEXConvertor.ToBoolean(0));
            Assert.True(HEXConvertor.ToBoolean(0x80));
        }

        static RAM Ram()
        {
            RAM ram = new RAM();
            ram.AddRange(0x10, new List<byte> { 1, 2, 3, 4 });
            ram.AddRange(0x20, new List<byte> { 9, 3, 4, 8 });
            return ram;
        }

        [Fact]
        public void RamStoresReplacesAndWidens()
        {
            RAM ram = Ram();
            ram.Add(0x11u, (byte)7);
            Assert.Equal(8, ram.Count);
            Assert.Equal(new List<byte> { 1, 7, 3 }, ram.GetData(0x10, 3));
            Assert.Equal(0x10u, ram.MIN_ADDR);
            Assert.Equal(0x23u, ram.MAX_ADDR);
            Assert.Null(ram.GetData(0x12, 4));
            Assert.Equal(2u, ram.CanGetRange(0x12, 4));
        }

        [Fact]
        public void RamFindsPatternsAndLabelledData()
        {
            RAM ram = Ram();
            Assert.Equal(0x12u, ram.GetAddressOf(new List<byte> { 3, 4 }));
            Assert.Equal(new List<uint> { 0x12, 0x21 }, ram.GetAddressOf(new List<byte> { 3, 4 }, 0));
            Assert.Equal(new List<uint> { 0x13, 0x22 }, ram.GetAddressOf(new List<byte> { 3, 4 }, 1));
            Assert.Equal(new List<byte> { 3, 4 }, ram.GetData(new List<byte> { 2, 3 }, 2, 1));
            Assert.Null(ram.GetData(new List<byte> { 2, 3 }, 2, 2));
            Assert.Equal(uint.MaxValue, ram.GetAddressOf(new List<byte> { 5 }));
            Assert.Null(ram.GetAddressOf(new List<byte> { 5 }, 0));
        }

        [Fact]
        public void RamFindsPatternEndingOnLastByte()
        {
            RAM ram = new RAM();
            ram.AddRange(0x10, new List<byte> { 1, 2, 3, 4 });
            Assert.Equal(0x12u, ram.GetAddressOf(new List<byte> { 3, 4 }));
            Assert.Equal(new List<uint> { 0x12 }, ram.GetAddressOf(new List<byte> { 3, 4 }, 0));
            Assert.Equal(new List<byte> { 3, 4 }, ram.GetData(new List<byte> { 3, 4 }, 2, 0));
        }

        [Fact]
        public void CarrierRecordSerializesWithItsDefaults()
        {
            CrMould carrier = new CrMould();
            carrier.PRL.Add(0x5A);
            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, carrier);
            stream.Position = 0;
            CrMould copy = (CrMould)new BinaryFormatter().Deserialize(stream);
            Assert.Equal("new carrier", copy.NAME);
            Assert.Equal(21, copy.MNC);
            Assert.Equal(255, copy.MCC);
            Assert.True(copy.PRL_ENABLE);
            Assert.Equal(new List<byte> { 0x5A }, copy.PRL);
            Assert.Empty(copy.HOME_SID_NID);
        }
    }
}
