/*
 * Plays background music through two child AudioSources made in Awake: one for scene music picked
 * by star priority, and one for UI music that is restarted only when its id changes or it has
 * stopped. Clips are loaded by numeric id from Sounds/NewBGM, and the BGM table supplies each id's
 * star level. Both paths keep their routine in one shared handle. Every start except the one made
 * while bgmAudio has no clip stops whichever Play routine, BGM or UI, was started last.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BGMSound : MonoSingleton<BGMSound>
{
	private AudioSource bgmAudio;
	/// <summary>
	/// Star level of the clip last started on bgmAudio; while that clip plays, requests with a
	/// lower star are dropped.
	/// </summary>
	private int lastStar = 0;
	private AudioSource uiAudio;
	private int lastUIBgmId=0;

	/// <summary>
	/// Settings value scaled to 0–1, e.g. a setting of 80 gives 0.8; it is 0 whenever music is
	/// turned off.
	/// </summary>
	float volume { get { 
			if (SoundDefine.IsMusicTurnOn) {
				return MonoSingleton<DataManager>.instance.m_settingdata.GetVal (SettingProp.MUSIC_VOICE) / 100f;
			} else return 0;
		}
	}

	Coroutine curRoutine;

	void Awake ()
	{
		var bgm = new GameObject ("bgmAudio");
		bgm.transform.SetParent (this.transform);
		var ui = new GameObject ("uiAudio");
		ui.transform.SetParent(this.transform);
		bgmAudio = bgm.AddComponent<AudioSource> ();
		uiAudio = ui.AddComponent<AudioSource>();
	}

	public void PlaySound (int bgmId)
	{
		if (bgmAudio == null && uiAudio == null) {
			return;
		}
		var item = MonoSingleton<CSVHelper>.instance.Get_ID_Data ("BGM", bgmId);

		if (item == null) {
			Debug.LogError ("Don't Have This BGM!!!!!");
			return;
		}
		int starLevel=(int)item["bgm_star"];
		if (bgmAudio.clip == null) {
			lastStar = starLevel;
			bgmAudio.clip = MonoSingleton<ResourceManager>.instance.Load<AudioClip> ("Sounds/NewBGM/" + bgmId);
			bgmAudio.volume = volume;
			curRoutine = StartCoroutine (Play (bgmAudio));
		}else if(bgmAudio.isPlaying){
			// Priority rule: with star 3 playing, a star 2 request is ignored, while star 3 or
			// higher replaces the clip and restarts Play.
			if(starLevel < lastStar){
				return;
			}else{
				lastStar = starLevel;
				bgmAudio.clip = MonoSingleton<ResourceManager>.instance.Load<AudioClip> ("Sounds/NewBGM/" + bgmId);
				bgmAudio.volume = volume;
				if (curRoutine != null) {
					StopCoroutine (curRoutine);
					curRoutine = null;
				}
				curRoutine = StartCoroutine (Play (bgmAudio));
			}
		} else {
			//出现  bgmAudio.isPlaying为false 并且 bgmAudio.clip不为null的情况  
			//播放该bgm
			lastStar = starLevel;
			bgmAudio.clip = MonoSingleton<ResourceManager>.instance.Load<AudioClip> ("Sounds/NewBGM/" + bgmId);
			bgmAudio.volume = volume;
			if (curRoutine != null) {
				StopCoroutine (curRoutine);
				curRoutine = null;
			}
			curRoutine = StartCoroutine (Play (bgmAudio));			
		}
	}

	public void PlayUISound (int bgmId)
	{
		// Same id as last time: the loaded clip is kept and only restarted if it is not playing.
		if (lastUIBgmId == bgmId) {
			// UI音乐是要持续播放的 如果一样的话 就不用做其他处理了
			if (uiAudio.isPlaying)
				return;
			//只要不是在播放 就去开init去播放 
			if (curRoutine != null) {
				StopCoroutine (curRoutine);
				curRoutine = null;
			}
			curRoutine = StartCoroutine (Play (uiAudio));
		} else {
			lastUIBgmId = bgmId;
			uiAudio.clip = MonoSingleton<ResourceManager>.instance.Load<AudioClip> ("Sounds/NewBGM/" + bgmId);
			uiAudio.volume = volume;
			if (curRoutine != null) {
				StopCoroutine (curRoutine);
				curRoutine = null;
			}
			curRoutine = StartCoroutine (Play (uiAudio));
		}
	}

	/// <summary>
	/// Does nothing when music is off; otherwise it calls PlayOrPauseBgMus(true), plays the source
	/// and calls PlayOrPauseBgMus(false) after clip.length seconds.
	/// </summary>
	IEnumerator Play (AudioSource audioSource)
	{
		if (SoundDefine.IsMusicTurnOn) {
			MonoSingleton<SoundManager>.instance.PlayOrPauseBgMus (true);
			audioSource.Play ();
			yield return new WaitForSeconds(audioSource.clip.length);
			MonoSingleton<SoundManager>.instance.PlayOrPauseBgMus (false);
		}
	}
}
