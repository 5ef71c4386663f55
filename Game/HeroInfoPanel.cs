/*
 * Shows the hero's four equipment slots and a text block of attack, defence and passive-skill
 * descriptions. When the skin has loaded, OnInitSkinDown finds the PassiveSkillIcons under
 * ControlCanvas and wires the outside area and close button to destroy the panel through
 * PanelManager. It then fills the slots from EquipData.haveIds and builds the text. Clicking a
 * filled slot spawns a HeroEquipTips prefab on the tip layer at that slot's position.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;


public class HeroInfoPanel : PanelBase
{
    public Text m_text; //描述文本
    public PassiveSkillIcons m_passiveNode;
    protected override IEnumerator OnInitSkin()
    {
        // Show style, panel type and open duration are assigned only after the base skin coroutine
        // has finished.
        SetMainSkinPath(c_skinPrefabPath + "GameUI/heroEquipInfo");
        yield return base.OnInitSkin();
        _showStyle = PanelManager.PanelShowStyle.CentreScaleBigNomal;
        _type = PanelType.HeroInfoPanel;

        openDuration = 0.3f;
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();

        // initTextList reads the skill list from this component, so it must be found before that
        // call.
        m_passiveNode = GameObject.Find("ControlCanvas").transform.Find("PassiveSkillBtns").GetComponent<PassiveSkillIcons>();
        //button的点击事件
        SkinTransform.Find("outside").GetComponent<Button>().onClick.AddListener(() => { OnCloseClick(); });
        SkinTransform.Find("clostBtn").GetComponent<Button>().onClick.AddListener(() => { OnCloseClick(); });


        m_text = CommonTools.FindChildGameObject(gameObject, "DescText").GetComponent<Text>();

        initEquipsIcons();
        initTextList();
    }

    /// <summary>
    /// Slot i (0 to 3) stands for HEAD, WEAPON, CLOTHES and SHOES in that order. The owned ids are
    /// scanned and the first one whose type column equals the slot's enum value fills it, so later
    /// items of the same type are ignored.
    /// </summary>
    void initEquipsIcons()
    {
        EquipType[] equipSkin = new EquipType[] { EquipType.HEAD, EquipType.WEAPON, EquipType.CLOTHES, EquipType.SHOES };
        GameObject EquipIcon = null; ;

        int EquipIconSkinNum = MonoSingleton<EquipData>.instance.haveIds.Count;

        for (int i = 0; i < 4; i++)
        {
            // When no id matches, equipId and row keep the last scanned entry, but haveItems stays
            // false so neither is used.
            bool haveItems = false;
            int equipId = 0;
            CSVLine row = null;
            for (int j = 0; j < EquipIconSkinNum; j++)
            {
                equipId = MonoSingleton<EquipData>.instance.haveIds[j];
                row = MonoSingleton<EquipData>.instance.GetEquipDBData(equipId);

                if (row != null && row["type"] != null && ((int)row["type"]) == (int)equipSkin[i])
                {
                    haveItems = true;
                    break;
                }
            }


            EquipIcon = CommonTools.FindChildGameObject(gameObject, "equipIcon" + i);
            // A missing equipIconN child makes this false, and that slot is skipped.
            if (EquipIcon)
            {
                GameObject itemIcon = CommonTools.FindChildGameObject(EquipIcon, "icon");
                if (haveItems)
                {
                    // The copy gives each lambda its own index; capturing the loop variable i
                    // would make every handler see its final value 4. equipId is already declared
                    // inside the loop body, so it is captured per slot.
                    int iconIdx = i;
                    EventListener.Get(CommonTools.FindChildGameObject(EquipIcon, "bg")).onClick = (GameObject obj) => onClick(equipId, iconIdx);

                    //图标
                    Sprite sprite = null;
                    // Type 1 with an activeSkill value shows that skill's icon, and every other
                    // item shows the icon named after its equip id. A failed load keeps the
                    // current sprite.
                    if ((int)row["type"] == 1 && row["activeSkill"] != null)
                    {
                        sprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/Skill/SkillIcon/" + row["activeSkill"], false);
                    }
                    else
                    {
                        sprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/EquipIcon/" + equipId, false);
                    }

                    if (sprite != null)
                        itemIcon.GetComponent<Image>().sprite = sprite;

                    itemIcon.SetActive(true);
                    CommonTools.FindChildGameObject(EquipIcon, "light").SetActive(false);
                    CommonTools.FindChildGameObject(EquipIcon, "add").SetActive(false);
                }
                else
                {
                    itemIcon.SetActive(false);
                    CommonTools.FindChildGameObject(EquipIcon, "light").SetActive(false);
                    CommonTools.FindChildGameObject(EquipIcon, "add").SetActive(true);
                }

            }
        }
    }

    void initTextList()
    {
        HeroWithControl localPlayer = MonoSingleton<HeroManager>.instance.m_heroWC;
        if (localPlayer == null || null == m_text)
            return;
        // The keys are the enum's integer value turned into a string.
        int precent_atk = localPlayer.m_entityData.GetInt(((int)EntityProp.ROLE_AT_PERCENT + ""));
        int precent_def = localPlayer.m_entityData.GetInt(((int)EntityProp.ROLE_AT_DF_PERCENT + ""));

        string str = string.Empty;
        str += string.Format(StringDefine.heroInfo1, precent_atk);
        str += "\n";
        str += string.Format(StringDefine.heroInfo2, precent_def);
        str += "\n";
        str += StringDefine.heroInfo3;
        str += "\n";

        if (m_passiveNode && m_passiveNode.skillList != null)
        {
            // A zero id marks the end of the filled skill slots, so the loop stops there rather
            // than at IconsNum.
            for (int i = 0; i < m_passiveNode.IconsNum; i++)
            {
                int skillId = m_passiveNode.skillList[i];
                if (skillId == 0)
                    break;

                Dictionary<int, CSVLine> passiveSkillRow = MonoSingleton<DataManager>.instance.GetTableLineByKey("passiveSkill", "id", skillId);
                if (passiveSkillRow != null && passiveSkillRow.Count > 0 && passiveSkillRow[1] != null)
                {
                    str += passiveSkillRow[1]["desc"].ToString();
                    str += "\n";
                }
            }
        }


        m_text.text = str;

    }

    private void onClick(int equipId, int iconIdx)
    {
        // Zero means no item, so no tip is created.
        if (equipId == 0)
            return;

        GameObject tips = MonoSingleton<ResourceManager>.instance.CreateGameObject(c_skinPrefabPath + "TIPS/HeroEquipTips");
        tips.GetComponent<HeroEquipTips>().setData(equipId);
        MonoSingleton<LayerManager>.instance.SetLayer(tips.gameObject, LayerType.TipLayer);

        GameObject equipIcon = CommonTools.FindChildGameObject(gameObject, "equipIcon" + iconIdx);
        Vector3 position = equipIcon.transform.position;
        tips.transform.position = position;
    }

    private void OnCloseClick()
    {
        MonoSingleton<PanelManager>.instance.DestroyPanel(PanelType.HeroInfoPanel);
    }
}
