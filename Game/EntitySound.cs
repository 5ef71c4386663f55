/*
 * Plays sound effects by file name under SoundDefine.effectBaseDir, either as a one-shot on an
 * effect source from SoundManager or at a world position. Both public methods skip empty names,
 * respect the effect on/off switch, and play only with the given chance. Volume comes from the
 * effect setting percentage.
 */
using UnityEngine;

public class EntitySound : Sound
{
    protected override void SoundAwake()
    {
        base.SoundAwake();
    }

    protected override void SoundStart()
    {
        base.SoundStart();
    }

    protected override void SoundUpdate()
    {
        base.SoundUpdate();
    }

    public void PlaySound(string fileName, float chance = 1)
    {
        // Random.Range(0f, 1f) <= chance means a chance of 1 always plays and 0.25 plays about a
        // quarter of the time.
        if(!fileName.Equals(string.Empty) && Random.Range(0f, 1f) <= chance && SoundDefine.IsEffectTurnOn)
        {
            AudioSource audioSource = SoundManager.instance.AddEffectSound();
            AudioClip audioClip = SoundManager.instance.GetAudioClip(SoundDefine.effectBaseDir + fileName);
            // Dividing by 100f turns a setting of 60 into 0.6.
            audioSource.volume = DataManager.instance.m_settingdata.GetVal(SettingProp.EFFECT_VOICE) / 100f;
            audioSource.PlayOneShot(audioClip);
        }
    }

    private void GotoPlay(AudioClip audioClip, Vector3 pos, float volume)
    {
        // The position is shifted by the main camera's CameraControl m_offsetPos before the clip
        // is played there.
        AudioSource.PlayClipAtPoint(audioClip, pos + Camera.main.gameObject.GetComponent<CameraControl>().m_offsetPos, volume);
    }

    public void PlaySoundWithPos(string fileName, Vector3 pos, float chance = 1f)
    {
        if (!fileName.Equals(string.Empty) && Random.Range(0f, 1f) <= chance && SoundDefine.IsEffectTurnOn)
        {
            AudioClip audioClip = SoundManager.instance.GetAudioClip(SoundDefine.effectBaseDir + fileName);

            if(audioClip != null)
            {
                GotoPlay(audioClip, pos, DataManager.instance.m_settingdata.GetVal(SettingProp.EFFECT_VOICE) / 100f);
            }
            else
            {
                UnityEngine.Debug.LogWarning("The sound what name is " + SoundDefine.effectBaseDir + fileName + " was not exist !!!");
            }
        }
    }
}
