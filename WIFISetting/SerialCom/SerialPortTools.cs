/*
 * The one serial port of the program. Open starts a reader thread that gathers whole frames
 * (0x68, address, function code, sub-code, length, data, CRC-16, 0x16) from the bytes received
 * and hands each to the callback as an Rx message. Bytes before a frame start are skipped; a frame
 * with a bad end byte or CRC is dropped and reported as an error. Failures to open, read or
 * write reach the callback as Error messages.
 */
using System.IO.Ports;
using ZensaTec;

namespace WIFISetting.SerialCom
{
    public class SerialPortTools
    {
        public static SerialPortTools Instance { get; } = new SerialPortTools();

        private SerialPort port;
        private Thread reader;
        private Action<EventMessage> callback;
        private readonly List<byte> buffer = new List<byte>();

        public bool isOpen => port != null && port.IsOpen;

        public void Open(string portName, int baudRate, Action<EventMessage> callback)
        {
            Close();
            this.callback = callback;
            try
            {
                port = new SerialPort(portName, baudRate, Parity.None, 8, StopBits.One) { ReadTimeout = 100 };
                port.Open();
                buffer.Clear();
                reader = new Thread(ReadLoop) { IsBackground = true, Name = "SerialPortTools" };
                reader.Start(port);
            }
            catch (Exception ex)
            {
                NLogHelper.Error(ex);
                port = null;
                Report(EventCode.Error, ex.Message);
            }
        }

        public void WriteToDevice(byte[] data)
        {
            try
            {
                port.Write(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                NLogHelper.Error(ex);
                Report(EventCode.Error, ex.Message);
            }
        }

        public void Close()
        {
            var p = port;
            port = null;
            try
            {
                p?.Close();
            }
            catch (Exception ex)
            {
                NLogHelper.Error(ex);
            }
            if (reader != null && reader != Thread.CurrentThread) reader.Join(1000);
            reader = null;
        }

        private void ReadLoop(object state)
        {
            var sp = (SerialPort)state;
            var chunk = new byte[256];
            while (sp == port && sp.IsOpen)
            {
                int n;
                try
                {
                    n = sp.Read(chunk, 0, chunk.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception ex)
                {
                    if (sp == port)
                    {
                        NLogHelper.Error(ex);
                        Report(EventCode.Error, ex.Message);
                    }
                    break;
                }
                if (ConfigTools.isDebugRx) NLogHelper.Debug("Rx " + BitConverter.ToString(chunk, 0, n));
                Receive(chunk, n);
            }
        }

        /// <summary>Adds received bytes and hands on every whole frame that they complete.</summary>
        public void Receive(byte[] data, int count)
        {
            buffer.AddRange(data.Take(count));
            while (true)
            {
                int start = buffer.IndexOf(0x68);
                if (start < 0)
                {
                    buffer.Clear();
                    return;
                }
                buffer.RemoveRange(0, start);
                if (buffer.Count < 5) return;
                int size = buffer[4] + 8;
                if (buffer.Count < size) return;
                var frame = buffer.GetRange(0, size).ToArray();
                var crc = CRCLSBFirst.ComputeBytes(frame, 0, size - 3, !ConfigHelper.SerialIsBigCrc);
                if (frame[size - 1] != 0x16 || crc[0] != frame[size - 3] || crc[1] != frame[size - 2])
                {
                    // Not a frame after all: skip its start byte and look for the next one.
                    buffer.RemoveAt(0);
                    Report(EventCode.Error, "Bad frame: " + BitConverter.ToString(frame));
                    continue;
                }
                buffer.RemoveRange(0, size);
                callback?.Invoke(new EventMessage { Code = EventCode.Rx, Hex = frame });
            }
        }

        private void Report(EventCode code, string message)
        {
            callback?.Invoke(new EventMessage { Code = code, Message = message });
        }
    }
}
