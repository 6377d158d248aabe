using System;
using log4net;

namespace ZalviRo.Utils
{
    public static class LogHelper
    {
        /// <summary>Logs ex as an error of the logger named after t.</summary>
        public static void WriteLog(Type t, Exception ex)
        {
            LogManager.GetLogger(t).Error(ex.Message, ex);
        }
    }
}
