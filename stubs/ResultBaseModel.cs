// Stand-in for the host framework (NormeLor.Frame.Core): the result type that the plug-in's services return.
namespace NormeLor.Frame.Core.Common.Model
{
    /// <summary>
    /// 返回结果
    /// </summary>
    public class ResultBaseModel
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// 消息
        /// </summary>
        public string Msg { get; set; }
    }
}
