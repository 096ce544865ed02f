/*
 * One serial port as the port list shows it: its name (COM3, /dev/ttyUSB0), its description and
 * ComId, the number at the end of the name, by which the list is sorted; -1 where the name ends
 * in no number.
 */
using System.Text.RegularExpressions;

namespace ZensaTec
{
    public class SerialPortBind
    {
        public string ComName { get; set; }
        public string ComDesc { get; set; }
        public int ComId { get; set; }

        public SerialPortBind(string comName, string comDesc)
        {
            ComName = comName;
            ComDesc = comDesc;
            var m = Regex.Match(comName ?? "", @"\d+$");
            ComId = m.Success ? int.Parse(m.Value) : -1;
        }
    }
}
