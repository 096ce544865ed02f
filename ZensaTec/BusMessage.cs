/*
 * Holds one message for a message bus: Body carries raw bytes and GasId names the sensor, with 0
 * meaning no particular sensor. Every constructor leads into the (byte[], int) one, so any omitted
 * part becomes null or 0.
 */
namespace ZensaTec
{
    /// <summary>
    /// 消息总线用的数据结体
    /// </summary>
    public class BusMessage
    {
        /// <summary>
        /// 主服务器用到
        /// </summary>
        public BusMessage()
            : this((byte[])null)
        {
        }
        /// <summary>
        /// 传感器用到
        /// </summary>
        /// <param name="data">源数据</param>
        /// <param name="gasId"></param>
        public BusMessage(byte[] data, int gasId)
        {
            // The null cast in the parameterless constructor picks the byte[] overload, which ends
            // here with Body null and GasId 0.
            this.Body = data;
            this.GasId = gasId;
        }
        /// <summary>
        /// webapi给传感器推送指令时，不区分传感器时用到
        /// </summary>
        /// <param name="data">源数据</param>
        public BusMessage(byte[] data)
            : this(data, 0)
        {
        }
        /// <summary>
        /// 传感器用在扩展主机时用到
        /// </summary>
        /// <param name="gasId"></param>
        public BusMessage(int gasId)
            : this(null, gasId)
        {
        }
        /// <summary>
        /// 传感器时为当前传感器ID 否则为0
        /// </summary>
        public int GasId { get; set; }
        /// <summary>
        /// 处理的数据
        /// </summary>
        public byte[] Body { get; set; }
    }
}
