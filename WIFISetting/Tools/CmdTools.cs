/*
 * Builds the frames sent to the WiFi module: 0x68, device address, function code, sub-code, data
 * length, the data from byte 5, a CRC-16 (CRCLSBFirst) over everything before it, and 0x16.
 * Queries go under FC.COM with no data; writes go under FC.UARTPAR and carry their fields at the
 * same offsets as the matching query reply.
 */
using System.Net;
using System.Text;
using WIFISetting.Model;
using ZensaTec;

namespace WIFISetting.Tools
{
    /// <summary>Function codes (byte 2). A reply with bit 7 set is an error answer.</summary>
    public enum FC : byte
    {
        COM = 0x23,
        UARTPAR = 0x24,
    }

    /// <summary>Sub-function codes (byte 3): the setting group.</summary>
    public enum SFC : byte
    {
        COM_SADDR = 0x5F,
        COM_ACCESSMETHOD = 0x60,
        COM_SSIDPSW = 0x61,
        COM_SERVICE = 0x62,
        COM_IMEI = 0x63,
        COM_ISAUTO = 0x64,
        COM_ISLOCKED = 0x65,
    }

    public static class CmdTools
    {
        public static byte[] BuildFrame(FC fc, SFC sfc, byte[] data)
        {
            var frame = new byte[data.Length + 8];
            frame[0] = 0x68;
            frame[1] = (byte)ConfigHelper.DeviceAddress;
            frame[2] = (byte)fc;
            frame[3] = (byte)sfc;
            frame[4] = (byte)data.Length;
            data.CopyTo(frame, 5);
            CRCLSBFirst.ComputeBytes(frame, 0, data.Length + 5, !ConfigHelper.SerialIsBigCrc).CopyTo(frame, data.Length + 5);
            frame[frame.Length - 1] = 0x16;
            return frame;
        }

        public static byte[] GetAddress() => BuildFrame(FC.COM, SFC.COM_SADDR, new byte[0]);
        public static byte[] QueryWIFIClientinfo() => BuildFrame(FC.COM, SFC.COM_ACCESSMETHOD, new byte[0]);
        public static byte[] QueryWIFISSID() => BuildFrame(FC.COM, SFC.COM_SSIDPSW, new byte[0]);
        public static byte[] QueryWIFIService() => BuildFrame(FC.COM, SFC.COM_SERVICE, new byte[0]);
        public static byte[] QueryWIFIIMEI() => BuildFrame(FC.COM, SFC.COM_IMEI, new byte[0]);
        public static byte[] QueryWIFIIsAutoUp() => BuildFrame(FC.COM, SFC.COM_ISAUTO, new byte[0]);
        public static byte[] QueryWIFIIsLockParam() => BuildFrame(FC.COM, SFC.COM_ISLOCKED, new byte[0]);

        /// <summary>
        /// Data (offsets from byte 5): 0 access mode, 1 IP flag (0 automatic, 1 manual), 2 run
        /// mode, 3–6 IP, 7–8 port high byte first, 9–10 unused, 11–14 mask, 15–18 gateway. The
        /// modes go out one-based, as the device reports them.
        /// </summary>
        public static byte[] SetWIFIClientMode(WIFIInfoModel info)
        {
            var data = new byte[19];
            data[0] = (byte)(info.AccessMode + 1);
            data[1] = (byte)(info.IsDHCP ? 0 : 1);
            data[2] = (byte)(info.RunMode + 1);
            PutIP(data, 3, info.ClientIP);
            PutPort(data, 7, info.ClientPort);
            PutIP(data, 11, info.ClientSubnetMask);
            PutIP(data, 15, info.ClientGateway);
            return BuildFrame(FC.UARTPAR, SFC.COM_ACCESSMETHOD, data);
        }

        /// <summary>Data: the name in 20 bytes, then the password in 16, padded with zeros.</summary>
        public static byte[] SetWIFISSID(WIFIInfoModel info)
        {
            var data = new byte[36];
            PutText(data, 0, 20, info.SSID);
            PutText(data, 20, 16, info.Password);
            return BuildFrame(FC.UARTPAR, SFC.COM_SSIDPSW, data);
        }

        /// <summary>
        /// Data: 0 address form, then a 4-byte IP (form 0) or a 24-byte domain at 1–24, and the
        /// port, high byte first, at 25–26.
        /// </summary>
        public static byte[] SetWIFIServer(WIFIInfoModel info)
        {
            var data = new byte[27];
            data[0] = (byte)info.ServerIPMode;
            if (info.ServerIPMode == 0)
            {
                PutIP(data, 1, info.ServerIP);
            }
            else
            {
                PutText(data, 1, 24, info.ServerIP);
            }
            PutPort(data, 25, info.ServerPort);
            return BuildFrame(FC.UARTPAR, SFC.COM_SERVICE, data);
        }

        /// <summary>Data: the identifier in 6 bytes.</summary>
        public static byte[] SetIMEI(WIFIInfoModel info)
        {
            var data = new byte[6];
            PutText(data, 0, 6, info.IMEI);
            return BuildFrame(FC.UARTPAR, SFC.COM_IMEI, data);
        }

        /// <summary>Data: 0 for auto report on, 1 for off.</summary>
        public static byte[] SetAutoUP(WIFIInfoModel info)
        {
            return BuildFrame(FC.UARTPAR, SFC.COM_ISAUTO, new[] { (byte)(info.IsAutoUP ? 0 : 1) });
        }

        private static void PutIP(byte[] data, int offset, string ip)
        {
            if (ConvertFuns.IsIPAddress(ip)) IPAddress.Parse(ip).GetAddressBytes().CopyTo(data, offset);
        }

        private static void PutPort(byte[] data, int offset, int port)
        {
            data[offset] = (byte)(port >> 8);
            data[offset + 1] = (byte)port;
        }

        private static void PutText(byte[] data, int offset, int size, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text ?? "");
            Array.Copy(bytes, 0, data, offset, Math.Min(size, bytes.Length));
        }
    }
}
