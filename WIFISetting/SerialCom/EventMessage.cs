namespace WIFISetting.SerialCom
{
    public enum EventCode
    {
        Error,
        Rx,
        Success,
    }

    /// <summary>
    /// What the port hands to its callback: a whole received frame (Rx, in Hex), or a message.
    /// </summary>
    public class EventMessage
    {
        public EventCode Code { get; set; }
        public string Message { get; set; }
        public byte[] Hex { get; set; }
    }
}
