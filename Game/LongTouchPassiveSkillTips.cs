/*
 * Shows a passive skill's name and description and destroys itself on broadcasts or, once
 * AutoClose is set, after a delay. Awake registers for two broadcasts. PassiveSkillTips removes
 * only tips that are not auto-closing, while PassiveSkillTipsOnlyOne removes any instance that
 * receives it.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LongTouchPassiveSkillTips : MonoBehaviour
{
    private int m_skillIndex;
    private Text m_skillName;
    private Text m_skillCD;
    private Text m_skillInfo;

    private bool m_CloseSelf;
    private float m_TimeCount;


    void Awake()
    {
        m_TimeCount = 0;
        m_CloseSelf = false;
        BroadCastIDEnum[] msg = { BroadCastIDEnum.PassiveSkillTips, BroadCastIDEnum.PassiveSkillTipsOnlyOne };
        BrodcastManager.instance.RegedistEventCallBack(msg, eventMsgHandle);
        m_skillName = transform.Find("skillName").GetComponent<Text>();
        m_skillCD = transform.Find("skillCd").GetComponent<Text>();
        m_skillInfo = transform.Find("skillInfo").GetComponent<Text>();
      
    }

    public bool AutoClose
    {
        set { m_CloseSelf = value; }
    }

    void Update()
    {
        // Time accumulates only after AutoClose is set to true; once it passes 1.5 seconds, the
        // object is destroyed.
        if (m_CloseSelf)
        {
            m_TimeCount += Time.deltaTime;
            if (m_TimeCount > 1.5)
            {
                Destroy(this.gameObject);
            }
        }
    }
    public void setData(Dictionary<int, CSVLine> cfgData)
    {
        
        // Only the entry under key 1 is read, and a null name or desc column leaves that Text as
        // it was.
        if (cfgData != null && cfgData.Count > 0)
        {
            if (cfgData[1] != null)
            {
                if (cfgData[1]["name"] != null)
                {
                    m_skillName.text = cfgData[1]["name"].ToString();
                }
                if (cfgData[1]["desc"] != null)
                {
                    m_skillInfo.text = cfgData[1]["desc"].ToString();
                }
            }
        }
    }

    public void eventMsgHandle(BroadCastIDEnum eventID, params object[] args)
    {
        // Broadcasts are ignored while HeroManager has no controlled hero, so no tip closes then.
        HeroWithControl hero = HeroManager.instance.m_heroWC;
        if (hero == null)
        {
            Debuger.Log("longerTouchPassiveSkillTips play not init!!!");
            return;
        }

        if (eventID.Equals(BroadCastIDEnum.PassiveSkillTips))
        {
            // Lets an auto-closing tip outlive this broadcast and end on its own timer.
            if (!m_CloseSelf)
            {
                Destroy(this.gameObject);
            }           
        }
        else if (eventID.Equals(BroadCastIDEnum.PassiveSkillTipsOnlyOne))
        {
            Destroy(this.gameObject);
        }
    }
}
