/*
 * Shows the icons of the player's held equipment in a row of slot buttons and refreshes on every
 * Equip_Change broadcast. Awake indexes the child buttons by name for EquipShop and hides their
 * icons; RefreshData then fills the slots from EquipData.haveIds.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EquipPersonal : MonoBehaviour
{
    Button[] btns;
    Image[] icons;
    Dictionary<string, Button> btnGroup;

    private int beginNum = 0; // 起始索引 （0-已装备 - 1-合成材料）

    void Awake()
    {
        btnGroup = new Dictionary<string, Button>();
        // true includes inactive buttons. Each must have an "Icon" child and a unique name,
        // otherwise Find or Add throws.
        btns = transform.GetComponentsInChildren<Button>(true);
        icons = new Image[btns.Length];
        for (int i = 0; i < btns.Length; i++)
        {
            btnGroup.Add(btns[i].name, btns[i]);
            icons[i] = btns[i].gameObject.transform.Find("Icon").GetComponent<Image>();
            icons[i].gameObject.SetActive(false);
        }

        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.Equip_Change, RefreshData);
        this.RefreshData(default(BroadCastIDEnum), null);
    }

    /// <summary>
    /// 返回btn资源
    /// </summary>
    /// <returns></returns>
    public Dictionary<string, Button> GetBtns()
    {
        return btnGroup;
    }

    public void RefreshData(BroadCastIDEnum eventID, params object[] args)
    {
        List<int> ids = MonoSingleton<EquipData>.instance.haveIds;
        for (int i = 0; i < btns.Length; i++)
        {
            icons[i].gameObject.SetActive(false);
            btns[i].enabled = false;
        }

        if (ids.Count > 0)
        {
            // Slot 0 is kept for a main equipment, so filling starts at slot 1 when the first held
            // id is not one. Example: three ids with a non-main first id give _s = 1, slots 1-3
            // show ids[0..2], and slot 0 stays hidden.
            int _s = MonoSingleton<EquipData>.instance.IsMainEquip(ids[0]) ? 0 : 1;
            for (int i = _s; i < btns.Length; i++)
            {
                bool _b = _s == 0 ? i < ids.Count : i <= ids.Count;
                icons[i].gameObject.SetActive(_b);
                btns[i].enabled = _b;
                if (_b)
                {
                    CSVLine _d = MonoSingleton<EquipData>.instance.Get_ID_Data(ids[i - _s]);
                    icons[i].overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Textures/EquipIcon", _d["id"].ToString());
                }
            }
        }
    }
}
