/*
 * A pop-up menu panel for one player, opened with a StructFriendItemData as its first page
 * argument. Once the skin loads, the panel places itself near the mouse pointer. It then builds
 * four buttons (info, add, chat, shield) by cloning the More_1 template, naming each after its
 * action constant, which ClickFun switches on. Any button click, and any click outside the panel,
 * destroys the menu.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using System.Collections.Generic;

public class FriendMeun : PanelBase
{
    public const string FriendShield = "shield";
    public const string FriendChat = "chat";
    public const string FriendInfo = "info";
    public const string FriendAdd = "add";

    private List<Button> btns;

    StructFriendItemData data;
    Camera UICamera;

    protected override System.Collections.IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/Parts/FriendMenu");
        // The base skin load finishes before the panel type is set.
        yield return base.OnInitSkin();
        _type = PanelType.FriendMeun;
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        UICamera = MonoSingleton<LayerManager>.Instance.GetCamera();
        // pageArgs[0] must be the player's StructFriendItemData; the cast throws otherwise.
        data = (StructFriendItemData)pageArgs[0];

        Vector2 pos;
        // Converts the mouse position into the InfoLayer's local space, shifts it 100 to the right
        // and caps x at 580 and y at 260, so (520, 300) becomes (580, 260). If the conversion
        // fails, the skin keeps its default position.
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(MonoSingleton<LayerManager>.Instance.GetLayer(LayerType.InfoLayer).transform as RectTransform, Input.mousePosition, UICamera, out pos))
        {
            pos.x = pos.x + 100;
            pos.x = Mathf.Min(pos.x, 580);
            pos.y = Mathf.Min(pos.y, 260);
            (SkinTransform as RectTransform).anchoredPosition = pos;
        }

        btns = new List<Button>();
        btns.Add(SkinTransform.transform.Find("More_1").GetComponent<Button>());
        string[] temp = new string[] { FriendInfo, FriendAdd, FriendChat, FriendShield };
        for (int i = 0; i < temp.Length; i++)
        {
            // Only More_1 exists at first, so entries 1 to 3 are clones placed under the same
            // parent with position and scale reset.
            if (i >= btns.Count)
            {
                btns.Add(GameObject.Instantiate(btns[0].gameObject).GetComponent<Button>());
                btns[i].transform.SetParent(btns[i - 1].transform.parent);
                (btns[i].transform as RectTransform).anchoredPosition3D = Vector3.zero;
                btns[i].transform.localScale = Vector3.one;
            }
            Button btn = btns[i];


            btn.gameObject.SetActive(true);
            btn.name = temp[i];
            btn.transform.Find("Text").GetComponent<Text>().text = GetText(temp[i]);
            // btn is declared inside the loop, so each listener captures its own button.
            btn.onClick.AddListener(() =>
            {
                ClickFun(btn.gameObject);
            });

        }
    }

    protected override void OutsideClickFun()
    {
        base.OutsideClickFun();
        Destroy(this.gameObject);
    }

    public void ClickFun(GameObject obj)
    {
        switch (obj.name)
        {
            // Shield sends code 3 with the player's name, the same call FriendItem makes for its
            // shield action.
            case FriendShield:
                FriendData.instance.Deal_Send(data.player_id, 3, data.name);
                Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.friendShieldTips));
                break;
            case FriendChat:
                // Adds the player to the Chat list before switching to the friend panel on the
                // Chat tab.
                FriendData.instance.AddData(FriendType.Chat, data);
                MonoSingleton<WindowManager>.instance.SwitchUI(WindowType.FriendPanel, new object[] { FriendType.Chat });
                break;
            case FriendInfo:
                MonoSingleton<WindowManager>.instance.ShowWindow(WindowType.PlayerInfo, new object[] { data.player_id.ToString() });
                break;
            case FriendAdd:
                if (!FriendData.instance.IsFriend(data.player_id))
                {
                    FriendData.instance.Add_Friend(data.player_id.ToString());
                    Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.Friend_Have_Send));
                }
                else
                {
                    Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.Friend_Have));
                }
                break;
        }
        // The menu closes after any click, including names that match no case.
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Maps an action constant to its display label; an unknown name gives an empty string.
    /// </summary>
    private string GetText(string _str)
    {
        string text = string.Empty;

        switch (_str)
        {
            case FriendChat:
                text = StringDefine.friendChat;
                break;
            case FriendShield:
                text = StringDefine.friendShield;
                break;
            case FriendAdd:
                text = StringDefine.friendAdd;
                break;
            case FriendInfo:
                text = StringDefine.friendInfo;
                break;
        }

        return text;
    }
}
