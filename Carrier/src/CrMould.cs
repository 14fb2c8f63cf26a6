/*
 * Holds one carrier's settings as public fields with defaults, marked serializable so the whole
 * object can be saved and restored.
 */
using System;
using System.Collections.Generic;

namespace Carrier {
    [Serializable]
    public class CrMould {

        public string NAME = "new carrier";

        public byte MNC = 21;
        public ushort MCC = 255;
        public ushort PCHA = 200;
        public ushort PCHB = 200;
        public ushort SCHA = 200;
        public ushort SCHB = 200;
        public bool PRL_ENABLE = true;
        public List<byte> PRL = new List<byte>();
        /// <summary>
        /// The capacity of 20*4 reserves 80 bytes, but the list starts empty and can grow beyond
        /// that.
        /// </summary>
        public List<byte> HOME_SID_NID = new List<byte>(20*4);
        public List<byte> SIDNID_LOCK = new List<byte>(10*4);
        public List<byte> CDMASID_ACQ = new List<byte>(6);
        public List<byte> CDMASID_LOCK = new List<byte>(6);
    }
}
