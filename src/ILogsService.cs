using NormeLor.Frame.Core.Common.Model;
using NormeLor.Service.Plugin.Logs.DTO;

namespace NormeLor.Service.Plugin.Logs
{
    /// <summary>
    /// Saves each kind of log to the chosen store, Redis by default. Failures are reported through
    /// the returned result rather than thrown. SaveLogErrorAsync always returns Success = false, so
    /// only the other two methods report success.
    /// </summary>
    public interface ILogsService
    {

        /// <summary>
        /// 保存错误日志
        /// </summary>
        /// <param name="Post"></param>
        /// <param name="logsSave"></param>
        /// <returns></returns>
        public Task<ResultBaseModel> SaveLogErrorAsync(LogErrorObjectModel Post, ServiceLogsSave logsSave= ServiceLogsSave.Redis);

        /// <summary>
        /// 保存服务任务日志
        /// </summary>
        /// <param name="Post"></param>
        /// <param name="logsSave"></param>
        /// <returns></returns>
        public Task<ResultBaseModel> SaveLogServiceAsync(LogServiceTaskModel Post, ServiceLogsSave logsSave = ServiceLogsSave.Redis);

        /// <summary>
        /// 保存接口日志
        /// </summary>
        /// <param name="Post"></param>
        /// <param name="logsSave"></param>
        /// <returns></returns>
        public Task<ResultBaseModel> SaveLogInterfaceAsync(LogInterfaceObjectModel Post, ServiceLogsSave logsSave = ServiceLogsSave.Redis);


    }
}
