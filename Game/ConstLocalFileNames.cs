/*
 * Builds static file paths for client config, check data, the resource version and tables from
 * GlobalParam's platform roots.
 */
using UnityEngine;

public class ConstLocalFileNames
{
    /// <summary>
    /// Static initializers run once, on first use of the class, so root changes made on GlobalParam
    /// later do not reach these strings.
    /// </summary>
    public static string ClientConfigFileName = GlobalParam.GetInstance.AssetBundlePathPlatform + "Files/ClientConfig/ClientConfig";

    public static string AssetBundleConfigName = "ABInfos";

    /// <summary>
    /// One relative path sits under three roots: streaming assets, local and remote.
    /// </summary>
    public static string AssetBundleCheckDataFilenNameInStream = GlobalParam.GetInstance.SteamingAssetPathPlatform + "Files/ClientConfig/CheckData.txt";
    public static string AssetBundleCheckDataFilenNameLocal = GlobalParam.GetInstance.LocalPathPlatform + "Files/ClientConfig/CheckData.txt";
    public static string AssetBundleCheckDataFilenNameUrl = GlobalParam.GetInstance.RemotePathPlatform + "Files/ClientConfig/CheckData.txt";

    public static string LocalResourceVersionFileName = GlobalParam.GetInstance.LocalPathPlatform + "Files/version.txt";

    public static string TableDirPath = GlobalParam.GetInstance.AssetBundlePathPlatform + "Files/Asset/TableNew";
}
