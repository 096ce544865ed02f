namespace WIFISetting.Model
{
    /// <summary>
    /// The WiFi module's settings as the form edits them. AccessMode and RunMode are list
    /// indices, one less than the device's values; ServerIPMode is 0 for an IP, 1 for a domain,
    /// -1 for none.
    /// </summary>
    public class WIFIInfoModel
    {
        public string SSID { get; set; } = "";
        public string Password { get; set; } = "";
        public int AccessMode { get; set; }
        public int RunMode { get; set; }
        public bool IsDHCP { get; set; } = true;
        public string ClientIP { get; set; } = "";
        public int ClientPort { get; set; }
        public string ClientSubnetMask { get; set; } = "";
        public string ClientGateway { get; set; } = "";
        public int ServerIPMode { get; set; }
        public string ServerIP { get; set; } = "";
        public int ServerPort { get; set; }
        public string IMEI { get; set; } = "";
        public bool IsAutoUP { get; set; }
        public bool IsLock { get; set; }
    }
}
