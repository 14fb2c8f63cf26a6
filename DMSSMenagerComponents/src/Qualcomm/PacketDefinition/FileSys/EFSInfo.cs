using System;
using ConnectionMenager;
using Qualcomm.PacketDefinition.PFS;
using Qualcomm.PacketDefinition.SubSys;

namespace Qualcomm.PacketDefinition.FileSys
{
    public enum eEFS_ATTRIBUTES : ushort { UNKNOWN = 0x0000, ALL = 0x00FF, READ_ONLY = 0x00BF, PERMANENT = 0x007F }
    public enum eEFS_BUFFERING : byte { ALLOW = 0, PROHIBIT = 1, CACHING = 2 }
    public enum eEFS_CLEANUP : byte { CLOSE = 0, DELETE = 1, TRUNCATE = 2, REVERT = 3 }
    public enum eEFS_OVERWRITE : byte { NO_OVERWRITE = 0, OVERWRITE = 1 }

    /// <summary>
    /// EFS_V1: DIAG's file-system command. A request is 0x59, an operation byte and its fields;
    /// the answer repeats both bytes and carries the phone's status (0 for success). Listings and
    /// file data come in pieces, each with its sequence number.
    /// </summary>
    public class EFSInfo
    {
        private const Byte CMD = 0x59;
        private const Byte MKDIR = 0x00, RMDIR = 0x01, ITER_DIRS = 0x02, ITER_FILES = 0x03,
            READ = 0x04, WRITE = 0x05, REMOVE = 0x06, SET_ATTRIB = 0x07;
        private const int PIECE = 512;

        private readonly SPRT port;
        public EFSI Item { get; private set; }

        public EFSInfo(EFSI item, SPRT port)
        {
            this.Item = item;
            this.port = port;
        }

        private Packet Request(Byte operation) { return new Packet(CMD, operation); }

        /// <summary>
        /// Sends the request and returns the answer after its status, or null when the phone
        /// gave no answer or a non-zero status.
        /// </summary>
        private Packet Send(Packet request)
        {
            Packet answer = request.Send(port, 2);
            return (answer == null || answer.Get8() != 0) ? null : answer;
        }

        public bool CreatDir() { return Packet.Run(() => Send(Request(MKDIR).AddPath(Item.PATH)) != null); }
        public bool RemoveDir() { return Packet.Run(() => Send(Request(RMDIR).AddPath(Item.PATH)) != null); }
        public bool RemoveFile() { return Packet.Run(() => Send(Request(REMOVE).AddPath(Item.PATH)) != null); }

        public bool SetFileAttribute(eEFS_ATTRIBUTES attributes, eEFS_BUFFERING buffering, eEFS_CLEANUP cleanup)
        {
            return Packet.Run(() =>
            {
                if (Send(Request(SET_ATTRIB).Add16((UInt16)attributes).Add8((Byte)buffering).Add8((Byte)cleanup).AddPath(Item.PATH)) == null)
                    return false;
                Item.FS_ATTRIBUTES = attributes;
                Item.FS_BUFFERING = buffering;
                Item.FS_CLEANUP = cleanup;
                return true;
            });
        }

        /// <summary>
        /// Lists the folder's subfolders, then its files, into Item.SubItem. A folder whose
        /// listing the phone refuses is marked IsProtected.
        /// </summary>
        public bool ReadDirectorysI()
        {
            return Packet.Run(() => Iterate(ITER_DIRS, eEFS2_ENTRY_TYPE.DIRECTORY) && Iterate(ITER_FILES, eEFS2_ENTRY_TYPE.FILE));
        }

        private bool Iterate(Byte operation, eEFS2_ENTRY_TYPE type)
        {
            for (UInt32 seq = 0; ; seq++)
            {
                Packet answer = Request(operation).Add32(seq).AddPath(Item.PATH).Send(port, 2);
                if (answer == null)
                    return false;
                if (answer.Get8() != 0)
                {
                    Item.IsProtected = true;
                    return false;
                }
                // The sequence number, then whether this piece holds an entry.
                if (answer.Get32() != seq) return false;
                if (answer.Get8() == 0) return true;

                EFSI child = new EFSI(Item.ChildPath(answer.GetPath()));
                child.PARENT = Item;
                child.ENTRY_TYPE = type;
                child.FS_ATTRIBUTES = (eEFS_ATTRIBUTES)answer.Get16();
                child.FS_BUFFERING = (eEFS_BUFFERING)answer.Get8();
                child.FS_CLEANUP = (eEFS_CLEANUP)answer.Get8();
                child.FS_CREATION_DATE = answer.Get32();
                child.FS_PHYSICAL_SIZE = answer.Get32();
                child.FS_LOGICAL_SIZE = answer.Get32();
                Item.SubItem.Add(child);
            }
        }

        /// <summary>
        /// Reads the file into Item.DATA, piece by piece, until a piece says it is the last.
        /// </summary>
        public bool ReadFile()
        {
            Item.DATA.Clear();
            return Packet.Run(() =>
            {
                for (UInt32 seq = 0; ; seq++)
                {
                    Packet answer = Send(Request(READ).Add32(seq).AddPath(Item.PATH));
                    if (answer == null || answer.Get32() != seq)
                        return false;
                    bool more = answer.Get8() != 0;
                    Item.DATA.AddRange(answer.GetData(answer.Get16()));
                    if (!more) return true;
                }
            });
        }

        /// <summary>
        /// Writes Item.DATA in pieces; the first piece creates the file, or overwrites it when
        /// overwrite allows.
        /// </summary>
        public bool WriteFile(eEFS_OVERWRITE overwrite)
        {
            return Packet.Run(() =>
            {
                UInt32 seq = 0;
                for (int offset = 0; ; offset += PIECE, seq++)
                {
                    int length = Math.Min(PIECE, Item.DATA.Count - offset);
                    bool more = offset + length < Item.DATA.Count;
                    Packet answer = Send(Request(WRITE).Add32(seq).Add8((Byte)(more ? 1 : 0)).Add8((Byte)overwrite)
                        .Add16((UInt16)length).AddData(Item.DATA.GetRange(offset, length)).AddPath(Item.PATH));
                    if (answer == null || answer.Get32() != seq)
                        return false;
                    if (!more) return true;
                }
            });
        }
    }
}
