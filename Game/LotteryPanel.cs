/*
 * Shows a prize pool the server sends and lets the player draw from it or swap it for a new pool.
 * When the skin is ready, the panel hides the row template, registers three server replies and
 * asks for the pool. The pool reply and the refresh reply both go to RefreshPool, which replaces
 * every row. A draw reply only shows the reward, so the rows and the refresh count stay as they
 * were. Buttons are told apart by the clicked object's name.
 */
using System.Collections;
using System.Collections.Generic;
using WelvoVo;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Prize pool popup: the pool's rows of table PrizePool (a draw gives ItemID x num) and the refreshes
/// left (6600 → 6601), a draw whose reward shows in Podium (6602 → 6603), and a new pool (6604 → 6605).
/// </summary>
public class LotteryPanel : PanelBase
{
    private GameObject itemObj;
    private List<GameObject> itemList = new List<GameObject>();
    private Text freshText;

    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath(GameDefine.Panel_Lottery);
        yield return base.OnInitSkin();
        _type = PanelType.LotteryPanel;
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        // The template cell is hidden; each pool row gets a copy of it.
        itemObj = SkinTransform.Find("Pool/Item").gameObject;
        itemObj.SetActive(false);
        freshText = SkinTransform.Find("FreshTimes/Text").GetComponent<Text>();

        // The replies are registered before the request on the next line is sent, so the panel is
        // listening before its answer can come back.
        SetNetRec((int)Net_Event.LOGIC_SC_GET_PRIZE_DATA_RET, (int)Net_Event.LOGIC_SC_GET_DO_PRIZE_RET, (int)Net_Event.LOGIC_SC_GET_FRESH_PRIZE_POOL_RET);
        MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.LOGIC_CS_GET_PRIZE_DATA, new LOGIC_CS_GET_PRIZE_DATA_PROTO());
    }

    protected override void NetBackcall(int nMessageID, byte[] pBuffer, int nSize)
    {
        switch (nMessageID)
        {
            case (int)Net_Event.LOGIC_SC_GET_PRIZE_DATA_RET:
                {
                    LOGIC_SC_GET_PRIZE_DATA_RET_PROTO proto = ProtobufHelper.ToProtoBuf<LOGIC_SC_GET_PRIZE_DATA_RET_PROTO>(pBuffer, nSize);
                    RefreshPool(proto.prize_fresh_times, proto.prize_pool);
                    break;
                }
            case (int)Net_Event.LOGIC_SC_GET_DO_PRIZE_RET:
                {
                    LOGIC_SC_GET_DO_PRIZE_RET_PROTO proto = ProtobufHelper.ToProtoBuf<LOGIC_SC_GET_DO_PRIZE_RET_PROTO>(pBuffer, nSize);
                    // The reply holds one reward, so it is wrapped in a one-element list for
                    // Podium.
                    Podium.instance.Show(new List<REWARD_INFO_PROTO> { proto.reward }, null, Podium.Style.bule, true);
                    break;
                }
            case (int)Net_Event.LOGIC_SC_GET_FRESH_PRIZE_POOL_RET:
                {
                    LOGIC_SC_GET_FRESH_PRIZE_POOL_RET_PROTO proto = ProtobufHelper.ToProtoBuf<LOGIC_SC_GET_FRESH_PRIZE_POOL_RET_PROTO>(pBuffer, nSize);
                    RefreshPool(proto.prize_fresh_times, proto.prize_pool);
                    break;
                }
        }
    }

    /// <summary>
    /// Rows follow the order of pool. For example, pool [3, 7] gives Item_0 from PrizePool row 3
    /// and Item_1 from row 7, and an id listed twice gives two rows.
    /// </summary>
    private void RefreshPool(int freshTimes, List<int> pool)
    {
        freshText.text = freshTimes.ToString();
        for (int i = 0; i < itemList.Count; i++)
        {
            // Unity destroys objects at the end of the frame. Clearing itemList right after this
            // keeps the old rows out of the new list.
            GameObject.Destroy(itemList[i]);
        }
        itemList.Clear();
        for (int i = 0; i < pool.Count; i++)
        {
            // Each pool id is a PrizePool row, and that row's ItemID is the RewardItem id. If an
            // id is missing from either table, the lookup gives null and indexing it throws.
            CSVLine prize = MonoSingleton<CSVHelper>.instance.Get_ID_Data("PrizePool", pool[i]);
            CSVLine item = MonoSingleton<CSVHelper>.instance.Get_ID_Data("RewardItem", (int)prize["ItemID"]);
            GameObject go = GameObject.Instantiate(itemObj, itemObj.transform.parent);
            go.name = "Item_" + i;
            go.SetActive(true);
            go.transform.Find("Icon").GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Icon_Reward, item["iconID"].ToString());
            go.transform.Find("Name").GetComponent<Text>().text = (string)item["name"];
            // For example, a num cell of 5 shows as "x5".
            go.transform.Find("Num").GetComponent<Text>().text = "x" + prize["num"];
            itemList.Add(go);
        }
    }

    protected override void OnClick(GameObject click)
    {
        switch (click.name)
        {
            case "CloseBtn":
                CloseImmediate();
                break;
            case "DrawBtn":
                MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.LOGIC_CS_GET_DO_PRIZE, new LOGIC_CS_GET_DO_PRIZE_PROTO());
                break;
            case "FreshBtn":
                MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.LOGIC_CS_GET_FRESH_PRIZE_POOL, new LOGIC_CS_GET_FRESH_PRIZE_POOL_PROTO());
                break;
        }
    }
}
