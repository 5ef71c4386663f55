using UnityEngine;

/// <summary>
/// 资源加载的管理类
/// </summary>
namespace UnityAssetBundles
{
    /// <summary>
    ///资源加载对象，不继承Mono
    /// </summary>
    public class ResourceHandle
    {

    }
    #region DownLoadAssetInfo
    public class DownLoadAssetInfo
    {
    }
    #endregion ResourceHandle:mono
}
