/*
 * The form's settings, kept in the program's config file through ZensaTec.ConfigTools, so that
 * each survives a restart.
 */
using ZensaTec;

namespace WIFISetting
{
    /// <summary>
    /// Each property goes to ConfigTools on every get and every set, and this class holds no values
    /// of its own. Numbers and flags are written as their ToString text, so an int of 5 is stored
    /// as "5" and a bool as "True" or "False".
    /// </summary>
    public static class ConfigHelper
    {
        public static string SerialPortName
        {
            get => ConfigTools.GetString("SerialPortName");
            // String properties hand the value straight to SetConfig without ToString, so setting
            // null passes null on to ConfigTools.
            set => ConfigTools.SetConfig("SerialPortName", value);
        }

        public static int SerialBaudRate
        {
            // The getter reads ConfigTools.COMBaudRate rather than a keyed value, while the setter
            // writes the key "COMBaudRate", so the two must stay in step if either is renamed.
            get => ConfigTools.COMBaudRate;
            set => ConfigTools.SetConfig("COMBaudRate", value.ToString());
        }

        public static int SerialProtocolType
        {
            get => ConfigTools.GetInt("SerialProtocolType");
            set => ConfigTools.SetConfig("SerialProtocolType", value.ToString());
        }

        /// <summary>True: the frame's CRC is sent and read high byte first.</summary>
        public static bool SerialIsBigCrc
        {
            // CmdTools.BuildFrame and SerialPortTools.Receive read this on each frame and pass its
            // negation to CRCLSBFirst.ComputeBytes, so a change applies to the next frame built or
            // checked.
            get => ConfigTools.GetBool("SerialIsBigCrc");
            set => ConfigTools.SetConfig("SerialIsBigCrc", value.ToString());
        }

        public static bool SerialisBigVal
        {
            // Passes true as GetBool's default, where SerialIsBigCrc and the other flags pass
            // none.
            get => ConfigTools.GetBool("SerialisBigVal", true);
            set => ConfigTools.SetConfig("SerialisBigVal", value.ToString());
        }

        public static int NLogLevel
        {
            get => ConfigTools.NLogLevel;
            // As with the baud rate, reading goes through ConfigTools.NLogLevel while writing uses
            // the key "NlogLevel", spelled with a lowercase l.
            set => ConfigTools.SetConfig("NlogLevel", value.ToString());
        }

        public static int DeviceAddress
        {
            // Defaults to 1. BuildFrame casts this to a byte for byte 1 of every frame, so only 0
            // to 255 go out as set: 257 would be sent as 1.
            get => ConfigTools.GetInt("DeviceAddress", 1);
            set => ConfigTools.SetConfig("DeviceAddress", value.ToString());
        }

        public static int WIFIAccessMode
        {
            get => ConfigTools.GetInt("WIFIAccessMode", 1);
            set => ConfigTools.SetConfig("WIFIAccessMode", value.ToString());
        }

        public static int WIFIIPIsAuto
        {
            get => ConfigTools.GetInt("WIFIIPIsAuto");
            set => ConfigTools.SetConfig("WIFIIPIsAuto", value.ToString());
        }

        public static int WIFIRunModel
        {
            get => ConfigTools.GetInt("WIFIRunModel", 1);
            set => ConfigTools.SetConfig("WIFIRunModel", value.ToString());
        }

        public static string WIFIIP
        {
            get => ConfigTools.GetString("WIFIIP");
            set => ConfigTools.SetConfig("WIFIIP", value);
        }

        public static int WIFIPort
        {
            get => ConfigTools.GetInt("WIFIPort");
            set => ConfigTools.SetConfig("WIFIPort", value.ToString());
        }

        public static string WIFISubnetMask
        {
            get => ConfigTools.GetString("WIFISubnetMask");
            set => ConfigTools.SetConfig("WIFISubnetMask", value);
        }

        public static string WIFIGateway
        {
            get => ConfigTools.GetString("WIFIGateway");
            set => ConfigTools.SetConfig("WIFIGateway", value);
        }

        public static string WIFISSID
        {
            get => ConfigTools.GetString("WIFISSID");
            set => ConfigTools.SetConfig("WIFISSID", value);
        }

        public static string WIFIPSW
        {
            get => ConfigTools.GetString("WIFIPSW");
            set => ConfigTools.SetConfig("WIFIPSW", value);
        }

        public static int WIFIServerIPMode
        {
            get => ConfigTools.GetInt("WIFIServerIPMode");
            set => ConfigTools.SetConfig("WIFIServerIPMode", value.ToString());
        }

        public static string WIFIServerIP
        {
            get => ConfigTools.GetString("WIFIServerIP");
            set => ConfigTools.SetConfig("WIFIServerIP", value);
        }

        public static int WIFIServerPort
        {
            get => ConfigTools.GetInt("WIFIServerPort");
            set => ConfigTools.SetConfig("WIFIServerPort", value.ToString());
        }

        public static string WIFIIMEI
        {
            get => ConfigTools.GetString("WIFIIMEI");
            set => ConfigTools.SetConfig("WIFIIMEI", value);
        }

        public static bool WIFIIsAutoUP
        {
            get => ConfigTools.GetBool("WIFIIsAutoUP");
            set => ConfigTools.SetConfig("WIFIIsAutoUP", value.ToString());
        }

        public static bool WIFIIsLock
        {
            get => ConfigTools.GetBool("WIFIIsLock");
            set => ConfigTools.SetConfig("WIFIIsLock", value.ToString());
        }
    }
}
