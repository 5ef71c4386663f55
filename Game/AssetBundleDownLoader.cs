/*
 * Declares the stages of an asset bundle check, and a callback that receives the current stage
 * plus any extra arguments.
 */
using UnityEngine;

public delegate void AssetBundleCheckHandler(CheckAssetBundleStep step, params object[] param);

public enum CheckAssetBundleStep
{
    Start,
    InitStreamCheckData,
    CheckLocalFile,
    WaitForCheckLocalFile,
    InitLocalCheckData,
    InitNetCheckData,
    WatiForInitNetCheckData,
    CheckNetFile,
    WaitForCheckNetFile,
    InitData,
    End,
}
