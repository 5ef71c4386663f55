/*
 * Keeps the game's asset bundles in the persistent data folder and loads assets from them.
 * UpdateCheckStep is a state machine that runs one step per tick. It reads the bundle names and
 * hashes from the manifest bundle in the app content folder and copies any missing bundle into the
 * persistent folder. It then rereads the manifest there and preloads every listed bundle, and
 * finally raises EndHandler and sets IsReady. The net steps compare a server manifest's hashes
 * with the local ones and download changed or new bundles together with the manifest. m_path,
 * m_abNameList and m_mainABManifest are shared: whichever InitCheckData ran last decides which
 * folder LoadAssetBundle reads and whose dependencies it follows.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Text;

public class AssetBundleManager : MonoSingleton<AssetBundleManager>
{

    #region 成员
    //路劲缓存
    private string m_path = null;
    //abName缓存
    private List<string> m_abNameList = null;
    //abName对应ab缓存
    private Dictionary<string, AssetBundle> m_abDic = null;
    //直接预加载所有ab
    private bool m_isPreLoadAll = true;
    private string m_netURL;

    private string m_mainDirName = "AssetBundles";
    private string m_mainABName = "AssetBundles";
    /// <summary>
    /// Suffix added by GetAssetBundleNameByPath; a bundle name in the manifest must end with it for
    /// Load to find the bundle.
    /// </summary>
    private string m_endName = ".u3d";

    private AssetBundle m_mainAB;
    private AssetBundle m_mainNetAB;
    private AssetBundleManifest m_mainABManifest;
    private AssetBundleManifest m_mainNetABManifest;
    /// <summary>
    /// Bundle name to hash, from the last manifest InitCheckData read; CheckNetFile compares the
    /// server hashes against these.
    /// </summary>
    private Dictionary<string, Hash128> m_localAbCheckDic;
    private Dictionary<string, Hash128> m_netAbCheckDic;

    /// <summary>
    /// Changed bundles plus the manifest bundle; IsNetFileReady waits until every name here exists
    /// on disk.
    /// </summary>
    private List<string> m_downloadNetAbList;

    private bool m_isNetCheckFinish = false;

    public event AssetBundleCheckHandler CheckLocalFileHandler;
    public event AssetBundleCheckHandler DownloadLocalFileHandler;
    public event AssetBundleCheckHandler CheckNetFileHandler;
    public event AssetBundleCheckHandler DownloadNetFileHandler;
    public event AssetBundleCheckHandler InitABDataHandler;
    public event AssetBundleCheckHandler EndHandler;

    private bool m_isReady;
    private CheckAssetBundleStep m_checkStep;

    /// <summary>
    /// Manifest bundle count and finished content-folder copies, passed to DownloadLocalFileHandler
    /// as total and progress.
    /// </summary>
    private float allABCount;
    private float curABCount;

    /// <summary>
    /// The same pair for server downloads, passed to DownloadNetFileHandler.
    /// </summary>
    private float needUpdateCount;
    private float curUpdateCount;

    #endregion

    #region Monobehaviour

    void Awake()
    {
        // With bundles off, no collection is created and Start schedules no step, so IsReady stays
        // false.
        if (!MainManager.isUseAssetBundle)
        {
            return;
        }
        m_isReady = false;
        m_isNetCheckFinish = false;
        m_checkStep = CheckAssetBundleStep.Start;
        m_abNameList = new List<string>();
        m_abDic = new Dictionary<string, AssetBundle>();
        m_netURL = "http://localhost/";
        m_localAbCheckDic = new Dictionary<string, Hash128>();
        m_netAbCheckDic = new Dictionary<string, Hash128>();
        m_downloadNetAbList = new List<string>();
    }

    void Start()
    {
        if (!MainManager.isUseAssetBundle)
        {
            return;
        }
        // The first tick comes after 0.1 s, then one every 0.5 s until End cancels it; wait steps
        // just return until their check passes.
        InvokeRepeating("UpdateCheckStep", 0.1f, 0.5f);
    }
    #endregion

    //update check
    public void UpdateCheckStep()
    {
        Debug.Log("UpdateCheckStep step = " + m_checkStep);
        switch (m_checkStep)
        {
            case CheckAssetBundleStep.Start:
                //check Stream file
                m_checkStep = CheckAssetBundleStep.InitStreamCheckData;
                break;
            // The shipped manifest is read first so m_abNameList names the bundles that
            // CheckLocalFile must copy.
            case CheckAssetBundleStep.InitStreamCheckData:
                if (CheckLocalFileHandler != null)
                {
                    CheckLocalFileHandler(CheckAssetBundleStep.InitStreamCheckData);
                }
                
                InitStreamCheckPath();
                InitCheckData();

                m_checkStep = CheckAssetBundleStep.CheckLocalFile;
                break;
            case CheckAssetBundleStep.CheckLocalFile:
                CheckLocalFile();

                m_checkStep = CheckAssetBundleStep.WaitForCheckLocalFile;
                break;
            case CheckAssetBundleStep.WaitForCheckLocalFile:
                if (IsLocalFileReady())
                {
                    m_checkStep = CheckAssetBundleStep.InitLocalCheckData;
                }
                break;
            // Rereads the manifest from the persistent folder, so m_path, the list and the hashes
            // now describe the copies that LoadAssetBundle will use.
            case CheckAssetBundleStep.InitLocalCheckData:
                InitLocalCheckPath();
                InitCheckData();

                m_checkStep = CheckAssetBundleStep.InitData;
                break;
            case CheckAssetBundleStep.InitNetCheckData:
                if (CheckNetFileHandler != null)
                {
                    CheckNetFileHandler(CheckAssetBundleStep.InitNetCheckData);
                }
                StartCoroutine(InitNetCheckData());

                m_checkStep = CheckAssetBundleStep.WatiForInitNetCheckData;
                break;
            case CheckAssetBundleStep.WatiForInitNetCheckData:
                if (IsNetCheckDataReady())
                {
                    m_checkStep = CheckAssetBundleStep.CheckNetFile;
                }
                break;
            // CheckNetFile sets the next step itself: InitData when nothing changed,
            // WaitForCheckNetFile after it starts downloads.
            case CheckAssetBundleStep.CheckNetFile:
                CheckNetFile();
                break;
            case CheckAssetBundleStep.WaitForCheckNetFile:
                if (IsNetFileReady())
                {
                    m_checkStep = CheckAssetBundleStep.InitData;
                }
                break;
            case CheckAssetBundleStep.InitData:
                InitData();

                m_checkStep = CheckAssetBundleStep.End;
                break;
            case CheckAssetBundleStep.End:
                if (EndHandler != null)
                {
                    EndHandler(CheckAssetBundleStep.End);
                }
                m_isReady = true;
                CancelInvoke("UpdateCheckStep");
                break;
        }
    }

    //check finished?
    public bool IsReady()
    {
        return m_isReady;
    }

    #region init data

    private void InitStreamCheckPath()
    {
        m_path = CommonTools.GetAppContentPath() + m_mainDirName + "/";
    }

    private void InitLocalCheckPath()
    {
        m_path = Application.persistentDataPath + "/" + m_mainDirName + "/";
    }

    private void InitCheckData()
    {
        // Frees any manifest bundle still loaded, so loading the one with the same name is not
        // refused as a duplicate.
        if (m_mainAB)
        {
            m_mainAB.Unload(false);
        }
        m_mainAB = AssetBundle.LoadFromFile(m_path + m_mainABName);
        if (m_mainAB)
        {
            m_mainABManifest = m_mainAB.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
            if (m_mainABManifest)
            {
                string[] allABs = m_mainABManifest.GetAllAssetBundles();
                allABCount = allABs.Length;
                m_abNameList.Clear();
                m_abNameList.AddRange(allABs);
                m_localAbCheckDic.Clear();
                foreach (string abName in allABs)
                {
                    Hash128 abHash = m_mainABManifest.GetAssetBundleHash(abName);
                    m_localAbCheckDic.Add(abName, abHash);
                }
            }
        }

        if (m_mainAB == null || m_mainABManifest == null)
        {
            Debuger.DLog("<color=red> AssetBundleManager InitStreamCheckData failed!!!</color>");
        }
        // Unload(false) frees the bundle but keeps the manifest object loaded from it, which
        // LoadAssetBundle still queries for dependencies.
        if (m_mainAB)
        {
            m_mainAB.Unload(false);
        }
    }

    private void InitData()
    {
        // The flag is cleared first, so preloading runs once and later InitData calls do nothing.
        if (m_isPreLoadAll)
        {
            m_isPreLoadAll = false;
            LoadAllAssetBundle();
        }
    }

    private void LoadAllAssetBundle()
    {
        if (m_abNameList == null || m_abNameList.Count == 0)
        {
            Debuger.DLog("<color=red>try to LoadAllAssetBundle but list is null!!!</color>");
            return;
        }
        m_abDic.Clear();
        // Reads from the persistent folder directly, whatever m_path holds.
        string localPath = Application.persistentDataPath + "/" + m_mainDirName + "/";
        float progress = 0;
        float count = m_abNameList.Count;

        if (InitABDataHandler != null)
        {
            InitABDataHandler(CheckAssetBundleStep.InitData, count, progress);
        }

        foreach (string _abName in m_abNameList)
        {
            AssetBundle _ab = AssetBundle.LoadFromFile(localPath + _abName);
            if (_ab)
            {
                m_abDic.Add(_abName, _ab);
                if (InitABDataHandler != null)
                {
                    // progress counts only bundles that loaded, so with 10 names and one failure
                    // the last report is 9 of 10.
                    InitABDataHandler(CheckAssetBundleStep.InitData, count, ++progress);
                }
            }
            else
            {
                Debuger.DLog("<color=red>LoadAllAssetBundle error!!! anName = " + _abName + "</color>");
            }
        }
    }
    #endregion

    #region check local file
    public void CheckLocalFile()
    {
        string localPath = Application.persistentDataPath + "/" + m_mainDirName;
        if (!Directory.Exists(localPath))
        {
            Directory.CreateDirectory(localPath);
        }

        // The manifest bundle is not one of the names the manifest lists, so it is checked on its
        // own here.
        if (!File.Exists(localPath + "/" + m_mainABName))
        {
            // The content folder is read through a URL with WWW, since on some platforms it is not
            // reachable as a plain file.
            string mainFromPath = CommonTools.GetAppContentPathURL() + m_mainDirName + "/" + m_mainABName;
            string mainToPath = localPath;
            StartCoroutine(DownloadAsFile(mainFromPath, mainToPath, m_mainABName));
        }

        foreach (string _abName in m_abNameList)
        {
            if (!File.Exists(localPath + "/" + _abName))
            {
                //异步拷贝
                string fromPath = CommonTools.GetAppContentPathURL() + m_mainDirName + "/" + _abName;
                string toPath = localPath;
                StartCoroutine(DownloadAsFile(fromPath, toPath, _abName));
            }
        }
    }

    public bool IsLocalFileReady()
    {
        foreach (string _abName in m_abNameList)
        {
            // Only existence is checked, and not for the manifest bundle; a failed copy keeps this
            // false, so WaitForCheckLocalFile keeps polling.
            if (!File.Exists(Application.persistentDataPath + "/" + m_mainDirName + "/" + _abName))
            {
                return false;
            }
        }
        return true;
    }

    #endregion

    #region check net file
    public void CheckNetFile()
    {
        m_downloadNetAbList.Clear();
        string abDirPath = Application.persistentDataPath + "/" + m_mainDirName;
        foreach (KeyValuePair<string, Hash128> _pair in m_netAbCheckDic)
        {
            string _abName = _pair.Key;
            Hash128 _abHash = _pair.Value;
            // A name that resolves outside the bundle folder, for example one holding "..", is
            // skipped, so it is neither deleted nor written.
            if (!IsPathInsideFolder(abDirPath, _abName))
            {
                Debuger.DLog("<color=red>CheckNetFile invalid assetBundleName = " + _abName + "</color>");
                continue;
            }
            if (m_localAbCheckDic.ContainsKey(_abName))
            {
                if (!m_localAbCheckDic[_abName].Equals(_abHash))
                {
                    m_downloadNetAbList.Add(_abName);
                }
            }
            else
            {
                m_downloadNetAbList.Add(_abName);
            }
        }

        if (m_downloadNetAbList.Count > 0)
        {
            // The manifest is fetched too, so the next run's local hashes match the server's; 3
            // changed bundles give needUpdateCount 4.
            m_downloadNetAbList.Add(m_mainABName);
            needUpdateCount = m_downloadNetAbList.Count;
        }
        else
        {
            // Nothing to fetch, so the wait step is skipped and control goes straight to InitData.
            m_isNetCheckFinish = true;
            m_checkStep = CheckAssetBundleStep.InitData;
            return;
        }

        string localPath = Application.persistentDataPath + "/" + m_mainDirName;
        if (!Directory.Exists(localPath))
        {
            Directory.CreateDirectory(localPath);
        }

        foreach (string _abName in m_downloadNetAbList)
        {
            if (File.Exists(localPath + "/" + _abName))
            {
                // Old copies are deleted first, because IsNetFileReady checks only existence and
                // must wait for the new file.
                File.Delete(localPath + "/" + _abName);
            }

            // The server layout is main folder, platform name, main folder, bundle name, the same
            // as the manifest URL in InitNetCheckData.
            string fromPath = m_netURL + m_mainDirName + "/" + Application.platform + "/" + m_mainDirName + "/" + _abName;
            string toPath = localPath;
            StartCoroutine(DownloadAsFile(fromPath, toPath, _abName));
        }

        m_checkStep = CheckAssetBundleStep.WaitForCheckNetFile;
    }

    public bool IsNetFileReady()
    {
        foreach (string _abName in m_downloadNetAbList)
        {
            if (!File.Exists(Application.persistentDataPath + "/" + m_mainDirName + "/" + _abName))
            {
                return false;
            }
        }
        return true;
    }

    #endregion

    #region public tools

    IEnumerator InitNetCheckData()
    {
        string url = m_netURL + m_mainDirName + "/" + Application.platform + "/" + m_mainDirName + "/" + m_mainABName;
        // The server manifest is loaded as a bundle in memory and is not written to disk here.
        UnityEngine.Networking.UnityWebRequest request = UnityEngine.Networking.UnityWebRequest.GetAssetBundle(url);
        yield return request.Send();
        // On error m_mainNetAB stays null, so WatiForInitNetCheckData keeps waiting.
        if (string.IsNullOrEmpty(request.error))
        {
            m_mainNetAB = UnityEngine.Networking.DownloadHandlerAssetBundle.GetContent(request);
            m_mainNetABManifest = m_mainNetAB.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
            string[] allABs = m_mainNetABManifest.GetAllAssetBundles();
            foreach (string abName in allABs)
            {
                Hash128 abHash = m_mainNetABManifest.GetAssetBundleHash(abName);
                m_netAbCheckDic.Add(abName, abHash);
            }
        }
        else
        {
            Debuger.DLog("<color=red> InitNetCheckData error = " + request.error + "</color>");
        }
    }

    bool IsNetCheckDataReady()
    {
        return m_mainNetAB != null;
    }

    private static bool IsPathInsideFolder(string folder, string fileName)
    {
        if (string.IsNullOrEmpty(fileName))
        {
            return false;
        }
        try
        {
            // The trailing separator stops a sibling folder with a longer name, such as
            // AssetBundlesX, from passing the prefix test.
            string root = Path.GetFullPath(folder).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(Path.Combine(folder, fileName));
            return full.StartsWith(root, System.StringComparison.Ordinal);
        }
        catch (System.Exception)
        {
            // GetFullPath throws on malformed paths; those count as outside the folder.
            return false;
        }
    }

    IEnumerator DownloadAsFile(string url, string outPath, string filename)
    {
        WWW www = new WWW(url);
        yield return www;

        if (www.error == null)
        {
            Debug.Log("file download compelete:" + filename);
            byte[] data = www.bytes;

            if (!IsPathInsideFolder(outPath, filename))
            {
                Debug.Log("file path invalid:" + filename);
                yield break;
            }
            File.WriteAllBytes(outPath + "/" + filename, data);
            // The URL decides which counter and handler a download reports to: server URLs contain
            // m_netURL, content-folder URLs do not.
            if (url.Contains(m_netURL))
            {
                curUpdateCount++;
                if (DownloadNetFileHandler != null)
                {
                    DownloadNetFileHandler(CheckAssetBundleStep.WaitForCheckNetFile, needUpdateCount, curUpdateCount);
                }
            }
            else
            {
                curABCount++;
                if (DownloadLocalFileHandler != null)
                {
                    DownloadLocalFileHandler(CheckAssetBundleStep.WaitForCheckLocalFile, allABCount, curABCount);
                }
            }
        }
        else
        {
            // A failed download is only logged; the file never appears, so the matching wait step
            // keeps polling.
            Debug.Log(www.error);
        }
    }

    #region data load
	public string LoadTable(string tableName)
	{
		string result = null;

        // Tables live in one fixed bundle, loaded with its dependencies on first use.
        string abName = "table.u3d";
        if (!m_abDic.ContainsKey(abName))
        {
            LoadAssetBundle(abName, true);
        }
        TextAsset textAsset = m_abDic[abName].LoadAsset<TextAsset>(tableName);
        result = textAsset.ToString();

        return result;
	}

    public byte[] LoadLua(string path)
    {
        TextAsset _ta = Load<TextAsset>(path);
        if (_ta)
        {
            // The asset's text is returned as UTF-8 bytes; null when Load finds nothing.
            return Encoding.UTF8.GetBytes(_ta.ToString());
        }
        return null;
    }

    public T Load<T>(string path) where T : Object
    {
        string name;
        string type;
        // Splits the path into a bundle name and an asset name; a null or empty path gives nulls
        // and fails the check below.
        GetAssetBundleNameByPath(path, out name, out type);
        if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(type))
        {
            Debuger.DLog("<color=red>GetAssetBundleNameByPath error!!! path = " + path + "</color>");
            return null;
        }
        // Only bundles named in the last manifest read can be loaded.
        if (!m_abNameList.Contains(name))
        {
            Debuger.DLog("<color=red>assetBundleName can't find!!! assetBundleName = " + name + "</color>");
            return null;
        }
        else
        {
            if (m_abDic.ContainsKey(name))
            {
                return m_abDic[name].LoadAsset<T>(type);
            }
            else
            {
                // When the bundle was not preloaded, it is loaded with its dependencies from
                // m_path and the lookup is retried.
                LoadAssetBundle(name, true);
                if (m_abDic.ContainsKey(name))
                {
                    return m_abDic[name].LoadAsset<T>(type);
                }
                else
                {
                    Debuger.DLog("<color=red>LoadAssetBundle error!!! assetBundleName = " + name + "</color>");
                    return null;
                }
            }

        }
    }

    private void LoadAssetBundle(string assetBundleName, bool isWithDependencies = true)
    {
        // A bundle already in m_abDic ends the recursion, so shared dependencies load once.
        if (m_abDic.ContainsKey(assetBundleName))
        {
            return;
        }

        // A bundle that fails to load is not stored, but its dependencies are still followed.
        AssetBundle ab = AssetBundle.LoadFromFile(m_path + assetBundleName);
        if (ab)
        {
            m_abDic.Add(assetBundleName, ab);
        }
        
        if (isWithDependencies)
        {
            // Dependencies come from the manifest object kept after InitCheckData unloaded its
            // bundle.
            string[] names = m_mainABManifest.GetAllDependencies(assetBundleName);
            foreach (string _abName in names)
            {
                LoadAssetBundle(_abName, true);
            }
        }
    }

    private void GetAssetBundleNameByPath(string path, out string assetBundleName, out string assetName)
    {
        if (string.IsNullOrEmpty(path))
        {
            assetBundleName = null;
            assetName = null;
            return;
        }
        // Lowercased because Unity stores bundle names in lower case.
        path = path.ToLower();
        assetBundleName = string.Empty;
        assetName = string.Empty;
        string[] names = CommonTools.SplitWithString(path, "/");
        // If the split of "UI/Panel/Login" gives ui, panel and login, the bundle is ui.panel.u3d
        // and the asset is login.
        for (int i = 0; i < names.Length; i++)
        {
            if (i == names.Length - 1)
            {
                assetName = names[i];
            }
            else if (assetBundleName.Equals(string.Empty))
            {
                assetBundleName += names[i];
            }
            else
            {
                assetBundleName += "." + names[i];
            }
        }

        // A path with one piece gives the bundle name ".u3d", which Load then rejects unless the
        // manifest lists it.
        assetBundleName = assetBundleName + m_endName;
    }
    #endregion
    #endregion
}
