/*
 * Table item operations numbered 0 to 3; the zero default is None.
 */
namespace LorlaLor.Table
{
    public enum AppItemOperateType 
    {
        None = 0,
        Add = 1,
        Edit = 2,
        Delete = 3
    }
}
