using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace NormeLor.Service.Plugin.Logs.DTO
{
    /// <summary>
    /// 错误日志
    /// </summary>
    class LogError : BaseEntity
    {
        /// <summary>
        /// 名称
        /// </summary>
        [StringLength(50)]
        [Description("名称")]

        public string Name { get; set; }

        /// <summary>
        /// 方法
        /// </summary>
        [StringLength(50)]
        [Description("方法")]
        public string Method { get; set; }

        /// <summary>
        /// 位置
        /// </summary>
        [Description("位置")]
        public CertificationsLocation Location { get; set; }

        /// <summary>
        /// 入参数
        /// </summary>
        [StringLength(4000)]
        [Description("入参数")]
        public string EnterParameters { get; set; }

        /// <summary>
        /// 出结果
        /// </summary>
        [Description("出结果")]
        public string ProduceResults { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Description("备注")]
        public string Remarks { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [Description("创建时间")]
        public DateTime CreatTime { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [Description("状态")]
        public ServiceLogsStatus Status { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        [StringLength(50)]
        [Description("操作人")]
        public string Operator { get; set; }
    }
}
