using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DMSSMenagerComponents;
using Xunit;

namespace Tests
{
    public class EepromTests : IDisposable
    {
        readonly UC_EEPROM eeprom = new UC_EEPROM();
        readonly Form form;
        readonly List<string> errors = new List<string>();
        readonly List<int> shown = new List<int>();
        // The host's EEPROM: byte n holds n & 0xFF.
        readonly byte[] image = Enumerable.Range(0, 0x400).Select(i => (byte)i).ToArray();

        public EepromTests()
        {
            eeprom.OnError += (ex, operation, message) => errors.Add(operation + ": " + message);
            eeprom.OnShowRange += (addr, range, data) =>
            {
                shown.Add(addr);
                eeprom.ShowRange(image.Skip(addr).Take(range).ToList(), addr);
            };
            form = Ui.Show(eeprom);
        }

        public void Dispose()
        {
            HRow.ViewStyle = HRow.eView.HEX;
            form.Dispose();
        }

        DataGridView Hex { get { return Ui.Get<DataGridView>(eeprom, "dgvHEX"); } }
        DataGridView Text { get { return Ui.Get<DataGridView>(eeprom, "dgvHEX_"); } }

        void Show(string addr)
        {
            Ui.Get<ToolStripComboBox>(eeprom, "tscbSHOW").Text = addr;
            Ui.Call(eeprom, "tsbSHOW_Click", null, EventArgs.Empty);
        }

        void Key(int row, Keys key)
        {
            Hex.CurrentCell = Hex.Rows[row].Cells[0];
            Ui.Call(eeprom, "dgvHEX_KeyDown", Hex, new KeyEventArgs(key));
        }

        [Fact]
        public void ShowFillsTwoRowsOfHexAndText()
        {
            Show("0040");
            Assert.Equal(new[] { 0x40 }, shown);
            Assert.Equal(2, Hex.Rows.Count - (Hex.AllowUserToAddRows ? 1 : 0));
            Assert.Equal("40", Hex.Rows[0].Cells[0].Value);
            Assert.Equal("5F", Hex.Rows[1].Cells[15].Value);
            Assert.Equal("@", Text.Rows[0].Cells[0].Value);
            Assert.Equal("A", Text.Rows[0].Cells[1].Value);
        }

        [Fact]
        public void DownOnBottomRowAppendsAndUpOnTopRowPrependsInAddressOrder()
        {
            Show("0040");
            Key(1, Keys.Down);
            Assert.Equal("60", Hex.Rows[2].Cells[0].Value);
            Key(0, Keys.Up);
            Assert.Equal(new[] { 0x40, 0x60, 0x20 }, shown);
            Assert.Equal("20", Hex.Rows[0].Cells[0].Value);
            Assert.Equal("30", Hex.Rows[1].Cells[0].Value);
            Assert.Equal("40", Hex.Rows[2].Cells[0].Value);
        }

        [Fact]
        public void PagingPastMaxRowsKeepsWholeBlocksWithNoGap()
        {
            Show("0000");
            for (int i = 0; i < 12; i++)
                Key(Hex.Rows.Count - (Hex.AllowUserToAddRows ? 2 : 1), Keys.Down);
            for (int i = 0; i < 3; i++)
                Key(0, Keys.Up);
            // Byte n holds n & 0xFF, so each row's first cell is its address.
            List<int> rows = Hex.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => Convert.ToInt32((string)r.Cells[0].Value, 16)).ToList();
            Assert.InRange(rows.Count, 2, 18);
            Assert.Equal(0, rows[0] % 0x20);
            Assert.Equal(0, rows.Count % 2);
            for (int i = 1; i < rows.Count; i++)
                Assert.Equal((rows[i - 1] + 0x10) & 0xFF, rows[i]);
        }

        [Fact]
        public void ViewMenuChangesEveryRow()
        {
            Show("0040");
            ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(eeprom, "cmsHEX_VIEW");
            Assert.Equal(Enum.GetNames(typeof(HRow.eView)), menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
            ToolStripItem dec = menu.Items.Cast<ToolStripItem>().First(i => (HRow.eView)i.Tag == HRow.eView.DEC);
            Ui.Call(eeprom, "cmsHEX_VIEW_ItemClicked", menu, new ToolStripItemClickedEventArgs(dec));
            Assert.Equal("64", Hex.Rows[0].Cells[0].FormattedValue);
            Assert.Equal("95", Hex.Rows[1].Cells[15].FormattedValue);
        }

        [Fact]
        public void RebuildWritesFFFFAt8()
        {
            List<string> writes = new List<string>();
            eeprom.OnWriteData += (addr, length, data) => writes.Add(addr + "/" + length + "/" + BitConverter.ToString(data));
            Ui.Call(eeprom, "tsbREBUILD_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "8/2/FF-FF" }, writes);
        }

        [Fact]
        public void AddressBoxesTakeOnlyHexDigitsUpperCased()
        {
            KeyPressEventArgs digit = new KeyPressEventArgs('b');
            KeyPressEventArgs other = new KeyPressEventArgs('g');
            KeyPressEventArgs back = new KeyPressEventArgs('\b');
            foreach (KeyPressEventArgs e in new[] { digit, other, back })
                Ui.Call(eeprom, "TestForHEX", null, e);
            Assert.Equal('B', digit.KeyChar);
            Assert.False(digit.Handled);
            Assert.True(other.Handled);
            Assert.False(back.Handled);
        }

        [Fact]
        public void BadAddressesAreReported()
        {
            Ui.Get<ToolStripComboBox>(eeprom, "tscbSTART_ADDR").Text = "";
            Ui.Call(eeprom, "tsbREAD_Click", null, EventArgs.Empty);
            Ui.Get<ToolStripComboBox>(eeprom, "tscbSTART_ADDR").Text = "10000";
            Ui.Call(eeprom, "tsbREAD_Click", null, EventArgs.Empty);
            Show("");
            Assert.Equal(new[] { "EEPROM READ: BAD ADDRESS", "EEPROM READ: BAD ADDRESS", "SHOW EEPROM: BAD ADDRESS" }, errors);
            Assert.Empty(shown);
        }

        [Fact]
        public void ReadShowsProgressAndSavesWhatWasRead()
        {
            List<string> reads = new List<string>();
            eeprom.OnReadRange += (start, range, data) =>
            {
                reads.Add(start.ToString("X") + "/" + range.ToString("X"));
                eeprom.AddRange(image.Skip(start).Take(0x30).ToList(), (UInt16)(start + 0x30));
            };
            Ui.Get<ToolStripComboBox>(eeprom, "tscbSTART_ADDR").Text = "0100";
            Ui.Get<ToolStripComboBox>(eeprom, "tscbRANGE").Text = "0060";
            Ui.Call(eeprom, "tsbREAD_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "100/60" }, reads);

            ToolStripStatusLabel address = Ui.Get<ToolStripStatusLabel>(eeprom, "tsslCUR_ADDR");
            ToolStripStatusLabel speed = Ui.Get<ToolStripStatusLabel>(eeprom, "tsslSPEED");
            Ui.Wait(() => address.Text == "130");
            Assert.Equal("32", speed.Text);

            // The rest of the range arrives; the tick that shows its end stops the timer.
            eeprom.AddRange(image.Skip(0x130).Take(0x30).ToList(), 0x160);
            Ui.Wait(() => address.Text == "160");
            Assert.False(Ui.Get<Timer>(eeprom, "tmrEEPROM_READ").Enabled);

            string folder = Ui.NewFolder();
            string name = Ui.Modal(() => Ui.Call(eeprom, "tsbSAVE_Click", null, EventArgs.Empty), Path.Combine(folder, "0100_60.bin"));
            Assert.Equal("0100_60", name);
            Assert.Equal(image.Skip(0x100).Take(0x60), File.ReadAllBytes(Path.Combine(folder, "0100_60.bin")));
            Directory.Delete(folder, true);
        }
    }
}
