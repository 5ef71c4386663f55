/*
 * Shows an active skill or rune tooltip and destroys itself when a longerTouchSkillTips broadcast
 * arrives while a controlled hero exists. setData fills it from SkillData. setRuneData fills it
 * from a table row and resizes the layout depending on whether a compound path is given.
 */
using UnityEngine;
using UnityEngine.UI;

public class LongTouchSkillTips : MonoBehaviour
{
    private int m_skillIndex;
    private Text m_skillName;
    private Text m_skillCD;
    private Text m_skillInfo;

	void Awake()
    {
        BrodcastManager.instance.RegedistEventCallBack(BroadCastIDEnum.longerTouchSkillTips, eventMsgHandle);
        m_skillName = transform.Find("skillName").GetComponent<Text>();
        m_skillCD = transform.Find("skillCd").GetComponent<Text>();
        m_skillInfo = transform.Find("skillInfo").GetComponent<Text>();
    }

    public void setData(SkillData data)
    {//based on skilldata
		// coldTime is in milliseconds; for example, 2500 becomes 2.5 and is shown with one decimal
		// between the CD prefix and the seconds suffix.
		float cd = data.GetInt("coldTime") * 0.001f;
        	
		m_skillIndex = data.GetInt("id");	

		m_skillName.text = data.GetString("name");
        m_skillCD.text = "CD：" + cd.ToString("F1")+"秒";
		m_skillInfo.text = data.GetString("desc");
    }

    public void setRuneData(CSVLine data,string compoundPath)
    {
        // The row's id column is cast straight to int, and name and desc are converted with
        // ToString.
        m_skillIndex = (int)data["id"];
        m_skillName.text = data["name"].ToString();
        m_skillInfo.text = data["desc"].ToString();
        // With a compound path, the CD field holds the path text and the panel grows to 250 by 140
        // with the children moved to fit. Without one, the CD field is cleared and the panel is
        // 250 by 100.
        if (!string.IsNullOrEmpty(compoundPath))
        {
            m_skillCD.text = compoundPath;
            this.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(250f, 140f);
            m_skillName.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(6, 45);
            m_skillCD.GetComponent<RectTransform>().sizeDelta = new Vector2(240, 53);
            m_skillCD.GetComponent<RectTransform>().anchoredPosition = new Vector2(6, -35);
            m_skillInfo.GetComponent<RectTransform>().anchoredPosition = new Vector2(3, 0);
        }
        else
        {
            m_skillCD.text = string.Empty;
            m_skillName.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(6, 28);
            this.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(250f, 100f);
            m_skillCD.GetComponent<RectTransform>().sizeDelta = new Vector2(240, 20);
            m_skillInfo.GetComponent<RectTransform>().anchoredPosition = new Vector2(3, -18);
        }
    }

    public void eventMsgHandle(BroadCastIDEnum eventID, params object[] args)
    {
        // Does nothing while HeroManager has no controlled hero.
        HeroWithControl hero = HeroManager.instance.m_heroWC;
        if (hero == null)
        {
            Debuger.Log("LongTouchSkillTips play not init!!!");
            return;
        }

        if (eventID.Equals(BroadCastIDEnum.longerTouchSkillTips))
        {
            Destroy(this.gameObject);
        }
    }
}
