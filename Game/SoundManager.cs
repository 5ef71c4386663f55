/*
 * Keeps audio clips and AudioSource handles and applies global pause and volume changes. Awake
 * sets up the id counter, the handle table and the clip table, adds the background sound component
 * and defers the preload through Invoke; Start then adds the entity and environment sound
 * components. Clips come from the preload table first and otherwise from ResourceManager without
 * caching. AddSound hands out numbered child objects that carry an AudioSource and records them by
 * id, and RemoveSound, GetSound and PlayOrPauseBgMus look them up by that id. The pause, volume
 * and bulk-remove methods instead walk this manager's own child transforms.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// SoundManager 声音管理器
/// </summary>
public class SoundManager : MonoSingleton<SoundManager>
{
    //声音加载完成
    public bool m_soundReady = false;

    //加载信息
    private Dictionary<string, AudioClip> m_loadObject;

    //声音字典
    public Dictionary<uint, AudioSource> m_soundList;

    /// <summary>
    /// Last issued sound id; it starts at 0 and is incremented before each use, so the first id is
    /// 1.
    /// </summary>
    private uint m_idCreator;


    //背景声音
    public BackgroundSound m_bgSound;

    //环境背景
    public BackgroundSound m_envSound;

    //实体声音
    public EntitySound m_entitySound;

    void Awake()
    {
        m_soundReady = false;
        this.m_soundList = new Dictionary<uint, AudioSource>(); //声音句柄.
        this.m_idCreator = 0;                                   //句柄的ID创建.
        this.m_loadObject = new Dictionary<string, AudioClip>();//加载清单.

        m_bgSound = this.gameObject.AddComponent<BackgroundSound>();
        // Invoke with zero delay schedules the preload rather than running it here, and
        // m_soundReady stays false until it runs.
        Invoke("SoundPreLoad", 0);
    }


    void Start()
    {
        m_entitySound = this.gameObject.AddComponent<EntitySound>();// 实体声音.
        m_envSound = this.gameObject.AddComponent<BackgroundSound>();// 环境声音.
    }

    //声音的预加载
    void SoundPreLoad()
    {
        //预加载声音
        string[] aSoundList =
	    {
		};

        // With an empty list the loop is skipped and the ready flag is set at once. A duplicate
        // path in the list would make Add throw.
        for (int i = 0; i < aSoundList.Length; i++)
        {
            AudioClip clip = MonoSingleton<ResourceManager>.instance.Load<AudioClip>(aSoundList[i], false);
            this.m_loadObject.Add(aSoundList[i], clip);
        }

        m_soundReady = true;
    }

    //从已经加载的资源中读取AudioClip
    public AudioClip GetLoadClip(string path)
    {
        AudioClip clip = null;
        if (m_loadObject.ContainsKey(path))
        {
            clip = m_loadObject[path];
        }


        return clip;
    }
    /// <summary>
    /// Checks the preloaded table first. The fallback load passes no caching, so repeated misses go
    /// back to ResourceManager each time.
    /// </summary>
    public AudioClip GetAudioClip(string path)
    {
        AudioClip clip = MonoSingleton<SoundManager>.instance.GetLoadClip(path);// 优化声音加载.
        if (clip == null)//如果为空则使用加载.
        {
            clip = MonoSingleton<ResourceManager>.instance.Load<AudioClip>(path, false);
        }

        return clip;
    }

    //为指定的游戏物体添加声音
    public AudioSource AddSound(GameObject prefab)
    {
        // The counter is incremented first and GetID then reads it, so the object name and the
        // dictionary key match: with the counter at 4, the child is named "5" and stored under 5.
        m_idCreator++;
        GameObject soundObj = new GameObject(GetID().ToString());
        // Parented under the given object, not the manager, so the child-walking methods reach it
        // only when that object sits below this manager.
        soundObj.transform.SetParent(prefab.transform);
        // A newly created GameObject has only a Transform, so this is null and the branch below
        // adds the source.
        AudioSource audioObj = soundObj.GetComponent<AudioSource>();

        //判断是否已经有声音组件了
        if (audioObj == null)
        {
            audioObj = soundObj.AddComponent<AudioSource>();
        }

        // Dictionary.Add throws if the id is already present.
        this.m_soundList.Add(GetID(), audioObj);
        return audioObj;
    }

    /// <summary>
    /// 添加游戏环境音效
    /// </summary>
    /// <returns></returns>
    public AudioSource AddEffectSound()
    {
        // The manager's own AudioSource, shared by every caller. It is not entered in m_soundList,
        // and the child-walking loops start at index 1, which skips it.
        AudioSource audioObj = this.gameObject.GetComponent<AudioSource>();
        if (audioObj == null)
        {
            audioObj = this.gameObject.AddComponent<AudioSource>();
        }

        return audioObj;
    }

    //移除单个声音
    public void RemoveSound(uint soundID)
    {
        // Destroys the whole child object, not just the source; unknown ids are ignored.
        if (m_soundList.ContainsKey(soundID))
        {
            Destroy(m_soundList[soundID].gameObject);
            m_soundList.Remove(soundID);
        }
    }

    /// <summary>
    /// 移除游戏物体的声音
    /// </summary>
    public void RemoveAllObjSound()
    {
        Transform[] allTrans = this.GetComponentsInChildren<Transform>(true);
        // GetComponentsInChildren returns the manager's own transform first, so starting at 1
        // skips it.
        for (int i = 1; i < allTrans.Length; i++)
        {
            if (null != allTrans[i].gameObject.GetComponent<AudioSource>())
            {
                // Every descendant with an AudioSource must be named as a uint, or uint.Parse
                // throws. Sources whose id is not in the table are left in place.
                uint id = uint.Parse(allTrans[i].name);
                if (m_soundList.ContainsKey(id) && null != m_soundList[id] && null != m_soundList[id].gameObject)
                {
                    Destroy(m_soundList[id].gameObject);
                    m_soundList.Remove(id);
                }
            }
        }
    }

    // 声音控制.
    public void SoundCtrl()
    {
        Transform[] allTrans = this.GetComponentsInChildren<Transform>(true);
        for (int i = 1; i < allTrans.Length; i++)
        {
            AudioSource audio = allTrans[i].gameObject.GetComponent<AudioSource>();
            if (null != audio)
            {
                // Follows the global music flag: every descendant source is unpaused when it is on
                // and paused when it is off.
                if (SoundDefine.IsMusicTurnOn)
                {
                    audio.UnPause();
                }
                else
                {
                    audio.Pause();
                }
            }
        }
    }

    //音量大小控制.
    public void SoundVoiceCtrl(int value)
    {
        Transform[] allTrans = this.GetComponentsInChildren<Transform>(true);
        for (int i = 1; i < allTrans.Length; i++)
        {
            AudioSource audio = allTrans[i].gameObject.GetComponent<AudioSource>();

            if (null != audio)
            {
                if (SoundDefine.IsMusicTurnOn)
                {
                    // value is a percentage: 75 gives a volume of 0.75.
                    audio.volume = value / 100f;
                }
                else
                {
                    audio.volume = value / 100f;
                }
            }
        }
    }

    //读取声音句柄
    public AudioSource GetSound(uint soundID)
    {
        if (!m_soundList.ContainsKey(soundID))
        {
            return null;
        }
        return m_soundList[soundID];
    }

    //改变声音的状态
    void Check()
    {
        foreach (var element in m_soundList)
        {
            if (!m_soundList[element.Key].isPlaying)
            {
            }
        }
    }

    //获取唯一的ID
    public uint GetID()
    {
        // Returns the most recently issued id; it does not create a new one.
        return m_idCreator;
    }

    /// <summary>
    /// 主公UI声音播放状态控制
    /// </summary>
    /// <param name="isPause"></param>
    public void PlayOrPauseBgMus(bool isPause)
    {
        // Targets the most recently created sound. Nothing happens if no
        // sound was added yet or that id was removed.
        if (m_soundList.ContainsKey(m_idCreator) && m_soundList[m_idCreator] != null)
        {
            if (isPause)
            {
                m_soundList[m_idCreator].Pause();
            }else
            {
                 m_soundList[m_idCreator].UnPause();
            }
        }
    }
}
