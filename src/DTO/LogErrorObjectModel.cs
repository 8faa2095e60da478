using System.ComponentModel;

namespace NormeLor.Service.Plugin.Logs.DTO
{
    /// <summary>
    /// 错误日志
    /// </summary>
    public class LogErrorObjectModel
    {
        /// <summary>
        /// 名称
        /// </summary>
        [Description("名称")]        
        public string Name { get; set; }

        /// <summary>
        /// 方法
        /// </summary>
        [Description("方法")]      
        public string Method { get; set; }
        /// <summary>
        /// 位置
        /// </summary>
        [Description("位置")]

        public CertificationsLocation Location { get; set; } = CertificationsLocation.Comp;

        /// <summary>
        /// 入参数
        /// </summary>
        [Description("入参数")]
        public object EnterParameters { get; set; }

        /// <summary>
        /// 出结果
        /// </summary>
        [Description("出结果")]
        public Exception ExceptionResults { get; set; }

        /// <summary>
        /// 出结果
        /// </summary>
        [Description("出结果")]
        public string MessageResults { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [Description("备注")]
        public string Remarks { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        [Description("操作人")]
        public string Operator { get; set; }

    }
}
