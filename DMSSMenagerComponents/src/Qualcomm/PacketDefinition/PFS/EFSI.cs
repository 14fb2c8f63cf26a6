using System;
using System.Collections.Generic;
using Qualcomm.PacketDefinition.FileSys;
using Qualcomm.PacketDefinition.SubSys;

namespace Qualcomm.PacketDefinition.PFS
{
    public enum eEFS { EFS_V1, EFS_V2, EFS2_V1 }

    /// <summary>
    /// One item of the phone's file system, known by its path. The root's PATH is "", so its
    /// children have bare names. FS_ fields come from EFS_V1 listings, FS2_ fields from EFS2_V1.
    /// </summary>
    public class EFSI
    {
        public string NAME;
        public readonly string PATH;
        public EFSI PARENT;
        public List<EFSI> SubItem = new List<EFSI>();
        public List<Byte> DATA = new List<Byte>();
        public eEFS2_ENTRY_TYPE ENTRY_TYPE = eEFS2_ENTRY_TYPE.FILE;
        public bool IsAllreadyRead;
        public bool IsProtected;

        public eEFS_ATTRIBUTES FS_ATTRIBUTES = eEFS_ATTRIBUTES.UNKNOWN;
        public eEFS_BUFFERING FS_BUFFERING;
        public eEFS_CLEANUP FS_CLEANUP;
        public UInt32 FS_CREATION_DATE;
        public UInt32 FS_PHYSICAL_SIZE;
        public UInt32 FS_LOGICAL_SIZE;

        public UInt32 FS2_ATIME;
        public UInt32 FS2_CTIME;
        public UInt32 FS2_MTIME;
        public UInt32 FS2_NLINK;
        public UInt32 FS2_SIZE;
        public UInt32 FS2_MODE;

        public EFSI(string path)
        {
            PATH = path;
            NAME = path.Substring(path.LastIndexOf('/') + 1);
        }

        /// <summary>
        /// The path of a child named name, following the root's bare-name convention.
        /// </summary>
        public string ChildPath(string name)
        {
            return (PATH == "") ? name : PATH + "/" + name;
        }
    }
}
