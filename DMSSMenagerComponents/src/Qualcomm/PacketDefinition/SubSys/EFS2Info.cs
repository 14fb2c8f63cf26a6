using System;
using ConnectionMenager;
using Qualcomm.PacketDefinition.PFS;

namespace Qualcomm.PacketDefinition.SubSys
{
    public enum eEFS2_ENTRY_TYPE : uint { FILE = 0, DIRECTORY = 1, LINK = 2 }

    [Flags]
    public enum eEFS2_OFLAG : int { O_RDONLY = 0x0, O_WRONLY = 0x1, O_RDWR = 0x2, O_CREAT = 0x40, O_TRUNC = 0x200 }

    /// <summary>
    /// EFS2_V1: the file-system subsystem. A request is 0x4B, subsystem 0x13 and a 16-bit
    /// command; the answer repeats those four bytes, and every answer carries the phone's errno
    /// (0 for success). Paths are absolute, so the root "" goes out as "/".
    /// </summary>
    public class EFS2Info
    {
        private const Byte CMD = 0x4B, SUBSYS = 0x13;
        private const UInt16 OPEN = 2, CLOSE = 3, READ = 4, WRITE = 5, UNLINK = 8, MKDIR = 9, RMDIR = 10,
            OPENDIR = 11, READDIR = 12, CLOSEDIR = 13, STAT = 15;
        private const int PIECE = 512;

        private readonly SPRT port;
        private readonly EFSI item;

        public EFS2Info(EFSI item, SPRT port)
        {
            this.item = item;
            this.port = port;
        }

        private string Path(EFSI efsi) { return "/" + efsi.PATH; }

        private Packet Request(UInt16 command) { return new Packet(CMD, SUBSYS).Add16(command); }

        private Packet Send(Packet request) { return request.Send(port, 4); }

        /// <summary>
        /// For commands whose answer is the errno alone.
        /// </summary>
        private bool Errno(Packet request)
        {
            return Packet.Run(() =>
            {
                Packet answer = Send(request);
                return answer != null && answer.Get32() == 0;
            });
        }

        public bool CreateDir() { return Errno(Request(MKDIR).Add16(0x1FF).AddPath(Path(item))); }
        public bool RemoveDir() { return Errno(Request(RMDIR).AddPath(Path(item))); }
        public bool Unlink() { return Errno(Request(UNLINK).AddPath(Path(item))); }

        /// <summary>
        /// Opens the file; returns its descriptor, or -1.
        /// </summary>
        private int Open(eEFS2_OFLAG oflag)
        {
            Packet answer = Send(Request(OPEN).Add32((UInt32)oflag).Add32(0x1B6).AddPath(Path(item)));
            if (answer == null) return -1;
            int fd = (int)answer.Get32();
            return (answer.Get32() == 0) ? fd : -1;
        }

        private bool Close(int fd) { return Errno(Request(CLOSE).Add32((UInt32)fd)); }

        public bool ReadFile()
        {
            item.DATA.Clear();
            return Packet.Run(() =>
            {
                int fd = Open(eEFS2_OFLAG.O_RDONLY);
                if (fd < 0) return false;
                bool ret = true;
                while (ret)
                {
                    // Answer: fd, offset, bytes read, errno, data. Zero bytes read is the end.
                    Packet answer = Send(Request(READ).Add32((UInt32)fd).Add32(PIECE).Add32((UInt32)item.DATA.Count));
                    if (answer == null) { ret = false; break; }
                    answer.Get32();
                    answer.Get32();
                    int read = (int)answer.Get32();
                    if (answer.Get32() != 0 || read < 0) { ret = false; break; }
                    if (read == 0) break;
                    item.DATA.AddRange(answer.GetData(read));
                }
                return Close(fd) && ret;
            });
        }

        public bool WriteFile(eEFS2_OFLAG oflag)
        {
            return Packet.Run(() =>
            {
                int fd = Open(oflag);
                if (fd < 0) return false;
                bool ret = true;
                for (int offset = 0; ret && offset < item.DATA.Count; offset += PIECE)
                {
                    int length = Math.Min(PIECE, item.DATA.Count - offset);
                    // Answer: fd, offset, bytes written, errno.
                    Packet answer = Send(Request(WRITE).Add32((UInt32)fd).Add32((UInt32)offset).AddData(item.DATA.GetRange(offset, length)));
                    if (answer == null) { ret = false; break; }
                    answer.Get32();
                    answer.Get32();
                    ret = (int)answer.Get32() == length && answer.Get32() == 0;
                }
                return Close(fd) && ret;
            });
        }

        /// <summary>
        /// Lists the folder into item.SubItem, then asks the phone for each entry's status. A
        /// folder that the phone refuses to open is marked IsProtected.
        /// </summary>
        public bool ReadDirectorys()
        {
            return Packet.Run(() =>
            {
                Packet answer = Send(Request(OPENDIR).AddPath(Path(item)));
                if (answer == null) return false;
                UInt32 dirp = answer.Get32();
                if (answer.Get32() != 0)
                {
                    item.IsProtected = true;
                    return false;
                }

                bool ret = true;
                for (UInt32 seq = 1; ; seq++)
                {
                    // Answer: dirp, seqno, errno, entry type, name; an empty name ends the list.
                    answer = Send(Request(READDIR).Add32(dirp).Add32(seq));
                    if (answer == null || answer.Get32() != dirp || answer.Get32() != seq || answer.Get32() != 0)
                    {
                        ret = false;
                        break;
                    }
                    UInt32 type = answer.Get32();
                    string name = answer.GetPath();
                    if (name == String.Empty) break;

                    EFSI child = new EFSI(item.ChildPath(name));
                    child.PARENT = item;
                    child.ENTRY_TYPE = Enum.IsDefined(typeof(eEFS2_ENTRY_TYPE), type) ? (eEFS2_ENTRY_TYPE)type : (eEFS2_ENTRY_TYPE)UInt32.MaxValue;
                    item.SubItem.Add(child);
                }
                ret = Errno(Request(CLOSEDIR).Add32(dirp)) && ret;

                foreach (EFSI child in item.SubItem)
                    ret = ret && Stat(child);
                return ret;
            });
        }

        private bool Stat(EFSI efsi)
        {
            // Answer: errno, mode, size, nlink, atime, mtime, ctime.
            Packet answer = Send(Request(STAT).AddPath(Path(efsi)));
            if (answer == null || answer.Get32() != 0) return false;
            efsi.FS2_MODE = answer.Get32();
            efsi.FS2_SIZE = answer.Get32();
            efsi.FS2_NLINK = answer.Get32();
            efsi.FS2_ATIME = answer.Get32();
            efsi.FS2_MTIME = answer.Get32();
            efsi.FS2_CTIME = answer.Get32();
            return true;
        }
    }
}
