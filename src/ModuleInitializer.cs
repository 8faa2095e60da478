/*
 * Registers the logging service with the module framework's dependency injection setup.
 */
using Microsoft.Extensions.DependencyInjection;
using NormeLor.Frame.Core.Modules;
using NormeLor.Service.Plugin.Logs.Implementation;

namespace NormeLor.Service.Plugin.Logs
{
    public class ModuleInitializer : ModuleInitializerBase, IModuleInitializer
    {

        /// <summary>
        /// 依赖注入服务
        /// </summary>
        public override IEnumerable<KeyValuePair<int, Action<IServiceCollection>>> ConfigureServicesActionsByPriorities
            => new Dictionary<int, Action<IServiceCollection>>
            {
                [20300] = AddCoreServices
            };

        /// <summary>
        /// Runs under priority key 20300 from the dictionary above.
        /// </summary>
        private void AddCoreServices(IServiceCollection services)
        {
            // Transient registration means each resolve of ILogsService builds a new LogsService.
            services.AddTransient<ILogsService, LogsService>();
        }
    }
}
