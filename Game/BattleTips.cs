/*
 * Queues and shows battle kill notifications. While isShow is set, Update counts timer down and,
 * when it runs out, destroys the current panel and calls ShowNextTips, which moves showIndex
 * through dic_infoData and clears the dictionary once every entry is used. ShowTips reads the
 * entry at showIndex, resets the timer to 3 seconds and plays a kill sound for type 1.
 * ShowTipsCenter and ShowTipsRight build the two panel layouts under "ControlCanvas" and set
 * isShow. ShowTest drives both layouts with fixed sample data.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class BattleTips : MonoBehaviour {

    /// <summary>
    /// Only tipsType 1 has an effect in ShowTips: it plays the kill sound. Any other value plays
    /// nothing.
    /// </summary>
    struct TipsInfo
    {
        public int tipsType;
    }

    /// <summary>
    /// Display data for one side of a kill. mName goes into a Text, and headImg is appended to
    /// "Image/Hero/Head/" to load the portrait sprite.
    /// </summary>
    struct TipsDetailInfo
    {
        public string mName;
        public string headImg;
    }

    /// <summary>
    /// Gates the Update countdown. The Show methods set it and Update clears it when the timer
    /// expires.
    /// </summary>
    bool isShow = false;
    /// <summary>
    /// Key into dic_infoData for the current tip. ShowTips indexes the dictionary directly, so keys
    /// must run 0..Count-1; a missing key throws KeyNotFoundException.
    /// </summary>
    int showIndex = 0;

    Dictionary<int, TipsInfo> dic_infoData = new Dictionary<int, TipsInfo>();

    int[] kill_targetNum = { 3, 5, 7, 9, 11, 13 };

    GameObject tips_panel = null;

    public float timer = 3;

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        if(isShow)
        {
            timer -= Time.deltaTime;
            // isShow is cleared before ShowNextTips, so the expired panel is destroyed only once
            // even if no further tip follows.
            if(timer < 0)
            {
                isShow = false;
                GameObject.DestroyObject(tips_panel);
                ShowNextTips();
            }
        }
	}

    void ShowTips()
    {
        TipsInfo tmpInfo = dic_infoData[showIndex];
        timer = 3;
        if(tmpInfo.tipsType ==1)
        {
            SoundManager.instance.m_entitySound.PlaySound("Sounds/Effect/UI/killTip", 1f);
        }
        else
        {

        }
    }

    /// <summary>
    /// Returns without setting isShow when "ControlCanvas" is missing. With firstBlood set, only
    /// title_2 shows. Otherwise title_1 shows the continueKill count when it is 1 or more, and
    /// neither title shows when it is 0. In ShowTest (false, 2, 2), title_1 reads "2" and the kill
    /// type sprite is "Image/KillImg/kill_2".
    /// </summary>
    void ShowTipsCenter(bool firstBlood, int continueKill, int mutilKill, TipsDetailInfo killInfo, TipsDetailInfo targetInfo)
    {
        GameObject tmpTips = GameObject.Find("ControlCanvas");

        if (tmpTips == null)
            return;

        isShow = true;
        tips_panel = Instantiate(Resources.Load("Prefabs/UI/Battle/killTips")) as GameObject;
        // The parent is assigned through transform.parent, which keeps the world position, so the
        // anchored position and scale are set explicitly afterwards.
        tips_panel.transform.parent = tmpTips.transform;

        tips_panel.transform.rectTransform().anchoredPosition = new Vector3(7, 0, 0);

        float tmpScale = 1.15f;
        tips_panel.transform.localScale = new Vector3(tmpScale, tmpScale, tmpScale);

        Text tmpText_name1 = tips_panel.transform.Find("headbg_1/name_1").GetComponent<Text>();
        Text tmpText_name2 = tips_panel.transform.Find("headbg_2/name_2").GetComponent<Text>();
        Image tmpImage_head1 = tips_panel.transform.Find("headbg_1/heroImage").GetComponent<Image>();
        Image tmpImage_head2 = tips_panel.transform.Find("headbg_2/heroImage").GetComponent<Image>();

        tmpText_name1.text = killInfo.mName;
        tmpText_name2.text = targetInfo.mName;
        CommonTools.ChangeImageSprite(tmpImage_head1, "Image/Hero/Head/" + killInfo.headImg);
        CommonTools.ChangeImageSprite(tmpImage_head2, "Image/Hero/Head/" + targetInfo.headImg);

        Image tmpImage_title1 = tips_panel.transform.Find("kill_title/title_1").GetComponent<Image>();
        Image tmpImage_title2 = tips_panel.transform.Find("kill_title/title_2").GetComponent<Image>();

        // Both titles are enabled first, and the branch below disables the ones that do not apply.
        tmpImage_title1.gameObject.SetActive(true);
        tmpImage_title2.gameObject.SetActive(true);

        if (firstBlood == false)
        {
            tmpImage_title2.gameObject.SetActive(false);
            if (continueKill < 1)
            {
                tmpImage_title1.gameObject.SetActive(false);
            }
            else
            {
                Text tmpText_killNum = tips_panel.transform.Find("kill_title/title_1/kill_num").GetComponent<Text>();
                tmpText_killNum.text = continueKill.ToString();
            }
        }
        else
        {
 
            Image tmpImage_firstBlood = tips_panel.transform.Find("kill_title/title_2/Image").GetComponent<Image>();
            tmpImage_title1.gameObject.SetActive(false);
        }


        Image tmpImage_KillType = tips_panel.transform.Find("kill_type").GetComponent<Image>();
        CommonTools.ChangeImageSprite(tmpImage_KillType, "Image/KillImg/kill_" + mutilKill);
    }

    /// <summary>
    /// Unlike ShowTipsCenter, this sets isShow before the canvas lookup. The kill type sprite comes
    /// from continueKill; for example, 3 gives "Image/KillImg/continueKill_3".
    /// </summary>
    void ShowTipsRight(int continueKill, TipsDetailInfo killInfo)
    {
        isShow = true;
        GameObject tmpTips = GameObject.Find("ControlCanvas");

        if (tmpTips == null)
            return;

        tips_panel = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/UI/Battle/killTips2", true, tmpTips.transform);

        tips_panel.transform.rectTransform().anchoredPosition = new Vector3(7, 0, 0);
        float tmpScale = 1.15f;
        tips_panel.transform.localScale = new Vector3(tmpScale, tmpScale, tmpScale);

        Text tmpText_name1 = tips_panel.transform.Find("headBg/name").GetComponent<Text>();
        tmpText_name1.text = killInfo.mName;

        Image tmpImage_KillType = tips_panel.transform.Find("killType").GetComponent<Image>();
        Image tmpImage_head1 = tips_panel.transform.Find("headBg/heroImage").GetComponent<Image>();
        CommonTools.ChangeImageSprite(tmpImage_head1, "Image/Hero/Head/" + killInfo.headImg);

        CommonTools.ChangeImageSprite(tmpImage_KillType, "Image/KillImg/continueKill_" + continueKill);
    }

    /// <summary>
    /// With two entries: index 0 is shown first. On expiry the index becomes 1 and ShowTips runs.
    /// On the next expiry the index becomes 2, which equals Count, so the queue is cleared and the
    /// index returns to 0.
    /// </summary>
    void ShowNextTips()
    {
        showIndex++;
        if(showIndex == dic_infoData.Count)
        {
            dic_infoData.Clear();
            showIndex = 0;
        }
        else
        {
            ShowTips();
        }
    }

    /// <summary>
    /// The second call overwrites tips_panel, so only the right-hand panel is tracked. Because
    /// isShow is false at the end, Update neither counts down nor destroys either panel.
    /// </summary>
    public void ShowTest()
    {
        TipsDetailInfo tmpKill = new TipsDetailInfo();
        tmpKill.mName = "11111";
        tmpKill.headImg = "AiXi";

        TipsDetailInfo tmpTarget = new TipsDetailInfo();
        tmpTarget.mName = "222222";
        tmpTarget.headImg = "CiLang";

        ShowTipsCenter(false, 2, 2, tmpKill,tmpTarget);

        TipsDetailInfo tmpKill2 = new TipsDetailInfo();
        tmpKill2.mName = "3333333";
        tmpKill2.headImg = "YaSe";

        ShowTipsRight(3, tmpKill2);
        isShow = false;
    }
}
