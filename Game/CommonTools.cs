/*
 * Static helpers used across the game. They turn reward-ID strings into AwardData through the
 * CSVHelper tables and search the transform hierarchy depth-first. Others split strings, copy
 * dictionaries, capture a camera to PNG, convert with LitJson and swap shaders. The rest format
 * bits and times, build platform-specific paths and group UI buttons. The methods keep no state of
 * their own, but several read or change engine-wide state such as Camera.main,
 * RenderTexture.active and the MonoSingleton managers, so they have to run on Unity's main thread.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine.UI;
using UnityStandardAssets.CinematicEffects;
using System.Text;
using System;

/// <summary>
/// Every method is static and takes what it needs from its arguments or from engine and singleton
/// state, so there is nothing to construct.
/// </summary>
internal class CommonTools
{

    //获取物品数据
    /// <summary>
    /// 参数代表多个奖励ID组合
    /// </summary>
    /// <param name="_ids"></param>
    public static List<AwardData> GetAwardItem(string _ids)
    {
        // Each ';'-separated reward ID can match several rows of the Reward table, and every
        // matched row becomes one AwardData in order. So "101;102", where 101 has two rows and 102
        // has one, yields three entries. Null or empty input returns an empty list, not null.
        List<AwardData> awardItems = new List<AwardData>();
        if (string.IsNullOrEmpty(_ids)) return awardItems;
        string[] reids = _ids.Split(';');
        for (int i = 0; i < reids.Length; i++)
        {
            // int.Parse throws FormatException for any piece that is not a number, including the
            // empty piece left by a trailing or doubled ';'.
            List<CSVLine> list = MonoSingleton<CSVHelper>.instance.GetList("Reward", "rewardID", int.Parse(reids[i]));
            for (int j = 0; j < list.Count; j++)
            {
                // The entry is added first and then filled through the reference, so the object in
                // the list is the one being populated.
                awardItems.Add(new AwardData());
                AwardData award = awardItems[awardItems.Count - 1];
                award.desc = (string)list[j]["desc"];
                award.num = (int)list[j]["num"];
                // Name and icon come from the RewardItem row whose ID is the Reward row's ItemID;
                // icon keeps the numeric iconID as a string key, not a sprite.
                CSVLine data = MonoSingleton<CSVHelper>.instance.Get_ID_Data("RewardItem", (int)list[j]["ItemID"]);
                award.icon = ((int)data["iconID"]) + string.Empty;
                award.name = (string)data["name"];
            }
        }
        return awardItems;
    }



    //查找父节点为parent、子节点为childName的子节点
    public static GameObject FindChildGameObject(GameObject parent, string childName)
    {
        // Depth-first, pre-order search that tests the node itself before its children. The root
        // itself can be returned, and the first match in child order wins.
        if (parent.name == childName)
        {
            return parent;
        }

        if (parent.transform.childCount < 1)
            return null;

        GameObject result = null;
        for (int i = 0; i < parent.transform.childCount; i++)
        {
            GameObject child = parent.transform.GetChild(i).gameObject;
            result = FindChildGameObject(child, childName);

            // The loop stops at the first subtree that found a match; result stays null when no
            // descendant matches.
            if (result != null)
            {
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Collects every match but does not descend below a matching node, so a match nested inside
    /// another match is not listed.
    /// </summary>
    public static List<GameObject> FindChildrenGameObject(GameObject parent, string childName)
    {
        List<GameObject> resultList = new List<GameObject>();

        if (parent.name == childName)
        {
            resultList.Add(parent);
            return resultList;
        }

        // A childless node that does not match returns null instead of an empty list. The loop
        // below skips such results, but a direct call on a childless, non-matching object returns
        // null to the caller.
        if (parent.transform.childCount < 1) { return null; }

        for (int i = 0; i < parent.transform.childCount; i++)
        {
            GameObject child = parent.transform.GetChild(i).gameObject;
            List<GameObject> childrenList = FindChildrenGameObject(child, childName);

            if (childrenList != null)
            {
                resultList.AddRange(childrenList);
            }
        }
        return resultList;
    }

    /// <summary>
    /// Splits on a whole substring rather than on single characters and keeps empty pieces. For
    /// example, "a--b--" split on "--" gives "a", "b" and a final "".
    /// </summary>
    public static string[] SplitWithString(string sourceString, string splitString)
    {
        string orgStr = sourceString;
        List<string> arrayStr = new List<string>();

        string strLeft = string.Empty;
        while (sourceString.IndexOf(splitString) > -1)
        {
            // Each pass takes the text before the first separator, then drops that text plus the
            // separator. The remainder is appended after the loop, so input without the separator
            // returns a one-element array.
            strLeft = sourceString.Substring(0, sourceString.IndexOf(splitString));

            sourceString = sourceString.Substring(sourceString.IndexOf(splitString) + splitString.Length);

            arrayStr.Add(strLeft);
        }
        arrayStr.Add(sourceString);
        return arrayStr.ToArray();
    }

    /// <summary>
    /// Returns null, not an empty dictionary, for null or empty input. The copy is shallow: values
    /// are assigned, so reference-type values are shared by both dictionaries.
    /// </summary>
    public static Dictionary<T, object> CopyDictionary<T>(Dictionary<T, object> sourceDic)
    {
        if ((null == sourceDic) || sourceDic.Count == 0)
        {
            return null;
        }

        Dictionary<T, object> copyDic = new Dictionary<T, object>();
        foreach (KeyValuePair<T, object> kvp in sourceDic)
        {
            copyDic[kvp.Key] = sourceDic[kvp.Key];
        }

        return copyDic;
    }

    public static void SetAnimTimeWithClipName(GameObject gameObject, int layer, string name, float time)
    {
        Animator animator = gameObject.GetComponent<Animator>();
    }

    public static Texture2D CaptureCamera(Camera camera, Rect rect)
    {
        // The temporary target is the rect's size and has no depth buffer.
        RenderTexture tempRT = new RenderTexture((int)rect.width, (int)rect.height, 0);
        camera.targetTexture = tempRT;
        camera.Render();
        RenderTexture.active = tempRT;
        Texture2D screenShot = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);
        screenShot.ReadPixels(rect, 0, 0);//注：这个时候，它是从RenderTexture.active中读取像素 
        // Apply uploads the read pixels so the returned texture can be drawn.
        screenShot.Apply();
        // The camera target and the active render texture are cleared before the temporary texture
        // is destroyed, so neither is left pointing at it.
        camera.targetTexture = null;
        RenderTexture.active = null;
        GameObject.Destroy(tempRT);
        byte[] bytes = screenShot.EncodeToPNG();
        // Every call overwrites the same Screenshot.png under Application.dataPath; the texture is
        // still returned to the caller.
        string filename = Application.dataPath + "/Screenshot.png";
        File.WriteAllBytes(filename, bytes);
        Debuger.Log(string.Format("截屏了一张照片: {0}", filename));
        return screenShot;
    }

    /// <summary>
    /// 将对象转成json串
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static string ObjectToJson(object obj)
    {
        return JsonMapper.ToJson(obj);
    }

    /// <summary>
    /// 将json串转成对象 
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="jsonString"></param>
    /// <returns></returns>
    public static object JsonToObject<T>(string jsonString)
    {
        // The result is typed as object, so callers cast it back to T; LitJson throws on malformed
        // JSON.
        return JsonMapper.ToObject<T>(jsonString);
    }

    /// <summary>
    /// Swaps every material to the additive particle shader. It covers the object's own
    /// SkinnedMeshRenderer and those of its direct children only, because iterating a Transform
    /// yields immediate children.
    /// </summary>
    public static void AddAlpha(GameObject gameObject)
    {
        SkinnedMeshRenderer m_Renderer = gameObject.GetComponent<SkinnedMeshRenderer>();

        if (m_Renderer)
        {
            // Reading materials gives this renderer its own material instances, so shared material
            // assets used by other objects are not changed.
            Material[] mts = m_Renderer.materials;
            foreach (Material m in mts)
            {
                m.shader = Shader.Find("Mobile/Particles/Additive");
            }
        }

        foreach (Transform child in gameObject.transform)
        {
            m_Renderer = child.GetComponent<SkinnedMeshRenderer>();
            if (m_Renderer)
            {
                Material[] mts = m_Renderer.materials;
                foreach (Material m in mts)
                {
                    m.shader = Shader.Find("Mobile/Particles/Additive");
                }
            }
        }
    }

    /// <summary>
    /// Counterpart of AddAlpha: sets the same materials, at the same depth (the object plus its
    /// direct children), to the mobile unlit lightmap shader.
    /// </summary>
    public static void RemoveAlpha(GameObject gameObject)
    {
        SkinnedMeshRenderer m_Renderer = gameObject.GetComponent<SkinnedMeshRenderer>();

        if (m_Renderer)
        {
            Material[] mts = m_Renderer.materials;
            foreach (Material m in mts)
            {
                m.shader = Shader.Find("Mobile/Unlit (Supports Lightmap)");
            }
        }

        foreach (Transform child in gameObject.transform)
        {
            m_Renderer = child.GetComponent<SkinnedMeshRenderer>();
            if (m_Renderer)
            {
                Material[] mts = m_Renderer.materials;
                foreach (Material m in mts)
                {
                    m.shader = Shader.Find("Mobile/Unlit (Supports Lightmap)");
                }
            }
        }
    }

    /// <summary>
    /// 整数转化为二进制
    /// </summary>
    /// <param name="num"></param>
    public static int[] GetDataByBit(int num)
    {
        // Returns the 1-based positions of set bits, lowest first. 5 (binary 101) gives [1, 3], 12
        // (binary 1100) gives [3, 4], and 0 gives an empty array.
        List<int> result = new List<int>();
        for (int i = 0; i < 32; i++)
        {
            if ((num & (1 << i)) > 0)
            {
                result.Add(i + 1);
            }
        }
        return result.ToArray();
    }


    /// <summary>
    /// 黑白屏
    /// </summary>
    /// <param name="isAdd"></param>
    public static void isAddGraySpace(bool isAdd)
    {
        // Requires a camera tagged MainCamera; the grading component is added to it on first use
        // and reused afterwards.
        TonemappingColorGrading tcgCompent = Camera.main.GetComponent<TonemappingColorGrading>();
        if (tcgCompent == null)
        {
            tcgCompent = Camera.main.gameObject.AddComponent<TonemappingColorGrading>();
        }

        //黑白屏
        tcgCompent.enabled = isAdd;

        // Only switching the effect off sends the broadcast; switching it on sends nothing here.
        if (!isAdd)
        {
            //技能框变色恢复
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Skill_AllSkillGray, false, true);
        }
    }

    ///StreamingAssets路径
    /// 目录文件
    /// <returns></returns>
    public static string GetStreamingFilePath(string filename)
    {
        string path = string.Empty;

        // Returns a plain file path with no URL scheme.
        path = Application.streamingAssetsPath + "//" + filename;

        return path;
    }

    /// 支持平台可更新游戏资源路径
    /// 数据文件
    /// <returns></returns>
    public static string GetPersistentFilePath(string filename)
    {
        string path;
        // Desktop players and editors keep data files in StreamingAssets; every other platform
        // uses persistentDataPath.
        if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.OSXPlayer ||
            Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
        {
            path = Application.streamingAssetsPath + "/" + filename;
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            path = Application.persistentDataPath + "/" + filename;
        }
        else
        {
            path = Application.persistentDataPath + "/" + filename;
        }

        return path;
    }

    /// <summary>
    /// 改变Image图片
    /// </summary>
    /// <param name="image"></param>
    /// <param name="imagePath"></param>
    public static void ChangeImageSprite(Image image, string imagePath)
    {
        // imagePath must not be null, because Equals is called on it before any load. A null
        // image, an empty path or a failed load leaves the image unchanged. The result goes to
        // overrideSprite, so the Image's own sprite field is kept.
        if (image == null || imagePath.Equals(string.Empty))
        {
            return;
        }
        Sprite sp = MonoSingleton<ResourceManager>.instance.Load<Sprite>(imagePath, false);
        if (sp != null)
        {
            image.overrideSprite = sp;
        }
    }

    /// <summary>
    /// 获取当前缩放大小(以1920*1080为参照物)
    /// </summary>
    /// <returns></returns>
    public static Vector2 GetScaleAtCurResolution()
    {
        // Divides the current screen size by MainManager.currentScreenResolution on each axis.
        // With a 1920×1080 reference, a 1280×720 screen gives about (0.667, 0.667).
        Vector2 scale = new Vector2()
        {
            x = Screen.width / (MainManager.currentScreenResolution.x),
            y = Screen.height / MainManager.currentScreenResolution.y
        };
        return scale;
    }

    /// <summary>
    /// 卸载没有使用的资源
    /// </summary>
    public static void GCAndUnload()
    {
        // Collecting managed garbage first drops dead references, so UnloadUnusedAssets can free
        // the assets they held; the unload itself runs asynchronously.
        GC.Collect();
        Resources.UnloadUnusedAssets();
    }

    //获取段位名称
    public static string GetDanName(int lev)
    {
        // Levels 1 to 6 map to the six StringDefine dan names; any other value returns an empty
        // string.
        if (lev < 1 || lev > 6)
        {
            return string.Empty;
        }
        switch (lev)
        {
            case 1:
                return StringDefine.DAN_LEV1;
            case 2:
                return StringDefine.DAN_LEV2;
            case 3:
                return StringDefine.DAN_LEV3;
            case 4:
                return StringDefine.DAN_LEV4;
            case 5:
                return StringDefine.DAN_LEV5;
            case 6:
                return StringDefine.DAN_LEV6;
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// 移除所有子节点
    /// </summary>
    /// <param name="gameObject"></param>
    public static void RemoveAllChildren(GameObject gameObject)
    {
        if (gameObject)
        {
            // Destroy is deferred to the end of the frame, so childCount does not shrink inside
            // this loop and every index stays valid. The children are still present until then.
            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                GameObject.Destroy(gameObject.transform.GetChild(i).gameObject);
            }
        }
    }


    /// <summary>
    /// 将日志写到文件中
    /// </summary>
    /// <param name="fileName">文件名(包含扩展名)</param>
    /// <param name="log">需要写入的日志</param>
    public static void PrintInFile(string fileName, string log)
    {
        // A null log writes nothing. The file sits under Application.dataPath; it is created on
        // first use and appended to afterwards, one line per call.
        if (log != null)
        {
            string filePath = Application.dataPath + "//" + fileName;
            StreamWriter sw;
            if (!File.Exists(filePath))
            {
                sw = File.CreateText(filePath);
                Debug.Log("文件创建成功！");
            }
            else
            {
                sw = File.AppendText(filePath);
            }

            sw.WriteLine(log);
            sw.Close();
            sw.Dispose();
        }
    }

    /// <summary>
    /// 设置按钮互斥
    /// </summary>
    /// <param name="group"></param>
    /// <param name="name"></param>
    /// <param name="backFun"></param>
    public static void SetGroupButton(Dictionary<string, Button> group, string name, System.Action<Transform, bool> backFun = null)
    {
        // "#Reset#" first re-enables every button and shows its highlighted sprite. Unless a
        // button is registered under that key, the ContainsKey check then returns.
        if (name.Equals("#Reset#"))
        {
            foreach (var item in group)
            {
                item.Value.interactable = true;
                Image item2 = item.Value.gameObject.GetComponent<Image>();
                item2.overrideSprite = item.Value.spriteState.highlightedSprite;
            }
        }

        if (!group.ContainsKey(name)) return;

        foreach (var item in group)
        {
            // Matches each button's GameObject name, not its dictionary key. The named button is
            // disabled and shown pressed, and all others are enabled and shown highlighted. Every
            // button needs an Image component. The callback, if given, receives each button's
            // transform and its new interactable state.
            item.Value.interactable = !item.Value.name.Equals(name);

            Image item2 = item.Value.gameObject.GetComponent<Image>();
            item2.overrideSprite = item.Value.interactable ?
               item.Value.spriteState.highlightedSprite : item.Value.spriteState.pressedSprite;

            if (backFun != null)
            {
                System.Action<Transform, bool> fun = backFun;
                fun(item.Value.transform, item.Value.interactable);
            }
        }

    }

    //UI按钮管理
    public static void ClickMethod(string hreName, int id)
    {
        Debug.Log(hreName + "      1111111111111111    " + id);
    }

    /// <summary>
    /// 获取时间
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static string ToTime(double time)
    {
        // Zero returns an empty string. Otherwise the epoch is shifted into local time and the
        // seconds are added. Only the time of day is printed, so 3600 and 90000 give the same
        // text.
        if (time.Equals(0))
        {
            return string.Empty;
        }
        else
        {
            return System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)).AddSeconds(time).ToString("HH:mm:ss");
        }
    }

    /// <summary>
    /// 设置层级
    /// </summary>
    /// <param name="gameObject"></param>
    /// <param name="isChangeChild"></param>
    /// <param name="layerNum"></param>
    public static void SetLayer(GameObject gameObject, bool isChangeChild, int layerNum)
    {
        // When set, applies the layer to the object and all its active descendants, because
        // GetComponentsInChildren includes the object itself and skips inactive children by
        // default.
        if (isChangeChild)
        {
            foreach (Transform transform in gameObject.GetComponentsInChildren<Transform>())
            {
                transform.gameObject.layer = layerNum;
            }
        }
    }


    /// <summary>
    /// 获取应用程序内容路径
    /// </summary>
    /// <returns></returns>
    public static string GetAppContentPath()
    {
        StringBuilder sb = new StringBuilder(256);
        sb.Length = 0;

        string path = string.Empty;

        // Android content is a jar URL inside the package, iOS a file URL to the capitalised
        // "/Raw/" folder, and desktop the lowercase "streamingassets" folder without a scheme.
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                path = sb.AppendFormat("jar:file://{0}!/assets/", Application.dataPath).ToString();
                break;

            case RuntimePlatform.IPhonePlayer:
                path = sb.AppendFormat("file://{0}/Raw/", Application.dataPath).ToString();
                break;

            case RuntimePlatform.WindowsEditor:
            case RuntimePlatform.WindowsPlayer:
                {
                    path = sb.AppendFormat("{0}/streamingassets/", Application.dataPath).ToString();
                    break;
                }

            default:
                path = sb.AppendFormat("{0}/streamingassets/", Application.dataPath).ToString();
                break;
        }
        return path;
    }


    public static string GetAppContentPathURL()
    {
        StringBuilder sb = new StringBuilder(256);
        sb.Length = 0;

        string path = string.Empty;

        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                path = sb.AppendFormat("jar:file://{0}!/assets/", Application.dataPath).ToString();
                break;

            case RuntimePlatform.IPhonePlayer:
                path = sb.AppendFormat("file://{0}/Raw/", Application.dataPath).ToString();
                break;

            case RuntimePlatform.WindowsEditor:
            case RuntimePlatform.WindowsPlayer:
                {
                    path = sb.AppendFormat("file://{0}/StreamingAssets/", Application.dataPath).ToString();
                    break;
                }

            default:
                path = sb.AppendFormat("file://{0}/StreamingAssets/", Application.dataPath).ToString();
                break;
        }
        return path;
    }

    /// <summary>
    /// 复制至剪切板
    /// </summary>
    /// <param name="str"></param>
    public static void Clipboard(string str)
    {
        // The success tip is shown straight after the SDK call, without checking its outcome.
        MonoSingleton<SDKManager>.instance.ClipBoardFunc(str);
        Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.CopySuccess));
    }
}
