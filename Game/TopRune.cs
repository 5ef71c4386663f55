/*
 * Adds an extra skill button for the combined rune, made by cloning the scene's third active skill
 * button. Init builds it hidden, places it near the bottom-right corner, renames it and its icon
 * child with the number 20, and sets that number as its joystick skill id. SetData, which RuneList
 * calls on each Rune_UpData broadcast, reveals the button once when the data first has a non-zero
 * compundRune. It also sets the button's name and icon, plays a sound and broadcasts
 * Skill_InitEnd. Long pressing the button shows the rune tooltip for the latest compundRune.
 */
using UnityEngine;
using WelvoVo;
using System;
using UnityEngine.UI;

public class TopRune : MonoBehaviour
{

   
    RuneList runeList;
    GameObject topBtn; 
    Image proImg;
    FIGHT_SC_RUNE_UPDATE_PROTO data;
    /// <summary>
    /// Latches after the first reveal and is never reset here.
    /// </summary>
    bool isTop;

    public void Init(RuneList _stoneList)
    {
        runeList = _stoneList;
        GameObject oldBtn = GameObject.Find("ControlCanvas/ActiveSkillIcons/SkillButton3");

        // The clone keeps the original's parent, so it sits among the other active skill buttons.
        topBtn = UnityEngine.GameObject.Instantiate(oldBtn);
        topBtn.name = "SkillButton" + 20;
        topBtn.transform.SetParent(oldBtn.transform.parent);
        LongPressOrClickEventTrigger btn = runeList.AddLong(topBtn);

        btn.onLongPress.AddListener(delegate () {
            // Reads this.data when pressed, so it needs SetData to have stored data first.
            runeList.LongPress(btn, this.data.compundRune); 
        }
               );
        // With anchors and pivot at (1,0), the SetPos offset is measured from the bottom-right
        // corner.
        topBtn.GetComponent<RectTransform>().anchorMin = new Vector2(1, 0);
        topBtn.GetComponent<RectTransform>().anchorMax = new Vector2(1, 0);
        topBtn.GetComponent<RectTransform>().pivot = new Vector2(1, 0);

        runeList.SetPos(topBtn, new Vector3(-65, 450, 0), Vector3.one);

        Image conditonImg = topBtn.transform.Find("SkillIcon3").GetComponent<Image>();
        // Renaming the child to "SkillIcon20" is what the "SkillIcon" + 20 paths in SetData look
        // up.
        conditonImg.gameObject.name = "SkillIcon" + 20;

        conditonImg.transform.Find("Name").GetComponent<Text>().text = "";
        ETCSkillJoystick temJoystick = topBtn.GetComponent<ETCSkillJoystick>();
        temJoystick.SkillId = 20;
        topBtn.gameObject.SetActive(false);
        // Skill_InitEnd is broadcast here and again when the button is revealed.
        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Skill_InitEnd);
    }

    public void SetData(FIGHT_SC_RUNE_UPDATE_PROTO _data)
    {
        // Null updates are ignored and the previous data is kept.
        if (_data == null)
        { 
            return;
        }

        this.data = _data;

        // A compundRune of 0 leaves the button as it is.
        if (this.data.compundRune != 0)
        {
            // Later updates with a different non-zero compundRune still replace data, which the
            // long press uses, but leave the shown name and icon as first set.
            if (!isTop)
            {
                isTop = true;

                // The sound is skipped when the hero or its audio manager is not there yet.
                if (MonoSingleton<HeroManager>.instance.m_heroWC && MonoSingleton<HeroManager>.instance.m_heroWC.audioManager)
                {
                    MonoSingleton<HeroManager>.instance.m_heroWC.audioManager.PlaySound((int)AudioType.Other, "Sounds/Effects/Other/stone");
                }

                if (topBtn == null)
                {
                    throw new Exception("topStone is null");
                }
                topBtn.gameObject.SetActive(true);
                Text text = topBtn.transform.Find("SkillIcon" + 20 + "/Name").GetComponent<Text>();
                text.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
                // The name is taken from the runeStone row whose "id" equals compundRune, and the
                // icon from the Icon_Rune atlas under the same id.
                string name = MonoSingleton<CSVHelper>.instance.GetTableValueByKey("runeStone", "id", this.data.compundRune, "name").ToString();
                text.text = name;

                Image icon = topBtn.transform.Find("SkillIcon" + 20 + "/CD/Icon").GetComponent<Image>();
                icon.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_Rune, this.data.compundRune.ToString());
                icon.gameObject.SetActive(true);
                MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Skill_InitEnd);
            }
        }
    }

}
