/*
 * Enumerations used by the log records: where a log came from, where it is stored, and whether it
 * records normal work or an error. Each member carries Display and Description attributes with its
 * Chinese label.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace NormeLor.Service.Plugin.Logs.DTO
{
    /// <summary>
    /// 认证地点
    /// </summary>
    [Description("认证地点")]
    public enum CertificationsLocation
    {

        [Display(Description = "后台", Name = "后台")]
        [Description("后台")]
        Comp = 1,
        [Display(Description = "前台", Name = "前台")]
        [Description("前台")]
        Font = 2,

        [Display(Description = "服务", Name = "服务")]
        [Description("服务")]
        Service = 3
    }

    /// <summary>
    /// 日志保存位置
    /// </summary>
    [Description("日志保存位置")]
    public enum ServiceLogsSave
    {

        /// <summary>
        /// Callers pass this to the LogsService save methods to choose where a record goes.
        /// </summary>
        [Display(Description = "Redis", Name = "Redis")]
        [Description("Redis")]
        Redis = 1,
        [Display(Description = "数据库", Name = "数据库")]
        [Description("数据库")]
        DB = 2,

        /// <summary>
        /// LogsService has no case for Cache, so this value falls to the default branch and is
        /// appended to Redis.
        /// </summary>
        [Display(Description = "内存缓存", Name = "内存缓存")]
        [Description("内存缓存")]
        Cache = 3
    }

    /// <summary>
    /// 服务日志记录
    /// </summary>
    [Description("服务日志记录")]
    public enum ServiceLogsStatus
    {
        /// <summary>
        /// LogServiceTaskModel sets its integer Status to this value, 1, by default.
        /// </summary>
        [Display(Description = "正常", Name = "正常")]
        [Description("正常")]
        Normal = 1,
        /// <summary>
        /// SaveLogErrorAsync stamps every record it builds with this status.
        /// </summary>
        [Display(Description = "报错", Name = "报错")]
        [Description("报错")]
        Error = 2,
    }
}
