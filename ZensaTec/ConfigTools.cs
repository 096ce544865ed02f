/*
 * Reads the executable's appSettings through ConfigurationManager and writes changes back to its
 * config file. Reads go through GetString, GetAppSettings or the GetBool/GetInt/GetConfig family,
 * which turn a missing, empty or unparsable value into a default. Most static properties wrap a
 * single key and add their own fallbacks, bounds or path fixes. Writes, including every property
 * setter, go through SetConfig, which adds or updates the key, saves the file and refreshes the
 * cached section so the next read sees the new value. A few getters also act: ExportExcelFolder
 * creates its folder, and BackNumber writes its default back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using NLog;

namespace ZensaTec
{

    /// <summary>
    /// 自定义App.Config 中的appSettings
    /// </summary>
    public class ConfigTools
    {
        /// <summary>
        /// key不存在则新建
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void SetConfig(string key, string value)
        {
            // Failures are logged through NLogHelper and swallowed, so the method returns normally
            // whether or not the value was saved.
            try
            {
                //定义
                System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);

                //判断key是否存在
                if (config.AppSettings.Settings[key] != null)
                {
                    // Updating in place keeps a single entry per key; only keys not yet present go
                    // through Add.
                    config.AppSettings.Settings[key].Value = value;
                }
                else
                {
                    config.AppSettings.Settings.Add(key, value);    //如果不存在就添加该键并设置其值
                }
                //不要与  ConfigurationManager 混淆。用户配置文件使用 ConfigurationManager 来保存，而不使用 ApplicationSettingsBase。 
                config.Save(System.Configuration.ConfigurationSaveMode.Modified);      //保存修改
                // ConfigurationManager caches the appSettings section. Without this refresh,
                // GetString and GetAppSettings would keep returning the value read before the
                // save.
                System.Configuration.ConfigurationManager.RefreshSection("appSettings");//刷新名为 appSetting 的节（这行语句话略微重要）
                // Mono's RefreshSection keeps its cached file (the field "cfg"); dropping it makes
                // the next read load the saved file. The .NET Framework has no such field.
                var configSystem = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
                configSystem?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(configSystem, null);
            }
            catch (System.Configuration.ConfigurationErrorsException ex)
            {
                NLogHelper.Error(ex);
            }
            catch (System.Exception ex)
            {
                NLogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 获取　string
        /// </summary>
        /// <param name="key"></param>
        /// <param name="def">默认值</param>
        /// <returns></returns>
        public static string GetString(string key, string def = "")
        {
            // Only a missing key yields def. A key that is present with an empty value returns the
            // empty string.
            return System.Configuration.ConfigurationManager.AppSettings[key] ?? def; ;
        }

        /// <summary>
        /// 获取　bool
        /// </summary>
        /// <param name="key"></param>
        /// <param name="def">默认值</param>
        /// <returns></returns>
        public static bool GetBool(string key, bool def = false)
        {
            // Reading with an empty default makes a missing key and an empty value follow the same
            // path through the IsNullEx check below.
            string str = GetString(key, "");
            if (SystemEx.IsNullEx(str))
            {
                return def;
            }
            // A parsed value replaces def, which is then returned, so unparsable text keeps the
            // default; bool.TryParse ignores case, so "True" and "true" both read as true.
            if (bool.TryParse(str, out var val)) def = val;
            return def;
        }

        /// <summary>
        /// 获取　int
        /// </summary>
        /// <param name="key"></param>
        /// <param name="def">默认值</param>
        /// <returns></returns>
        public static int GetInt(string key, int def = 0)
        {
            string str = GetString(key, "");
            if (SystemEx.IsNullEx(str))
            {
                return def;
            }
            // Follows the same pattern as GetBool: a parsed value becomes the result, e.g. "42"
            // returns 42.
            if (int.TryParse(str, out var val)) def = val;
            return def;
        }
        public static long GetLong(string key, long def = 0)
        {
            string str = GetString(key, "");
            if (SystemEx.IsNullEx(str))
            {
                return def;
            }
            if (long.TryParse(str, out var val)) def = val;
            return def;
        }
        /// <summary>
        /// 获取　decimal
        /// </summary>
        /// <param name="key"></param>
        /// <param name="def">默认值</param>
        /// <returns></returns>
        public static decimal GetDecimal(string key, decimal def = 0)
        {
            string str = GetString(key, "");
            if (SystemEx.IsNullEx(str))
            {
                return def;
            }
            // Parses with the current culture. GetConfig<decimal> uses the invariant culture, so
            // the same text, such as "1.5", may read differently between the two on machines whose
            // decimal separator is a comma. GetDoublel behaves the same way.
            if (decimal.TryParse(str, out var val)) def = val;
            return def;
        }
        /// <summary>
        /// 获取　double
        /// </summary>
        /// <param name="key"></param>
        /// <param name="def">默认值</param>
        /// <returns></returns>
        public static double GetDoublel(string key, double def = 0)
        {
            string str = GetString(key, "");
            if (SystemEx.IsNullEx(str))
            {
                return def;
            }
            if (double.TryParse(str, out var val)) def = val;
            return def;
        }
        public static DateTime GetDateTime(string key, DateTime? def = null)
        {
            var str = GetString(key, "");
            if (SystemEx.IsNullEx(str))
            {
                // The nullable default lets callers omit it. Without a default, a missing or
                // unparsable value gives DateTime.MinValue.
                return def ?? DateTime.MinValue;
            }
            // Uses the current culture's date formats, unlike the DateTime branch of GetConfig,
            // which uses the invariant culture.
            if (DateTime.TryParse(str, out var val))
            {
                return val;
            }
            return def ?? DateTime.MinValue;
        }
        /// <summary>
        /// Picks a parser by T. int, decimal, double, bool and DateTime use TryParse, with numbers
        /// and dates read in the invariant culture. Any other type goes through Convert.ChangeType.
        /// An unparsable value or a thrown exception returns def.
        /// </summary>
        public static T GetConfig<T>(string key, T def = default(T))
        {
            try
            {
                string str = GetString(key, "");
                if (SystemEx.IsNullEx(str))
                    return def;

                Type targetType = typeof(T);
                if (targetType.IsGenericType && targetType.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    if (SystemEx.IsNullEx(str))
                        return default(T);

                    // For Nullable<T>, the checks below run on the underlying type.
                    // GetConfig<int?> therefore parses as int, and the boxed int is cast back to
                    // int?.
                    targetType = Nullable.GetUnderlyingType(targetType);
                }

                // 安全类型转换（避免IConvertible的不安全转换）
                if (targetType == typeof(int))
                {
                    if (int.TryParse(str, out var result))
                        return (T)(object)result;
                    return def;
                }
                else if (targetType == typeof(decimal))
                {
                    // NumberStyles.Any with the invariant culture treats '.' as the decimal point
                    // and ',' as the group separator whatever the machine's culture, e.g.
                    // "1,234.5" gives 1234.5.
                    if (decimal.TryParse(str, System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out var result))
                        return (T)(object)result;
                    return def;
                }
                else if (targetType == typeof(double))
                {
                    if (double.TryParse(str, System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.InvariantCulture, out var result))
                        return (T)(object)result;
                    return def;
                }
                else if (targetType == typeof(bool))
                {
                    if (bool.TryParse(str, out var result))
                        return (T)(object)result;
                    return def;
                }
                else if (targetType == typeof(DateTime))
                {
                    if (DateTime.TryParse(str, System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.None, out var result))
                        return (T)(object)result;
                    return def;
                }
                else
                {
                    // Handles string and other IConvertible targets; for string it returns the raw
                    // text, which UsbPort uses. Targets ChangeType cannot produce throw here.
                    return (T)Convert.ChangeType(str, typeof(T));
                }
            }
            catch
            {
                GC.Collect();                
                // Any exception in the conversion above, e.g. an InvalidCastException from
                // ChangeType, ends here and returns def.
                return def;
            }
        }
        /// <summary>
        /// 获取配置文件中appSettings　的内容
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetAppSettings(string key)
        {
            try
            {
                // AppSettings.Get returns null for a missing key, and that null is mapped to an
                // empty string, so callers never receive null from this method.
                return System.Configuration.ConfigurationManager.AppSettings.Get(key) ?? string.Empty;
            }
            catch
            {
                GC.Collect();
                return string.Empty;
            }
        }
        /// <summary>
        /// 获取连接数据库的参数
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetDBSetting(string key)
        {
            try
            {
                // For a missing key the indexer returns null and ToString throws, and the catch
                // turns that into an empty string. A value that is present is trimmed of
                // surrounding whitespace.
                return System.Configuration.ConfigurationManager.AppSettings[key].ToString().Trim();
            }
            catch (System.Exception) { return string.Empty; }

        }

        /// <summary>
        /// 获取监听的端口
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static int[] GetListenPort(string key)
        {
            // Returns null when the key is missing or empty. When the key has text but no part
            // yields a valid port, it returns an empty array instead.
            string keyVal = GetAppSettings(key);
            if (string.IsNullOrEmpty(keyVal))
            {
                return null;
            }
            // Each comma-separated part is either a single port or a range, e.g. "8000,9000-9002"
            // gives 8000, 9000, 9001 and 9002.
            var ArrSour = keyVal.Split(',');
            List<int> lstret = new List<int>();
            ConvertPort(ArrSour, lstret);
            return lstret.ToArray();
        }

        /// <summary>
        /// 转换端口
        /// </summary>
        /// <param name="ArrP"></param>
        /// <param name="lstret"></param>
        /// <returns></returns>
        private static void ConvertPort(string[] ArrP, List<int> lstret)
        {
            // Appends to lstret in input order and does not remove duplicates, so "80,80" adds 80
            // twice. Parts that are neither numeric nor a range are skipped.
            foreach (var itemP in ArrP)
            {
                if (itemP.IsNumberic())
                {
                    int p = itemP.ToInt();
                    // Only 1 through 65534 are accepted; 0 and 65535 are dropped.
                    if (p > 0 && p < 65535)
                    {
                        lstret.Add(p);
                    }

                }
                else if (itemP.IndexOf('-') > 0)
                {
                    // This branch needs the dash after at least one character, so a leading dash
                    // such as "-5" never reaches it. The part must also split into exactly two
                    // numeric pieces.
                    var prs = itemP.Split('-');
                    if (prs.Length == 2 && prs[0].IsNumberic() && prs[1].IsNumberic())
                    {
                        // The bounds are put in order, so "9002-9000" gives the same ports as
                        // "9000-9002".
                        int start = prs[0].ToInt() < prs[1].ToInt() ? prs[0].ToInt() : prs[1].ToInt();
                        int end = prs[0].ToInt() < prs[1].ToInt() ? prs[1].ToInt() : prs[0].ToInt();
                        for (int i = start; i <= end; i++)
                        {
                            // Each port in a range is checked on its own, so "0-3" adds 1, 2 and
                            // 3.
                            if (i > 0 && i < 65535)
                            {
                                lstret.Add(i);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 是否打印到数据库的标志
        /// </summary>
        public static bool IsSQLLog
        {
            get
            {
                // A missing or unreadable value leaves isSQLLog false.
                bool.TryParse(GetAppSettings("IS_SQL_LOG"), out bool isSQLLog);
                return isSQLLog;
            }
        }

        /// <summary>
        /// 数据周期[分钟]
        /// </summary>
        public static string DataCycleMinutes
        {
            get
            {
                // Returns the raw text without parsing it, and an empty setting becomes "".
                // DataCycleHours and DataCycleDays do the same for their keys.
                var val = GetAppSettings("DataCycleMinutes");
                if (SystemEx.IsNullEx(val))
                {
                    return "";
                }
                return val;
            }
        }
        /// <summary>
        /// 数据周期[小时]
        /// </summary>
        public static string DataCycleHours
        {
            get
            {
                var val = GetAppSettings("DataCycleHours");
                if (SystemEx.IsNullEx(val))
                {
                    return "";
                }
                return val;
            }
        }
        /// <summary>
        /// 数据周期[天]
        /// </summary>
        public static string DataCycleDays
        {
            get
            {
                var val = GetAppSettings("DataCycleDays");
                if (SystemEx.IsNullEx(val))
                {
                    return "";
                }
                return val;
            }
        }
        /// <summary>
        /// 短信模板ID - 超量
        /// </summary>
        public static string GetSmsTempOverId
        {
            get
            {
                // Template IDs are returned as raw strings, and a missing key gives an empty
                // string through GetAppSettings.
                return GetAppSettings("SMSTempIdOver");
            }
        }
        /// <summary>
        /// 短信模板ID - 断电
        /// </summary>
        public static string GetSmsTempFallId
        {
            get
            {
                return GetAppSettings("SMSTempIdFall");
            }
        }
        /// <summary>
        /// 短信模板ID - SOS
        /// </summary>
        public static string GetSmsTempSOSId
        {
            get
            {
                return GetAppSettings("SMSTempIdSOS");
            }
        }

        /// <summary>
        /// TTS类型－百度AI等
        /// </summary>
        public static int GetTTSType
        {
            get
            {
                // Falls back to 1 when TTSType is missing or is not an integer.
                if (int.TryParse(GetAppSettings("TTSType"), out int val))
                {
                    return val;
                }
                return 1;
            }
        }
        /// <summary>
        /// 语音模板ID - 超量
        /// </summary>
        public static string GetTTSTempOverId
        {
            get
            {
                return GetAppSettings("TTSTempIdOver");
            }
        }

        /// <summary>
        /// 语音模板ID - 独占超量
        /// </summary>
        public static string GetTTSTempOverIdExclusive
        {
            get
            {
                return GetAppSettings("TTSTempIdOverExc");
            }
        }
        /// <summary>
        /// 语音模板ID - 语音电话
        /// </summary>
        public static string GetTTSCallNumber
        {
            get
            {
                return GetAppSettings("CalledPhone");
            }
        }
        /// <summary>
        /// 单机TTS模板Id
        /// </summary>
        public static string GetTTSTempSoSId
        {
            get
            {
                return GetAppSettings("TTSTempIdSOS");
            }
        }
        /// <summary>
        /// 独占　SOS　Id
        /// </summary>
        public static string GetTTSTempSoSIdExc
        {
            get
            {
                return GetAppSettings("TTSTempIdSOSExc");
            }
        }


        public static string GetSmsSignName()
        {
            return GetAppSettings("SMSSignName");
        }
        /// <summary>
        /// 是否关闭实时数据
        /// </summary>
        public static bool IsCloseODB
        {
            get
            {
                // GetBool returns false when Close_RM_DB is missing.
                return ConfigTools.GetBool("Close_RM_DB");
            }
        }

        /// <summary>
        /// 设置终端号为固定
        /// </summary>
        public static bool IsFixed_IdenCode
        {
            get
            {
                return ConfigTools.GetBool("Fixed_IdenCode");
            }
        }

        /// <summary>
        /// 导出数据存放文件夹
        /// * 以"\\"结尾
        /// </summary>
        public static string ExportExcelFolder
        {
            get
            {
                // Without ExportFolder, the folder defaults to the parent of the application's
                // base directory.
                string str = GetAppSettings("ExportFolder");
                if (string.IsNullOrEmpty(str))
                {
                    str = AppDomain.CurrentDomain.BaseDirectory;
                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                    str = di.Parent.FullName;
                }
                // The trailing backslash lets callers append a file name directly.
                if (!str.EndsWith("\\"))
                {
                    str += "\\";
                }
                // Reading this property creates the folder when it does not exist, so the getter
                // checks and may change the disk on each call. CreateDirectory can throw, e.g. on
                // a path the process cannot write to.
                if (!System.IO.Directory.Exists(str))
                {
                    System.IO.Directory.CreateDirectory(str);
                }
                return str;
            }
        }

        /// <summary>
        /// 视频文件的播放服务器　以　“／”结尾
        /// </summary>
        public static string VideoPlayServer
        {
            get
            {
                string address = GetAppSettings("VideoPlayServer");
                if (string.IsNullOrEmpty(address))
                {
                    // An empty setting becomes "/". Any other value gets a trailing slash unless
                    // it already ends in "/" or "\", e.g. "abc:8080" becomes "abc:8080/".
                    address = "/";
                }
                if (!address.EndsWith("/") && !address.EndsWith("\\"))
                {
                    address += "/";
                }
                return address;
            }
        }

        /// <summary>
        /// 是否为新的GB28181短信（应对某些平台频繁失联）
        /// </summary>
        public static bool IsSMSNew
        {
            get
            {
                // Stays false when Is_SMS_New is missing or is not a boolean.
                bool.TryParse(GetAppSettings("Is_SMS_New"), out bool isNew);
                return isNew;
            }
        }

        /// <summary>
        /// CPU每次工作间隔
        /// * 负责内存临界下内存的计划：Cloud.cs => CPUWork() 
        /// * 单位：秒
        /// </summary>
        public static int CPURunInterval
        {
            get
            {
                // A missing or unparsable value gives 0, and no lower bound is applied here.
                int.TryParse(GetAppSettings("CPURunInterval"), out int n);
                return n;
            }
        }

        /// <summary>
        /// WVP服务器地址以　“／”结尾
        /// </summary>
        public static string WVPServerAddress
        {
            get
            {
                // Normalised like VideoPlayServer: an empty value becomes "/", and a trailing
                // slash is added when absent.
                string address = GetAppSettings("WVPServerAddress");
                if (string.IsNullOrEmpty(address))
                {
                    address = "/";
                }
                if (!address.EndsWith("/") && !address.EndsWith("\\"))
                {
                    address += "/";
                }
                return address;
            }
        }
        /// <summary>
        /// 用于获取 wvp 的 token
        /// </summary>
        public static string WVPLoginUser
        {
            get
            {
                // A plain lookup with no fallback, empty when missing; WVPLoginPsw reads the same
                // way.
                return GetAppSettings("WVPLoginUser");
            }
        }
        /// <summary>
        /// 用于获取 wvp 的 token
        /// </summary>
        public static string WVPLoginPsw
        {
            get
            {
                return GetAppSettings("WVPLoginPsw");
            }
        }
        /// <summary>
        /// 用于返回播放视频地址 用户自己的ng代理
        /// </summary>
        public static string RTSPServerGB
        {
            get
            {
                // Falls back to a built-in host and port when RTSPServerGB is empty. Unlike
                // WVPServerAddress, no trailing slash is added.
                string address = GetAppSettings("RTSPServerGB");
                if (string.IsNullOrEmpty(address))
                {
                    address = "www.media.example:12044";       //默认端口
                }
                return address;
            }
        }

        /// <summary>
        /// 是否用终端平台否则用动环监测平台
        /// </summary>
        public static bool IsAEP
        {
            get
            {
                // bool.TryParse accepts only "true" or "false" in any case, with surrounding
                // whitespace allowed; anything else returns false.
                if (bool.TryParse(GetAppSettings("IsAEP"), out bool aep))
                {
                    return aep;
                }
                return false;
            }
        }

        /// <summary>
        /// IO连接Key
        /// </summary>
        public static string AEPAppKey
        {
            get
            {
                // Each of these key properties is a plain lookup with no default, and a missing
                // key gives an empty string.
                return GetAppSettings("AEPAppKey");
            }
        }
        /// <summary>
        /// IO连接主Key
        /// </summary>
        public static string AEPMasterKey
        {
            get
            {
                return GetAppSettings("AEPMasterKey");
            }
        }
        /// <summary>
        /// IO连接秘钥
        /// </summary>
        public static string AEPAppSecret
        {
            get
            {
                return GetAppSettings("AEPAppSecret");
            }
        }
        /// <summary>
        /// 实曜key
        /// </summary>
        public static string AEPProductId
        {
            get
            {
                return GetAppSettings("AEPProductId");
            }
        }

        /// <summary>
        /// 精天云的key
        /// </summary>
        public static string AEPMasterKeyJTY
        {
            get
            {
                return GetAppSettings("AEPMasterKey_JTY");
            }
        }
        /// <summary>
        /// 精天云的key
        /// </summary>
        public static string AEPProductIdJTY
        {
            get
            {
                return GetAppSettings("AEPProductId_JTY");
            }
        }


        /// <summary>
        /// 门禁设备Id 实曜
        /// </summary>
        public static string AEPPIdMic600L
        {
            get
            {
                return GetAppSettings("AEPPIdMIC600L");
            }
        }
        /// <summary>
        /// 门禁设备Id 实曜
        /// </summary>
        public static string AEPMKeyMIC600L
        {
            get
            {
                return GetAppSettings("AEPMKeyMIC600L");
            }
        }

        /// <summary>
        /// 门禁设备Id 精天云
        /// </summary>
        public static long AEPPIdMic600N
        {
            get
            {
                // -1 marks an ID that is missing or is not a long.
                if (long.TryParse(GetAppSettings("AEPPIdMIC600N"), out long id))
                {
                    return id;
                }
                return -1;
            }
        }
        /// <summary>
        /// 门禁设备Key 精天云
        /// </summary>
        public static string AEPMKeyMIC600N
        {
            get
            {
                return GetAppSettings("AEPMKeyMIC600N");
            }
        }

        /// <summary>
        /// 门禁设备Key 精天云　人脸识别
        /// </summary>
        public static string AEPMKeyMIC2000
        {
            get
            {
                return GetAppSettings("AEPMKeyMIC2000");
            }
        }
        /// <summary>
        /// 门禁设备Id 精天云　人脸识别
        /// </summary>
        public static long AEPPIdMIC2000
        {
            get
            {
                // Uses the same -1 fallback as AEPPIdMic600N.
                if (long.TryParse(GetAppSettings("AEPPIdMIC2000"), out long id))
                {
                    return id;
                }
                return -1;
            }
        }


        /// <summary>
        /// 是否加入日志
        /// </summary>
        public static bool IsLogToDB
        {
            get { return ConfigTools.GetBool("IsLogToDB", false); }
            // The setter saves "True" or "False" through SetConfig, and because SetConfig
            // refreshes the section, the next get reads the new value. The other logging flags
            // below work the same way.
            set { SetConfig("IsLogToDB", value.ToString()); }
        }
        /// <summary>
        /// 耗时调试标识
        /// </summary>
        public static bool isDebugTakeTime
        {
            get { return ConfigTools.GetBool("IsDebugTakeTime", false); }
            set { SetConfig("IsDebugTakeTime", value.ToString()); }
        }

        /// <summary>
        /// debug日志
        /// </summary>
        public static bool isDebug
        {
            get { return ConfigTools.GetBool("IsDebug", false); }
            set { SetConfig("IsDebug", value.ToString()); }
        }
        
        /// <summary>
        /// debug日志DTURX
        /// </summary>
        public static bool isDebugRx
        {
            get { return ConfigTools.GetBool("IsDebugRx", false); }
            set { SetConfig("IsDebugRx", value.ToString()); }
        }
        /// <summary>
        /// debug日志 data
        /// </summary>
        public static bool isDebugDTU
        {
            get { return ConfigTools.GetBool("IsDebugDTU", false); }
            set { SetConfig("IsDebugDTU", value.ToString()); }
        }

        /// <summary>
        /// 信息类型日志
        /// </summary>
        public static bool isInfo
        {
            get { return ConfigTools.GetBool("IsInfo", false); }
            set { SetConfig("IsInfo", value.ToString()); }
        }
        /// <summary>
        /// httpWebGet 推送
        /// </summary>
        public static bool isPushHTTP
        {
            get { return ConfigTools.GetBool("isPushHTTP", false); }
            set { SetConfig("isPushHTTP", value.ToString()); }
        }

        /// <summary>
        /// NLog日志级别
        /// * 0 NLog.LogLevel.Info 只打印 info及以上的日志（debug不打印，节省CPU）
        /// * 1 NLog.LogLevel.Debug 打印 日志级别为debug及以上的日志
        /// </summary>
        public static int NLogLevel
        {
            // Returns -1 when NlogLevel is missing or empty, so neither of the two documented
            // levels is chosen.
            get { return ConfigTools.GetInt("NlogLevel", -1); }
        }


        /******************************/
        /// <summary>
        /// 获取公众号TOKEN间隔 单位分钟
        /// </summary>
        public static int WXPubSyncMinutes
        {
            get
            {
                // GetInt supplies 10 only when the key is missing or empty.
                return ConfigTools.GetInt("WX_Pub_SyncMinutes", 10);
            }
        }

        /// <summary>
        /// 推送微信消息的间隔[单位：秒]
        /// </summary>
        public static int WXPubMessageCycle
        {
            get
            {
                // Defaults to 20 seconds when WX_Pub_MessageCycle is missing or empty.
                return ConfigTools.GetInt("WX_Pub_MessageCycle", 20);
            }
        }


        /// <summary>
        /// 发送微信公众号的模板Id
        /// </summary>
        public static string WXPubMessageTempId
        {
            get
            {
                return GetAppSettings("WX_Pub_MessageTempId");
            }
        }


        /// <summary>
        /// 微信公众号的AppId
        /// </summary>
        public static string WXPubAppId
        {
            get
            {
                return GetAppSettings("WX_Pub_AppId"); ;
            }
        }
        /// <summary>
        /// 微信公众号的Appsecret
        /// </summary>
        public static string WXPubAppSecret
        {
            get
            {
                return GetAppSettings("WX_Pub_Appsecret");
            }
        }

        /// <summary>
        /// 微信小程序AppID
        /// </summary>
        public static string WXMiniAppId
        {
            get
            {
                return GetAppSettings("WX_Mini_AppId"); ;
            }
        }
        /// <summary>
        /// 微信小程序AppSecret
        /// </summary>
        public static string WXMiniAppSecret
        {
            get
            {
                return GetAppSettings("WX_Mini_Appsecret");
            }
        }

        /// <summary>
        /// 是否名称（区域）同步
        /// </summary>
        public static bool IsSyncCtrl
        {
            get
            {
                // Reads with its own TryParse instead of GetBool. The setter writes "True" or
                // "False", which reads back the same.
                if (bool.TryParse(GetAppSettings("IsSyncCtrlName"), out bool isSynd))
                {
                    return isSynd;
                }
                return false;
            }
            set { ConfigTools.SetConfig("IsSyncCtrlName", value.ToString()); }
        }

        /// <summary>
        /// 是否记录改写时间大的数据日志
        /// </summary>
        public static int RxTimeDiffLog
        {
            get
            {
                // Returns -1 when RxTimeDiffLog is missing or empty.
                return ConfigTools.GetInt("RxTimeDiffLog", -1);
            }
        }

        /// <summary>
        /// 是否配置tibiot的物联网卡接口
        /// </summary>
        public static bool IsTibIot
        {
            get
            {
                return GetBool("Istibiot", false);
            }
        }

        /// <summary>
        /// 物联网卡，接口账户
        /// </summary>
        public static string IOTCardUser
        {
            get { return GetAppSettings("tibiot_username"); }
        }

        /// <summary>
        /// 物联网卡，接口密码
        /// </summary>
        public static string IOTCardPsw
        {
            get { return GetAppSettings("tibiot_password"); }
        }

        /// <summary>
        /// 是否TCP端口转发
        /// </summary>
        public static bool IsTCPRelay
        {
            get { return ConfigTools.GetBool("IsTCPRelay", false); }
            set { SetConfig("IsTCPRelay", value.ToString()); }
        }

        /// <summary>
        /// TCP中继IP 为空时有上位软件提供
        /// </summary>
        public static string TCPRelayAddress
        {
            // Returns empty when TCPRelayAddress is not set.
            get { return GetAppSettings("TCPRelayAddress"); }
        }

        /// <summary>
        /// TCP中继端口  为空由上位软件提供
        /// </summary>
        public static int TCPRelayPort
        {
            // -1 marks a relay port that is not configured; TCPRelayCycle uses -1 the same way.
            get { return ConfigTools.GetInt("TCPRelayPort", -1); }
        }

        /// <summary>
        /// TCP中继周期  为空由上位软件提供
        /// </summary>
        public static int TCPRelayCycle
        {
            get { return ConfigTools.GetInt("TCPRelayCycle", -1); }
        }




        /************串口信息****************/
        /// <summary>
        /// 是否外置摄像头为串口通讯
        /// </summary>
        public static bool IsCom
        {
            get { return ConfigTools.GetBool("IsCom", false); }
        }
        /// <summary>
        /// 串口端口号
        /// </summary>
        public static int COMPort
        {
            get {
                // Returns 0 when COMPort is missing or is not an integer, and no range check is
                // applied.
                if(int.TryParse(GetAppSettings("COMPort"), out int port))
                {
                    return port;
                }
                return 0;
            }
        }
        /// <summary>
        /// 串口波特率
        /// </summary>
        public static int COMBaudRate
        {
            get
            {
                // Returns 0 when COMBaudRate is missing or is not an integer.
                if (int.TryParse(GetAppSettings("COMBaudRate"), out int port))
                {
                    return port;
                }
                return 0;
            }
        }


        /************通讯相关****************/

        /// <summary>
        /// 管理云DB
        /// * 优先取配置文件
        /// </summary>
        public static int CloudBDHostPort
        {
            get
            {
                // Values outside 10 to 65535 fall back to 36774, and so do unparsable values: 5 or
                // "abc" gives 36774, while 8080 is kept.
                if (int.TryParse(GetAppSettings("CloudConfigPort"), out int port))
                {
                    if (port < 10 || port > 65535)
                    {
                        port = 36774;
                    }
                    return port;
                }
                else
                {
                    return 36774;
                }
            }
        }
        /// <summary>
        /// 下载配置文件
        /// </summary>
        public static string CloudBDHost
        {
            get
            {
                var str = GetAppSettings("CloudBDHost");
                if (string.IsNullOrEmpty(str))
                {
                    // An empty CloudBDHost falls back to a local host and port. The setter stores
                    // the new text through SetConfig.
                    return "127.0.0.1:36774";
                }
                else
                {
                    return str;
                }
            }
            set { SetConfig("CloudBDHost", value); }
        }
        /// <summary>
        /// 　DTU的TCP数据  
        /// * 优先取配置文件
        /// </summary>
        public static string DTUHost
        {
            get
            {
                var str = GetAppSettings("DTUHost");
                if (string.IsNullOrEmpty(str))
                {
                    // Handled like CloudBDHost: an empty value gives a local host and port, and
                    // the setter saves through SetConfig.
                    return "127.0.0.1:36799";
                }
                else
                {
                    return str;
                }
            }
            set { SetConfig("DTUHost", value); }
        }

        /// <summary>
        /// 管理云RPC
        /// * 优先取配置文件
        /// </summary>
        public static int RPCHostPort
        {
            get
            {
                // Defaults to 30000 when RPCHostPort is missing or empty.
                return ConfigTools.GetInt("RPCHostPort", 30000);
            }
        }
        /// <summary>
        /// 管理云RedisMq的IP地址:ip
        /// * 优先取配置文件
        /// </summary>
        public static string MQHost
        {
            get
            {
                var str = GetAppSettings("MQServer");
                if (string.IsNullOrEmpty(str))
                {
                    // Falls back to the local loopback host when MQServer is unset.
                    return "127.0.0.1";
                }
                else
                {
                    return str;
                }
            }
        }
        /// <summary>
        /// 管理云RedisMq的用户
        /// 优先取配置文件
        /// </summary>
        public static string MQUser
        {
            get
            {
                var str = GetAppSettings("MQUser");
                if (string.IsNullOrEmpty(str))
                {
                    // MQUser and MQPsw both fall back to the same fixed name when unset.
                    return "guest";
                }
                else
                {
                    return str;
                }
            }
        }
        /// <summary>
        /// 管理云RedisMq的密码
        /// 优先取配置文件
        /// </summary>
        public static string MQPsw
        {
            get
            {
                var str = GetAppSettings("MQPsw");
                if (string.IsNullOrEmpty(str))
                {
                    return "guest";
                }
                else
                {
                    return str;
                }
            }
        }

        /// <summary>
        /// Redis数据库IP地址+端口:ip
        /// </summary>
        public static string RedisHost
        {
            get
            {
                var addr = ConfigTools.GetAppSettings("RedisHost");
                if (SystemEx.IsNullEx(addr))
                {
                    // Falls back to localhost when RedisHost is unset.
                    return "localhost";
                }
                return addr;
            }
        }

        /// <summary>
        /// 运行3A传感器的云主机的传感器
        /// * 主机用到(优先配置文件)
        /// </summary>
        public static bool IsCloudHost3A
        {
            get
            {
                // GetBool returns false when the key is missing, and the same holds for the other
                // host flags below.
                return ConfigTools.GetBool("IsCloudHost3A");
            }
        }

        /// <summary>
        /// 运行68传感器的云主机的传感器
        /// * 主机用到 (优先配置文件)
        /// </summary>
        public static bool IsCloudHost68
        {
            get
            {
                return ConfigTools.GetBool("IsCloudHost68");
            }
        }

        /// <summary>
        /// 运行APP传感器的云主机的传感器
        /// * 主机用到(优先配置文件)
        /// </summary>
        public static bool IsCloudHostAPP
        {
            get
            {
                return ConfigTools.GetBool("IsCloudHostAPP");
            }
        }
        /// <summary>
        /// 是否Android引擎(主机用到)
        /// </summary>
        public static bool IsCloudHostAndroid
        {
            get
            {
                return ConfigTools.GetBool("IsCloudHostAndroid");
            }
        }

        /// <summary>
        /// 使用历史数据库
        /// </summary>
        public static bool IsQuestDB
        {
            get
            {
                return ConfigTools.GetBool("IsQuestDB", false);
            }
        }
        /// <summary>
        /// 历史数据库主机
        /// </summary>
        public static string InfluxHost
        {
            get
            {
                // InfluxHost and InfluxToken read the QuestDBHost and QuestDBToken keys.
                return ConfigTools.GetAppSettings("QuestDBHost");
            }
        }
        /// <summary>
        /// 历史数据库Token
        /// </summary>
        public static string InfluxToken
        {
            get
            {
                return ConfigTools.GetAppSettings("QuestDBToken");
            }
        }

        /// <summary>
        /// WebSocket
        /// * 优先取配置文件
        /// </summary>
        public static int WSHostPort
        {
            // GetInt supplies 36780 when the key is missing or empty. Unlike CloudBDHostPort, no
            // range check is applied; the two WebAPI ports follow the same rule.
            get { return ConfigTools.GetInt("WebSocketPort", 36780); }
        }

        /// <summary>
        /// webapi，
        /// * 优先取配置文件
        /// </summary>
        public static int WebAPIHostPort
        {
            get { return ConfigTools.GetInt("WebAPIPort", 36781); }
        }

        /// <summary>
        /// WebAPIPortSsl
        /// * 优先取配置文件
        /// </summary>
        public static int WebAPIPortSsl
        {
            get { return ConfigTools.GetInt("WebAPIPortSsl", 36782); }
        }
        /// <summary>
        /// 调试swagger为true时可以访问
        /// </summary>
        public static bool isDebugSwagger
        {
            get
            {
                // Swagger access stays off unless IsDebugSwagger parses as true.
                if (bool.TryParse(GetAppSettings("IsDebugSwagger"), out bool isDebug))
                {
                    return isDebug;
                }
                return false;
            }
        }
        /// <summary>
        /// 获取总共删除了多少条
        /// </summary>
        public static int GetBackupDelTotal
        {
            get
            {
                // Returns 0 when unset. The setter stores the count as text through SetConfig, so
                // each assignment saves the config file.
                if (int.TryParse(GetAppSettings("BackupDelTotal"), out int delTotal))
                {
                    return delTotal;
                }
                return 0;
            }
            set
            {
                SetConfig("BackupDelTotal", value.ToString());
            }
        }

        /// <summary>
        /// 获取总共插入到备份的数据条数
        /// </summary>
        public static int GetBackupInsertTotal
        {
            get
            {
                // Works like GetBackupDelTotal: 0 when unset, and each assignment saves the file.
                if (int.TryParse(GetAppSettings("BackupInsertTotal"), out int insertTotal))
                {
                    return insertTotal;
                }
                return 0;
            }
            set
            {
                SetConfig("BackupInsertTotal", value.ToString());
            }
        }
        /// <summary>
        /// 备份的数据条数
        /// </summary>
        public static int BackNumber
        {
            get
            {
                // Values below 1000 are raised to 1000, e.g. 200 gives 1000 while 5000 stays.
                if (int.TryParse(GetAppSettings("BackNumber"), out int number))
                {
                    if (number < 1000)
                    {
                        number = 1000;
                    }
                    return number;
                }
                else
                {
                    // A missing or unparsable value is written back as "1000", so this getter can
                    // save the config file.
                    SetConfig("BackNumber", "1000");
                    return 1000;
                }
            }
        }

        /// <summary>
        /// 云主机的SSL文件(PFX)
        /// </summary>
        public static string WebAPISslFile
        {
            get
            {
                var addr = ConfigTools.GetAppSettings("WebAPISsLFile");
                if (SystemEx.IsNullEx(addr))
                {
                    // Falls back to a built-in PFX file name when WebAPISsLFile is unset.
                    return "api.example.pfx";
                }
                return addr;
            }
        }

        /// <summary>
        /// SSL文件(PFX)访问密码
        /// </summary>
        public static string WebAPISslPassword
        {
            get
            {
                var addr = ConfigTools.GetAppSettings("WebAPISslPassword");
                if (SystemEx.IsNullEx(addr))
                {
                    // Falls back to a built-in placeholder text when WebAPISslPassword is unset.
                    return "YOUR_PFX_PASSWORD";
                }
                return addr;
            }
        }

        /// <summary>
        /// 是否启用SSL
        /// </summary>
        public static bool WebAPISslEnable
        {
            get
            {
                // SSL stays disabled unless WebAPISslEnable parses as true.
                if (bool.TryParse(GetAppSettings("WebAPISslEnable"), out bool boolval))
                {
                    return boolval;
                }
                return false;
            }
        }

        /// <summary>
        /// 客户端ID(20250117)
        /// * 不能重复
        /// </summary>
        public static string DTUClientId
        {
            get
            {
                // A plain read under a fixed key, empty when unset. The setter saves whatever text
                // it is given, as DTUDeviceId does.
                return GetAppSettings("A2501170001");
            }
            set { SetConfig("A2501170001", value); }
        }

        /// <summary>
        /// 设备ID(20250117)
        /// </summary>
        public static string DTUDeviceId
        {
            get
            {
                return GetAppSettings("A2501170002");
            }
            set { SetConfig("A2501170002", value); }
        }
        /// <summary>
        /// 区域ID(20250117)
        /// </summary>
        public static string DTUAreaId
        {
            get
            {
                var span = GetAppSettings("A2501170003");
                if (SystemEx.IsNullEx(span))
                {
                    // An unset area falls back to a fixed code, while the setter stores any text
                    // unchanged.
                    span = "0712";
                }
                return span;
            }
            set { SetConfig("A2501170003", value); }
        }

        /// <summary>
        /// 20251128Log的路径
        /// </summary>
        public static string LogPath
        {
            get
            {
                var path = GetAppSettings("2025112801");
                if (SystemEx.IsNullEx(path))
                {
                    // Falls back to AppContext.BaseDirectory when no log path is stored.
                    path = AppContext.BaseDirectory;
                }
                return path;
            }
            set { SetConfig("2025112801", value); }
        }

        /// <summary>
        /// 运行应用程序的根目录
        /// </summary>
        public static string RootPath
        {
            get
            {
                string path = null;
                try
                {
                    // The first choice is the directory of the running executable.
                    // Environment.ProcessPath can be null, and GetDirectoryName then returns null,
                    // so the next attempt runs.
                    path = Path.GetDirectoryName(Environment.ProcessPath);
                    if (SystemEx.IsNotNullEx(path))
                    {
                        return path;
                    }
                }
                catch (Exception ex)
                {
                    NLogHelper.Error(ex);
                }
                try
                {
                    // The second choice is the entry assembly's folder. When there is no entry
                    // assembly or it gives no directory, this library's own assembly folder is
                    // tried.
                    var assembly = Assembly.GetEntryAssembly();
                    path = (assembly != null) ? Path.GetDirectoryName(assembly.Location) : null;
                    if (SystemEx.IsNullEx(path))
                    {
                        path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    }
                    if (SystemEx.IsNotNullEx(path))
                    {
                        return path;
                    }
                }
                catch (Exception ex)
                {
                    // An exception in this second attempt is logged and returns the base directory
                    // at once.
                    NLogHelper.Error(ex);
                    return AppDomain.CurrentDomain.BaseDirectory;
                }
                // Path.Combine with one argument returns it unchanged, so the last fallback is
                // simply the base directory.
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory);
            }
        }


        /// <summary>
        /// 读取嵌入资源文件的内容
        /// </summary>
        /// <param name="fileName"></param>
        public static string GetEmbedFile(string fileName)
        {
            // An empty name returns an empty string without touching the assembly.
            if (SystemEx.IsNullEx(fileName))
            {
                return string.Empty;
            }

            // Looks up the manifest resource in this library's assembly, not the caller's, so
            // fileName must be the full resource name there. A resource that is not found gives an
            // empty string.
            using var stream = Assembly.GetExecutingAssembly()
                .GetManifestResourceStream(fileName);
            if (stream == null)
            {
                return string.Empty;
            }

            // Decoded as UTF-8. The using declarations dispose the reader and the stream when the
            // method returns.
            using var reader = new StreamReader(stream, Encoding.UTF8);
            return reader.ReadToEnd();
        }

        /// <summary>
        /// 当前语言
        /// </summary>
        public static string Language
        {
            get
            {
                string lan = GetAppSettings("20260112001");
                if (SystemEx.IsNullEx(lan))
                {
                    // Without a stored language, the current thread culture's name, such as
                    // "en-US", is returned. It is not written back.
                    lan = CultureInfo.CurrentCulture.Name;
                }
                return lan;
            }
            set { SetConfig("20260112001", value); }
        }

        /// <summary>
        /// USB端口号
        /// </summary>
        public static string UsbPort
        {
            // For string, GetConfig goes through Convert.ChangeType, which returns the text as is;
            // the result is empty when unset.
            get { return GetConfig<string>("26070001",""); }
            set { SetConfig("26070001", value); }
        }
        /// <summary>
        /// USB波特率
        /// </summary>
        public static int UsbBaudrate
        {
            // T is inferred as int from 9600, so the int branch of GetConfig parses the value, and
            // 9600 covers missing or invalid text.
            get { return GetConfig("26070002", 9600); }
            set { SetConfig("26070002", value.ToString()); }
        }

    }
}
