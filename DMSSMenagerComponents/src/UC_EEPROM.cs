using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace DMSSMenagerComponents
{
    #region UC_EEPROM
    public partial class UC_EEPROM : UserControl
    {
        public delegate void EepromError(Exception ex, string operation, string message);
        public delegate void EepromEvent(UInt16 addr, UInt16 range, Byte data);
        public delegate void EepromSetData(UInt16 addr, Byte length, Byte[] poke_data);

        public event EepromEvent OnReadRange;

        public event EepromEvent OnShowRange;

        public event EepromSetData OnWriteData;

        public event EepromError OnError;

        private System.ComponentModel.IContainer components = null;
        private List<HRow> dtDATA = new List<HRow>();
        private readonly Byte MAX_ROW_NUM = 18;
        private System.Windows.Forms.Timer tmrEEPROM_READ = new System.Windows.Forms.Timer();

        #region eeprom
        private EEPROM_READ eeprom = new EEPROM_READ();

        private struct EEPROM_READ
        {
            public UInt16 CHK_CUR_ADDR;
            public UInt16 CHK_LAST_ADDR;
            public UInt16 FIRST_ADDR;
            public UInt16 REGION_LENGTH;
            public List<Byte> DATA;

            public EEPROM_READ(UInt16 addr, UInt16 region)
            {
                this.CHK_CUR_ADDR = addr;
                this.CHK_LAST_ADDR = addr;
                this.FIRST_ADDR = addr;
                this.REGION_LENGTH = region;
                this.DATA = new List<Byte>();
            }
        }
        #endregion

        #region UIInterface
        public UC_EEPROM()
        {
            InitializeComponent();

            // List<T> raises no change events, so every change to dtDATA is followed by
            // ResetBindings.
            this.bsDGV.DataSource = this.dtDATA;

        }

        private void UC_EEPROM_Load(object sender, EventArgs e)
        {
            this.InitUI();

            tmrEEPROM_READ.Interval = 1500;
            tmrEEPROM_READ.Tick += tmrEEPROM_READ_Tick;

            this.InitDGV();

        }
        private void tmrEEPROM_READ_Tick(object sender, EventArgs e)
        {
            // UInt16 operands are promoted to int, so this is the address advance since the last
            // tick divided by the interval in seconds. From 0x0100 to 0x0400 over 1.5 s gives 768
            // / 1.5 = 512 bytes/sec.
            double speed = (eeprom.CHK_CUR_ADDR - eeprom.CHK_LAST_ADDR) / ((tmrEEPROM_READ.Interval) / 1000d);
            tsslSPEED.Text = Math.Round(speed).ToString();
            // Store the current address only after the speed is computed, so the next tick
            // measures from this point.
            eeprom.CHK_LAST_ADDR = eeprom.CHK_CUR_ADDR;

            // The end address is computed in int, so 0 + 0xFFFF does not wrap. With end 0x4000,
            // current 0x1000 and speed 64, this is 12288 / 64 = 192 s, shown as 3 min.
            double REM_TIME = ((eeprom.FIRST_ADDR + eeprom.REGION_LENGTH) - eeprom.CHK_CUR_ADDR) / speed;
            tsslREM_TIME.Text = Math.Round(REM_TIME / 60).ToString();

            tsslCUR_ADDR.Text = Convert.ToString(eeprom.CHK_CUR_ADDR, 16).ToUpper();

            // The read is over once a tick has shown the end of the requested range.
            if (eeprom.CHK_CUR_ADDR >= eeprom.FIRST_ADDR + eeprom.REGION_LENGTH)
                tmrEEPROM_READ.Stop();
        }
        private void InitUI()
        {
            // Tag carries the enum value that cmsHEX_VIEW_ItemClicked reads back.
            foreach (HRow.eView view in Enum.GetValues(typeof(HRow.eView)))
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text = view.ToString();
                item.Tag = view;
                item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                this.cmsHEX_VIEW.Items.Add(item);
            }

            this.tscbSTART_ADDR.SelectedIndex = 0;
            this.tscbRANGE.SelectedIndex = 0;
        }
        private void InitDGV()
        {
            DataGridViewCell cel_hex = new DataGridViewTextBoxCell();
            DataGridViewCell cel_str = new DataGridViewTextBoxCell();

            DataGridViewColumn col;

            // Both grids bind to bsDGV, so hex column C_Hn and text column C_Sn show the same byte
            // of the same row.
            for (int i = 0; i < 16; i++)
            {
                col = new DataGridViewColumn(cel_hex);
                col.Width = 22;
                col.DataPropertyName = "C_H" + i;
                this.dgvHEX.Columns.Add(col);
            }

            for (int i = 0; i < 16; i++)
            {
                col = new DataGridViewColumn(cel_str);
                col.Width = 15;
                col.DataPropertyName = "C_S" + i;
                this.dgvHEX_.Columns.Add(col);
            }
        }
        private void tsbREAD_Click(object sender, EventArgs e)
        {
            try
            {
                // Parsing as HexNumber throws on empty text or on values above FFFF. The catch
                // reports either case as BAD ADDRESS.
                UInt16 start = UInt16.Parse(tscbSTART_ADDR.Text, System.Globalization.NumberStyles.HexNumber);
                UInt16 range = UInt16.Parse(tscbRANGE.Text, System.Globalization.NumberStyles.HexNumber);

                // Replaces the struct, which clears the collected bytes and the progress counters,
                // so AddRange collects only this read.
                eeprom = new EEPROM_READ(start, range);
                tmrEEPROM_READ.Start();

                if (this.OnReadRange != null)
                    this.OnReadRange(start, range, 0);
            }
            catch(Exception ex)
            {
                if (this.OnError != null)
                    this.OnError(ex, "EEPROM READ", "BAD ADDRESS");
            }
        }
        private void tsbSHOW_Click(object sender, EventArgs e)
        {
            // The list is cleared first so the requested block comes back through the append case.
            dtDATA.Clear();
            bsDGV.ResetBindings(false);

            try
            {
                UInt16 addr = UInt16.Parse(tscbSHOW.Text, System.Globalization.NumberStyles.HexNumber);

                if (this.OnShowRange != null)
                    this.OnShowRange(addr, 32, 0);
            }
            catch(Exception ex)
            {
                if (this.OnError != null)
                    this.OnError(ex, "SHOW EEPROM", "BAD ADDRESS");
            }
        }
        private void tsbREBUILD_Click(object sender, EventArgs e)
        {
            List<Byte> cmd = new List<Byte>();
            // This gives two 0xFF bytes, matching the length of 2 passed below.
            cmd.AddRange(BitConverter.GetBytes(UInt16.MaxValue));

            if(this.OnWriteData!=null)
                this.OnWriteData(0x8, 0x2, cmd.ToArray());
        }
        private void tsbSAVE_Click(object sender, EventArgs e)
        {    
            SaveFileDialog save = new SaveFileDialog();

            save.Filter = "BIN files(*.bin)|*.bin";
            // The name is the start text plus the byte count in hex, for example 0000_4000 for
            // 16384 bytes.
            save.FileName = tscbSTART_ADDR.Text + "_" + Convert.ToString(eeprom.DATA.Count, 16).ToUpper();

            if (save.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (FileStream fs = File.Create(save.FileName))
                    {
                        // Writes the raw bytes only, with no header or address.
                        fs.Write(eeprom.DATA.ToArray(), 0, eeprom.DATA.Count);
                    }
                    
                }
                catch(Exception ex)
                {
                    if (this.OnError != null)
                        this.OnError(ex, "SAVE EEPROM", String.Empty);
                }
            }
        }
        #endregion

        #region Interface
        //Parse input=0-9 & A-F
        private void TestForHEX(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar)) //check for a digit and if the key pressed is a control keys like backspace or delete
            {
                try
                {
                    // A single character parses only for 0-9, a-f or A-F. Any other character
                    // throws, and the key is dropped.
                    Byte.Parse(e.KeyChar.ToString(), System.Globalization.NumberStyles.HexNumber);
                    e.KeyChar = Char.ToUpperInvariant(e.KeyChar);
                }
                catch (Exception ex)
                {
                    e.Handled = true;
                }
            }
        }
        //Change display HEX
        private void cmsHEX_VIEW_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // ViewStyle is static, so it changes every HRow at once.
            HRow.ViewStyle = (HRow.eView)e.ClickedItem.Tag;
            dgvHEX.Invalidate();

        }
        //Change base font
        private void cmsFONTS_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            dgvHEX.RowsDefaultCellStyle.Font = new Font((FontFamily)e.ClickedItem.Tag, 8);
        }

        #endregion

        /// <summary>
        /// Called for each received chunk. addr becomes the progress mark read by the timer.
        /// </summary>
        public void AddRange(List<Byte> data_, UInt16 addr)
        {
            eeprom.DATA.AddRange(data_);
            eeprom.CHK_CUR_ADDR = addr;
        }
        public void ShowRange(List<Byte> data_, UInt16 addr)
        {
            List<Object> values = new List<Object>();
            foreach (Byte b in data_)
                values.Add(b);

            #region REFRESH_TRIGER
            int addr_index = getIndexFor(addr);
            switch (addr_index)
            {
                case -1:
                    {
                        // Each 32-byte block is split into two 16-byte rows that share the block
                        // address. data_ must hold at least 32 bytes, or GetRange throws.
                        dtDATA.Add(new HRow(values.GetRange(0, 16), addr));
                        dtDATA.Add(new HRow(values.GetRange(16, 16), addr));
                        // Drops rows from the top until the list holds MAX_ROW_NUM at most.
                        while (dtDATA.Count > MAX_ROW_NUM)
                            dtDATA.RemoveAt(0);

                        break;
                    }
                case -2:
                    {
                        dtDATA.Insert(0, new HRow(values.GetRange(16, 16), addr));
                        dtDATA.Insert(0, new HRow(values.GetRange(0, 16), addr));
                        // Trims rows from the bottom until the list holds MAX_ROW_NUM at most.
                        while (dtDATA.Count > MAX_ROW_NUM)
                            dtDATA.RemoveAt(dtDATA.Count - 1);

                        break;
                    }
                case -3:
                    break;
                default:
                    {
                        dtDATA[addr_index] = new HRow(values, addr);
                        break;
                    }
            }
            #endregion
            bsDGV.ResetBindings(false);
        }
        /// <summary>
        /// Returns -1 to append (also when the list is empty), -2 to prepend, the row index on an
        /// exact match, and -3 to ignore. This relies on the rows being kept in ascending address
        /// order.
        /// </summary>
        private int getIndexFor(UInt16 addr)
        {
            if (dtDATA.Count == 0 || dtDATA[dtDATA.Count - 1].FIRST_ADDRESS < addr)
                return -1; //new byte after last

            if (dtDATA[0].FIRST_ADDRESS > addr)
                return -2; //new byte before first

            for (int i = 0; i < dtDATA.Count; i++)
                if (dtDATA[i].FIRST_ADDRESS == addr)
                    return i;

            return -3; //new byte between first and last
        }
        private void dgvHEX_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }
        private void dgvHEX_KeyDown(object sender, KeyEventArgs e)
        {        
            if (dgvHEX.CurrentRow.Index == 0 && e.KeyCode == Keys.Up)
            {
                try
                {
                    // The subtraction is done in uint and the cast keeps the low 16 bits, so
                    // 0x0010 gives 0xFFF0.
                    UInt16 addr = (UInt16)(dtDATA[0].FIRST_ADDRESS - 32u);
                    if (addr < 0)
                        return;

                    if (this.OnShowRange != null)
                        this.OnShowRange(addr, 32, 0);

                }
                catch (Exception ex)
                {
                    if (this.OnError != null)
                        this.OnError(ex, "SAVE EEPROM", String.Empty);
                }
            }

            if (dgvHEX.CurrentRow.Index == dtDATA.Count - 1 && e.KeyCode == Keys.Down)
            {
                try
                {
                    // The cast keeps the low 16 bits, so 0xFFF0 + 32 gives 0x0010.
                    UInt16 addr = (UInt16)(dtDATA[dtDATA.Count - 1].FIRST_ADDRESS + 32u);
                    if (addr > UInt16.MaxValue-16)
                        return;

                    if (this.OnShowRange != null)
                        this.OnShowRange(addr, 32, 0);
                }
                catch (Exception ex)
                {
                    if (this.OnError != null)
                        this.OnError(ex, "SAVE EEPROM", String.Empty);
                }
            }
        }
    }
    #endregion
}
