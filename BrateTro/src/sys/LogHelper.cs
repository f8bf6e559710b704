/*
 * Writes info-level log4net messages under a logger named for the given type. The static
 * constructor loads log4net's XML configuration before the first write.
 */
using System;
using log4net;

namespace BrateTro
{
    /// <summary>
    /// 日志，由应用程序配置文件中的 log4net 节配置
    /// </summary>
    public class LogHelper
    {
        static LogHelper()
        {
            log4net.Config.XmlConfigurator.Configure();
        }

        public static void WriteLog(Type t, string msg)
        {
            LogManager.GetLogger(t).Info(msg);
        }
    }
}
