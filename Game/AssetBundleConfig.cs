/*
 * Describes one asset bundle: its relative path, file name, the assets it holds and its dependency
 * bundles.
 */
using LitJson;

public class AssetBundleConfig
{
    #region ASSET_BUNDLE_INFO
    public class AssetBundleInfo
    {
        //AB包的相对路径
        public string RelativePath;
        //AB包文件名
        public string ABName;
        //AB包中包含的Asset包的名字
        public string[] AssetNameArr;
        //AB包被加载后存储其依赖AB包的信息
        public string[] RelatedDependABArr;
    }
    #endregion
}
