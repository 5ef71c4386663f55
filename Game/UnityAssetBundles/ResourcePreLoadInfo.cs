/*
 * Pairs a resource name with its Type for preloading.
 */
using System;

namespace UnityAssetBundles
{
    public class ResourcePreLoadInfo
    {
        public class ResourcePreLoadNode
        {
            public string resName;

            public Type resType;
        };

    }
}
