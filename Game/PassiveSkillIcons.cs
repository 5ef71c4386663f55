/*
 * Manages a row of five passive skill icons and a queue of skill groups shown above it. Awake
 * allocates the arrays, clears data, spawns the five icons (all locked), and polls updateIcons
 * every 0.5 s. Each poll shows the front group of prepSkillGroup only while no group is on screen.
 * Each skill id in the group becomes an icon with long-press tips and a click callback. isPopState
 * stays true until removePopIcon destroys those icons. updateHaveSkill maps skillList onto the
 * fixed row, unlocking slots with a nonzero id.
 */
using UnityEngine;
using System.Collections.Generic;

public class PassiveSkillIcons : MonoBehaviour
{
    #region 数据结构
    protected struct PSkill
    {
        public int lev;
        public List<int> skillIds;

        public override string ToString()
        {
            return "lev .." + lev + "skillIds" + skillIds.ToString();
        }
    }
    #endregion

    private Transform m_IconRoot;
    private GameObject[] m_PassiveIcons; //保存图标
    private GameObject[] m_popSkillIcons;
    public int IconsNum; //图标数
    public int[] skillList;
    private bool isPopState;
    /// <summary>
    /// Capacity of m_popSkillIcons; a shown group's icons fill it from index 0.
    /// </summary>
    private int popIconNum = 15;
    private float iconHeight = 42.0f;
    private float iconWight = 70.0f;
    private float popIconHeight = 130f;
    private float popIconWight = 100.0f;
    List<PSkill> prepSkillGroup = new List<PSkill>();

    /// <summary>
    /// The arrays must exist before clearData and initPosition, which index into them.
    /// </summary>
    void Awake()
    {
        IconsNum = 5;
        m_PassiveIcons = new GameObject[IconsNum];
        m_popSkillIcons = new GameObject[popIconNum];
        m_IconRoot = gameObject.transform;
        skillList = new int[IconsNum];

        isPopState = false;
        clearData();

        initPosition();
        InvokeRepeating("updateIcons", 0, 0.5f);
    }


    /// <summary>
    /// 更新被动技能图标
    /// </summary>
    private void updateIcons()
    {
        
        // The queue is consumed one group per poll, and only after the previous group has been
        // removed.
        if (!isPopState && prepSkillGroup.Count > 0)
        {
            popPrepIcons(prepSkillGroup[0]);
            prepSkillGroup.RemoveAt(0);
        }
    }

    /// <summary>
    /// 初始化坐标位置
    /// </summary>
    private void initPosition()
    {
        for (int i = 0; i < IconsNum; i++)
        {
            GameObject skill = ResourceManager.instance.CreateGameObject("Prefabs/UI/GameUI/Pskill", false, transform);
            skill.name = "PassiveSkillBtn" + i;

            // Centres the row on x = 0: x = width * (i + 0.5 - n / 2). With 5 icons and width 70,
            // the x values are -140, -70, 0, 70 and 140.
            float poxX = iconWight * ((float)i + 0.5f - (float)IconsNum * 1.0f / 2.0f);

            skill.transform.localPosition = new Vector3(poxX, iconHeight, 0);

            PassiveSkillIcon skillicon = skill.GetComponent<PassiveSkillIcon>();

            skillicon.SetIconLock(true);

            m_PassiveIcons[i] = skill;
        }
    }

    /// <summary>
    /// 更新被动获取拥有的技能
    /// </summary>
    private void updateHaveSkill()
    {
        for (int i = 0; i < IconsNum; i++)
        {
            PassiveSkillIcon skillicon = m_PassiveIcons[i].GetComponent<PassiveSkillIcon>();

            if (skillList[i] != 0)
            {
                string path = string.Empty + skillList[i];

                // SKILLID is set before the image so initData loads the config for the new id. The
                // sprite is found by the id's decimal text.
                skillicon.SKILLID = skillList[i];
                skillicon.ChangeIconImage(path);
                skillicon.SetIconLock(false);

                // Fixed-row icons open the auto-closing tips on tap.
                skillicon.setClickCallBack(skillicon.clickIcon);
            }
            else
            {
                skillicon.SetIconLock(true);
            }
        }
    }



    /// <summary>
    /// 弹出预知图标
    /// </summary>
    private void popPrepIcons(PSkill pskill)
    {
        int num = pskill.skillIds.Count;

        for (int i = 0; i < num; i++)
        {
            GameObject skill = ResourceManager.instance.CreateGameObject("Prefabs/UI/GameUI/Pskill", false, gameObject.transform);
            skill.name = "PrepSkillBtn" + i;

            // Uses the same centring formula; a group of 3 at width 100 sits at -100, 0 and 100.
            float poxX = popIconWight * ((float)i + 0.5f - (float)num * 1.0f / 2.0f);

            skill.transform.localPosition = new Vector3(poxX, popIconHeight, 0);
            skill.transform.localScale = Vector3.one;


            PassiveSkillIcon skillicon = skill.GetComponent<PassiveSkillIcon>();

            string path = string.Empty + pskill.skillIds[i];

            // Copied into a local so each click closure keeps its own id.
            int skillid = pskill.skillIds[i];

            skillicon.SKILLID = skillid;
            skillicon.ChangeIconImage(path);
            skillicon.OnLongTouch = true;
            skillicon.SetIconLock(false);
            skillicon.setClickCallBack(() =>
            {
                ChoseOnePopIcon(skillid);
            });

            m_popSkillIcons[i] = skill;

            // Set inside the loop, so an empty group leaves isPopState false and the next poll
            // moves on.
            isPopState = true;
        }
    }

    private void ChoseOnePopIcon(int skillId)
    {
    }

    /// <summary>
    /// 去掉预知图标
    /// </summary>
    private void removePopIcon()
    {
        for (int i = 0; i < popIconNum; i++)
        {
            if (null != m_popSkillIcons[i])
            {
                Destroy(m_popSkillIcons[i]);
                m_popSkillIcons[i] = null;
            }
        }

        isPopState = false;
    }

    private void clearData()
    {
        // Removes from the end so the remaining indices stay valid while the list shrinks.
        for (int i = prepSkillGroup.Count; i > 0; i--)
        {
            prepSkillGroup.RemoveAt(i - 1);
        }

        for (int i = 0; i < IconsNum; i++)
        {
            skillList[i] = 0;
        }
    }

    private void NetEventCallback(int nMessageID,byte[] pBuffer,int nSize)
    {
    }
}
