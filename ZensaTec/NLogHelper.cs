/*
 * Writes the library's and the program's log lines through NLog. The targets and levels come
 * from the program's NLog.config.
 */
using NLog;

namespace ZensaTec
{
    public static class NLogHelper
    {
        private static readonly Logger logger = LogManager.GetLogger("ZensaTec");

        public static void Error(Exception ex)
        {
            logger.Error(ex, ex?.Message);
        }

        public static void Debug(string msg)
        {
            logger.Debug(msg);
        }
    }
}
