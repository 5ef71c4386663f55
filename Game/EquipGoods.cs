/*
 * Shows the equipment grid by tier. ShowType has EquipData rebuild its three tier lists for a type
 * and fills the existing EquipItem slots under each level node. It then refreshes every visible
 * slot and resizes the scroll content after a frame. Reservation broadcasts refresh the single
 * slot whose icon button is registered in item_GroupBtn under the broadcast key.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class EquipGoods : MonoBehaviour
{
    /// <summary>
    /// Buttons by name; this class reads it in SetReserveFlag and hands the same dictionary to
    /// equipLine.
    /// </summary>
    public Dictionary<string, Button> item_GroupBtn { get; set; }
    private Transform[] levelNode;

    public EquipLine equipLine;

    private RectTransform contentRect;

    private List<CSVLine>[] lineData;
    /// <summary>
    /// Reused slots per tier; ShowType only activates, fills or hides slots that already exist.
    /// </summary>
    private List<EquipItem>[] equipItems;

    int maxItemNum = 20;
    void Awake()
    {
        item_GroupBtn = new Dictionary<string, Button>();

        equipItems = new List<EquipItem>[3];
        equipItems[0] = new List<EquipItem>();
        equipItems[1] = new List<EquipItem>();
        equipItems[2] = new List<EquipItem>();
        levelNode = new Transform[3];

        levelNode[0] = transform.Find("Content/Level1");
        levelNode[1] = transform.Find("Content/Level2");
        levelNode[2] = transform.Find("Content/Level3");

        equipLine = transform.Find("Content/EquipLine").GetComponent<EquipLine>();
        contentRect = transform.Find("Content").gameObject.GetComponent<RectTransform>();


        // Registered in Awake so reservation changes reach SetReserveFlag.
        BrodcastManager.instance.RegedistEventCallBack(BroadCastIDEnum.Equip_Reserve, SetReserveFlag);
    }

    public void ClearLine()
    {
        equipLine.Clear();
    }

    void ClearMiddleList()
    {
        for (int i = 0; i < equipItems.Length; i++)
        {
            for (int j = 0; j < equipItems[i].Count; j++)
            {
                equipItems[i][j].gameObject.SetActive(false);
            }
        }
        equipLine.Clear();
    }

    /// <summary>
    /// 根据Type更新显示
    /// </summary>
    public void ShowType(string currentType)
    {
        // UI type "3" selects table type 4; "0" selects the recommended list.
        currentType = currentType.Equals("3") ? "4" : currentType;
        // Hides every slot and clears the line before refilling.
        ClearMiddleList();
        EquipData.instance.TypeUpdata(int.Parse(currentType));

        lineData = EquipData.instance.GetData();
        for (int i = 0; i < levelNode.Length; i++)
        {
            if (lineData[i].Count > 0)
            {
                int maxNum = lineData[i].Count;
                // Extends the loop over leftover slots so the ones beyond the data are hidden.
                if (equipItems[i].Count > maxNum)
                {
                    maxNum = equipItems[i].Count;
                }
                for (int j = 0; j < maxNum; j++)
                {
                    if (j < lineData[i].Count)
                    {
                        // Rows beyond the available slots are not shown.
                        if (j < equipItems[i].Count)
                        {
                            equipItems[i][j].gameObject.SetActive(true);
                            equipItems[i][j].SetData(lineData[i][j]);
                        }
                    }
                    else
                    {
                        equipItems[i][j].gameObject.SetActive(false);
                    }

                }
            }
        }

        equipLine.btnGroup = item_GroupBtn;
        RefreshData();
        StartCoroutine(SetContentSize());
    }

    IEnumerator SetContentSize()
    {
        // Waits a frame so the layout has computed each level node's height.
        yield return null;

        // Content height becomes the tallest of the three level columns.
        float maxHeight = 0;
        for (int i = 0; i < levelNode.Length; i++)
        {
            RectTransform rt = levelNode[i].GetComponent<RectTransform>();
            if (maxHeight < rt.rect.height)
            {
                maxHeight = rt.rect.height;
            }
        }
        Vector2 size = new Vector2(contentRect.rect.width, maxHeight);
        contentRect.sizeDelta = size;

        equipLine.SetSize(size);
    }

    public void RefreshData()
    {
        for (int i = 0; i < equipItems.Length; i++)
        {
            for (int j = 0; j < equipItems[i].Count; j++)
            {
                if (equipItems[i][j].gameObject.activeSelf)
                {
                    equipItems[i][j].RefreshData();
                }
            }
        }
    }

    /// <summary>
    /// 设置预购标记
    /// </summary>
    void SetReserveFlag(BroadCastIDEnum eventID, params object[] args)
    {
        // args[0] is a bool and args[1] the button key; the key must be registered, or btn stays
        // null.
        bool hasData = (bool)args[0];
        string btnKey = (string)args[1];
        Button btn;
        item_GroupBtn.TryGetValue(btnKey, out btn);
        EquipItem item = btn.transform.parent.GetComponent<EquipItem>();
        item.RefreshData();
    }
}
