/*
 * Runs the three log save jobs against a live Redis at the REDIS address, building the service
 * with the same module registration the host uses. Each test tags its entry with a fresh Guid,
 * reads the newest element of the matching list over a separate direct connection, and compares
 * its JSON fields and the returned result. One test checks the store choice: Cache appends to the
 * list and DB leaves its length unchanged. The last test points the service at a closed port and
 * expects each job to report the failure in its result instead of throwing.
 */
using System.Net;
using System.Net.Sockets;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using NormeLor.Service.Plugin.Caches;
using NormeLor.Service.Plugin.Logs.DTO;
using StackExchange.Redis;
using Xunit;

namespace NormeLor.Service.Plugin.Logs.Tests
{
    /// <summary>
    /// The three save jobs against a real Redis; one class, so the tests that read the same lists
    /// run one after another.
    /// </summary>
    public class LogsServiceTests
    {
        /// <summary>
        /// Shared by Build and by the direct reader, so both use the same server.
        /// </summary>
        private static readonly string Address = Environment.GetEnvironmentVariable("REDIS") ?? "localhost:6379";

        /// <summary>
        /// Lazy, so the connection is opened only when a test first reads a list, and is then
        /// reused by every test.
        /// </summary>
        private static readonly Lazy<IDatabase> Redis = new(() => ConnectionMultiplexer.Connect(Address).GetDatabase());

        /// <summary>
        /// Builds ILogsService the way the host does: its services, then each module action in
        /// priority order.
        /// </summary>
        private static ILogsService Build(string address)
        {
            var services = new ServiceCollection().AddLogging()
                .AddSingleton<IRedisCachesService>(new RedisCachesService(address));
            // Sorting by key runs lower priorities first, as the host does, so registrations that
            // depend on earlier ones find them.
            foreach (var action in new ModuleInitializer().ConfigureServicesActionsByPriorities.OrderBy(p => p.Key))
            {
                action.Value(services);
            }
            return services.BuildServiceProvider().GetRequiredService<ILogsService>();
        }

        /// <summary>
        /// Index -1 is the list tail, which is where ListRightPushAsync put the entry just saved.
        /// </summary>
        private static JObject Newest(string key) => JObject.Parse(Redis.Value.ListGetByIndex(key, -1).ToString());

        [Fact]
        public async Task SaveLogErrorAsync_StoresTheExceptionOnTheErrorList()
        {
            var name = Guid.NewGuid().ToString();
            var post = new LogErrorObjectModel { Name = name, Method = "Run", Operator = "tester", MessageResults = "replaced", EnterParameters = new { Id = 7 }, ExceptionResults = new InvalidOperationException("outer", new Exception("inner")) };

            var result = await Build(Address).SaveLogErrorAsync(post);

            var entry = Newest(Constant.LogErrorRedis);
            Assert.Equal(name, (string)entry["Name"]);
            Assert.Equal("Run", (string)entry["Method"]);
            // The anonymous { Id = 7 } is expected back as a JSON string, not as a nested object.
            Assert.Equal("{\"Id\":7}", (string)entry["EnterParameters"]);
            Assert.Equal((int)ServiceLogsStatus.Error, (int)entry["Status"]);
            Assert.Equal((int)CertificationsLocation.Comp, (int)entry["Location"]);
            // The stack trace varies between runs, so only the prefix holding the outer and inner
            // messages is checked.
            Assert.StartsWith("Exception:outer  InnerException:inner StackTrace:", (string)entry["ProduceResults"]);
            // An error log is expected to return Success false with this fixed text, regardless of
            // MessageResults being "replaced".
            Assert.False(result.Success);
            Assert.Equal("系统异常报错!", result.Msg);
        }

        [Fact]
        public async Task SaveLogServiceAsync_StoresTheTaskOnTheServiceList()
        {
            var task = Guid.NewGuid().ToString();

            var result = await Build(Address).SaveLogServiceAsync(new LogServiceTaskModel { TaskName = task, ServiceName = "Sync", Remarks = "nightly", Operator = "tester" });

            var entry = Newest(Constant.LogServicRedis);
            Assert.Equal(task, (string)entry["TaskName"]);
            Assert.Equal("Sync", (string)entry["ServiceName"]);
            Assert.Equal("nightly", (string)entry["Remarks"]);
            Assert.Equal("tester", (string)entry["Operator"]);
            Assert.Equal((int)ServiceLogsStatus.Normal, (int)entry["Status"]);
            Assert.True(result.Success);
        }

        [Fact]
        public async Task SaveLogInterfaceAsync_StoresTheCallOnTheInterfaceList()
        {
            var url = "/api/" + Guid.NewGuid();

            // The raw ints 2 are expected back as the Font location and the Error status.
            var result = await Build(Address).SaveLogInterfaceAsync(new LogInterfaceObjectModel { Url = url, Name = "Orders", Location = 2, Status = 2, EnterParameters = "{}", ProduceResults = "ok", Operator = "tester" });

            var entry = Newest(Constant.LogInterfaceRedis);
            Assert.Equal(url, (string)entry["Url"]);
            Assert.Equal("Orders", (string)entry["Name"]);
            Assert.Equal((int)CertificationsLocation.Font, (int)entry["Location"]);
            Assert.Equal((int)ServiceLogsStatus.Error, (int)entry["Status"]);
            Assert.Equal("ok", (string)entry["ProduceResults"]);
            Assert.True(result.Success);
        }

        [Fact]
        public async Task StoreChoice_CacheGoesToRedisAndDbAddsNothing()
        {
            var logs = Build(Address);
            var task = Guid.NewGuid().ToString();

            Assert.True((await logs.SaveLogServiceAsync(new LogServiceTaskModel { TaskName = task }, ServiceLogsSave.Cache)).Success);
            Assert.Equal(task, (string)Newest(Constant.LogServicRedis)["TaskName"]);

            // The length is taken after the Cache save, so any growth caused by the DB save would
            // show.
            var length = Redis.Value.ListLength(Constant.LogServicRedis);
            Assert.True((await logs.SaveLogServiceAsync(new LogServiceTaskModel { TaskName = "db" }, ServiceLogsSave.DB)).Success);
            // An unchanged length means the DB choice pushed nothing onto the Redis list, even
            // though it reports Success.
            Assert.Equal(length, Redis.Value.ListLength(Constant.LogServicRedis));
        }

        [Fact]
        public async Task UnreachableRedis_IsReportedInTheResult()
        {
            // Port 0 makes the OS pick a free port, and stopping the listener leaves an address
            // where nothing listens.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var closed = "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var logs = Build(closed);
            // The expected text comes from a direct call on the same address, so no
            // StackExchange.Redis message is hard-coded.
            var expected = (await Assert.ThrowsAnyAsync<RedisConnectionException>(() => new RedisCachesService(closed).ListAddAsync("key", 1))).Message;

            var service = await logs.SaveLogServiceAsync(new LogServiceTaskModel { TaskName = "down" });
            var call = await logs.SaveLogInterfaceAsync(new LogInterfaceObjectModel { Url = "/down" });
            var error = await logs.SaveLogErrorAsync(new LogErrorObjectModel { Name = "down" });

            Assert.False(service.Success);
            Assert.Equal(expected, service.Msg);
            Assert.False(call.Success);
            Assert.Equal(expected, call.Msg);
            Assert.False(error.Success);
            // The error job reports its own marker text instead of the raw connection message.
            Assert.Contains("SaveLogErrorAsync-Exception", error.Msg);
        }
    }
}
