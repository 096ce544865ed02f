/*
 * Declares the shared enumerations for the detector tools: detector and channel states, interface
 * languages, serial data bits, serial protocols, serial log actions and device query/set message
 * types. Most members carry LocalizedDescription attributes holding their display text. GasState
 * and LocalizedLanguageEnum tag each label with a language, while the other enums give a single
 * untagged label. The integer values are set explicitly wherever gaps or grouping matter, so
 * renumbering any member changes what a cast from a raw number yields.
 */
namespace ZensaTec
{
    /// <summary>
    /// 检测状态
    /// </summary>
    public enum GasState
    {
        /// <summary>
        /// Every GasState member carries four labels: Simplified Chinese, Traditional Chinese,
        /// English, and one untagged label that repeats the Simplified Chinese text. Because online
        /// is 0, a default GasState reads as normal.
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "正常")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "正常")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "normal")]
        [LocalizedDescription("正常")]
        online = 0x00,
        /// <summary>
        /// The base low-alarm state is 0x01. Its graded variants 0x101 to 0x105 share 0x01 as their
        /// high byte and use the low byte for the sub-level.
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "低报警")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "低報警")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "AL")]
        [LocalizedDescription("低报警")]
        al = 0x01,
        //报警一级
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "低报一级")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "低報一級")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "AL-One")]
        [LocalizedDescription("低报一级")]
        alOne = 0x101,
        /// <summary>
        /// Worked example: 0x102 &gt;&gt; 8 gives 1, which is al, and 0x102 &amp; 0xFF gives 2, the
        /// second level.
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "低报二级")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "低報二級")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "AL-Two")]
        [LocalizedDescription("低报二级")]
        alTwo = 0x102,
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "低报三级")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "低報三級")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "AL-Three")]
        [LocalizedDescription("低报三级")]
        alThree = 0x103,
        /// <summary>
        /// STEL and TWA continue the low-alarm group as sub-codes 4 and 5 (0x104, 0x105) rather
        /// than as separate top-level states.
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "低报STEL")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "低報STEL")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "AL-STEL")]
        [LocalizedDescription("低报STEL")]
        alSTEL = 0x104,
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "低报TWA")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "低報TWA")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "AL-TWA")]
        [LocalizedDescription("低报TWA")]
        alTWA = 0x105,
        /// <summary>
        /// The base high-alarm state is 0x02. Its variants 0x201 to 0x206 follow the same
        /// high-byte/low-byte layout as the low-alarm group.
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "高报警")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "高報警")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "AH")]
        [LocalizedDescription("高报警")]
        ah = 0x02,
        /// <summary>
        /// Worked example: 0x201 &gt;&gt; 8 gives 2, which is ah, and the low byte 1 marks level
        /// one.
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "高报一级")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "高報一級")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "AH-One")]
        [LocalizedDescription("高报一级")]
        ahOne = 0x201,
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "高报二级")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "高報二級")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "AH-Two")]
        [LocalizedDescription("高报二级")]
        ahTwo = 0x202,
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "高报三级")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "高報三級")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "AH-Three")]
        [LocalizedDescription("高报三级")]
        ahThree = 0x203,
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "高报STEL")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "高報STEL")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "AH-STEL")]
        [LocalizedDescription("高报STEL")]
        ahSTEL = 0x204,
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "高报TWA")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "高報TWA")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "AH-TWA")]
        [LocalizedDescription("高报TWA")]
        ahTWA = 0x205,
        /// <summary>
        /// ahOut sits in the high-alarm group by its value 0x206 (high byte 2), although its labels
        /// say out of range rather than naming an alarm level.
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "超量程")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "超量程")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "OutRange")]
        [LocalizedDescription("超量程")]
        ahOut = 0x206,
        /// <summary>
        /// Linkage state, value 0x03, with no graded sub-codes.
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "联动")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "聯動")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "LKL")]
        [LocalizedDescription("联动")]
        ld = 0x03,
        /// <summary>
        /// The member name is spelled ofline; code refers to it by that spelling.
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "离线")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "離線")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "offline")]
        [LocalizedDescription("离线")]
        ofline = 0x04,
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "故障")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "故障")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "fault")]
        [LocalizedDescription("故障")]
        err = 0x05,
        /// <summary>
        /// Despite the name other, every label on this member says channel shielded.
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "通道屏蔽")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "通道屏蔽")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "CHShield")]
        [LocalizedDescription("通道屏蔽")]
        other = 0x06,
        /// <summary>
        /// No members have the values 0x07 to 0x09. Casting one of those numbers gives an unnamed
        /// GasState, for which Enum.IsDefined returns false and ToString prints the digits.
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "低电量")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "低電量")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "LowBattery")]
        [LocalizedDescription("低电量")]
        lowPower = 0x0A,
        /// <summary>
        /// overstandard (0x0B) is the highest single-byte state, labelled over limit.
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "超标")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "超標")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "OverLmt")]
        [LocalizedDescription("超标")]
        overstandard = 0x0B
    }

    /// <summary>
    /// 多国语言枚举
    /// </summary>
    public enum LocalizedLanguageEnum
    {
        /// <summary>
        /// Def is 0, so a default LocalizedLanguageEnum is Def. Its only label is tagged with Def
        /// itself.
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.Def, "default")]
        Def = 0,
        /// <summary>
        /// CHS and the later members take implicit values in declaration order: CHS 1, CHT 2, en 3,
        /// ru 4. Inserting a member earlier shifts every number after it.
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "简体中文")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "簡體中文")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "Simplified Chinese")]
        CHS,
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "繁体中文")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "繁體中文")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "Traditional Chinese")]
        CHT,
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "美国英文")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "美國英文")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "English")]
        en,
        /// <summary>
        /// ru is the only member carrying a Russian-tagged label. No other member here, and no
        /// GasState member, has an ru label.
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "俄语")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "俄语")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "Russian")]
        [LocalizedDescription(LocalizedLanguageEnum.ru, "Русский язык")]
        ru
    }

    /// <summary>
    /// 串口数据位
    /// </summary>
    public enum SerialDataBits
    {
        /// <summary>
        /// Each value equals its bit count, so (int)SerialDataBits.Eight is 8. All four fall in the
        /// 5 to 8 range that System.IO.Ports.SerialPort.DataBits accepts.
        /// </summary>
        Five = 5,
        Six = 6,
        Seven = 7,
        Eight = 8
    }

    /// <summary>
    /// 串口协议
    /// </summary>
    public enum SerialPortProtocol
    {
        /// <summary>
        /// Protocol values start at 1. Zero has no member, so default(SerialPortProtocol) is an
        /// unnamed value.
        /// </summary>
        [LocalizedDescription("P-3A")]
        P3a = 1,
        [LocalizedDescription("P-6A6B")]
        P6a6b = 2,
        [LocalizedDescription("P-6816")]
        P6816 = 3,
        /// <summary>
        /// The member name FireBus differs from its label FECbus.
        /// </summary>
        [LocalizedDescription("FECbus")]
        FireBus=4,
        [LocalizedDescription("Calibration")]
        Calibration=5
    }

    /// <summary>
    /// Action kinds: 1 and 2 give the traffic direction, and 90 to 99 mark informational and error
    /// entries. There is no member for 92 or for 95 to 98.
    /// </summary>
    public enum SerialPortAction
    {
        [LocalizedDescription("Tx")]
        Tx = 1,
        [LocalizedDescription("Rx")]
        Rx = 2,
        [LocalizedDescription("提示")]
        Info = 90,
        /// <summary>
        /// The label means the reply was abnormal, as opposed to TimeOut, where no reply arrived in
        /// time.
        /// </summary>
        [LocalizedDescription("应答异常")]
        ReceiveErr = 91,
        [LocalizedDescription("串口通讯异常")]
        ComErr = 93,
        [LocalizedDescription("应答超时")]
        TimeOut = 94,
        [LocalizedDescription("错误提示")]
        Error = 99
    }

    /// <summary>
    /// Message kinds: 1 to 4 are serial and network receive/send, 8 and 9 are error kinds, and
    /// values from 100 up name device commands.
    /// </summary>
    public enum OneKeyMessageType
    {
        [LocalizedDescription("串口接收")]
        SerialRe = 1,
        [LocalizedDescription("串口发送")]
        SerialSe = 2,
        [LocalizedDescription("网口接收")]
        NetRe = 3,
        [LocalizedDescription("网口发送")]
        NetSe = 4,
        [LocalizedDescription("CRC不合法")]
        CRCErr = 8,
        /// <summary>
        /// Value 9, labelled serial error. The name Err83 stands as written.
        /// </summary>
        [LocalizedDescription("串口错误")]
        Err83 = 9,
        /// <summary>
        /// Each query is followed directly by its set counterpart where one exists. Query or set is
        /// shown by the name prefix, not by parity: queries are even from 100 to 110, odd from 113
        /// to 115, and even again from 118.
        /// </summary>
        [LocalizedDescription("查询设备地址")]
        Query_Address = 100,
        [LocalizedDescription("设置设备地址")]
        Set_Address = 101,
        [LocalizedDescription("查询基本参数")]
        Query_Base = 102,
        [LocalizedDescription("设置基本参数")]
        Set_Base = 103,
        [LocalizedDescription("查询出厂通用参数")]
        Query_Factory = 104,
        [LocalizedDescription("设置出厂通用参数")]
        Set_Factory = 105,
        [LocalizedDescription("查询通道编号")]
        Query_PhyGrally = 106,
        [LocalizedDescription("设置通道编号")]
        Set_PhyGrally = 107,
        [LocalizedDescription("查询传感器寿命")]
        Query_SensorLife = 108,
        [LocalizedDescription("设置传感器寿命")]
        Set_SensorLife = 109,
        [LocalizedDescription("读取出厂AD值")]
        Query_FactoryAD = 110,
        [LocalizedDescription("校准出厂AD值")]
        Set_FactoryAD = 111,
        /// <summary>
        /// 112, a factory AD sampling step, has no set partner. Because of it, the next query (113)
        /// falls on an odd number.
        /// </summary>
        [LocalizedDescription("采样出厂AD校准")]
        Query_FactoryADTake = 112,
        [LocalizedDescription("查询设备时间")]
        Query_DeviceTime = 113,
        [LocalizedDescription("校准设备时间")]
        Set_DeviceTime = 114,
        [LocalizedDescription("查询服务时间")]
        Query_ServiceTime = 115,
        [LocalizedDescription("设置服务时间")]
        Set_ServiceTime = 116,
        /// <summary>
        /// 117 sets service time on all channels and has no matching query.
        /// </summary>
        [LocalizedDescription("设置所有通道服务时间")]
        Set_ServiceTimeALL = 117,
        [LocalizedDescription("查询出厂时间")]
        Query_FactoryTime = 118,
        [LocalizedDescription("设置出厂时间")]
        Set_FactoryTime = 119,
        [LocalizedDescription("查询标定时间")]
        Query_StandTime = 120,
        [LocalizedDescription("设置标定时间")]
        Set_StandTime = 121,
        [LocalizedDescription("查询自动校准")]
        Query_AutoCorrect = 122,
        [LocalizedDescription("设置自动校准")]
        Set_AutoCorrect = 123,
        [LocalizedDescription("查询通道AD值限值")]
        Query_ADLimit = 124,
        [LocalizedDescription("设置通道AD值限值")]
        Set_ADLimit = 125,
        [LocalizedDescription("查询零点处理")]
        Query_ZeroHandle = 126,
        [LocalizedDescription("设置零点处理")]
        Set_ZeroHandle = 127,
        /// <summary>
        /// Values jump from 127 to 132, so no member has the values 128 to 131.
        /// </summary>
        [LocalizedDescription("查询通用参数")]
        Query_AlwayParams = 132,
        [LocalizedDescription("设置通用参数")]
        Set_AlwayParams = 133,
        [LocalizedDescription("查询报警模式")]
        Query_AlarmModel = 134,
        [LocalizedDescription("设置报警模式")]
        Set_AlarmModel = 135,
        [LocalizedDescription("查询报警阻尼")]
        Query_AlarmDamp = 136,
        [LocalizedDescription("设置报警阻尼")]
        Set_AlarmDamp = 137,
        [LocalizedDescription("查询其它参数")]
        Query_OtherParams = 138,
        [LocalizedDescription("设置其它参数")]
        Set_OtherParams = 139,
        [LocalizedDescription("查询设备型号")]
        Query_DeviceModel = 140,
        [LocalizedDescription("设置设备型号")]
        Set_DeviceModel = 141,
        [LocalizedDescription("查询电量")]
        Query_Electric = 142,
        /// <summary>
        /// The last pair, 142 and 143, queries battery charge and calibrates it.
        /// </summary>
        [LocalizedDescription("电量校准")]
        Set_Electric = 143
    }
}
