/*
 * Text checks and conversions for the WiFi module's fields.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace WIFISetting.Tools
{
    public static class ConvertFuns
    {
        private static readonly Regex ipRegex = new Regex(@"^((25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)$");
        private static readonly Regex domainRegex = new Regex(@"^(?=.{1,253}$)([A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?\.)+[A-Za-z]{2,63}$");

        /// <summary>Four dotted numbers 0–255, as 192.168.1.10.</summary>
        public static bool IsIPAddress(string text) => text != null && ipRegex.IsMatch(text);

        /// <summary>A host name of dotted labels ending in a letters-only top level, as example.com.</summary>
        public static bool IsDomain(string text) => text != null && domainRegex.IsMatch(text);

        public static string BytesToIP(ReadOnlySpan<byte> data) => $"{data[0]}.{data[1]}.{data[2]}.{data[3]}";

        /// <summary>The UTF-8 text of a fixed-size field, without its padding (0x00, 0xFF, spaces).</summary>
        public static string TrimByte(ReadOnlySpan<byte> data)
        {
            return Encoding.UTF8.GetString(data.ToArray()).Trim('\0', '\uFFFD', ' ');
        }
    }
}
