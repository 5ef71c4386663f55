/*
 * Plays background music on one AudioSource, either a single named clip or a clip picked at random
 * from m_gameMusList under a folder prefix. PlaySound and PlaySoundDir set the mode and start
 * delay and clear the kept source ID; then GotoPlay loads the clip and starts it. In random mode
 * SoundUpdate counts down SoundDefine.defaultBGCheckTime and calls PlayWithRandom again each time
 * it runs out. ReplaceBgMus destroys the current source's object and picks the mode by whether the
 * name loads as a clip.
 */
using UnityEngine;

public class BackgroundSound : Sound {

    /// <summary>
    /// Seconds left until random mode plays the next track; refilled from
    /// SoundDefine.defaultBGCheckTime each time it reaches zero.
    /// </summary>
    private float m_loopTime;

    private bool m_isSelectRandomMode;

    private string m_randomMusDir;

    //选择音乐的位置照应数组的
    private int m_currentMus;

    //restrain the same as old
    private bool m_isChangeMus = true;

    //当前音源序列号，为了使当前音源持续播放，用于在切换音乐标记出来
    private uint m_keepRamdomSoundID;

    //再选前一个音乐的音乐位置
    private int m_oldMus;

    //countdown for seconed
    private float m_delayTime;

    //AudioSource of the playing
    private AudioSource m_audioSource;

    //music list for play
    private string[] m_gameMusList = new string[] { "1", "2" };

    protected override void SoundAwake()
    {
        m_keepRamdomSoundID = 0;

        // -1 means no track has been chosen yet, which forces PlayWithRandom's loop to draw one.
        m_currentMus = -1;

        m_oldMus = -1;

        m_loopTime = SoundDefine.defaultBGCheckTime;

        m_delayTime = 0f;

        base.SoundAwake();
    }

    protected override void SoundStart()
    {
        base.SoundStart();
    }


    protected override void SoundUpdate()
    {
        if(m_isSelectRandomMode)
        {
            m_loopTime -= Time.deltaTime;
            if(m_loopTime <= 0)
            {
                // Setting m_isChangeMus makes PlayWithRandom pick an index other than the last one
                // instead of replaying it.
                m_loopTime = SoundDefine.defaultBGCheckTime;
                m_isChangeMus = true;
                PlayWithRandom();
            }
        }

        base.SoundUpdate();
    }

    private void GotoPlay(string fileName, bool isLoop, bool isRamdom)
    {
        AudioSource audioSource;

        //if mark is 0, need add a new source
        if(m_keepRamdomSoundID <= 0)
        {
            audioSource = SoundManager.instance.AddSound(gameObject);

            // Only random mode stores the ID, so later timer ticks reuse this source; single-clip
            // plays leave it 0 and get a new source on every call.
            if (isRamdom)
            {
                m_keepRamdomSoundID = SoundManager.instance.GetID();
            }
            else
            {
                m_keepRamdomSoundID = 0;
            }
        }
        //use the original source
        else
        {
            // The kept source is looked up as a child of the SoundManager object whose name is its
            // ID.
            Transform tempTransform = SoundManager.instance.transform.Find(m_keepRamdomSoundID.ToString());
            if(tempTransform != null)
            {
                audioSource = tempTransform.GetComponent<AudioSource>();
            }
            //if unexpected, reload the new one
            else
            {
                // Clearing the ID and returning skips this play; the next timer tick then adds a
                // fresh source.
                m_keepRamdomSoundID = 0;
                return;
            }
            
        }

        AudioClip audioClip = ResourceManager.instance.Load<AudioClip>(fileName);
        // The setting is a percentage; casting before dividing keeps the fraction, so 80 gives
        // 0.8.
        audioSource.volume = (float)DataManager.instance.m_settingdata.GetVal(SettingProp.MUSIC_VOICE) / 100;
        audioSource.loop = isLoop;
        audioSource.clip = audioClip;
        
        // m_delayTime is reset to 0 below, so only the first play after PlaySound or PlaySoundDir
        // is delayed.
        audioSource.PlayDelayed(m_delayTime);

        // With music off the clip is still assigned and started, then paused, so the source keeps
        // it ready.
        if(!SoundDefine.IsMusicTurnOn)
        {
            audioSource.Pause();
        }
        
        m_audioSource = audioSource;

        m_delayTime = 0f;
    }


    public void PlaySound(string fileName, bool isLoop = true, float delayTime = 0f)
    {
        if(!fileName.Equals(string.Empty))
        {
            m_keepRamdomSoundID = 0;
            m_isSelectRandomMode = false;
            m_delayTime = delayTime;
            GotoPlay(fileName, isLoop, false);
        }
    }

    private void PlayWithRandom()
    {
        Debuger.Log(m_oldMus + "      " + m_currentMus);
        // Repeats the draw until the index is valid and differs from the previous one; with the
        // two entries, old 0 always yields 1 and old 1 yields 0. When m_isChangeMus is false the
        // current index is played again.
        while (m_isChangeMus && (m_currentMus == m_oldMus || m_currentMus < 0))
        {
            m_currentMus = UnityEngine.Random.Range(0, m_gameMusList.Length);
        }
        m_oldMus = m_currentMus;

        Debuger.Log(m_currentMus + "    当前音乐号数");

        m_isChangeMus = false;

        // The folder prefix is joined by plain concatenation, so a dir of "Music/" plus entry "2"
        // loads "Music/2".
        GotoPlay(m_randomMusDir + m_gameMusList[m_currentMus], false, true);
    }

    public void PlaySoundDir(string dir, float delayTime = 0f)
    {
        if(!dir.Equals(string.Empty))
        {
            // Clearing the ID makes GotoPlay add a new source rather than reuse the previous
            // random one.
            m_keepRamdomSoundID = 0;

            m_randomMusDir = dir;
            m_isSelectRandomMode = true;
            m_delayTime = delayTime;

            PlayWithRandom();
        }
    }

    public void ReplaceBgMus(string fileName, float delayTime = 0f)
    {
        // Destroying the last source's object first stops the old track before the new one is
        // added.
        if(m_audioSource != null && m_audioSource.gameObject)
        {
            Destroy(m_audioSource.gameObject);
        }

        // A name that loads as a clip from Resources is played as a single clip; anything else is
        // treated as a folder for random folder mode.
        if(Resources.Load<AudioClip>(fileName) == null)
        {
            PlaySoundDir(fileName, delayTime);
        }
        else
        {
            PlaySound(fileName, true, delayTime);
        }
    }
}
