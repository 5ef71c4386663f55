/*
 * Loads game assets by path, either from asset bundles or from Unity Resources, and keeps an
 * optional per-path cache. It also creates prefab instances from those assets. Awake creates the
 * atlas helper, the pending-load list and the cache, so it must run before ResourcePreLoad or Load
 * is used. ResourcePreLoad loads atlases, queues a fixed set of effect prefab paths and loads the
 * whole queue into the cache through Load. It then flags both this manager and WindowManager as
 * ready. When quality is LOW, Load tries a low-quality variant first for some paths and then falls
 * back to the plain path; CreateGameObject spawns instances on top of Load.
 */
using UnityEngine;
using System.Collections.Generic;

using System.IO;

public partial class ResourceManager : MonoSingleton<ResourceManager>
{
    /// <summary>
    /// 是否预加载完成
    /// </summary>
    public bool m_resourceReady = false;

    //图集工具类
    public AtlasTools m_atlasToos;

    /// <summary>
    /// Pending paths, filled by AddLoadResourceAsyn without duplicates and drained by CheckLoadList
    /// or CheckLoadListAll.
    /// </summary>
    private List<string> m_loadList;

    /// <summary>
    /// Cache keyed by the exact path passed to Load, not by type and not by the variant path
    /// actually loaded; a stored null still counts as a hit.
    /// </summary>
    private Dictionary<string, object> m_loadObject;

    /// <summary>
    /// Set to LOW in Awake; only LOW turns on the low-quality variant lookup in Load.
    /// </summary>
    public ResourceQuality m_resourceQuality;


    /// <summary>
    /// When false, ResourcePreLoad returns at once without touching the atlases, the queue or
    /// either ready flag.
    /// </summary>
    bool m_isPreLoad = true;

    public void Awake()
    {
        this.m_resourceReady = false;
        m_atlasToos = new AtlasTools();
        this.m_loadList = new List<string>();
        this.m_loadObject = new Dictionary<string, object>();
        m_resourceQuality = ResourceQuality.LOW;
    }

    /// <summary>
    /// 预加载
    /// </summary>
    public void ResourcePreLoad()
    {
        if (!m_isPreLoad) return;

        //预加载特效
        string[] effectPathList =
        {
            
            #region 
                 "Prefabs/Effect/2D/BossInMap",
                 "Prefabs/Effect/2D/WhiteFlash",
                 "Prefabs/Effect/Entity/BloodPool",
                 "Prefabs/Effect/Entity/BlueShitBuff",
                 "Prefabs/Effect/Entity/BornEffect",
                 "Prefabs/Effect/Entity/ChangeHorseBuff",
                 "Prefabs/Effect/Entity/CharmBuff",                
                 "Prefabs/Effect/Entity/Coma",
                 "Prefabs/Effect/Entity/DefenceBuffEffect",
                 "Prefabs/Effect/Entity/DogEyeBuff",
                 "Prefabs/Effect/Entity/FreshBoomComa",
                 "Prefabs/Effect/Entity/HammerDownBuff",
                 "Prefabs/Effect/Entity/HealthBuffEffect",
                 "Prefabs/Effect/Entity/HealthKeepBuff",
                 "Prefabs/Effect/Entity/NumbBuff",
                 "Prefabs/Effect/Entity/NumbBuffYellow",
                 "Prefabs/Effect/Entity/PoisonBuffEffect",
                 "Prefabs/Effect/Entity/QilinBuff",
                 "Prefabs/Effect/Entity/ReboundBuff",
                 "Prefabs/Effect/Entity/ReviveLight",
                 "Prefabs/Effect/Entity/SeaweedEffect",
                 "Prefabs/Effect/Entity/SpeedUpBuff",
                 "Prefabs/Effect/Entity/ThunderHitBuff",
                 "Prefabs/Effect/Entity/ThunderHitBuffYellow",
                 "Prefabs/Effect/Entity/ThunderOut",
                 "Prefabs/Effect/Entity/TransferBuff",
                 "Prefabs/Effect/Entity/WaterPool",
                 "Prefabs/Effect/Entity/XiPiBuff",
                 "Prefabs/Effect/Item/BoxHurtBlue",
                 "Prefabs/Effect/Item/BoxHurtRed",
                 "Prefabs/Effect/Item/ItemBottom",
                 "Prefabs/Effect/Item/ItemDestroy",
                 "Prefabs/Effect/Item/PiBoom",
                 "Prefabs/Effect/Item/PiFly",
                 "Prefabs/Effect/Item/PiPingEffect",
                 "Prefabs/Effect/Skill/DanceBombExplode",
                 "Prefabs/Effect/Skill/FlyBanana",
                 "Prefabs/Effect/Skill/FlyBlueShit",
                 "Prefabs/Effect/Skill/FlyBomb",
                 "Prefabs/Effect/Skill/FlyCatch",
                 "Prefabs/Effect/Skill/FlyCoin",
                 "Prefabs/Effect/Skill/FlyDanceBomb",
                 "Prefabs/Effect/Skill/FlyFish",
                 "Prefabs/Effect/Skill/FlyFreshBomb",
                 "Prefabs/Effect/Skill/FlyHeartSword",
                 "Prefabs/Effect/Skill/FlyHit",
                 "Prefabs/Effect/Skill/FlyOil",
                 "Prefabs/Effect/Skill/FlyPipima",
                 "Prefabs/Effect/Skill/FlyPoisonBomb",
                 "Prefabs/Effect/Skill/FlyWomen",
                 "Prefabs/Effect/Skill/Fresh",
                 "Prefabs/Effect/Skill/FreshBombEffect",
                 "Prefabs/Effect/Skill/HammerBoom",
                 "Prefabs/Effect/Skill/HammerUp",
                 "Prefabs/Effect/Skill/HuluoboSlash",
                 "Prefabs/Effect/Skill/LabaEffect",
                 "Prefabs/Effect/Skill/LightingTo",
                 "Prefabs/Effect/Skill/Liuliuqiu",
                 "Prefabs/Effect/Skill/LiuliuqiuTail",
                 "Prefabs/Effect/Skill/LvmaoziEffect",
                 "Prefabs/Effect/Skill/LvmaoziUp",
                 "Prefabs/Effect/Skill/Muaichui",
                 "Prefabs/Effect/Skill/MuaichuiEx",
                 "Prefabs/Effect/Skill/Pingdiguo",
                 "Prefabs/Effect/Skill/PoisonBombEffect",
                 "Prefabs/Effect/Skill/SelfExplode",
                 "Prefabs/Effect/Skill/Shensuoquantou",
                 "Prefabs/Effect/Skill/SurrondBall",
                 "Prefabs/Effect/Skill/ThunderOut",
                 "Prefabs/Effect/Skill/WaterGunEffect",             
                 "Prefabs/Effect/Skill/XianrenzhangEffect",
            #endregion
        };

        // Atlases are loaded before any effect prefab is queued or loaded.
        m_atlasToos.LoadAtlasPre();

        for (int i = 0; i < effectPathList.Length; i++)
        {
            // Paths already in the queue are skipped, so a repeated entry is loaded once.
            AddLoadResourceAsyn(effectPathList[i]);
        }
        // Every queued path is loaded with caching before m_resourceReady is set, so code that
        // sees the flag true finds all these effects already in the cache.
        CheckLoadListAll();
        m_resourceReady = true;
    }

    /// <summary>
    /// Handles at most one queued path per call: the front entry is loaded into the cache and then
    /// removed. When the front entry is null or empty, nothing is loaded or removed.
    /// </summary>
    void CheckLoadList()
    {
        if (m_loadList.Count > 0 && m_loadList[0] != null && !m_loadList[0].Equals(string.Empty))
        {
            this.Load<Object>(m_loadList[0], true);
            m_loadList.RemoveAt(0);
        }
    }

    /// <summary>
    /// Loads every queued path in order, synchronously and with caching, then empties the queue.
    /// WindowManager.isRes is set even when the queue was already empty.
    /// </summary>
    void CheckLoadListAll()
    {
        if (m_loadList.Count > 0)
        {
            for (int i = 0; i < m_loadList.Count; i++)
            {
                this.Load<Object>(m_loadList[i], true);
            }
            m_loadList.Clear();
        }
        MonoSingleton<WindowManager>.instance.isRes = true;
    }

    /// <summary>
    /// Only queues the path; nothing loads until CheckLoadList or CheckLoadListAll runs, and both
    /// use the synchronous Load.
    /// </summary>
    public void AddLoadResourceAsyn(string path)
    {
        if (!m_loadList.Contains(path))
        {
            this.m_loadList.Add(path);
        }
    }

    /// <summary>
    /// Reads the whole file from the streaming-assets path built for fileName plus ".txt" and
    /// splits on '\n' only. For "a\r\nb\n" the result is "a\r", "b" and "": carriage returns stay,
    /// and a trailing newline adds a final empty entry.
    /// </summary>
    public string[] ReadTxtFile(string fileName)
    {
        string path = CommonTools.GetStreamingFilePath(fileName + ".txt");
        StreamReader sr = new StreamReader(path);
        string datasText = sr.ReadToEnd();
        string[] dataArray = datasText.Split('\n');
        sr.Close();
        return dataArray;
    }

    /// <summary>
    /// 资源的加载
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="path"></param>
    /// <param name="ceche"></param>
    /// <returns></returns>
    public T Load<T>(string path, bool ceche = false) where T : Object
    {

        // The cached object is cast with as, so a path cached as one type and requested as an
        // unrelated type returns null instead of being reloaded.
        if (m_loadObject.ContainsKey(path))
        {
          return m_loadObject[path] as T;
        }

        T result = null;
        // The variant path is path + ResourceDefine.qualityPath[0]. For example,
        // "Prefabs/Effect/Item/BoxHurtBlue" contains "Box", so at LOW the suffixed path is tried
        // first, and the plain path is used if that returns null.
        if (m_resourceQuality == ResourceQuality.LOW && IsNeedCheckLowRes(path))
        {
            if (MainManager.isUseAssetBundle)
            {
                Debuger.DLog("<color=yellow> AssetBundleManager Load:" + path + "</color>");
                result = MonoSingleton<AssetBundleManager>.instance.Load<T>(path + ResourceDefine.qualityPath[0]);
            }
            else
            {
                result = Resources.Load<T>(path + ResourceDefine.qualityPath[0]);
            }
        }
        // Also reached when quality is not LOW or the path matched no keyword, because result is
        // still null then.
        if(result == null)
        {
            if (MainManager.isUseAssetBundle)
            {
                Debuger.DLog("<color=yellow> AssetBundleManager Load:" + path + "</color>");
                result = MonoSingleton<AssetBundleManager>.instance.Load<T>(path);
            }
            else
            {
                result = Resources.Load<T>(path);
            }
        }

        // A missing asset is only logged, and null is returned to the caller.
        if (result == null)
        {
            Debuger.Log(path + "<color=red>资源不存在</color>");
        }

        // The entry goes under the original path even when the variant was loaded. Null is stored
        // too, so a missing asset cached this way is never retried. Add cannot collide, because
        // the check at the top already returned for existing keys.
        if (ceche)
        {
            this.m_loadObject.Add(path, result);
        }
        return result;
    }

    /// <summary>
    /// Case-sensitive substring match anywhere in the path, so any folder or file name containing
    /// one of the four words qualifies.
    /// </summary>
    private bool IsNeedCheckLowRes(string path)
    {
        string[] a = new string[]{"Hero","Monster","MagicWeapon","Box"};
        for(int i=0;i<a.Length;i++)
        {
            if (path.Contains(a[i]))
            {
                return true;
            }
        }


        return false;
    }


    /// <summary>
    /// Logs and returns null when the asset is missing or instantiation fails. With a parent given,
    /// SetParent first keeps the world pose. Local rotation, scale and anchored position are then
    /// reset, placing the instance at the parent's anchor origin.
    /// </summary>
    public GameObject CreateGameObject(string path, bool cache = false,Transform _parent = null)
    {
        GameObject obj1 = this.Load<GameObject>(path, cache);

        GameObject obj2 = obj1 != null ? MonoBehaviour.Instantiate(obj1) as GameObject : null;

        if (obj2 == null)
        {
            Debuger.Log("从Res中创建失败");
            return null;
        }
        if (_parent != null)
        {
            obj2.transform.SetParent(_parent);
            obj2.transform.localEulerAngles = Vector3.zero;
            obj2.transform.localScale = Vector3.one;
            // The prefab root must carry a RectTransform; without one GetComponent returns null
            // and this line throws.
            obj2.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
        }
        return obj2;
    }





}
