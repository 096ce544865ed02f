/*
 * Defines three code lists with display texts: message kinds for requests, replies, decode steps
 * and notices; a four-value device state list; and kinds of record tied to a device or client.
 * Requests and their replies take neighbouring codes, 1/2, 3/4, 5/6, 10/11 and 21/22. Decode steps
 * sit at 9, 12 and 23, link and device state changes at 80–81, and notices and errors at 90–99.
 * Most message kinds carry a language-free Chinese text and an English one.
 */
namespace ZensaTec
{
    /// <summary>
    /// Codes skip 7–8, 13–20, 24–79, 82–89, 92 and 95–98; ReadTx and ReadRx share the English text
    /// Read, so in English only the code tells them apart.
    /// </summary>
    public enum EnumMsgType
    {
        /// <summary>
        /// 请求查询浓度
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.en, "QueryTx")]
        [LocalizedDescription("浓度查询")]
        QueryVol = 1,
        /// <summary>
        /// 浓度查询应答
        /// </summary>
        [LocalizedDescription("浓度应答")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "QueryRx")]
        QueryVolRx = 2,
        /// <summary>
        /// 请求查询参数
        /// </summary>
        [LocalizedDescription("参数查询")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "ParamTx")]
        QueryParam = 3,
        /// <summary>
        /// 参数查询应答
        /// </summary>
        [LocalizedDescription("参数应答")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "ParamRx")]
        QueryParamRx = 4,
        /// <summary>
        /// NetTx and NetRx carry only the language-free texts Tx and Rx, with no English entry,
        /// unlike their neighbours.
        /// </summary>
        [LocalizedDescription("Tx")]
        NetTx = 5,
        [LocalizedDescription("Rx")]
        NetRx = 6,
        /// <summary>
        /// MonitorDecode (9) stands alone, with no request or reply code beside it, just before the
        /// configuration trio 10–12.
        /// </summary>
        [LocalizedDescription("监测解码")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "Decoding")]
        MonitorDecode = 9,
        /// <summary>
        /// 标定指令
        /// </summary>
        [LocalizedDescription("标定指令")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "ConfigTx")]
        ConfigTx = 10,
        /// <summary>
        /// 标定应答
        /// </summary>
        [LocalizedDescription("标定应答")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "ConfigRx")]
        ConfigRx = 11,
        /// <summary>
        /// 标定解码
        /// </summary>
        [LocalizedDescription("标定解码")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "ConfigDe")]
        ConfigDe = 12,
        /// <summary>
        /// 读取记录
        /// </summary>
        [LocalizedDescription("读取记录")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "Read")]
        ReadTx = 21,
        /// <summary>
        /// 读取上传
        /// </summary>
        [LocalizedDescription("读取上传")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "Read")]
        ReadRx = 22,
        /// <summary>
        /// 读取解码
        /// </summary>
        [LocalizedDescription("读取解码")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "ReadDecode")]
        ReadDe = 23,
        /// <summary>
        /// APP通讯状态变更消息
        /// </summary>
        [LocalizedDescription("连接状态变更")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "LinkStateChange")]
        ConnectChange = 80,    
        /// <summary>
        /// APP设备状态变更消息
        /// </summary>
        [LocalizedDescription("设备状态变更")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "DeviceStateChange")]
        DeviceStateChange = 81,
        /// <summary>
        /// 提示信息
        /// </summary>
        [LocalizedDescription("提示")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "Prompt")]
        Info = 90,
        /// <summary>
        /// 应答异常
        /// </summary>
        [LocalizedDescription("应答异常")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "RxError")]
        ReceiveErr = 91,
        /// <summary> 
        /// 串口通讯异常
        /// </summary>
        [LocalizedDescription("串口通讯异常")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "ComError")]
        ComErr = 93,

        /// <summary>
        /// 应答超时
        /// </summary>
        [LocalizedDescription("应答超时")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "Timeout")]
        TimeOut = 94,
        /// <summary>
        /// 错误提示
        /// </summary>
        [LocalizedDescription("错误提示")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "Error")]
        Error = 99,
    }
    /// <summary>
    /// Its codes 0–3 overlap DeviceState's only at 0: code 0 is online here and offline there, and
    /// 3 is ld here but an unnamed DeviceState value.
    /// </summary>
    public enum EnumDevState68
    {
        /// <summary>
        /// online shows the text for normal, not for online.
        /// </summary>
        [LocalizedDescription("正常")]
        online = 0,
        [LocalizedDescription("故障")]
        al = 1,
        [LocalizedDescription("报警")]
        ah = 2,
        [LocalizedDescription("低电量")]
        ld = 3
    }

    /// <summary>
    /// No member has 0, so default(EnumBindType) is an unnamed value; Reg sits below it at -1,
    /// codes 6–8 are unused and rToken takes 9.
    /// </summary>
    public enum EnumBindType
    {
        /// <summary>
        /// Tag为客户端注册记录时传，标识客户端注册时间
        /// </summary>
        [LocalizedDescription("客户端注册")]
        Reg = -1,
        /// <summary>
        /// 设备参数基本信息
        /// </summary>
        [LocalizedDescription("设备参数")]
        DevBase = 1,
        /// <summary>
        /// 气体离线浓度信息
        /// </summary>
        [LocalizedDescription("浓度记录")]
        Record = 2,
        /// <summary>
        /// 气体报警信息
        /// </summary>
        [LocalizedDescription("报警记录")]
        Alarm = 3,
        /// <summary>
        /// 设备心跳数据
        /// </summary>
        [LocalizedDescription("心跳记录")]
        Heart = 4,
        /// <summary>
        /// 设备离线状态
        /// </summary>
        [LocalizedDescription("设备离线")]
        OffLine = 5,
        /// <summary>
        /// 设备更新Token
        /// </summary>
        [LocalizedDescription("更新Token")]
        rToken = 9
    }
}
