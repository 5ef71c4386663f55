/*
 * Plays sound effects by resolving a resource path to a cached AudioClip and assigning it to an
 * AudioSource on a child object of this GameObject. Pickup, item-use, character and weapon sounds
 * have dedicated sources, while other types draw from a pool that grows when every pooled source
 * is busy. Each PlaySound and PlaySoundAtPos call rereads the effect volume from settings.
 * Positional calls hand the clip to Unity's one-shot PlayClipAtPoint instead of using a source
 * from this object.
 */
using UnityEngine;
using System.Collections.Generic;

public class AudioManager : MonoBehaviour
{
    /// <summary>
    /// Pooled sources not yet handed out; each moves to usedAudioSourceList on first use and never
    /// moves back.
    /// </summary>
    List<AudioSource> unusedAudioSourceList;
    List<AudioSource> usedAudioSourceList;
    /// <summary>
    /// Only successful loads are cached, so a missing path is retried on every request.
    /// </summary>
    Dictionary<string, AudioClip> audioDict;
    AudioSource pickUpAS;
    AudioSource itemUseAS;
    AudioSource characterAS;
    AudioSource weaponAS;//武器音效
    float effectVolume = 1;

    string effectVolumePrefs = "EFFECT_VOICE";

    int poolCount = 3;
    void Awake()
    {
        unusedAudioSourceList = new List<AudioSource>();
        usedAudioSourceList = new List<AudioSource>();
        audioDict = new Dictionary<string, AudioClip>();

        Init();
    }

    void Init()
    {
        GetVolume();

        for (int i = 0; i < poolCount; ++i)
        {
            AudioSource unusedAudio = CreateAudio((i + 1).ToString());
            unusedAudioSourceList.Add(unusedAudio);
        }

        pickUpAS = CreateAudio("pickUpAS");
        itemUseAS = CreateAudio("itemUseAS");
        characterAS = CreateAudio("characterAS");
        weaponAS = CreateAudio("weaponAS");
    }

    /// <summary>
    /// Requires that a clip has already been assigned to the character source.
    /// </summary>
    public float GetCharacterLength()
    {
        return this.characterAS.clip.length;
    }

    void GetVolume()
    {
        if (SoundDefine.IsEffectTurnOn)
        {
            // The setting is a percentage, so 75 becomes 0.75; the cast happens before dividing,
            // so this is not integer division.
            effectVolume = (float)(DataManager.instance.m_settingdata.GetVal(SettingProp.EFFECT_VOICE) )/ 100;
        }
        else
        {
            effectVolume = 0;
        }
    }

    #region GetSource
    AudioSource CreateAudio(string name = null)
    {
        if (string.IsNullOrEmpty(name))
        {
            // Unnamed sources take the next counter value: after the initial 1, 2 and 3, the first
            // unnamed source is named 4.
            poolCount++;
            name = poolCount.ToString();
        }
        GameObject go = new GameObject(name);
        go.transform.SetParent(transform);
        AudioSource source = go.AddComponent<AudioSource>();
        return source;
    }

    /// <summary>
    /// Returns null only for the voice type while characterAS is playing, so a voice line never
    /// cuts off a character sound, whereas character, walk and run sounds always take that source.
    /// </summary>
    AudioSource GetAudioSource(int audioType)
    {
        if (audioType == SoundDefine.pickupType)
        {
            return pickUpAS;
        }
        if (audioType == SoundDefine.weaponType)
        {
            return weaponAS;
        }

        // A new item sound while itemUseAS is busy falls through to the pool instead of
        // interrupting it.
        if (audioType == SoundDefine.itemType && !itemUseAS.isPlaying)
        {
            return itemUseAS;
        }

        if (audioType == SoundDefine.characterType
            || audioType == SoundDefine.characterWalkType
            || audioType == SoundDefine.characterRunType)
        {
            return characterAS;
        }

        if (audioType == SoundDefine.voiceType)
        {
            if (characterAS.isPlaying)
            {
                return null;
            }
            return characterAS;
        }

        // Take an untouched source, else reuse the first idle used one, else grow: with three
        // pooled sources all playing, a fourth request creates source 4.
        AudioSource audio = null;
        if (unusedAudioSourceList.Count > 0)
        {
            audio = unusedAudioSourceList[0];
            unusedAudioSourceList.RemoveAt(0);
            usedAudioSourceList.Add(audio);
            return audio;
        }
        else
        {
            for (int i = 0; i < usedAudioSourceList.Count; ++i)
            {
                if (!usedAudioSourceList[i].isPlaying)
                {
                    return usedAudioSourceList[i];
                }
            }
        }
        audio = CreateAudio();
        usedAudioSourceList.Add(audio);
        return audio;
    }

    #endregion

    AudioClip GetAudioClip(string path)
    {
        if (!audioDict.ContainsKey(path))
        {
            AudioClip _audioClip = MonoSingleton<ResourceManager>.instance.Load<AudioClip>(path, false);
            if (_audioClip == null)
            {
                return null;
            }
            audioDict.Add(path, _audioClip);
        }

        return audioDict[path];
    }
    /// <summary>
    /// Only pooled sources change immediately, and the next PlaySound or PlaySoundAtPos call
    /// rereads the setting into effectVolume through GetVolume.
    /// </summary>
    public void ChangeEffectVolume(float volume)
    {
        effectVolume = volume;
        for (int i = 0; i < unusedAudioSourceList.Count; i++)
        {
            unusedAudioSourceList[i].volume = volume;
        }
        for (int i = 0; i < usedAudioSourceList.Count; i++)
        {
            usedAudioSourceList[i].volume = volume;
        }

    }

    /// <summary>
    /// Buff sound ID 5 resolves to Sounds/Effects/Buff/5.
    /// </summary>
    public void PlaySoundAtPos(int audioID, Vector3 position)
    {
        GetVolume();
        string effectPath = "Sounds/Effects/Buff/" + audioID;
        AudioClip audioCilp = GetAudioClip(effectPath);
        if(audioCilp == null)
        {
            return;
        }

        AudioSource.PlayClipAtPoint(audioCilp, position, effectVolume);
    }
    public void PlaySoundAtPos(string path, Vector3 position)
    {
        GetVolume();
        AudioClip audioCilp = GetAudioClip(path);
        if (audioCilp == null)
        {
            return;
        }
        AudioSource.PlayClipAtPoint(audioCilp, position, effectVolume);
    }

    public void PlaySound(int audioType, int audioID)
    {
        GetVolume();
        string path = string.Empty;
        // pickupType with ID 12 loads Sounds/Weapon/12; itemType and weaponType both use
        // Sounds/Item.
        switch (audioType)
        {
            case SoundDefine.pickupType:
                path = "Sounds/Weapon/" + audioID;
                break;
            case SoundDefine.itemType:
                path = "Sounds/Item/" + audioID;
                break;
            case SoundDefine.skillType:
                path = "Sounds/Effects/Skill/" + audioID;
                break;
            case SoundDefine.weaponType:
                path = "Sounds/Item/" + audioID;
                break;
        }

        AudioClip _audioClip = GetAudioClip(path);
        if (_audioClip == null)
        {
            return;
        }
        AudioSource _audioSource = GetAudioSource(audioType);

        // Clips not preloaded have their sample data requested before Play.
        if (!_audioClip.preloadAudioData)
        {
            _audioClip.LoadAudioData();
        }
        _audioSource.clip = _audioClip;
        _audioSource.volume = effectVolume;
        _audioSource.loop = false;
        _audioSource.Play();
    }

    public void PlaySound(int audioType, string path)
    {
        GetVolume();
        // The source is fetched first so a blocked voice request returns before any clip is
        // loaded.
        AudioSource _audioSource = GetAudioSource(audioType);
        if (_audioSource == null)
        {
            return;
        }
        AudioClip _audioClip = GetAudioClip(path);
        if (_audioClip == null)
        {
            return;
        }
        if (!_audioClip.preloadAudioData)
        {
            _audioClip.LoadAudioData();
        }
        _audioSource.clip = _audioClip;
        _audioSource.volume = effectVolume;
        _audioSource.loop = false;
        _audioSource.Play();
    }

    /// <summary>
    /// Stops only pooled sources; the dedicated ones keep playing.
    /// </summary>
    public void StopAllAudio()
    {
        for (int i = 0; i < usedAudioSourceList.Count; ++i)
        {
            usedAudioSourceList[i].Stop();
        }
    }
    /// <summary>
    /// Loads through Resources directly, skipping the clip cache, and leaves pickUpAS at whatever
    /// volume it last had.
    /// </summary>
    public void PlayAudio(string path, int i)
    {
        AudioClip clip = Resources.Load<AudioClip>(path);
        AudioSource source = pickUpAS;
        source.clip = clip;
        source.loop = false;
        source.Play();
    }

    /// <summary>
    /// StopAudio, PauseAudio and UnPauseAudio act only on pickUpAS, matching PlayAudio above.
    /// </summary>
    public void StopAudio()
    {
        pickUpAS.Stop();
    }

    public void PlayAudio(string path, Vector3 vc)
    {
        GetVolume();
        AudioClip clip = Resources.Load<AudioClip>(path);
        AudioSource.PlayClipAtPoint(clip, vc, effectVolume);
    }

    public void PauseAudio()
    {
        pickUpAS.Pause();

    }

    public void UnPauseAudio()
    {
        pickUpAS.UnPause();
    }

    void OnDestroy()
    {
        audioDict.Clear();
        usedAudioSourceList.Clear();
        unusedAudioSourceList.Clear();
    }
}
