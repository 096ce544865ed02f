/*
 * Strongly typed access to the texts in locales.resx.
 */
using System.Globalization;
using System.Resources;

namespace WIFISetting
{
    internal static class locales
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("WIFISetting.locales", typeof(locales).Assembly);

        internal static CultureInfo Culture { get; set; }

        internal static string MsgTitleError => ResourceManager.GetString("MsgTitleError", Culture);
        internal static string MsgTitleInfo => ResourceManager.GetString("MsgTitleInfo", Culture);
        internal static string selEmpty => ResourceManager.GetString("selEmpty", Culture);
        internal static string itemsAccessMethod => ResourceManager.GetString("itemsAccessMethod", Culture);
        internal static string itemRunType => ResourceManager.GetString("itemRunType", Culture);
        internal static string itemsDHCP => ResourceManager.GetString("itemsDHCP", Culture);
        internal static string itemsIPModel => ResourceManager.GetString("itemsIPModel", Culture);
        internal static string MsgNotOpen => ResourceManager.GetString("MsgNotOpen", Culture);
        internal static string MsgTimeOut => ResourceManager.GetString("MsgTimeOut", Culture);
        internal static string MsgNoSelectSP => ResourceManager.GetString("MsgNoSelectSP", Culture);
        internal static string MsgFailOpen => ResourceManager.GetString("MsgFailOpen", Culture);
        internal static string MsgErrAddr => ResourceManager.GetString("MsgErrAddr", Culture);
        internal static string MsgErrAnswer => ResourceManager.GetString("MsgErrAnswer", Culture);
        internal static string MsgErrName => ResourceManager.GetString("MsgErrName", Culture);
        internal static string MsgErrPsw => ResourceManager.GetString("MsgErrPsw", Culture);
        internal static string MsgErrIP => ResourceManager.GetString("MsgErrIP", Culture);
        internal static string MsgErrMask => ResourceManager.GetString("MsgErrMask", Culture);
        internal static string MsgErrGateway => ResourceManager.GetString("MsgErrGateway", Culture);
        internal static string MsgErrDomain => ResourceManager.GetString("MsgErrDomain", Culture);
        internal static string MsgErrIMEI => ResourceManager.GetString("MsgErrIMEI", Culture);
        internal static string MsgSetFail => ResourceManager.GetString("MsgSetFail", Culture);
        internal static string MsgSetSuccess => ResourceManager.GetString("MsgSetSuccess", Culture);
        internal static string TipAddr => ResourceManager.GetString("TipAddr", Culture);
        internal static string TipReadAll => ResourceManager.GetString("TipReadAll", Culture);
        internal static string TipReadLan => ResourceManager.GetString("TipReadLan", Culture);
        internal static string TipReadSSID => ResourceManager.GetString("TipReadSSID", Culture);
        internal static string TipReadTarget => ResourceManager.GetString("TipReadTarget", Culture);
        internal static string TipReadIMEI => ResourceManager.GetString("TipReadIMEI", Culture);
        internal static string TipReadAutoReport => ResourceManager.GetString("TipReadAutoReport", Culture);
        internal static string TipReadIsLock => ResourceManager.GetString("TipReadIsLock", Culture);
        internal static string TipSetAll => ResourceManager.GetString("TipSetAll", Culture);
        internal static string TipSetLAN => ResourceManager.GetString("TipSetLAN", Culture);
        internal static string TipSetSSID => ResourceManager.GetString("TipSetSSID", Culture);
        internal static string TipSetTarget => ResourceManager.GetString("TipSetTarget", Culture);
        internal static string TipSetIMEI => ResourceManager.GetString("TipSetIMEI", Culture);
        internal static string TipSetAutoReport => ResourceManager.GetString("TipSetAutoReport", Culture);
    }
}
