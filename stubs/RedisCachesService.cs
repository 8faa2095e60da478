// Stand-in for the caches plug-in (NormeLor.Service.Plugin.Caches): appends JSON entries to Redis lists through StackExchange.Redis.
using NormeLor.Frame.Core.Common.Helper;
using StackExchange.Redis;

namespace NormeLor.Service.Plugin.Caches
{
    /// <summary>
    /// Redis缓存服务,首次使用时连接
    /// </summary>
    public class RedisCachesService : IRedisCachesService
    {
        private readonly Lazy<Task<ConnectionMultiplexer>> connection;

        /// <param name="configuration">StackExchange.Redis 连接字符串,如 localhost:6379</param>
        public RedisCachesService(string configuration)
        {
            connection = new Lazy<Task<ConnectionMultiplexer>>(() => ConnectionMultiplexer.ConnectAsync(configuration));
        }

        public async Task<long> ListAddAsync<T>(string key, T value)
        {
            var database = (await connection.Value).GetDatabase();
            return await database.ListRightPushAsync(key, StringHelper.Serialize(value));
        }
    }
}
