/*
 * Weapon list screen. OnInitSkinDown keeps the scroll view's template cell, registers for reply
 * 6301 and sends request 6300. NetBackcall decodes the reply, and RefreshScrollView builds one
 * cell per weapon from the weapon table, showing the row for the level the server reports.
 * Clicking a cell opens WeaponInfoUI with that cell's row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using WelvoVo;
using UnityEngine;
using UnityEngine.UI;

public class WeaponMainUI : SceneBase
{
    private List<GameObject> itemList; 
    private GameObject itemObj;
    private WeaponItem curWeapon;

    protected override IEnumerator OnInitSkin()
    {
        titleName = StringDefine.Title_Weapon;
        isShowMoney = true;
        SetMainSkinPath( "Prefabs/UI/Weapon/WeaponMain");
        yield return base.OnInitSkin();
    }
    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        itemObj = SkinTransform.Find("ScrollView/Viewport/Content/Item").gameObject;
        itemList = new List<GameObject>();
        itemList.Add(itemObj);
        int[] net = { 6301 };
        SetNetRec(net);

        LOGIC_CS_GET_WEAPON_LEVEL_PROTO proto = new LOGIC_CS_GET_WEAPON_LEVEL_PROTO();
        NetworkManager.instance.SendMsg(6300, proto);
    }

    protected override void NetBackcall(int nMessageID, byte[] pBuffer, int nSize)
    {
        switch (nMessageID)
        {
            case 6301:
                LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO msg = ProtobufHelper.ToProtoBuf<LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO>(pBuffer, nSize);
                RefreshScrollView(msg);
                break;
        }
    }

    private void RefreshScrollView(LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO data)
    {
        // A null reply is logged but not fatal: the level map stays empty and every cell shows its
        // level 1 row.
        if (data == null)
            Debug.LogError("WelvoVo.LOGIC_SC_GET_WEAPON_LEVEL_RET_PROTO data is null!");
       Dictionary<int, int> weaponLevel =   new Dictionary<int, int>();
        if (data != null && data.weapon_list != null)
        {
            for (int i = 0; i < data.weapon_list.Count; i++)
            {
                Debug.Log("weaponid：" + data.weapon_list[i].weapon_id + ",weaponlevel：" + data.weapon_list[i].weapon_level);
                weaponLevel.Add(data.weapon_list[i].weapon_id, data.weapon_list[i].weapon_level);
            }
        }

        List<CSVLine> weaponList = CSVHelper.instance.SelectFrom("weapon").ToList();
        // The table is read as blocks of five rows per weapon, one per level. 23 rows give
        // ceil(4.6) = 5 cells, and since the template is reused, only 4 clones are made.
        int weaponCount = Mathf.CeilToInt(weaponList.Count / 5.0f);
        for (int i = 0; i < weaponCount - 1; i++)
        {
            GameObject instainObj = GameObject.Instantiate<GameObject>(itemObj, itemObj.transform.parent);
            itemList.Add(instainObj);
        }

        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].Show();
            WeaponItem weaponItem = itemList[i].AddComponent<WeaponItem>();
            // The weapon id comes from the second row of each block, e.g. row 11 for the third
            // cell (i = 2).
            int weaponId = (int)weaponList[i * 5 + 1]["weapon_id"];
            int curLevel = 1;
            if (weaponLevel.ContainsKey(weaponId))
                curLevel = weaponLevel[weaponId];
            // Level 3 in block 2 picks row 2 * 5 + 3 - 1 = 12.
            int index = i * 5 + curLevel - 1;
            if (index >= weaponList.Count)
            {
                Debug.Log("Weapon level is abnormal！");
                index = weaponList.Count - 1;
            }
            // An out-of-range level is logged and falls back to the last row of the table.
            weaponItem.SetData(weaponList[index]);
            // weaponItem is declared inside the loop, so each listener captures its own cell.
            weaponItem.GetComponent<Button>().onClick.AddListener(() => { ClickItem(weaponItem.gameObject); });
        }
    }

    private void ClickItem(GameObject go)
    {
        curWeapon = go.GetComponent<WeaponItem>();
        // Id is the row id stored by WeaponItem.SetData, so the info screen opens on the row the
        // cell shows.
        WindowManager.instance.SwitchUI(WindowType.WeaponInfoUI, CSVHelper.instance.Get_ID_Data("weapon", int.Parse(curWeapon.Id)));
    }

    protected override void OnClick(GameObject click)
    {
        switch (click.name)
        {
            case "CloseBtn":
                WindowManager.instance.CloseCurrent();
                break;
        }
    }
}
