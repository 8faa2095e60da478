/*
 * Holds the names of the Redis lists that LogsService appends each kind of log record to.
 */
namespace NormeLor.Service.Plugin.Logs.DTO
{
    public class Constant
    {
        public Constant()
        {

        }

        /// <summary>
        /// Key for service task records. The SMS key's value differs from its field name.
        /// </summary>
        public static string LogServicRedis = "LogServicRedis";

        /// <summary>
        /// 错误日志
        /// </summary>
        public static string LogErrorRedis = "LogErrorRedis";

        /// <summary>
        /// 接口定位
        /// </summary>
        public static string LogInterfaceRedis = "LogInterfaceRedis";

        /// <summary>
        /// 短信日志
        /// </summary>
        public static string LogSmsRedis = "LogPluginSms";

    }
}
