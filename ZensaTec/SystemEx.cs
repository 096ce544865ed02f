/*
 * Lists the machine's present serial ports and supplies extension helpers for text, numbers, byte
 * buffers, file names and timestamps. SerialPortSetupAPI walks the COM-port device interfaces
 * through SetupAPI, reads each port's name from the registry and its description from device
 * properties, and returns a name-to-description map. SystemEx.GetComPorts turns that map into a
 * list sorted by ComId, and falls back to SerialPort.GetPortNames if the SetupAPI path throws.
 * Most SystemEx conversions catch their own failures and return 0, -1, false or an empty string
 * instead of throwing. UTC converts between Unix seconds or milliseconds and second counts since
 * 2000-01-01.
 */
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.IO.Ports;
using System.IO;
using System.Runtime.Versioning;

namespace ZensaTec
{
    /// <summary>
    /// Wraps the SetupAPI calls needed to list present COM ports. GetSerialPortsWithDetails is its
    /// only public entry point, and it owns and releases the device-information list handle.
    /// </summary>
    public class SerialPortSetupAPI
    {
        [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr SetupDiGetClassDevs(
               ref Guid ClassGuid, IntPtr Enumerator, IntPtr hWndParent, uint Flags);

        [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool SetupDiEnumDeviceInfo(
            IntPtr DeviceInfoSet, uint MemberIndex, ref SP_DEVINFO_DATA DeviceInfoData);

        [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool SetupDiGetDeviceRegistryProperty(
            IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData,
            uint Property, out uint PropertyRegDataType, StringBuilder PropertyBuffer,
            uint PropertyBufferSize, IntPtr RequiredSize);

        [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool SetupDiGetDeviceInstanceId(
            IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData,
            StringBuilder DeviceInstanceId, uint DeviceInstanceIdSize, IntPtr RequiredSize);

        [DllImport("setupapi.dll")]
        private static extern bool SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

        /// <summary>
        /// Restricts the enumeration to devices that are currently attached.
        /// </summary>
        private const uint DIGCF_PRESENT = 0x00000002;
        /// <summary>
        /// Makes SetupDiGetClassDevs read the GUID as a device interface class rather than a setup
        /// class.
        /// </summary>
        private const uint DIGCF_DEVICEINTERFACE = 0x00000010;


        /// <summary>
        /// The interface class GUID under which Windows registers COM ports.
        /// </summary>
        private static readonly Guid GUID_DEVINTERFACE_COMPORT = new Guid("{86E0D1E0-8089-11D0-9CE4-08003E301F73}");
        /// <summary>
        /// Property code for the driver's device description, the first choice for a port's
        /// description.
        /// </summary>
        private const uint SPDRP_DEVICEDESC = 0x00000000;

        /// <summary>
        /// Property code for the friendly name, used only when the device description is blank.
        /// </summary>
        private const uint SPDRP_FRIENDLYNAME = 0x0000000C;

        /// <summary>
        /// Managed mirror of the native SP_DEVINFO_DATA. Its field order and types must match the
        /// native layout, and cbSize must hold the struct size before the first enumeration call.
        /// </summary>
        private struct SP_DEVINFO_DATA
        {
            public int cbSize;
            public Guid ClassGuid;
            public int DevInst;
            public IntPtr Reserved;
        }

        /// <summary>
        /// Returns a map from port name to description, for example "COM3" mapped to a USB serial
        /// device's description. Devices with no instance ID or no registry PortName are skipped. A
        /// port name seen twice keeps the later device's description. If the device list cannot be
        /// opened, the result is empty.
        /// </summary>
        public static Dictionary<string, string> GetSerialPortsWithDetails()
        {
            var ports = new Dictionary<string, string>();
            IntPtr hDevInfo = IntPtr.Zero;

            try
            {

                // The P/Invoke takes the GUID by ref, and a static readonly field cannot be passed
                // that way, so a local copy is used.
                var gg = GUID_DEVINTERFACE_COMPORT;
                hDevInfo = SetupDiGetClassDevs(
                    ref gg,
                    IntPtr.Zero, IntPtr.Zero, DIGCF_PRESENT | DIGCF_DEVICEINTERFACE);

                // A zero handle means no list was opened, so there is nothing to enumerate or
                // release.
                if (hDevInfo == IntPtr.Zero)
                    return ports;

                var devInfoData = new SP_DEVINFO_DATA();
                // SetupAPI rejects the call unless cbSize equals the marshalled struct size.
                devInfoData.cbSize = Marshal.SizeOf(typeof(SP_DEVINFO_DATA));
                uint memberIndex = 0;

                // SetupDiEnumDeviceInfo returns false once memberIndex passes the last device,
                // which ends the loop. Every path through the body, including both skips, must
                // increment memberIndex, or the same device is read forever.
                while (SetupDiEnumDeviceInfo(hDevInfo, memberIndex, ref devInfoData))
                {
                    string instanceId = GetDeviceInstanceId(hDevInfo, devInfoData);
                    if (string.IsNullOrEmpty(instanceId))
                    {
                        memberIndex++;
                        continue;
                    }

                    // 方法1：直接从注册表获取
                    string portName = GetPortNameFromRegistry(instanceId);
                    if (string.IsNullOrEmpty(portName))
                    {
                        memberIndex++;
                        continue;
                    }

                    // 获取设备描述
                    string description = GetDeviceProperty(
                        hDevInfo, devInfoData, SPDRP_DEVICEDESC);

                    // IsNullEx treats whitespace-only text as blank too, so a description of
                    // spaces also falls back to the friendly name.
                    if (SystemEx.IsNullEx(description))
                    {
                        description = GetDeviceProperty(
                        hDevInfo, devInfoData, SPDRP_FRIENDLYNAME);
                    }


                    ports[portName] = description ?? portName;

                    memberIndex++;
                }
            }
            finally
            {
                // Runs on both the early-exit and the normal path, so an opened list is always
                // destroyed once.
                if (hDevInfo != IntPtr.Zero)
                    SetupDiDestroyDeviceInfoList(hDevInfo);
            }

            return ports;
        }

        /// <summary>
        /// Reads one string device property into a 256-character buffer. The result is trimmed, and
        /// any failure yields an empty string rather than null.
        /// </summary>
        private static string GetDeviceProperty(
            IntPtr deviceInfoSet, SP_DEVINFO_DATA deviceInfoData, uint propertyId)
        {
            StringBuilder propertyBuffer = new StringBuilder(256);

            bool success = SetupDiGetDeviceRegistryProperty(
                deviceInfoSet,
                ref deviceInfoData,
                propertyId,
                out uint propertyRegDataType,
                propertyBuffer,
                (uint)propertyBuffer.Capacity,
                IntPtr.Zero);

            return success ? propertyBuffer.ToString().Trim() : string.Empty;
        }
        /// <summary>
        /// Returns the device instance ID, which GetPortNameFromRegistry uses to build the device's
        /// Enum key path. A failed call yields an empty string, and the caller skips that device.
        /// </summary>
        private static string GetDeviceInstanceId(
            IntPtr deviceInfoSet, SP_DEVINFO_DATA deviceInfoData)
        {
            StringBuilder instanceId = new StringBuilder(512);
            bool success = SetupDiGetDeviceInstanceId(
                deviceInfoSet,
                ref deviceInfoData,
                instanceId,
                (uint)instanceId.Capacity,
                IntPtr.Zero);

            return success ? instanceId.ToString().Trim() : string.Empty;
        }
        /// <summary>
        /// Reads the PortName value from the device's "Device Parameters" key under HKLM. Returns
        /// null if the key or value is missing, or if any exception is thrown, including access
        /// errors.
        /// </summary>
        [SupportedOSPlatform("windows")]
        private static string GetPortNameFromRegistry(string instanceId)
        {
            try
            {
                // 构建设备注册表路径
                string registryPath = $@"SYSTEM\CurrentControlSet\Enum\{instanceId}\Device Parameters";

                // 打开注册表键
                using var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registryPath);
                if (key != null)
                {
                    object value = key.GetValue("PortName");
                    if (value != null)
                    {
                        return value.ToString();
                    }
                }
            }
            catch
            {
                // 忽略访问错误
            }

            return null;
        }
    }

    /// <summary>
    /// Extension helpers whose conversions mostly return a default value on bad input instead of
    /// throwing.
    /// </summary>
    public static class SystemEx
    {
        /// <summary>
        /// Cached once because TrimFileName checks every character against it.
        /// </summary>
        private static readonly char[] InvalidChars = Path.GetInvalidFileNameChars();

        /// <summary>
        /// Converts to Unix milliseconds. DateTimeOffset treats Local and Unspecified values as
        /// local time, UtcDateTime.Ticks / 10000 gives milliseconds since 0001-01-01, and
        /// subtracting 62135596800000 (the milliseconds from 0001-01-01 to 1970-01-01) shifts that
        /// to the Unix epoch. For example, 1970-01-01 00:00 UTC gives 0.
        /// </summary>
        public static long GetTotalMilliseconds(this in DateTime dt)
        {
            return (new DateTimeOffset(dt)).UtcDateTime.Ticks / TimeSpan.TicksPerMillisecond - 62135596800000;
        }


        /// <summary>
        /// A missing value or any year up to 1900 counts as empty, so default(DateTime), whose year
        /// is 1, is empty.
        /// </summary>
        public static bool IsNullEx(this DateTime? dt)
        {
            if (dt.HasValue)
            {
                return dt?.Year <= 1900;
            }
            return true;
        }

        public static bool IsNullEx(this DateTime dt)
        {
            return dt.Year <= 1900;
        }
        /// <summary>
        /// Null, empty and whitespace-only strings all count as empty.
        /// </summary>
        public static bool IsNullEx(this string str)
        {
            return str == null || (string.IsNullOrEmpty(str) || string.IsNullOrWhiteSpace(str));
        }

        public static bool IsNotNullEx(this string str)
        {
            return !IsNullEx(str);
        }

        /// <summary>
        /// Keeps at most len characters. Blank input, including whitespace-only, becomes an empty
        /// string.
        /// </summary>
        public static string SubLeft(this string str, int len)
        {
            if (str.IsNullEx()) return string.Empty;
            if (str.Length > len) return str.Substring(0, len);
            return str;
        }

        /// <summary>
        /// len counts UTF-8 bytes, not characters. For example, "héllo" is 6 bytes, so len 2 keeps
        /// the bytes of 'h' plus the first byte of 'é'. Decoding that partial character yields a
        /// replacement character.
        /// </summary>
        public static string SubLeftUtf8(this string str, int len)
        {
            if (str.IsNullEx()) return string.Empty;
            var newByteData = Encoding.UTF8.GetBytes(str);
            if (len >= newByteData.Length) return str;
            return Encoding.UTF8.GetString(newByteData, 0, len);
        }

        /// <summary>
        /// 字符串值比较（不区分空字符）
        /// </summary>
        public static bool EqualEx(this string str, string val)
        {
            try
            {
                string str1 = string.IsNullOrEmpty(str) || string.IsNullOrWhiteSpace(str) ? string.Empty : str;
                string str2 = string.IsNullOrEmpty(val) || string.IsNullOrWhiteSpace(val) ? string.Empty : val;
                return str1.Equals(str2);
            }
            catch
            {
                return false;
            }
        }

        #region short

        /// <summary>
        /// All float, decimal and double converters below round up with Math.Ceiling before
        /// converting, so 2.1 becomes 3 and -2.9 becomes -2. Out-of-range values and NaN make
        /// Convert throw, and the catch returns 0.
        /// </summary>
        public static short ToInt16(this float douVal)
        {
            try
            {
                return Convert.ToInt16(Math.Ceiling(douVal));
            }
            catch
            {
                return 0;
            }
        }

        public static ushort ToUInt16(this float douVal)
        {
            try
            {
                return Convert.ToUInt16(Math.Ceiling(douVal));
            }
            catch
            {
                return 0;
            }
        }

        #endregion

        #region int

        public static int ToInt32(this float douVal)
        {
            try
            {
                return Convert.ToInt32(Math.Ceiling(douVal));
            }
            catch
            {
                return 0;
            }
        }

        public static long ToInt64(this float douVal)
        {
            try
            {
                return Convert.ToInt64(Math.Ceiling(douVal));
            }
            catch
            {
                return 0;
            }
        }

        #endregion

        #region int

        public static ushort ToUInt16(this decimal douVal)
        {
            try
            {
                return Convert.ToUInt16(Math.Ceiling(douVal));
            }
            catch
            {
                return 0;
            }
        }

        public static short ToInt16(this decimal douVal)
        {
            try
            {
                return Convert.ToInt16(Math.Ceiling(douVal));
            }
            catch
            {
                return 0;
            }
        }

        public static int ToInt32(this decimal douVal)
        {
            try
            {
                return Convert.ToInt32(Math.Ceiling(douVal));
            }
            catch
            {
                return 0;
            }
        }

        public static long ToInt64(this decimal douVal)
        {
            try
            {
                return Convert.ToInt64(Math.Ceiling(douVal));
            }
            catch
            {
                return 0;
            }
        }

        #endregion

        #region int

        public static ushort ToUInt16(this double douVal)
        {
            try
            {
                return Convert.ToUInt16(Math.Ceiling(douVal));
            }
            catch
            {
                return 0;
            }
        }

        public static short ToInt16(this double douVal)
        {
            try
            {
                return Convert.ToInt16(Math.Ceiling(douVal));
            }
            catch
            {
                return 0;
            }
        }

        public static int ToInt32(this double douVal)
        {
            try
            {
                return Convert.ToInt32(Math.Ceiling(douVal));
            }
            catch
            {
                return 0;
            }
        }

        public static long ToInt64(this double douVal)
        {
            try
            {
                return Convert.ToInt64(Math.Ceiling(douVal));
            }
            catch
            {
                return 0;
            }
        }
        public static ulong ToUInt64(this double douVal)
        {
            try
            {
                return Convert.ToUInt64(Math.Ceiling(douVal));
            }
            catch
            {
                return 0;
            }
        }

        public static uint ToUInt(this double douVal)
        {
            try
            {
                return Convert.ToUInt32(Math.Ceiling(douVal));
            }
            catch
            {
                return 0;
            }
        }

        public static uint ToUInt(this decimal douVal)
        {
            try
            {
                return Convert.ToUInt32(Math.Ceiling(douVal));
            }
            catch
            {
                return 0;
            }
        }
        public static uint ToUInt(this float douVal)
        {
            try
            {
                return Convert.ToUInt32(Math.Ceiling(douVal));
            }
            catch
            {
                return 0;
            }
        }

        public static int ToInt(this decimal decVal)
        {
            try
            {
                return Convert.ToInt32(Math.Ceiling(decVal));
            }
            catch
            {
                return 0;
            }
        }

        #endregion

        #region string trim
        /// <summary>
        /// 字母 數字 橫線 底線 點
        /// </summary>
        public static string TrimGasName(this string str)
        {
            try
            {
                return Regex.Replace(str, "[^a-zA-Z0-9\\-_.]", "");
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns cusName when it has non-blank text, otherwise the original str unchanged.
        /// </summary>
        public static string ToGasNameCus(this string str, string cusName)
        {
            try
            {
                if (cusName.IsNotNullEx())
                {
                    return cusName ?? string.Empty;
                }
                return str;
            }
            catch
            {
                return str;
            }
        }

        /// <summary>
        /// char.IsDigit accepts any Unicode decimal digit, not just ASCII 0-9.
        /// </summary>
        public static string TrimNumber(this string str)
        {
            if (str.IsNullEx())
            {
                return string.Empty;
            }

            return new string(str.Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// Keeps Unicode letters and digits and drops everything else, including spaces and
        /// punctuation.
        /// </summary>
        public static string TrimNumberWord(this string str)
        {
            if (str.IsNullEx())
            {
                return string.Empty;
            }
            return new string(str.Where(c => char.IsLetterOrDigit(c)).ToArray());
        }

        /// <summary>
        /// Unlike the IsNullEx-based helpers, a whitespace-only string is trimmed to empty here
        /// rather than rejected up front.
        /// </summary>
        public static string TrimEmpty(this string str)
        {
            if (!string.IsNullOrEmpty(str))
            {
                return str.Trim();
            }
            return string.Empty;
        }

        /// <summary>
        /// 檔名處理
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string TrimFileName(this string str)
        {
            if (str.IsNullEx())
            {
                return string.Empty;
            }

            var cleanedString = new string(str
                .Select(c => InvalidChars.Contains(c) ? '-' : c)
                .ToArray());

            return cleanedString.Trim('.',' ');
        }
        #endregion

        /// <summary>
        /// Null gives an empty string. Otherwise the object's ToString result is trimmed, and an
        /// exception thrown by ToString also gives an empty string.
        /// </summary>
        public static string ToStr(this object obj)
        {
            try
            {
                if (obj!=null)
                    return obj.ToString()!.Trim();
            }
            catch
            {
                return "";
            }
            return "";
        }
        #region string to value

        /// <summary>
        /// Anything that does not parse as a 0-255 integer, such as "256" or "1.5", gives 0.
        /// </summary>
        public static byte ToByte(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }

            return byte.TryParse(str, out byte result) ? result : (byte)0;
        }

        /// <summary>
        /// Parses as a double in the current culture, then rounds up. So "2.5" gives 3, "-2.5"
        /// gives -2, and unparsable text gives 0.
        /// </summary>
        public static int ToInt(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }
            return double.TryParse(str, out double result) ? result.ToInt32() : 0;
        }

        /// <summary>
        /// Same double-then-ceiling path as ToInt. Negative or too-large results make the
        /// conversion fail, which gives 0.
        /// </summary>
        public static uint ToUInt(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }
            return double.TryParse(str, out double result) ? result.ToUInt() : 0;
        }

        /// <summary>
        /// Integer text only. "2.5" fails to parse and gives 0, unlike ToInt.
        /// </summary>
        public static long ToLong(this string str)
        {
            return long.TryParse(str, out long result) ? result : 0;
        }

        public static short ToInt16(this string str)
        {
            short result = 0;
            try
            {
                if (string.IsNullOrEmpty(str)) return 0;
                // Returns from inside the try, so an exception is passed to NLogHelper.Error and
                // then result, still 0, is returned.
                if (str.IndexOf('.') >= 0) return (short)str.ToDouble();
                short.TryParse(str, out result);
            }
            catch (Exception e)
            {

                NLogHelper.Error(e);
            }

            return result;
        }

        /// <summary>
        /// Same split as ToInt16 but with no try block. "3.9" truncates to 3, and unparsable text
        /// gives 0.
        /// </summary>
        public static ushort ToUInt16(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }
            if (str.IndexOf('.') >= 0) return (ushort)str.ToDouble();
            ushort.TryParse(str, out ushort result);
            return result;
        }

        /// <summary>
        /// Text containing '.' is parsed as a double and then narrowed to float. Other text uses
        /// float.TryParse and gives 0 on failure.
        /// </summary>
        public static float ToSingle(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return 0f;
            }
            if (str.IndexOf('.') >= 0) return (float)str.ToDouble();
            float.TryParse(str, out float result);
            return result;
        }

        /// <summary>
        /// Unparsable or null text gives 0.
        /// </summary>
        public static double ToDouble(this string str)
        {
            double.TryParse(str, out double result);
            return result;
        }

        public static double ToDouble(this decimal data)
        {
            return Convert.ToDouble(data);
        }

        /// <summary>
        /// Values beyond about ±7.9228e28 fall outside decimal's range. Instead of letting Convert
        /// throw, they are clamped to the largest-magnitude decimal, which has all 96 mantissa bits
        /// set and scale 0.
        /// </summary>
        public static decimal ToDecimal(this double data)
        {
            if (data > 7.922816251426434E+28)
            {
                return new decimal(-1, -1, -1, false, 0);
            }

            if (data < -7.922816251426434E+28)
            {
                return new decimal(-1, -1, -1, isNegative: true, 0);
            }

            return Convert.ToDecimal(data);
        }

        /// <summary>
        /// Parses in the current culture. Failure or null gives 0.
        /// </summary>
        public static decimal ToDecimal(this string str)
        {
            decimal.TryParse(str, out decimal result);
            return result;
        }

        /// <summary>
        /// Failure gives DateTime.MinValue, which IsNullEx treats as empty.
        /// </summary>
        public static DateTime ToDateTime(this string str)
        {
            DateTime.TryParse(str, out DateTime result);
            return result;
        }

        /// <summary>
        /// Unparsable input gives "0001-01-01", because ToDateTime falls back to DateTime.MinValue.
        /// </summary>
        public static string ToDate(this string str)
        {
            return str.ToDateTime().ToString("yyyy-MM-dd");
        }

        public static string ToTime(this string str)
        {
            return str.ToDateTime().ToString("HH:mm:ss");
        }

        public static string ToStringLong(this DateTime str)
        {
            return str.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static bool IsNumberic(this string oText)
        {
            try
            {
                if (oText == null || oText.Equals("∞")) return false;
                Convert.ToDouble(oText);
                return true;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Convert.ToBoolean accepts only "True" or "False" in any casing, with surrounding
        /// whitespace allowed. Null gives false, and text such as "1" throws and gives false.
        /// </summary>
        public static bool ToBool(this string oText)
        {
            try
            {
              return  Convert.ToBoolean(oText);
            }
            catch
            {
                return false;
            }
        }

        public static bool IsIpAddress(this string ip)
        {
            if (string.IsNullOrEmpty(ip))
            {
                return false;
            }
            ip = ip.Trim();
            string pattern = @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$";
            return System.Text.RegularExpressions.Regex.IsMatch(ip, pattern);
        }

        #endregion

        /// <summary>
        /// Returns an empty string if the range runs past the end of the array. A null array or a
        /// negative offset throws inside the try and also gives an empty string.
        /// </summary>
        public static string ToUTF8(this byte[] data, int offset, int len)
        {
            try
            {
                if (offset + len > data.Length) return string.Empty;
                return Encoding.UTF8.GetString(data, offset, len);
            }
            catch { return string.Empty; }
        }

        /// <summary>
        /// Odd-length input gets a '0' appended, so "ABC" becomes "ABC0" and then {0xAB, 0xC0}.
        /// Non-hex characters or null are not caught, and Convert.FromHexString throws on them.
        /// </summary>
        public static byte[] ToHexBytes(this string hexString)
        {
            if (hexString.Length % 2 > 0) hexString = hexString.PadRight(hexString.Length + 1, '0');
            return Convert.FromHexString(hexString);
        }

        /// <summary>
        /// Signed byte readers return -1 when the buffer is too short or an exception occurs.
        /// Unsigned readers return 0. The overloads without an offset read from offset 0.
        /// </summary>
        public static short ToInt16(this byte[] data, BitEndianType endianType)
        {
            try
            {
                if (2 > data.Length) return -1;
                return data.ToInt16(0, endianType);
            }
            catch
            {
                return -1;
            }
        }

        public static short ToInt16(this byte[] data, int offset, BitEndianType endianType)
        {
            try
            {
                // Guards the read so that the two bytes from offset must lie inside the array. For
                // example, offset 3 in a 4-byte array returns -1.
                if (offset + 2 > data.Length) return -1;
                // endianType chooses the converter, which decides the byte order of the value
                // read.
                return BitConverterFENREREN.GetBitConverter(endianType).ToInt16(data, offset);
            }
            catch
            {
                return -1;
            }
        }

        public static ushort ToUInt16(this byte[] data, BitEndianType endianType)
        {
            try
            {
                if (2 > data.Length) return 0;
                return data.ToUInt16(0, endianType);
            }
            catch
            {
                return 0;
            }
        }

        public static ushort ToUInt16(this byte[] data, int offset, BitEndianType endianType)
        {
            try
            {
                if (offset + 2 > data.Length) return 0;
                return BitConverterFENREREN.GetBitConverter(endianType).ToUInt16(data, offset);
            }
            catch
            {
                return 0;
            }
        }



        public static int ToInt32(this byte[] data, int offset, BitEndianType endianType)
        {
            try
            {
                if (offset + 4 > data.Length) return -1;
                return BitConverterFENREREN.GetBitConverter(endianType).ToInt32(data, offset);
            }
            catch
            {
                return -1;
            }
        }
        public static int ToInt32(this byte[] data, BitEndianType endianType)
        {
            try
            {
                if (4 > data.Length) return -1;
                return data.ToInt32(0, endianType);
            }
            catch
            {
                return -1;
            }
        }

        public static uint ToUInt32(this byte[] data, BitEndianType endianType)
        {
            try
            {
                if (4 > data.Length) return 0;
                return data.ToUInt32(0, endianType);
            }
            catch
            {
                return 0;
            }
        }
        public static uint ToUInt32(this byte[] data, int offset, BitEndianType endianType)
        {
            try
            {
                if (offset + 4 > data.Length) return 0;
                return BitConverterFENREREN.GetBitConverter(endianType).ToUInt32(data, offset);
            }
            catch
            {
                return 0;
            }
        }

        public static long ToInt64(this byte[] data, BitEndianType endianType)
        {
            try
            {
                if (8 > data.Length) return -1;
                return data.ToInt64(0, endianType);
            }
            catch
            {
                return -1;
            }
        }

        public static long ToInt64(this byte[] data, int offset, BitEndianType endianType)
        {
            try
            {
                if (offset + 8 > data.Length) return -1;
                return BitConverterFENREREN.GetBitConverter(endianType).ToInt64(data, offset);
            }
            catch
            {
                return -1;
            }
        }

        public static ulong ToUInt64(this byte[] data, BitEndianType endianType)
        {
            try
            {
                if (8 > data.Length) return 0;
                return data.ToUInt64(0, endianType);
            }
            catch
            {
                return 0;
            }
        }

        public static ulong ToUInt64(this byte[] data, int offset, BitEndianType endianType)
        {
            try
            {
                if (offset + 8 > data.Length) return 0;
                return BitConverterFENREREN.GetBitConverter(endianType).ToUInt64(data, offset);
            }
            catch
            {
                return 0;
            }
        }

        public static double ToDouble(this byte[] data, BitEndianType endianType)
        {
            try
            {
                if (8 > data.Length) return 0;
                return data.ToDouble(0, endianType);
            }
            catch { return 0; }
        }

        public static double ToDouble(this byte[] data, int offset, BitEndianType endianType)
        {
            try
            {
                if (offset + 8 > data.Length)
                    return 0;
                return BitConverterFENREREN.GetBitConverter(endianType).ToDouble(data, offset);
            }
            catch { return 0; }
        }

        /// <summary>
        /// Reads 16 bytes from offset 0. A shorter buffer or an exception gives decimal.Zero.
        /// </summary>
        public static decimal ToDecimal(this byte[] data, BitEndianType endianType)
        {
            try
            {
                if (16 > data.Length) return decimal.Zero;
                return BitConverterFENREREN.GetBitConverter(endianType).ToDecimal(data, 0);
            }
            catch { return decimal.Zero; }
        }


        public static decimal ToDecimal(this byte[] data, int offset, BitEndianType endianType)
        {
            try
            {
                if (offset + 16 > data.Length) return decimal.Zero;
                return BitConverterFENREREN.GetBitConverter(endianType).ToDecimal(data, offset);
            }
            catch { return decimal.Zero; }
        }

        /// <summary>
        /// 保留十六进制字符，长度补齐为偶数
        /// </summary>
        public static string TrimToHex(this string data)
        {
            try
            {
                if (data.IsNullEx()) return string.Empty;

                var retStr = new string(data.Where(c => c.IsHexChar()).ToArray());
                if (retStr.Length % 2 != 0) retStr += '0';
                return retStr;
            }
            catch { return string.Empty; }
        }

        /// <summary>
        /// Only ASCII hex digits count. Full-width digits and other Unicode digits do not.
        /// </summary>
        public static bool IsHexChar(this char c)
        {
            return (c >= '0' && c <= '9') || // 数字
                   (c >= 'A' && c <= 'F') || // 大写字母 A-F
                   (c >= 'a' && c <= 'f');   // 小写字母 a-f
        }

        /// <summary>
        /// Searches srcByteArray[offset .. offset+length) for subByteArray. On a match it returns
        /// the index of the match's last byte, not its first. For example, in {1,2,3,4} with sub
        /// {2,3}, offset 0 and length 4, the result is 2.
        /// </summary>
        public static int ArrayIndexOf(this byte[] srcByteArray, int offset, int length, byte[] subByteArray)
        {
            return ArrayIndexOf(new ReadOnlySpan<byte>(srcByteArray), offset, length, subByteArray);
        }
        public static int ArrayIndexOf(this ReadOnlySpan<byte> srcByteArray, int offset, int length, byte[] subByteArray)
        {
            // A window shorter than the pattern cannot contain it, so the scan is skipped.
            if (length < subByteArray.Length)
            {
                return -1;
            }

            if (subByteArray == null || subByteArray.Length == 0)
            {
                // An empty pattern matches immediately at offset.
                return offset; // 子数组为空时默认返回起始位置
            }

            int subArrayIndex = 0;

            // The loop indexes the span directly. If offset + length runs past the span, reading a
            // byte throws IndexOutOfRangeException, which is not caught.
            for (int index = offset; index < length + offset; index++)
            {
                // 检查当前字节是否匹配
                if (srcByteArray[index] == subByteArray[subArrayIndex])
                {
                    subArrayIndex++;
                }
                else
                {
                    // 如果匹配失败，回到这次部分匹配起点的下一个字节，重置子数组索引
                    index -= Math.Max(subArrayIndex - 1, 0);
                    subArrayIndex = 0;

                    // 如果当前字节仍然匹配起始字节，重新开始匹配
                    if (srcByteArray[index] == subByteArray[subArrayIndex])
                    {
                        subArrayIndex++;
                    }
                }

                // 如果子数组完全匹配
                if (subArrayIndex == subByteArray.Length)
                {
                    // index is the position of the final matched byte. Subtract
                    // subByteArray.Length - 1 to get the start of the match.
                    return index;
                }
            }

            return -1; // 未找到匹配
        }

        /// <summary>
        /// Writes text at a fixed console row and column, then puts the cursor back. The finally
        /// block restores the saved cursor position even if clearing or writing throws.
        /// </summary>
        public static void WriteEcho(int row, int col, string text)
        {
            // 備份目前游標位置
            int oldLeft = Console.CursorLeft;
            int oldTop = Console.CursorTop;

            try
            {
                // 強制移動游標到目標位置並清除該行
                Console.SetCursorPosition(col, row);
                // Blanks the target line from col to the row's last column but one before writing,
                // so leftovers from a longer earlier text do not remain visible and the blanks
                // neither wrap into the next row nor scroll the buffer on the last one.
                Console.Write(new string(' ', Console.BufferWidth - col - 1)); // 擦掉整行

                // 重新定位並寫入
                Console.SetCursorPosition(col, row);
                Console.Write(text);
            }
            finally
            {
                // 恢復原始游標位置
                Console.SetCursorPosition(oldLeft, oldTop);
            }
        }

        /// <summary>
        /// Sleeps in 60 ms steps until the seconds run out, so the total rounds up to a multiple of
        /// 60 ms. For example, 0.1 takes two steps, 120 ms. Zero or negative input returns at once.
        /// </summary>
        public static void SleepEx(double sec)
        {
            for (; sec > 0;)
            {
                sec = sec - 0.06;
                Thread.Sleep(60);
            }
        }

        /// <summary>
        /// Builds the port list from the SetupAPI map and drops entries whose ComId is negative. If
        /// that path throws, the exception goes to NLogHelper.Error and the plain port names from
        /// SerialPort.GetPortNames are used with empty descriptions and no ComId filter. Both paths
        /// are sorted by ComId.
        /// </summary>
        public static List<SerialPortBind> GetComPorts()
        {
            var retList = new List<SerialPortBind>();
            try
            {
                foreach (var port in SerialPortSetupAPI.GetSerialPortsWithDetails())
                {
                    var p = new SerialPortBind(port.Key, port.Value);
                    if (p.ComId >= 0)
                    {
                        retList.Add(p);
                    }
                }
            }
            catch (Exception ex)
            {

                NLogHelper.Error(ex);
                foreach (var p in SerialPort.GetPortNames())
                {
                    retList.Add(new SerialPortBind(p, string.Empty));
                }
            }
            return retList.OrderBy(p => p.ComId).ToList();
        }

    }

    /// <summary>
    /// Converts between DateTime, Unix time and second counts since 2000-01-01. 946684800 is the
    /// number of seconds from 1970-01-01 to 2000-01-01 UTC.
    /// </summary>
    public class UTC
    {
        public static DateTime Time => DateTime.UtcNow;
        /// <summary>
        /// Current Unix time in whole seconds. TickMill gives it in milliseconds.
        /// </summary>
        public static long Tick => new DateTimeOffset(DateTime.UtcNow).ToUnixTimeSeconds();
        public static long TickMill => new DateTimeOffset(DateTime.UtcNow).ToUnixTimeMilliseconds();
        /// <summary>
        /// Subtracts a 1970-01-01 value of unspecified kind, so data's Kind is ignored and the
        /// value is read as if already UTC. Fractions round up, so 1.2 seconds gives 2.
        /// </summary>
        public static long TickUTC(DateTime data)
        {
            return ((data - new DateTime(1970, 1, 1)).TotalSeconds).ToInt64();
        }
        /// <summary>
        /// The result has DateTimeKind.Unspecified, although it represents UTC.
        /// </summary>
        public static DateTime UTCTimeS(long data)
        {
            return new DateTime(1970, 1, 1).AddSeconds(data);

        }
        public static DateTime UTCTimeMs(long sec)
        {
            return new DateTime(1970, 1, 1).AddMilliseconds(sec);
        }
        /// <summary>
        /// Turns seconds since 2000-01-01 UTC into Unix seconds. For example, 0 gives 946684800.
        /// </summary>
        public static long TickSecBy2000(int data)
        {
            return 946684800 + data;
        }
        public static long TickMillBy2000(int data)
        {
            // The L suffix keeps the arithmetic in long. In int, 946684800 * 1000 would overflow.
            return (946684800L + data) * 1000;
        }
        /// <summary>
        /// 2000-1-1 -> unix 
        /// </summary>
        public static long TickBy2000(int data, double offsetHour)
        {
            return 946684800 - (offsetHour * 60 * 60).ToInt32() + data;
        }

        /// <summary>
        /// The result carries the UTC instant with DateTimeKind.Unspecified, as in UTCTimeS.
        /// </summary>
        public static DateTime DateBy2000(int data, double offsetHour)
        {
            return new DateTime(1970, 1, 1).AddSeconds(TickBy2000(data, offsetHour));
        }
        /// <summary>
        /// unix --> 2000-1-1
        /// </summary>
        public static long TickTo2000(long data)
        {
            return data - 946684800;
        }
        /// <summary>
        /// Inverse of TickBy2000: the offset that TickBy2000 subtracts is added back.
        /// </summary>
        public static long TickTo2000(long data, double offsetHour)
        {
            return data - 946684800 + (offsetHour * 60 * 60).ToInt32();
        }
    }
}
