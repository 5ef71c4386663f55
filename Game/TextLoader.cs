/*
 * Reads the first comma field of each non-comment line of a text asset, through a MonoBehaviour
 * that registers itself as a static instance.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using System;

public delegate void ReadCSVFinished(CSVTable result);
public class TextLoader : MonoBehaviour
{
    public static TextLoader Instance = null;
    /// <summary>
    /// The last Awake wins; Instance is null before any TextLoader wakes.
    /// </summary>
    void Awake()
    {
        Instance = this;
    }

    //按行读csv
    public List<string> ReadCSVLineup(string path)
    {
        List<string> ret = new List<string>();
        string[] file_stream = UnityAssetBundles.AssetBundleManager.GetInstance().LoadTextAssets(path);
        string line;
        string[] arr;

        for (int i = 0; i < file_stream.Length; i++)
        {
            line = file_stream[i];
            //跳过空行和以#开头的注释行
            if (!string.IsNullOrEmpty(line) && !line.StartsWith("#"))
            {
                // For example, "12,abc" yields "12", a line with no comma is kept whole, and " #x"
                // is kept because only a leading '#' is skipped.
                arr = line.Split(',');
                ret.Add(arr[0]);
            }
        }

        return ret;
    }
}
