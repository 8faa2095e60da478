// Stand-in for the host framework (NormeLor.Frame.Core): the module contract that the host reads to register each plug-in.
using Microsoft.Extensions.DependencyInjection;

namespace NormeLor.Frame.Core.Modules
{
    /// <summary>
    /// 模块初始化
    /// </summary>
    public interface IModuleInitializer
    {
        /// <summary>
        /// 依赖注入服务,按优先级执行
        /// </summary>
        IEnumerable<KeyValuePair<int, Action<IServiceCollection>>> ConfigureServicesActionsByPriorities { get; }
    }

    /// <summary>
    /// 模块初始化基类
    /// </summary>
    public abstract class ModuleInitializerBase : IModuleInitializer
    {
        /// <summary>
        /// 依赖注入服务,按优先级执行
        /// </summary>
        public virtual IEnumerable<KeyValuePair<int, Action<IServiceCollection>>> ConfigureServicesActionsByPriorities
            => Enumerable.Empty<KeyValuePair<int, Action<IServiceCollection>>>();
    }
}
