/*
 * Shows a buff's name in a tip, looking it up by id in the item table. The tip destroys its own
 * object when a longerTouchBuffTips broadcast arrives, so that broadcast is its close signal.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LongTouchBuffTips : MonoBehaviour {

    private Text m_buffName;
    void Awake() {
        // Registering in Awake means any later longerTouchBuffTips broadcast destroys this object,
        // whatever its args.
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(new BroadCastIDEnum[] { BroadCastIDEnum.longerTouchBuffTips }, eventMsgHandle);
        m_buffName = transform.Find("buffName").GetComponent<Text>();
    }

    public void setData(int buffId)
    {
        Dictionary<int, CSVLine> lines = null;
        lines = MonoSingleton<DataManager>.instance.GetTableLineByKey("item", "id", buffId);
        // Only the row stored under key 1 of the lookup result is used. If the checks fail, the
        // text keeps its previous value.
        if (lines!= null && lines.Count > 0 && lines[1] != null && lines[1]["name"]!=null)
        {
            m_buffName.text= lines[1]["name"].ToString();
        }
    }
    public void eventMsgHandle(BroadCastIDEnum eventID, params object[] args)
    {
        if (eventID.Equals(BroadCastIDEnum.longerTouchBuffTips))
        {
            GameObject.Destroy(this.gameObject);
        }
    }
}
