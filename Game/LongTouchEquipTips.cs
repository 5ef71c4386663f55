/*
 * Shows an equipment tip: the name from the equipment table by id, and its attribute lines from
 * EquipData. The tip destroys its own object when the longerTouchEquipTips broadcast arrives.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LongTouchEquipTips : MonoBehaviour {
    private Text m_equipName;
    private Text m_equipInfo;
    void Awake() {
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(new BroadCastIDEnum[] { BroadCastIDEnum.longerTouchEquipTips }, eventMsgHandle);
        m_equipName = transform.Find("equipName").GetComponent<Text>();
        m_equipInfo = transform.Find("equipInfo").GetComponent<Text>();
    }

    public void setData(int equipId)
    {
        Dictionary<int, CSVLine> lines = null;
        lines = MonoSingleton<DataManager>.instance.GetTableLineByKey("equipment", "id", equipId);
        // As in the buff tip, only the row under key 1 supplies the name. If the checks fail, the
        // name text is left unchanged.
        if (lines != null && lines.Count > 0 && lines[1] != null && lines[1]["name"] != null)
        {
            m_equipName.text = lines[1]["name"].ToString();
        }
        // The attribute list is read independently of the table lookup, so the info text is set
        // even when the name is not.
        string[] sa = MonoSingleton<EquipData>.instance.GetAttrib(equipId, false);
        string tempStr = string.Empty;
        for (int i = 0; i < sa.Length; i++)
        {
            // Empty entries are skipped and each kept entry ends with a newline. For example,
            // {"A","","B"} yields "A\nB\n".
            if (!sa[i].Equals(string.Empty))
            {
                tempStr += (sa[i] + "\n");
            }

        }
        m_equipInfo.text = tempStr;
    }

    public void eventMsgHandle(BroadCastIDEnum evnetID, params object[] args)
    {
        if (evnetID.Equals(BroadCastIDEnum.longerTouchEquipTips))
        {
            GameObject.Destroy(this.gameObject);
        }
    }
}
