using UnityEngine;
using UILib;
using XUtliPoolLib;
using TALNEVEX;

namespace XMainClient.UI
{
    /// <summary>
    /// Values are explicit, so member order can change without changing their numbers.
    /// </summary>
    internal enum EFavorState
    {
        /// <summary>
        /// 不显示按钮
        /// </summary>
        None = 0,
        /// <summary>
        /// 可送礼
        /// </summary>
        CanSend = 1,
        /// <summary>
        /// 可送礼 且 有交互
        /// </summary>
        SendWithExchange = 2,
        /// <summary>
        /// 有交互，待送礼
        /// </summary>
        Exchange = 3,
    }

}
