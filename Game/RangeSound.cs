/*
 * Loops one clip that is heard only while a collider is inside a trigger sphere around this
 * object. SoundStart makes sure a SphereCollider exists and calls PlayMusic, which starts the clip
 * and pauses it at once. OnTriggerEnter then unpauses it and OnTriggerExit pauses it, both through
 * MusicStatusControl.
 */
using UnityEngine;

public class RangeSound : Sound
{
    public float m_range;
    public AudioClip m_audioClip;
    private AudioSource m_audioSource;
    private SphereCollider m_sphereCollider;

    protected override void SoundAwake()
    {
        base.SoundAwake();
    }

    protected override void SoundStart()
    {
        base.SoundStart();

        // An existing SphereCollider is kept as it is, so its radius and trigger flag are not set
        // from m_range.
        m_sphereCollider = gameObject.GetComponent<SphereCollider>();
        if (m_sphereCollider == null)
        {
            // Any collider entering or leaving toggles the sound; the added sphere is set to
            // m_range and marked as a trigger here.
            m_sphereCollider = gameObject.AddComponent(typeof(SphereCollider)) as SphereCollider;
            m_sphereCollider.isTrigger = true;
            m_sphereCollider.radius = m_range;
        }

        PlayMusic();
    }

    protected override void SoundUpdate()
    {
        base.SoundUpdate();
    }

    private void OnTriggerEnter(Collider collider)
    {
        MusicStatusControl(2);
    }

    private void OnTriggerExit(Collider collider)
    {
        MusicStatusControl(1);
    }

    private void PreLoadAudioSource()
    {
        m_audioSource = GetComponent<AudioSource>();
        if (m_audioSource == null)
        {
            m_audioSource = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        }
    }

    public void PlayMusic()
    {
        // With no clip or with music turned off no AudioSource is added here, so trigger events
        // find nothing to toggle unless the object already has one.
        if (m_audioClip != null && SoundDefine.IsMusicTurnOn)
        {
            PreLoadAudioSource();

            m_audioSource.clip = m_audioClip;
            m_audioSource.loop = true;
            m_audioSource.volume = DataManager.instance.m_settingdata.GetVal(SettingProp.MUSIC_VOICE) / 100f;
            m_audioSource.Play();
            // Play followed by Pause leaves the clip loaded at its start, waiting for a trigger to
            // unpause it.
            m_audioSource.Pause();
        }
    }

    public void MusicStatusControl(int controlWay)
    {
        // 1 pauses, 2 unpauses; any other value does nothing.
        m_audioSource = GetComponent<AudioSource>();
        if (m_audioSource != null)
        {
            if (controlWay == 1)
            {
                m_audioSource.Pause();
            }
            else if (controlWay == 2)
            {
                m_audioSource.UnPause();
            }
        }
    }
}
