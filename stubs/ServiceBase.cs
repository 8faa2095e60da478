// Stand-in for the host framework (NormeLor.Frame.Core): the base class of its services.
namespace NormeLor.Frame.Core.Services
{
    /// <summary>
    /// 服务基类
    /// </summary>
    public class ServiceBase
    {
    }
}
