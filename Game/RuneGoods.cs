/*
 * Shows a panel of level buffs to pick from, driven by RuneList. RuneList calls SetData when a
 * FIGHT_SC_CHOOSE_LEVEL_BUFF message arrives, and that can happen before Start has gathered the
 * buttons, so SetData may run twice. Each child button shows a rune tooltip through RuneList on
 * long press, and on click sends the chosen buff back to the server and hides the panel.
 */
using UnityEngine;
using WelvoVo;
using UnityEngine.UI;
using System;
using DG.Tweening;

public class RuneGoods : MonoBehaviour
{
    public RuneList runeList { get; set; }

    Button[] icons;
    FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO proto;
    bool hasData;
    void Start()
    {
        // The order of the Button children sets the slot order, so icons[i] shows proto.buffs[i].
        icons = this.GetComponentsInChildren<Button>();
        for (int i = 0; i < icons.Length; i++)
        {
            // btn is declared inside the loop, so each pair of listeners captures its own button
            // and not the last one.
            LongPressOrClickEventTrigger btn = runeList.AddLong(icons[i].gameObject);
            btn.onLongPress.AddListener(delegate () { LongPress(btn); }
                );
            btn.onClick.AddListener(delegate () { ClickBuy(btn); }
                );
        }
        if (hasData)
            SetData(proto);
        else
            this.gameObject.SetActive(false);
    }
    /// <summary>
    /// With a proto, buffs must hold at least icons.Length entries. With null, fallback ids are
    /// used.
    /// </summary>
    public void SetData(FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO _proto = null)
    {
        this.gameObject.SetActive(true);
        proto = _proto;
        hasData = true;

        // icons stays null until Start runs, so a SetData call before that only activates the
        // object and stores the proto; Start then sets the icons.
        if (icons != null)
        {
            for (int i = 0; i < icons.Length; i++)
            {
                int id;
                if (proto == null)
                {
                    // With no proto, the ids run from 10 up: the first button gets 10 and the
                    // third gets 12.
                    id = 10 + i;
                }
                else
                {
                    id = proto.buffs[i];

                }

                icons[i].transform.Find("Image").GetComponent<Image>().overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_Rune, id.ToString());

                icons[i].transform.Find("Text").GetComponent<Text>().text = MonoSingleton<CSVHelper>.instance.Get_ID_Data("runeStone", id)["name"] + "";
            }
        }
    }

    void LongPress(LongPressOrClickEventTrigger btn)
    {
        // The button name must contain '_' followed by a 1-based slot number; for example "X_2"
        // gives names[1] = "2" and so buffs[1].
        string[] names = btn.name.Split('_');
        int id = proto.buffs[int.Parse(names[1]) - 1];
        runeList.LongPress(btn, id, "");
    }

    void ClickBuy(LongPressOrClickEventTrigger btn)
    {
        // Clears the RuneList flag before sending the choice, and the panel hides itself without
        // waiting for a reply.
        runeList.isItemDisable = false;

        string[] names = btn.name.Split('_');

        FIGHT_CS_CHOOSE_LEVEL_BUFF_RET_PROTO data = new FIGHT_CS_CHOOSE_LEVEL_BUFF_RET_PROTO();
        data.buff = proto.buffs[int.Parse(names[1]) - 1];
        MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.FIGHT_CS_CHOOSE_LEVEL_BUFF_RET, data);
        this.gameObject.SetActive(false);
    }
}
