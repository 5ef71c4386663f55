/*
 * Lists the stages of loading asset bundle packages: bundles, then config, then End.
 */
using UnityEngine;
using XLua;
using System.Security.Cryptography;

namespace UnityAssetBundles
{
    public enum LoadAssetBundlePackagesStep
    {
        Start,
        LoadingAssetBundles,
        LoadingConfig,
        LoadConfigFinish,
        End,
    }
}
