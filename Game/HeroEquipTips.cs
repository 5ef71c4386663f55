/*
 * Shows a tooltip with an equipment row's name and description. It removes itself when its
 * "outSide" button is clicked or when a Hero_EquipTips broadcast arrives. setData fills the text
 * after Awake has found the child Text components.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class HeroEquipTips : MonoBehaviour
{
    private int m_equipId; 
    private Text m_equipName;
    private Text m_equipInfo;

	void Awake()
    {
        BrodcastManager.instance.RegedistEventCallBack(BroadCastIDEnum.Hero_EquipTips, eventMsgHandle);

        transform.Find("outSide").GetComponent<Button>().onClick.AddListener(closeCallBack);

        m_equipName = transform.Find("equipName").GetComponent<Text>();
        m_equipInfo = transform.Find("equipInfo").GetComponent<Text>();
    }

    public void setData(int equipID)
    {
        m_equipId = equipID;

        // Looks up the equipment table by id. Only the entry under key 1 of the result is read,
        // and each Text keeps its old value when its column is null.
        Dictionary<int, CSVLine> rows = DataManager.instance.GetTableLineByKey("equipment", "id", m_equipId);
        if (rows != null && rows.Count > 0)
        {
            if (rows[1] != null)
            {
                if (rows[1]["name"] != null)
                {
                    m_equipName.text = rows[1]["name"].ToString();
                }
                if (rows[1]["desc"] != null)
                {
                    m_equipInfo.text = rows[1]["desc"].ToString();
                }
            }
        }
    }
    
    public void eventMsgHandle(BroadCastIDEnum eventID, params object[] args)
    {
        if (eventID.Equals(BroadCastIDEnum.Hero_EquipTips))
        {
            closeCallBack();
        }
    }

    void closeCallBack()
    {
        Destroy(this.gameObject);
    }

}
