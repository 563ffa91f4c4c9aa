/*
 * Results of unpacking a resource, stored as ushort. Skip is 0 and therefore the default.
 */
namespace Unique.Web
{
    public enum UnpackResultSZL : ushort
    {
        /// <summary>
        /// 说明当前该资源是因为已经存在而不需要更新了
        /// </summary>
        Skip,
        Normal,
        ExceptionThrowed,
        IOExceptionThrowd,
        Finish
    }
}
