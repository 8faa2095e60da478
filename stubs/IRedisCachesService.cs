// Stand-in for the caches plug-in (NormeLor.Service.Plugin.Caches): the one member of its Redis service that the logs plug-in calls.
namespace NormeLor.Service.Plugin.Caches
{
    /// <summary>
    /// Redis缓存服务
    /// </summary>
    public interface IRedisCachesService
    {
        /// <summary>
        /// 添加到列表末尾,返回列表长度
        /// </summary>
        Task<long> ListAddAsync<T>(string key, T value);
    }
}
