/*
 * Fills a player card panel with a friend entry's name and level, and wires its four action
 * buttons. Every button goes through OnClick, which plays a button sound, runs the action through
 * FriendData or WindowManager, and then calls Close. Init must run before any click, because
 * OnClick reads the stored entry and Close invokes the stored callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class CosePlayerInfo : MonoBehaviour
{
    private Action m_SetPlayerPanel;
    private StructFriendItemData m_Data;

    private void Start()
    {

    }
    private void Update()
    {

    }

    /// <summary>
    /// Listeners are added, not replaced, so each further Init call on the same object adds one
    /// more handler per button, and one click then runs the action that many times.
    /// </summary>
    public void Init(StructFriendItemData data, Action setPlayerPanel)
    {
        m_SetPlayerPanel = setPlayerPanel;
        m_Data = data;
        transform.Find("PlayerInfo/Head/HeadLook").GetComponent<Image>().overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Hall, "zhujue_1");
        transform.Find("PlayerInfo/NameFloor/NameAndLv").GetComponent<Text>().text = data.name;
        transform.Find("PlayerInfo/Head/Stage").GetComponent<Text>().text = "Lv." + data.level;

        transform.Find("Floor/SendMessage").GetComponent<Button>().onClick.AddListener(() => { OnClick("SendMessage"); });
        transform.Find("Floor/BeFriend").GetComponent<Button>().onClick.AddListener(() => { OnClick("BeFriend"); });
        transform.Find("Floor/Shield").GetComponent<Button>().onClick.AddListener(() => { OnClick("Shield"); });
        transform.Find("Floor/Accusation").GetComponent<Button>().onClick.AddListener(() => { OnClick("Accusation"); });
    }

    /// <summary>
    /// The callback runs whenever it is set, but the object is deactivated only when isCloseAll is
    /// true.
    /// </summary>
    private void Close(bool isCloseAll)
    {
        if (m_SetPlayerPanel != null)
            m_SetPlayerPanel();
        if (isCloseAll)
            gameObject.SetActive(false);
    }

    private void ChatCallback(StructFriendItemData _obj)
    {
        Debuger.ALog(_obj.player_id + "   999999");
    }

    private void OnClick(string name)
    {
        SoundDefine.PlayEffectOfButton(true);
        switch (name)
        {
            case "SendMessage":
                {

                    // This case closes fully and returns early, so the trailing Close(false) is
                    // skipped and the callback runs once, before the chat panel opens.
                    Close(true);
                    FriendData.instance.AddData(FriendType.Chat, m_Data);
                    MonoSingleton<WindowManager>.instance.SwitchUI(WindowType.FriendPanel, FriendType.Chat, new Action<StructFriendItemData>(ChatCallback));
                    return;
                }
            case "BeFriend":
                {
                    FriendData.instance.Add_Friend(m_Data.player_id.ToString());
                    break;
                }
            case "Shield":
                {
                    FriendData.instance.Deal_Send(m_Data.player_id, 3, string.Empty);
                    break;
                }
            case "Accusation":
                {
                    break;
                }
            default:
                break;
        }

        // Every case except SendMessage ends here, running the callback while leaving this panel
        // active.
        Close(false);
    }


}
