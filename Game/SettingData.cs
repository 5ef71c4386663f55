/*
 * Holds player settings keyed by the numeric value of each SettingProp, and applies them to sound,
 * joystick and quality as they are set. For an empty string Init writes the defaults; otherwise it
 * restores a JSON object mapping property names to integer strings. Both paths go through SetVal,
 * so loading also applies every side effect.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SettingData : Data
{
    public SettingData()
    {

    }

    public void Init(string s)
    {
        // s must not be null, because Equals on null throws. The mute default comes from
        // PlayerPrefs and is 0 when that key is absent.
        if (s.Equals(string.Empty))
        {
            SetVal(SettingProp.IS_FIX_TELEROD, 0);
            SetVal(SettingProp.IS_AUTO_TEAM_INVITED, 1);
            SetVal(SettingProp.QUALITY_LEVEL, 0);
            SetVal(SettingProp.MUSIC_VOICE, 30);
            SetVal(SettingProp.EFFECT_VOICE, 100);
            SetVal(SettingProp.IS_MUTE_OPEN, PlayerPrefs.GetInt("ISIS_MUTE_OPEN"));
            SetVal(SettingProp.AUTO_AIM_TYPE, 1);
        }
        else
        {
            Dictionary<string, string> tmpDic = (Dictionary<string, string>)CommonTools.JsonToObject<Dictionary<string, string>>(s);
            foreach (KeyValuePair<string, string> kvp in tmpDic)
            {
                // Enum.Parse throws ArgumentException on a name that is not a SettingProp member,
                // and int.Parse throws FormatException on a non-integer value, so one bad entry
                // stops the load partway.
                SettingProp sp = (SettingProp)Enum.Parse(typeof(SettingProp), kvp.Key);
                SetVal(sp, int.Parse(kvp.Value));
            }
        }
    }

    public void SetVal(SettingProp sp, int value)
    {
        // Stored under the enum's integer as text; a member with value 3, for example, uses key
        // "3", which GetVal reads back.
        SetInt(((int)sp).ToString(), value);
        switch (sp)
        {
            case SettingProp.IS_MUTE_OPEN:
                // A value of 0 turns sound on and any other value mutes. SoundCtrl runs after the
                // music flag changes but before the effect flag does. The value is also kept in
                // PlayerPrefs for the next empty-string Init.
                SoundDefine.IsMusicTurnOn = 0 == value;
                SoundManager.Instance.SoundCtrl();
                SoundDefine.IsEffectTurnOn = 0 == value;
                PlayerPrefs.SetInt("ISIS_MUTE_OPEN", value);
                break;
            case SettingProp.IS_FIX_TELEROD:
                GameObject go = GameObject.Find("ControlCanvas");
                if (go)
                {
                    // The joystick area is shown only when the setting is 0. Without a
                    // ControlCanvas in the scene, only the stored value changes.
                    go.transform.Find("Joystick area").gameObject.SetActive(0 == value);
                }
                break;
            case SettingProp.IS_AUTO_TEAM_INVITED:

                break;
            case SettingProp.QUALITY_LEVEL:
                // Only 2 selects high quality; 0, 1 or any other value selects low, and nothing
                // happens while GameManager.instance is missing.
                if (value == 2)
                {
                    if (GameManager.instance)
                        GameManager.instance.HighQuality();
                }
                else
                {
                    if (GameManager.instance)
                        GameManager.instance.LowQuality();
                }
                break;
            case SettingProp.MUSIC_VOICE:
                SoundManager.Instance.SoundVoiceCtrl(value);
                break;
            // Remaining members, such as EFFECT_VOICE and AUTO_AIM_TYPE, are only stored.
            default:
                break;

        }
    }

    public int GetVal(SettingProp sp)
    {
        return GetInt(((int)sp).ToString());
    }
}
