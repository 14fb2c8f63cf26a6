using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DMSSMenagerComponents;
using irregulartypes;

namespace Example
{
    /// <summary>
    /// Example host: one window holding UC_EFS and UC_EEPROM, doing the host's part for both.
    /// Usage: Example.exe PHONE_PORT EEPROM_IMAGE
    /// </summary>
    static class Program
    {
        private const int CHUNK = 256;

        [STAThread]
        static void Main(string[] args)
        {
            Form form = new Form();
            form.Text = "DMSS Menager components";
            form.Width = 900;
            form.Height = 450;
            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            form.Controls.Add(tabs);

            UC_EFS efs = new UC_EFS();
            efs.Dock = DockStyle.Fill;
            tabs.TabPages.Add("EFS");
            tabs.TabPages[0].Controls.Add(efs);
            UC_EEPROM eeprom = new UC_EEPROM();
            eeprom.Dock = DockStyle.Fill;
            tabs.TabPages.Add("EEPROM");
            tabs.TabPages[1].Controls.Add(eeprom);

            // UC_EFS: the phone's port, the Tmp folder its PC tree starts at, and its reports.
            Directory.CreateDirectory(efs.sTempFolder);
            efs.OnError += (operation, item) => Console.WriteLine("EFS error: " + operation + " " + (item == null ? "" : item.PATH));
            efs.OnCompleate += (operation, item) => Console.WriteLine("EFS done: " + operation + " " + (item == null ? "" : item.PATH));
            efs.OnFailedOpenFile += () => Console.WriteLine("EFS: the hex viewer could not open the file");
            try
            {
                efs.port.PortName = args[0];
                efs.port.Open();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Phone port: " + ex.Message);
            }

            // UC_EEPROM: the EEPROM image in a RAM, its bytes from address 0.
            RAM ram = new RAM();
            ram.AddRange(0, new List<byte>(File.ReadAllBytes(args[1])));
            eeprom.OnReadRange += (start, range, data) =>
            {
                uint addr = start;
                while (addr < (uint)start + range)
                {
                    uint length = ram.CanGetRange(addr, Math.Min(CHUNK, (uint)start + range - addr));
                    if (length == 0)
                    {
                        Console.WriteLine("EEPROM READ: no data at " + addr.ToString("X4"));
                        break;
                    }
                    List<byte> chunk = ram.GetData(addr, (int)length);
                    addr += length;
                    eeprom.AddRange(chunk, (UInt16)addr);
                    Application.DoEvents();
                }
            };
            eeprom.OnShowRange += (addr, range, data) =>
            {
                List<byte> bytes = ram.GetData(addr, range);
                if (bytes == null)
                    Console.WriteLine("SHOW EEPROM: no data at " + addr.ToString("X4"));
                else
                    eeprom.ShowRange(bytes, addr);
            };
            eeprom.OnWriteData += (addr, length, poke_data) => ram.AddRange(addr, new List<byte>(poke_data));
            eeprom.OnError += (ex, operation, message) => Console.WriteLine("EEPROM error: " + operation + " " + message);

            Application.Run(form);
            efs.port.Close();
        }
    }
}
