#!/usr/bin/env python3
# Stand-in for the phone on the other end of the DIAG serial port (a device, not rebuilt here).
# It opens a pseudo-terminal, prints its path, and answers UC_EFS's two command sets from a
# folder of this machine, doing the real work on its files:
#   EFS_V1  - DIAG's file-system command 0x59 (ConnectionMenager and Qualcomm.PacketDefinition.FileSys)
#   EFS2_V1 - the file-system subsystem 0x4B 0x13 (Qualcomm.PacketDefinition.SubSys)
# Attributes set through EFS_V1 are kept while it runs. Usage: python3 stubs/phone.py FOLDER
import errno, os, stat, struct, sys, tty


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0x8408 if crc & 1 else crc >> 1
    return ~crc & 0xFFFF


def frame(payload):
    out = bytearray()
    for b in payload + struct.pack('<H', crc16(payload)):
        out += bytes((0x7D, b ^ 0x20)) if b in (0x7D, 0x7E) else bytes((b,))
    return bytes(out) + b'\x7e'


def split_path(body):
    end = body.index(0)
    return body[:end].decode('ascii'), body[end + 1:]


class Phone:
    def __init__(self, root):
        self.root = os.path.abspath(root)
        self.attributes = {}  # local path -> (attributes, buffering, cleanup)
        self.dirs = {}        # EFS2 dirp -> [(name, entry type)]

    def local(self, path):
        return os.path.join(self.root, os.path.normpath('/' + path).lstrip('/'))

    # ---- EFS_V1: 0x59, operation, fields; the answer repeats both and adds a status byte ----
    def entries(self, path, dirs):
        folder = self.local(path)
        return sorted(n for n in os.listdir(folder) if os.path.isdir(os.path.join(folder, n)) == dirs)

    def iterate(self, body, dirs):
        seq, = struct.unpack_from('<I', body)
        path, _ = split_path(body[4:])
        names = self.entries(path, dirs)
        if seq >= len(names):
            return struct.pack('<IB', seq, 0)
        local = os.path.join(self.local(path), names[seq])
        st = os.lstat(local)
        default = (0x00FF if st.st_mode & stat.S_IWUSR else 0x00BF, 0, 0)
        attributes = self.attributes.get(local, default)
        return (struct.pack('<IB', seq, 1) + names[seq].encode('ascii') + b'\0' +
                struct.pack('<HBBIII', *attributes, int(st.st_ctime), st.st_blocks * 512, st.st_size))

    def read(self, body):
        seq, = struct.unpack_from('<I', body)
        path, _ = split_path(body[4:])
        with open(self.local(path), 'rb') as f:
            data = f.read()
        piece = data[seq * 512:(seq + 1) * 512]
        return struct.pack('<IBH', seq, (seq + 1) * 512 < len(data), len(piece)) + piece

    def write(self, body):
        seq, more, overwrite, length = struct.unpack_from('<IBBH', body)
        path, _ = split_path(body[8 + length:])
        local = self.local(path)
        if seq == 0 and not overwrite and os.path.exists(local):
            raise OSError(errno.EEXIST, path)
        with open(local, 'ab' if seq else 'wb') as f:
            f.write(body[8:8 + length])
        return struct.pack('<I', seq)

    def set_attributes(self, body):
        path, _ = split_path(body[4:])
        os.stat(self.local(path))
        self.attributes[self.local(path)] = struct.unpack_from('<HBB', body)
        return b''

    EFS1 = {
        0x00: lambda s, b: os.mkdir(s.local(split_path(b)[0])) or b'',
        0x01: lambda s, b: os.rmdir(s.local(split_path(b)[0])) or b'',
        0x02: lambda s, b: s.iterate(b, True),
        0x03: lambda s, b: s.iterate(b, False),
        0x04: read,
        0x05: write,
        0x06: lambda s, b: os.remove(s.local(split_path(b)[0])) or b'',
        0x07: set_attributes,
    }

    def efs1(self, req):
        try:
            return req[:2] + b'\0' + self.EFS1[req[1]](self, req[2:])
        except OSError as e:
            return req[:2] + bytes((e.errno & 0xFF,))

    # ---- EFS2_V1: 0x4B 0x13, 16-bit command, fields; every answer carries the errno ----
    def opendir(self, body):
        folder = self.local(split_path(body)[0])
        listing = []
        for entry in sorted(os.scandir(folder), key=lambda e: e.name):
            kind = 2 if entry.is_symlink() else 1 if entry.is_dir() else 0 if entry.is_file() else 3
            listing.append((entry.name, kind))
        dirp = max(self.dirs, default=0) + 1
        self.dirs[dirp] = listing
        return struct.pack('<Ii', dirp, 0)

    def readdir(self, body):
        dirp, seq = struct.unpack_from('<Ii', body)
        if dirp not in self.dirs:
            raise OSError(errno.EBADF, 'dirp')
        name, kind = self.dirs[dirp][seq - 1] if seq <= len(self.dirs[dirp]) else ('', 0)
        return struct.pack('<IiiI', dirp, seq, 0, kind) + name.encode('ascii') + b'\0'

    def closedir(self, body):
        self.dirs.pop(struct.unpack_from('<I', body)[0])
        return struct.pack('<i', 0)

    def read2(self, body):
        fd, size, offset = struct.unpack_from('<iII', body)
        data = os.pread(fd, size, offset)
        return struct.pack('<iIii', fd, offset, len(data), 0) + data

    def write2(self, body):
        fd, offset = struct.unpack_from('<iI', body)
        return struct.pack('<iIii', fd, offset, os.pwrite(fd, body[8:], offset), 0)

    def stat2(self, body):
        st = os.lstat(self.local(split_path(body)[0]))
        return struct.pack('<iIIIIII', 0, st.st_mode, st.st_size, st.st_nlink,
                           int(st.st_atime), int(st.st_mtime), int(st.st_ctime))

    # command: (handler, the answer's fields before the errno when it fails)
    EFS2 = {
        2: (lambda s, b: struct.pack('<ii', os.open(s.local(split_path(b[8:])[0]), *struct.unpack_from('<ii', b)), 0),
            lambda b: struct.pack('<i', -1)),
        3: (lambda s, b: os.close(struct.unpack_from('<i', b)[0]) or struct.pack('<i', 0), lambda b: b''),
        4: (read2, lambda b: b[0:4] + b[8:12] + struct.pack('<i', -1)),
        5: (write2, lambda b: b[0:8] + struct.pack('<i', -1)),
        8: (lambda s, b: os.unlink(s.local(split_path(b)[0])) or struct.pack('<i', 0), lambda b: b''),
        9: (lambda s, b: os.mkdir(s.local(split_path(b[2:])[0]), struct.unpack_from('<H', b)[0]) or struct.pack('<i', 0),
            lambda b: b''),
        10: (lambda s, b: os.rmdir(s.local(split_path(b)[0])) or struct.pack('<i', 0), lambda b: b''),
        11: (opendir, lambda b: struct.pack('<I', 0)),
        12: (readdir, lambda b: b[0:8]),
        13: (closedir, lambda b: b''),
        15: (stat2, lambda b: b''),
    }

    def efs2(self, req):
        handler, failed = self.EFS2[struct.unpack_from('<H', req, 2)[0]]
        try:
            return req[:4] + handler(self, req[4:])
        except (OSError, KeyError) as e:
            return req[:4] + failed(req[4:]) + struct.pack('<i', getattr(e, 'errno', errno.EBADF))

    def answer(self, req):
        try:
            if req[0] == 0x59:
                return self.efs1(req)
            if req[:2] == b'\x4b\x13':
                return self.efs2(req)
        except (KeyError, IndexError, struct.error):
            pass
        return b'\x13' + req  # DIAG's "bad command" answer


def main():
    phone = Phone(sys.argv[1])
    master, slave = os.openpty()
    tty.setraw(slave)
    print(os.ttyname(slave), flush=True)
    buf = bytearray()
    while True:
        buf += os.read(master, 4096)
        while b'\x7e' in buf:
            raw, buf = buf[:buf.index(0x7E)], buf[buf.index(0x7E) + 1:]
            req, escaped = bytearray(), False
            for b in raw:
                if b == 0x7D:
                    escaped = True
                    continue
                req.append(b ^ 0x20 if escaped else b)
                escaped = False
            if len(req) > 2 and crc16(req[:-2]) == struct.unpack_from('<H', req, len(req) - 2)[0]:
                os.write(master, frame(phone.answer(bytes(req[:-2]))))


if __name__ == '__main__':
    main()
