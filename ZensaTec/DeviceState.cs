/*
 * Lists the states a gas detector can report, each with a numeric code and display texts. The
 * codes fall in bands with gaps: 0 offline, 8–9 preheat and working, 16–21 normal, dormant and
 * fault, 32–37 power and hardware faults, 46–48 alarms, 64–69 fall, theft, water, shift, quake and
 * tilt, and 79–80 SOS. Every member up to gression carries Simplified, Traditional and English
 * texts plus a language-free one, while quake, tilt, sosLD and sos carry only the language-free
 * text. An unset DeviceState reads as offline, the member at 0.
 */
namespace ZensaTec
{
    /// <summary>
    /// 设备状态(检测仪器)
    /// </summary>
    public enum DeviceState
    {
        /// <summary>
        /// 灰色,设备未上电
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "离线")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "離線")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "offline")]
        [LocalizedDescription("离线")]
        offline = 0,
        /// <summary>
        /// 蓝灯常亮 璇红蓝闪
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "预热")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "預熱")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "preheat")]
        [LocalizedDescription("预热")]
        preheat = 8,
        /// <summary>
        /// 蓝灯常亮 璇红蓝闪
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "运行")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "運行")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "working")]
        [LocalizedDescription("运行")]
        working = 9,
        /// <summary>
        /// 蓝灯常亮
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "正常")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "正常")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "normal")]
        [LocalizedDescription("正常")]
        normal = 16,
        /// <summary>
        /// 蓝灯常亮
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "休眠")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "休眠")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "dormant")]
        [LocalizedDescription("休眠")]
        dormant = 17,
        /// <summary>
        /// 璇红蓝闪
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "故障")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "故障")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "fault")]
        [LocalizedDescription("故障")]
        ConkOut = 21,

        /// <summary>
        /// 璇红蓝闪
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "低电量")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "低電量")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "LowBattery")]
        [LocalizedDescription("低电量")]
        lowPower = 32,
        /// <summary>
        /// Codes are set by hand with gaps, so a new state needs an unused number; taking one
        /// already in use would make two names share a code. The English texts of 33 and 34 are the
        /// short forms PowerFM and PowerFB.
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "主电故障")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "主电故障")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "PowerFM")]
        [LocalizedDescription("主电故障")]
        powerFailMain = 33,
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "备电故障")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "備電故障")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "PowerFB")]
        [LocalizedDescription("备电故障")]
        powerFailBack = 34,
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "漏电")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "漏電")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "batteryLeaking")]
        [LocalizedDescription("漏电")]
        batteryLeaking = 35,
        /// <summary>
        /// 36 is skipped between batteryLeaking and pumpLock, and 38–45 are skipped before Alarm.
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "泵堵塞")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "泵堵塞")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "pumpLock")]
        [LocalizedDescription("泵堵塞")]
        pumpLock = 37,
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "报警")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "報警")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "Alarm")]
        [LocalizedDescription("报警")]
        Alarm = 46,
        /// <summary>
        /// overGasLink (47) and overGas (48) share the English text OverLmt, so in English they
        /// read the same, and only the code or another language's text tells them apart.
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "互联报警")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "互聯報警")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "OverLmt")]
        [LocalizedDescription("互联报警")]
        overGasLink = 47,
        /// <summary>
        /// 璇红蓝灯闪
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "浓度超标")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "濃度超標")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "OverLmt")]
        [LocalizedDescription("浓度超标")]
        overGas = 48,
       
        /// <summary>
        /// fall's English text is drop, and the English texts elsewhere differ from the member
        /// names in case or form, so matching an English text back to a member name is unreliable.
        /// </summary>
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "跌落")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "跌落")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "drop")]
        [LocalizedDescription("跌落")]
        fall = 64,
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "被盜窃")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "被盜竊")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "steal")]
        [LocalizedDescription("被盜窃")]
        steal = 65,
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "被水浸")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "被水浸")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "waterOut")]
        [LocalizedDescription("被水浸")]
        waterOut = 66,
        [LocalizedDescription(LocalizedLanguageEnum.CHS, "被移位")]
        [LocalizedDescription(LocalizedLanguageEnum.CHT, "被移位")]
        [LocalizedDescription(LocalizedLanguageEnum.en, "gression")]
        [LocalizedDescription("被移位")]
        gression = 67,
        /// <summary>
        /// With only the language-free text, what an en or CHT lookup shows for quake depends on
        /// how LocalizedDescription falls back; this enum does not set it.
        /// </summary>
        [LocalizedDescription("震动报警")]
        quake = 68,
        [LocalizedDescription("倾斜报警")]
        tilt = 69,

        /// <summary>
        /// 70–78 are unused, and sosLD at 79 and sos at 80 are separate codes, so matching any SOS
        /// state means testing both.
        /// </summary>
        [LocalizedDescription("联动SOS")]
        sosLD = 79,
        [LocalizedDescription("本地SOS")]
        sos = 80,
    }

}
