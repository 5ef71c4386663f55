/*
 * A skill button widget for active skills. Awake looks up fixed child paths under the root
 * (CD/Icon, CD/Mask, Lock, Num, Name, SkillIconSlider, Update), caches their Image and Text parts,
 * and hides the lock, level slider, upgrade button and count badge. Assigning SKILLID in the base
 * class calls initData, which runs initAllSize to pick background sprites and sizes for that id.
 * Start wires the upgrade button to send a slot-change message carrying skillId, and subscribes
 * SkillUpdateBtn to skill point broadcasts. That handler shows or hides the button by checking the
 * "tempSkillSlot" config row for the slot. The remaining overrides drive icon sprite, gray
 * material, lock, level fill, count badge and name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using WelvoVo;

public class ActiveSkillIcon : BaseSkillIcon
{
    protected GameObject m_Icon;
    protected GameObject m_cdMask;
    protected GameObject m_Lock;
    protected GameObject m_numBg;
    protected GameObject m_nameObj;

    protected Image m_skillIconSlider;

    protected Image m_IconBg;
    protected Image m_IconImg;
    protected Image m_cdMaskImg;
    protected Image m_LockImg;
    protected Text m_numText;
    protected Text m_nameText;

    //update button
    private Button m_updateBtn;

    /// <summary>
    /// Needs base.Awake first, because m_root is assigned there; every later Find is relative to
    /// it.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();

        m_Icon = m_root.Find("CD/Icon").gameObject;
        m_cdMask = m_root.Find("CD/Mask").gameObject;
        m_Lock = m_root.Find("Lock").gameObject;
        m_numBg = m_root.Find("Num").gameObject;
        m_nameObj = m_root.Find("Name").gameObject;

        m_skillIconSlider = m_root.Find("SkillIconSlider").GetComponent<Image>();

        m_updateBtn = m_root.Find("Update").GetComponent<Button>();

        // m_root is this transform, so m_IconBg is the same Image that initAllSize reaches through
        // transform.GetComponent.
        m_IconBg = m_root.GetComponent<Image>();
        if (m_Icon)
        {
            m_IconImg = m_Icon.GetComponent<Image>();
        }
        if (m_cdMask)
        {
            m_cdMaskImg = m_cdMask.GetComponent<Image>();
        }
        if (m_Lock)
        {
            m_LockImg = m_Lock.GetComponent<Image>();
        }
        if (m_numBg)
        {
            // The count text sits on the child "inum" of the badge; the badge starts hidden until
            // SetNums asks for more than one.
            m_numText = m_numBg.transform.Find("inum").GetComponent<Text>();
            m_numBg.SetActive(false);
        }
        if (m_nameObj)
        {
            m_nameText = m_nameObj.GetComponent<Text>();
        }


        m_Lock.SetActive(false);
        m_skillIconSlider.gameObject.SetActive(false);
        m_updateBtn.gameObject.SetActive(false);
        initState();
    }


    protected override void Start() 
    {
        base.Start();


        // The listener reads skillId when clicked, not when it is added, so it uses whatever id
        // has been assigned since Start.
        m_updateBtn.onClick.AddListener(() =>
        {
            FIGHT_CS_CHANGE_TEMP_SKILL_SLOT_PROTO proto = new FIGHT_CS_CHANGE_TEMP_SKILL_SLOT_PROTO();
            proto.index = skillId;
            NetworkManager.instance.SendMsg(15302, proto);
        });

        // Only the PlayerSkillPoint broadcast is registered here, so only that branch of
        // SkillUpdateBtn is reached through this subscription.
        BrodcastManager.instance.RegedistEventCallBack(BroadCastIDEnum.PlayerSkillPoint, SkillUpdateBtn);
    }

    /// <summary>
    /// Chooses a background sprite, width and height by skillId, then sizes the background, icon,
    /// CD mask and lock to that size minus 5. Example: the default branch gives 97 by 97, so each
    /// part becomes 92 by 92; id 10 gives 96 by 106.
    /// </summary>
    protected void initAllSize()
    {
        if (m_IconBg)
        {
            float width = 97.0f;
            float height = 97.0f;
            Image skillRange = m_root.Find("CD/SkillCDRange").GetComponent<Image>();

            // Id 0 and id 1 both get 132 by 132. Only id 0 shows the CD range ring, sized 130 by
            // 130.
            if (skillId == 0)
            {
                width = 132.0f;
                height = 132.0f;
                var iconComponent = transform.GetComponent<Image>();

                string sBgName = "skillCommonBg4";
                
                iconComponent.sprite = ResourceManager.instance.Load<Sprite>("Image/Skill/" + sBgName, false);
                // SetNativeSize applies the sprite's own size first; the SetSizeWithCurrentAnchors
                // calls further down then set the final size of this same Image.
                iconComponent.SetNativeSize();

                skillRange.rectTransform().sizeDelta = new Vector2(130, 130);
                skillRange.gameObject.SetActive(true);
            }
            else if (skillId == 1)
            {
                width = 132.0f;
                height = 132.0f;
                var iconComponent = transform.GetComponent<Image>();
                
                string sBgName = "ChangeSkill";
                iconComponent.sprite = ResourceManager.instance.Load<Sprite>("Image/Skill/" + sBgName, false);
                iconComponent.SetNativeSize();
            }
            else if (skillId == 10)
            {
                width = 101.0f;
                height = 111.0f;

                // For id 10 the smaller sprite goes on both the background and the CD mask so
                // their shapes match. This is skipped if the sprite or either Image is missing.
                Sprite smallBg = ResourceManager.instance.Load<Sprite>("Image/Skill/skillCommonBg2", false);
                {
                    if (smallBg != null && m_IconBg != null && m_cdMaskImg != null)
                    {
                        m_IconBg.sprite = smallBg;
                        m_cdMaskImg.sprite = smallBg;
                    }
                }

                skillRange.overrideSprite = ResourceManager.instance.Load<Sprite>("Image/Skill/skillCommonBg6", false);
                skillRange.rectTransform().sizeDelta = new Vector2(110, 120);
                skillRange.gameObject.SetActive(true);
            }
            else
            {
                // Any id other than 0, 1 or 10 keeps 97 by 97 and is the only case that shows the
                // level slider.
                var iconComponent = transform.GetComponent<Image>();

                string BgName = "skillCommonBg3";
                var DefaultSp = ResourceManager.instance.Load<Sprite>("Image/Skill/" + BgName, false);
                iconComponent.sprite = DefaultSp;
                iconComponent.SetNativeSize();

                m_skillIconSlider.gameObject.SetActive(true);
                m_skillIconSlider.SetNativeSize();
            }

            // The range ring starts empty whichever branch ran.
            skillRange.fillAmount = 0;
            m_IconBg.rectTransform().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, width - 5.0f);
            m_IconBg.rectTransform().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, height - 5.0f);

            if (m_IconImg)
            {
                m_IconImg.rectTransform().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, width - 5.0f);
                m_IconImg.rectTransform().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, height - 5.0f);
            }
            if (m_cdMaskImg)
            {
                m_cdMaskImg.rectTransform().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, width - 5.0f);
                m_cdMaskImg.rectTransform().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, height - 5.0f);
            }
            if (m_LockImg)
            {
                m_LockImg.rectTransform().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, width - 5.0f);
                m_LockImg.rectTransform().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, height - 5.0f);
            }
        }
        else
        {
            Debuger.Log(string.Format("'{0}' SkillBg Error!", skillId));
        }
    }
    protected void initState()
    {
    }


    protected override void initData()
    {
        
        initAllSize();
    }

    /// <summary>
    /// Both branches first hide the button, then read the slot's current level from DataManager and
    /// split each config row's "needPoint" field on ';'. The level is used as an index into the
    /// split values. For PlayerPoint, any row whose cost at that index is at most args[0] shows the
    /// button. Example: "10;20;40" at level 1 with 25 points compares 20 &lt;= 25 and shows it. For
    /// PlayerSkillPoint, a row with an entry at that index shows the button whenever args[0] is
    /// nonzero.
    /// </summary>
    public void SkillUpdateBtn(BroadCastIDEnum eventID, params object[] args)
    {
        if (eventID == BroadCastIDEnum.PlayerPoint)
        {
            if (args.Length > 0)
            {
                var cfgData = CSVHelper.instance.GetTableLineByKey("tempSkillSlot", "slot", skillId);
                var hero = HeroManager.instance.m_heroWC;
                // With no hero, the button is left in its current state.
                if (hero)
                {
                    m_updateBtn.gameObject.SetActive(false);

                    int iconLevel = DataManager.instance.m_skillIconLevel[skillId];

                    //need point;
                    foreach (KeyValuePair<int, CSVLine> entry in cfgData)
                    {
                        string strneedpoints = (string)entry.Value["needPoint"];
                        string[] needpoints = strneedpoints.Split(';');

                        if (needpoints.Length > iconLevel)
                        {
                            if (int.Parse(needpoints[iconLevel]) <= (int)args[0])
                            {
                                m_updateBtn.gameObject.SetActive(true);
                            }
                        }
                    }

                }
            }
        }
        else if (eventID == BroadCastIDEnum.PlayerSkillPoint)
        {
            if (args.Length > 0)
            {
                var cfgData = CSVHelper.instance.GetTableLineByKey("tempSkillSlot", "slot", skillId);
                var hero = HeroManager.instance.m_heroWC;
                if (hero)
                {
                    m_updateBtn.gameObject.SetActive(false);

                    int iconLevel = DataManager.instance.m_skillIconLevel[skillId];

                    //need point;
                    foreach (KeyValuePair<int, CSVLine> entry in cfgData)
                    {
                        string strneedpoints = (string)entry.Value["needPoint"];
                        string[] needpoints = strneedpoints.Split(';');

                        if (needpoints.Length > iconLevel)
                        {
                            // Each qualifying row overwrites the result, but args[0] is the same
                            // for all of them, so every row gives the same answer.
                            m_updateBtn.gameObject.SetActive(!((int)args[0] == 0));
                        }
                    }

                }
            }
        }
    }



    /// <summary>
    /// Only the inner icon is resized; the background and mask keep the size set by initAllSize.
    /// </summary>
    public override void ChangeIconSize(Vector2 v)
    {
        base.ChangeIconSize(v);

        m_IconImg.rectTransform().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, v.x);
        m_IconImg.rectTransform().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, v.y);
    }

    public override void ChangeIconImage(string path)
    {
        base.ChangeIconImage(path);

        // The icon object is hidden when the path is empty, the sprite fails to load, or there is
        // no icon Image.
        if (path != string.Empty)
        {
            Sprite spIcon = ResourceManager.instance.Load<Sprite>("Image/Skill/SkillIcon/" + path, false);
            if (spIcon != null && m_IconImg != null)
            {
                m_Icon.SetActive(true);
                m_IconImg.sprite = spIcon;
            }
            else
            {
                m_Icon.SetActive(false);
            }
        }
        else
        {
            m_Icon.SetActive(false);
        }
    }

    /// <summary>
    /// The icon turns gray only when bIsGary is true and the hero has both the skill and its data.
    /// Otherwise the material is cleared back to the default. A new Material is created on each
    /// gray call.
    /// </summary>
    public override void SetIconGary(bool bIsGary = false)
    {
        base.SetIconGary(bIsGary);

        if (null == m_IconImg)
        {
            return;
        }
        var hero = HeroManager.instance.m_heroWC;
        var skill = hero.GetSkill(skillId);

        var skillData = hero.GetSkillData(skillId);
        if (skillData == null || null == skill || !bIsGary)
        {
            m_IconImg.material = null;
        }
        else
        {
            m_IconImg.material = new Material(Shader.Find("Color/Gray Colored"));
        }
    }

    /// <summary>
    /// Hands the SkillCDHandle methods on the CD child to the skill, so the skill can drive the
    /// cooldown text and range display itself.
    /// </summary>
    public override void RegedistCDHandle(Skill skill,bool isCDTextShow)
    {
        base.RegedistCDHandle(skill, isCDTextShow);

        GameObject item = m_root.Find("CD").gameObject;
        if (item != null)
        {
            skill.SetSkillCDShowHandler(item.GetComponent<SkillCDHandle>().showCDByParams, isCDTextShow, item.GetComponent<SkillCDHandle>().ShowCDRange);
        }
    }

    public override void SetIconLock(bool bIsLock = false)
    {
        base.SetIconLock(bIsLock);

        m_Lock.SetActive(bIsLock);
    }

    /// <summary>
    /// Level 0 shows the lock and empties the slider. Levels 1 to 3 fill it in thirds; level 2
    /// gives 2 / 3 ≈ 0.667, and level 3 fills it completely.
    /// </summary>
    public override void SetIconLevel(int iconLevel = 0)
    {
        base.SetIconLevel(iconLevel);

        if (iconLevel == 0)
        {
            m_Lock.SetActive(true);
            m_skillIconSlider.fillAmount = 0;
        }
        else 
        {
            m_Lock.SetActive(false);
            m_skillIconSlider.fillAmount = (float)iconLevel / (float)(3.0f);
        }
    }

    /// <summary>
    /// A count of 1 or less hides the badge, because a single use needs no number.
    /// </summary>
    public override void SetNums(int num = 1)
    {
        if (num <= 1 && m_numBg)
        {
            m_numBg.SetActive(false);
            return;
        }

        m_numBg.SetActive(true);
        m_numText.text = num.ToString();
    }

    public override void SetSkillName(string name = "")
    {
        if (m_nameText)
        {
            m_nameText.text = name;
        }
    }
}
