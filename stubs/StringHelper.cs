// Stand-in for the host framework (NormeLor.Frame.Core): its JSON helper, handed on to Newtonsoft.Json.
using Newtonsoft.Json;

namespace NormeLor.Frame.Core.Common.Helper
{
    /// <summary>
    /// 字符串帮助类
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// 序列化为JSON
        /// </summary>
        public static string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
