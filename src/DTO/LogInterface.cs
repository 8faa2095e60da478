using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace NormeLor.Service.Plugin.Logs.DTO
{
    /// <summary>
    /// 接口日志
    /// </summary>
    class LogInterface : BaseEntity
    {
        /// <summary>
        /// 位置
        /// </summary>
        [Description("位置")]
        public CertificationsLocation Location { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [Description("名称")]
        public string Name { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        [Description("地址")]
        public string Url { get; set; }

        /// <summary>
        /// 入参数
        /// </summary>        
        [Description("入参数")]
        public string EnterParameters { get; set; }

        /// <summary>
        /// 出结果
        /// </summary>
        [Description("出结果")]
        public string ProduceResults { get; set; }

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
        [Description("操作人")]
        public string Operator { get; set; }

    }
}
