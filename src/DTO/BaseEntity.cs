/*
 * Shared base for the log record types, supplying their integer Id.
 */
namespace NormeLor.Service.Plugin.Logs.DTO
{
    class BaseEntity
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public int Id { get; set; }
    }
}
