/*
 * Turns the three public log input models into stored log records and appends them to Redis lists
 * through IRedisCachesService. Each save method stamps the current local time and maps the input
 * onto a record. It then picks a target from the ServiceLogsSave value: Redis and any value
 * without its own case go to the list named in Constant. The service and interface savers report
 * their own storage failures by building a LogErrorObjectModel and passing it to
 * SaveLogErrorAsync, so those failures land in the error list.
 */
using Microsoft.Extensions.Logging;
using NormeLor.Frame.Core.Common.Helper;
using NormeLor.Frame.Core.Common.Model;
using NormeLor.Frame.Core.Services;
using NormeLor.Service.Plugin.Caches;
using NormeLor.Service.Plugin.Logs.DTO;

namespace NormeLor.Service.Plugin.Logs.Implementation
{
    public class LogsService : ServiceBase, ILogsService
    {
        private readonly IRedisCachesService redisCachesService;

        private readonly ILogger _logger;

        private readonly string Key = "CwtToken";

        /// <summary>
        /// Creates the logger under the LogsService category from the supplied factory.
        /// </summary>
        public LogsService(ILoggerFactory loggerFactory,IRedisCachesService _redisCachesService)
        {
            redisCachesService = _redisCachesService;
            _logger= loggerFactory.CreateLogger<LogsService>();
        }

        public async Task<ResultBaseModel> SaveLogErrorAsync(LogErrorObjectModel Post, ServiceLogsSave logsSave = ServiceLogsSave.Redis)
        {
            // Success is not set anywhere below. Msg keeps this text unless the push throws.
            ResultBaseModel result =new ResultBaseModel { Success = false,Msg="系统异常报错!" };

            // ProduceResults starts as MessageResults and is replaced below when an exception
            // object is supplied.
            var model = new LogError { CreatTime = DateTime.Now, Operator = Post.Operator, Remarks = Post.Remarks, Status = ServiceLogsStatus.Error, EnterParameters = StringHelper.Serialize(Post.EnterParameters), Location = Post.Location, Method = Post.Method, Name = Post.Name, ProduceResults = Post.MessageResults };

            if (Post.ExceptionResults !=null)
            {
                // Joins the message, the inner message and the stack trace into one string. The
                // inner part is blank when there is no inner exception.
                model.ProduceResults = $"Exception:{Post.ExceptionResults.Message}  InnerException:{Post.ExceptionResults.InnerException?.Message} StackTrace:{Post.ExceptionResults.StackTrace}";
            }

            try
            {

                // Redis and unlisted values such as Cache append to the LogErrorRedis list.
                switch (logsSave)
                {
                    case ServiceLogsSave.Redis:
                        await redisCachesService.ListAddAsync(Constant.LogErrorRedis, model);
                        break;
                    case ServiceLogsSave.DB:

                        break;
                    default:
                        await redisCachesService.ListAddAsync(Constant.LogErrorRedis, model);
                        break;

                }

            }
            catch (Exception ex)
            {
                // The failure is logged and not rethrown. The other savers call this method from
                // their catch blocks, so an error here does not propagate back into them.
                result.Msg = $"DateTime:{DateTime.Now}  SaveLogErrorAsync-Exception :Post{StringHelper.Serialize(Post)} Exception:{ex.Message} InnerException:{ex.InnerException?.Message}";

                _logger.LogError(result.Msg);
            }

            // Runs on every call, whether or not the push succeeded, and writes the mapped record
            // as text.
            _logger.LogError($"DateTime:{DateTime.Now}  SaveLogErrorAsync:Post{StringHelper.Serialize(model)}");

            return result;
        }

        /// <summary>
        /// Maps the task model and appends it to the LogServicRedis list. Success stays true unless
        /// the push throws.
        /// </summary>
        public async Task<ResultBaseModel> SaveLogServiceAsync(LogServiceTaskModel Post, ServiceLogsSave logsSave = ServiceLogsSave.Redis)
        {
            ResultBaseModel result = new ResultBaseModel { Success = true };

            // The cast from int does not check the range, so a Status of 5 is stored as an unnamed
            // enum value.
            var model = new LogService { CreatTime = DateTime.Now, Operator = Post.Operator, Remarks = Post.Remarks, ServiceName = Post.ServiceName, Status = (ServiceLogsStatus)Post.Status, TaskName = Post.TaskName };

            try
            {

                switch (logsSave)
                {
                    case ServiceLogsSave.Redis:
                        await redisCachesService.ListAddAsync(Constant.LogServicRedis, model);
                        break;
                    case ServiceLogsSave.DB:

                        break;
                    default:
                        await redisCachesService.ListAddAsync(Constant.LogServicRedis, model);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The whole input model becomes the parameters object, so the error record holds
                // it serialized. Location keeps its default, Comp.
                LogErrorObjectModel ErrorModel = new LogErrorObjectModel { EnterParameters = Post, ExceptionResults = ex, Name = "LogsService", Operator = Post.Operator, Method = "SaveLogServiceAsync" };

                // Awaited before the result is marked failed. Msg then carries only the
                // exception's own message.
                await SaveLogErrorAsync(ErrorModel , ServiceLogsSave.Redis);

                result.Success = false;
                result.Msg = ex.Message;
            }


            return result;
        }

        public async Task<ResultBaseModel> SaveLogInterfaceAsync(LogInterfaceObjectModel Post, ServiceLogsSave logsSave = ServiceLogsSave.Redis)
        {
            ResultBaseModel result = new ResultBaseModel { Success = true };

            // Location and Status arrive as integers and are cast without range checks, as in
            // SaveLogServiceAsync.
            var model = new LogInterface { CreatTime = DateTime.Now, Operator = Post.Operator, Status = (ServiceLogsStatus)Post.Status, EnterParameters = Post.EnterParameters, Location = (CertificationsLocation)Post.Location, Name = Post.Name, ProduceResults = Post.ProduceResults, Url = Post.Url };


            try
            {
                switch (logsSave)
                {
                    case ServiceLogsSave.Redis:
                        await redisCachesService.ListAddAsync(Constant.LogInterfaceRedis, model);
                        break;
                    case ServiceLogsSave.DB:

                        break;
                    default:
                        await redisCachesService.ListAddAsync(Constant.LogInterfaceRedis, model);
                        break;
                }

            }
            catch (Exception ex)
            {
                // Names this method so the error record shows which saver failed.
                LogErrorObjectModel ErrorModel = new LogErrorObjectModel { EnterParameters = Post, ExceptionResults = ex, Name = "LogsService", Operator = Post.Operator, Method = "SaveLogInterfaceAsync" };

                await SaveLogErrorAsync(ErrorModel, ServiceLogsSave.Redis);

                result.Success = false;
                result.Msg = ex.Message;
            }

            return result;
        }
    }
}
