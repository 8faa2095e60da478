// Does the host's part: registers the services the plug-in needs, runs the module's actions in
// priority order, then calls one save job.
// Usage: dotnet run --project example -- error|service|interface '<model as JSON>' [Redis|DB|Cache]
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using NormeLor.Service.Plugin.Caches;
using NormeLor.Service.Plugin.Logs;
using NormeLor.Service.Plugin.Logs.DTO;

var services = new ServiceCollection()
    .AddLogging(builder => builder.AddConsole())
    .AddSingleton<IRedisCachesService>(new RedisCachesService(Environment.GetEnvironmentVariable("REDIS") ?? "localhost:6379"));
foreach (var action in new ModuleInitializer().ConfigureServicesActionsByPriorities.OrderBy(p => p.Key))
{
    action.Value(services);
}

using var provider = services.BuildServiceProvider();
var logs = provider.GetRequiredService<ILogsService>();
var store = args.Length > 2 ? Enum.Parse<ServiceLogsSave>(args[2]) : ServiceLogsSave.Redis;

var result = args[0] switch
{
    "error" => await logs.SaveLogErrorAsync(JsonConvert.DeserializeObject<LogErrorObjectModel>(args[1]), store),
    "service" => await logs.SaveLogServiceAsync(JsonConvert.DeserializeObject<LogServiceTaskModel>(args[1]), store),
    "interface" => await logs.SaveLogInterfaceAsync(JsonConvert.DeserializeObject<LogInterfaceObjectModel>(args[1]), store),
    _ => throw new ArgumentException($"Unknown log kind '{args[0]}': use error, service or interface.")
};

Console.WriteLine($"Success {result.Success}");
Console.WriteLine($"Msg {result.Msg}");
