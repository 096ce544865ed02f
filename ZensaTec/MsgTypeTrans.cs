/*
 * Maps an outgoing message type to the reply type to listen for. Volume and parameter queries,
 * config commands and read commands each map to their own Rx reply type.
 */
namespace ZensaTec
{
    public class MsgTypeTrans
    {
        /// <summary>
        /// 转换发送时的消息类识别码
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static EnumMsgType Convert(EnumMsgType type)
        {
            EnumMsgType enumMsgType = type;
            switch (type)
            {
                //监听查询命令返回
                case EnumMsgType.QueryVol:
                    enumMsgType = EnumMsgType.QueryVolRx;
                    break;
                case EnumMsgType.QueryParam:
                    enumMsgType = EnumMsgType.QueryParamRx;
                    break;
                //监听设置命令返回
                case EnumMsgType.ConfigTx:
                    enumMsgType = EnumMsgType.ConfigRx;
                    break;
                //监听读取命令返回
                case EnumMsgType.ReadTx:
                    enumMsgType = EnumMsgType.ReadRx;
                    break;
                // Types with no paired reply, such as a reply type passed in directly, come back
                // exactly as given.
                default:
                    enumMsgType = type;
                    break;

            }

            return enumMsgType;
        }
    }
}
