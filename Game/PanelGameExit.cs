/*
 * Builds the end-of-match result panel once its skin has loaded. The finishing rank comes from the
 * first page argument and falls back to 8. Rank 1 gets win artwork and the win sound; any other
 * rank gets fail artwork and the lose sound. The title follows the game mode, the portrait follows
 * the local hero, and the caption is a random pick from the rankDes table. The Exit button closes
 * the panel and switches to the SettleAccountLayer UI, while the Watch button only closes it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using WelvoVo;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 退出游戏结算界面
/// </summary>
public class PanelGameExit : PanelBase
{
    public PanelGameExit()
    {
    }

    /// <summary>
    /// The skin path is set before base.OnInitSkin runs. The show style, panel type and the
    /// 0.3-second open duration are assigned only after the base coroutine has finished.
    /// </summary>
    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/UI/GameUI/PanelGameExit");
        yield return base.OnInitSkin();
        _showStyle = PanelManager.PanelShowStyle.CentreScaleBigNomal;
        _type = PanelType.PanelGameExit;
        openDuration = 0.3f;
    }

    /// <summary>
    /// Every child is looked up by a fixed path. If a path is missing, Transform.Find returns null
    /// and the following GetComponent throws a NullReferenceException.
    /// </summary>
    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        Text text = this.SkinTransform.Find("Title/Text").GetComponent<Text>();
        Image headIcon = this.SkinTransform.Find("HeroBg/Hero").GetComponent<Image>();
        Text tarkText = this.SkinTransform.Find("ResultBg/Ranking/Text").GetComponent<Text>();
        Image rankImg = this.SkinTransform.Find("ResultBg/Ranking").GetComponent<Image>();
        Image resultImg = this.SkinTransform.Find("ResultBg").GetComponent<Image>();
        Text desctext = this.SkinTransform.Find("Describe").GetComponent<Text>();

        Image playerHead = this.SkinTransform.Find("HeadBg/Head").GetComponent<Image>();
        Slider sliderNum = this.SkinTransform.Find("HeadBg/Slider").GetComponent<Slider>();
        Text AddNum = this.SkinTransform.Find("HeadBg/Slider/AddNum").GetComponent<Text>();
        Text SliderNum = this.SkinTransform.Find("HeadBg/Slider/SliderNum").GetComponent<Text>();
        Text playerInfo = this.SkinTransform.Find("HeadBg/PlayerName").GetComponent<Text>();
        Image currentLv = this.SkinTransform.Find("HeadBg/PlayerName/LvIcon").GetComponent<Image>();
        Text currentLvName = this.SkinTransform.Find("HeadBg/PlayerName/LvIcon/LvName").GetComponent<Text>();
        Image nextLv = this.SkinTransform.Find("HeadBg/NextLvIcon").GetComponent<Image>();
        Text nextLvName = this.SkinTransform.Find("HeadBg/NextLvIcon/LvName").GetComponent<Text>();

        // Entity data of the local hero, used below for the portrait's propId and for the player
        // name.
        EntityData data = MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData;

        // The whole HeadBg block is hidden here, so the slider, head and level values filled in at
        // the end of this method stay invisible unless something turns HeadBg back on.
        this.SkinTransform.Find("HeadBg").gameObject.SetActive(false);

        int rankNum = 8;
        // When present, pageArgs[0] must be a boxed int, or the cast throws InvalidCastException.
        if (this.pageArgs.Length > 0)
        {
            rankNum = (int)pageArgs[0];
        }

        // Only FightMode and wildWar set a title; any other mode keeps the text from the prefab.
        switch (MainManager.currentMode)
        {
            case ReadTeamMode.FightMode:
                text.text = StringDefine.Team0;
                break;
            case ReadTeamMode.wildWar:
                text.text = StringDefine.Team1;
                break;
        }
        
        // The sprite path ends with the hero's propId; for example, propId 3 loads
        // "Image/GameUi/RandSelHeros/Hero3".
        headIcon.overrideSprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/GameUi/RandSelHeros/Hero" + (data.GetInt("propId")), false);

        // Only rank 1 counts as a win. The default rank of 8 takes the fail branch.
        if (rankNum==1)
        {

            tarkText.color = new Color(255.0f, 237.0f, 0.0f);

            resultImg.overrideSprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/GameUi/GameAccount/win", false);
            rankImg.overrideSprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/GameUi/GameAccount/winRanking", false);
            tarkText.text =rankNum.ToString();
            MonoSingleton<SoundManager>.instance.m_entitySound.PlaySound("UI/win", 1f);
        }
        else
        {
            resultImg.overrideSprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/GameUi/GameAccount/fail", false);
            rankImg.overrideSprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/GameUi/GameAccount/failRanking", false);

            tarkText.text = rankNum.ToString();
            MonoSingleton<SoundManager>.instance.m_entitySound.PlaySound("UI/lose", 1f);
        }

        // Reads the desc column of the rankDes row whose id equals the rank. A null result leaves
        // the Describe text as it is in the prefab.
        string desc = (string)DataManager.instance.GetTableValueByKey("rankDes", "id", rankNum, "desc");
        if (desc != null)
        {
            string showStr = string.Empty;
            // Several captions can be stored in one cell, separated by semicolons. For "a;b;c",
            // Random.Range(0, 3) returns 0, 1 or 2, because the integer overload excludes its
            // upper bound.
            if (desc.Contains(";"))
            {
                string[] strArr = desc.Split(';');
                int index = UnityEngine.Random.Range(0, strArr.Length);
                showStr = strArr[index];
            }
            else
            {
                showStr = desc;
            }
            desctext.text = showStr;
        }
        sliderNum.value = 0.5f;
        SliderNum.text = 0 + "/" + 10000;
        AddNum.text = "+" + 500;
        playerInfo.text = data.GetString(2 + string.Empty) + "  当前段位：";
        playerHead.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Textures/Head", "" + 5);
        currentLv.overrideSprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/GameUi/GameAccount/" + 2, false);
        currentLvName.text = "黄铜";

        nextLv.overrideSprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/GameUi/GameAccount/" + 3, false);
        nextLvName.text = "白银";
    }

    void SendEnterGamg(object obj)
    {

    }

    /// <summary>
    /// Routes clicks by the clicked GameObject's name. The base handler and the button sound run
    /// for every click, including clicks on unnamed targets.
    /// </summary>
    protected override void OnClick(GameObject click)
    {
        base.OnClick(click);
        SoundDefine.PlayEffectOfButton(true);
        if (click.name.Equals("ExitBtn"))
        {
            // The panel is closed first, and only then is the UI switched to the settlement layer.
            this.CloseImmediate();

            WindowManager.instance.SwitchUI(WindowType.SettleAccountLayer);

        }
        else if(click.name.Equals("WatchBtn"))
        {
            // Watch only closes the panel and leaves the current scene running.
            this.CloseImmediate();
  
        }
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
