/*
 * Stand-in for the device's WIFI module, which this machine does not have. It opens a
 * pseudo-terminal, links its far end where the serial port list finds it (/dev/ttyUSB0 unless
 * told otherwise) and answers the window's frames: 0x68, address, function code, sub-code,
 * length, data, CRC-16, 0x16. Each setting group is kept in memory as the data block of its
 * query reply; a write (function code 0x24) of a block of the same size replaces it and is
 * acknowledged with status 0. A frame for another address gets no reply (the address query
 * excepted, which every module answers); a bad CRC, an unknown code, or a sub-code listed in
 * Refused gets an error answer, the function code with bit 7 set.
 */
using System.Runtime.InteropServices;
using System.Text;
using ZensaTec;

namespace WifiDevice
{
    public class Device
    {
        private const byte Query = 0x23, Write = 0x24, Address = 0x5F;

        public byte DeviceAddress { get; set; } = 1;
        /// <summary>True: the CRC goes high byte first.</summary>
        public bool BigCrc { get; set; }
        /// <summary>Sub-codes answered with an error answer.</summary>
        public HashSet<byte> Refused { get; } = new HashSet<byte>();
        public Dictionary<byte, byte[]> Blocks { get; } = new Dictionary<byte, byte[]>
        {
            // access mode 1 (STA), IP manual, run mode 2 (client), IP, port 8080, 2 unused, mask, gateway
            [0x60] = new byte[] { 1, 1, 2, 127, 0, 0, 20, 0x1F, 0x90, 0, 0, 255, 255, 255, 0, 127, 0, 0, 1 },
            [0x61] = Text(20, "office-wifi").Concat(Text(16, "secret12")).ToArray(),
            // IP form, 127.0.0.1, 20 unused, port 9000
            [0x62] = new byte[] { 0, 127, 0, 0, 1 }.Concat(new byte[20]).Concat(new byte[] { 0x23, 0x28 }).ToArray(),
            [0x63] = Text(6, "860001"),
            [0x64] = new byte[] { 0 },
            [0x65] = new byte[] { 0 },
        };

        private int master = -1, slave = -1;
        private string link;
        private Thread thread;
        private volatile bool running;

        public static byte[] Text(int size, string text)
        {
            var data = new byte[size];
            var bytes = Encoding.UTF8.GetBytes(text);
            Array.Copy(bytes, data, Math.Min(size, bytes.Length));
            return data;
        }

        public void Start(string linkPath)
        {
            master = posix_openpt(2 | 0x100); // O_RDWR | O_NOCTTY
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0) throw new IOException("No pseudo-terminal");
            var name = Marshal.PtrToStringAnsi(ptsname(master));
            // The far end stays open here too, so that reads don't fail while the window has the
            // port closed; it is put in raw mode so that no byte is changed on the way.
            slave = open(name, 2 | 0x100);
            var termios = new byte[256];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);
            link = linkPath;
            if (File.Exists(link)) File.Delete(link);
            if (symlink(name, link) != 0) throw new IOException("Cannot link " + link);
            running = true;
            thread = new Thread(Run) { IsBackground = true, Name = "WifiDevice" };
            thread.Start();
        }

        public void Stop()
        {
            running = false;
            thread?.Join(2000);
            if (link != null && File.Exists(link)) File.Delete(link);
            close(slave);
            close(master);
        }

        private void Run()
        {
            var buffer = new List<byte>();
            var chunk = new byte[256];
            var fds = new PollFd[] { new PollFd { fd = master, events = 1 } };
            while (running)
            {
                if (poll(fds, 1, 100) <= 0) continue;
                int n = (int)read(master, chunk, (IntPtr)chunk.Length);
                if (n <= 0) continue;
                buffer.AddRange(chunk.Take(n));
                foreach (var reply in Handle(buffer))
                {
                    write(master, reply, (IntPtr)reply.Length);
                }
            }
        }

        /// <summary>Takes every whole frame out of the buffer and returns the replies to them.</summary>
        public List<byte[]> Handle(List<byte> buffer)
        {
            var replies = new List<byte[]>();
            while (true)
            {
                int start = buffer.IndexOf(0x68);
                if (start < 0) { buffer.Clear(); break; }
                buffer.RemoveRange(0, start);
                if (buffer.Count < 5 || buffer.Count < buffer[4] + 8) break;
                int size = buffer[4] + 8;
                var frame = buffer.GetRange(0, size).ToArray();
                if (frame[size - 1] != 0x16) { buffer.RemoveAt(0); continue; }
                buffer.RemoveRange(0, size);
                var reply = Answer(frame);
                if (reply != null) replies.Add(reply);
            }
            return replies;
        }

        private byte[] Answer(byte[] frame)
        {
            byte fc = frame[2], sfc = frame[3];
            var data = frame.Skip(5).Take(frame[4]).ToArray();
            if (frame[1] != DeviceAddress && !(fc == Query && sfc == Address)) return null;
            var crc = CRCLSBFirst.ComputeBytes(frame, 0, frame.Length - 3, !BigCrc);
            if (crc[0] != frame[frame.Length - 3] || crc[1] != frame[frame.Length - 2]) return Frame((byte)(fc | 0x80), sfc, new byte[] { 1 });
            if (Refused.Contains(sfc)) return Frame((byte)(fc | 0x80), sfc, new byte[] { 3 });
            if (fc == Query && sfc == Address) return Frame(fc, sfc, new[] { DeviceAddress });
            if (!Blocks.TryGetValue(sfc, out var block)) return Frame((byte)(fc | 0x80), sfc, new byte[] { 2 });
            if (fc == Query) return Frame(fc, sfc, block);
            if (fc == Write && sfc != 0x65)
            {
                if (data.Length != block.Length) return Frame(fc, sfc, new byte[] { 1 });
                Blocks[sfc] = data;
                return Frame(fc, sfc, new byte[] { 0 });
            }
            return Frame((byte)(fc | 0x80), sfc, new byte[] { 2 });
        }

        private byte[] Frame(byte fc, byte sfc, byte[] data)
        {
            var frame = new byte[] { 0x68, DeviceAddress, fc, sfc, (byte)data.Length }.Concat(data).ToList();
            frame.AddRange(CRCLSBFirst.ComputeBytes(frame.ToArray(), !BigCrc));
            frame.Add(0x16);
            return frame.ToArray();
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd { public int fd; public short events; public short revents; }

        [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern IntPtr ptsname(int fd);
        [DllImport("libc")] private static extern int open(string path, int flags);
        [DllImport("libc")] private static extern int close(int fd);
        [DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] private static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")] private static extern int symlink(string target, string link);
        [DllImport("libc")] private static extern int poll([In, Out] PollFd[] fds, uint count, int timeout);
        [DllImport("libc")] private static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] private static extern IntPtr write(int fd, byte[] buf, IntPtr count);
    }
}
