/*
 * Declares a singleton pool type with no members of its own.
 */
namespace SymeVo
{
    /// <summary>
    /// 回调结构池
    /// </summary>
    public class CallBackStructPool : Singleton<CallBackStructPool>
    {
        public CallBackStructPool(){ }
    }
}
