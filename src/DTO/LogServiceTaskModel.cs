using System.ComponentModel;

namespace NormeLor.Service.Plugin.Logs.DTO
{
    /// <summary>
    /// 服务任务日志
    /// </summary> 
    public class LogServiceTaskModel
    {
        /// <summary>
        /// 任务名称
        /// </summary>
        [Description("任务名称")]        
        public string TaskName { get; set; }

        /// <summary>
        /// 服务名称
        /// </summary>
        [Description("服务名称")]        
        public string ServiceName { get; set; }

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

        /// <summary>
        /// 状态
        /// </summary>
        [Description("操作人")]        
        public int Status { get; set; } = (int)ServiceLogsStatus.Normal;

    }
}
