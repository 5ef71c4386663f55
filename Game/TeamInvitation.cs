/*
 * Runs the invite panel's friend list. Three tab buttons decide what the shared data list holds,
 * and DynamicInfinityListRenderer draws it with InvivationFriendItem rows. Tab 0 copies the local
 * friend list and tab 1 shows an empty list. Tab 2 asks the server with message 5304 and fills the
 * list when the 5305 reply arrives. The take button resets the invite records, reloads friends on
 * tab 0 and slides the panel to x -800.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using WelvoVo;

public class TeamInvitation : MonoBehaviour
{
    private TeamPanel teamPanel;
    private Button takeBtn;
    private Dictionary<string, Button> typeBtns;
    private RectTransform scrollView;
    private DynamicInfinityListRenderer DI;
    private List<StructFriendItemData> data = new List<StructFriendItemData>();
    void Awake()
    {
        // Assumes this panel sits two levels below the TeamPanel object.
        teamPanel = transform.parent.parent.GetComponent<TeamPanel>();

        takeBtn = transform.Find("TakeBtn").GetComponent<Button>();
        // DI is assigned further down, but this handler only runs on a click after Awake has
        // finished, so it always sees the renderer.
        takeBtn.onClick.AddListener(() =>
        {
            // 更新数据
            TeamData.instance.ClickAdd(-1);
            // Copying into a new list means that clearing data later in ClickFun leaves
            // FriendData's own list untouched.
            data = new List<StructFriendItemData>(FriendData.instance.GetData(FriendType.Friend));
            DI.SetData(data);
            DI.RefreshData();
            CommonTools.SetGroupButton(typeBtns, "TypeBtn_0", TypeCall);
            transform.DOLocalMoveX(-800, 0.1f).SetEase(Ease.Linear);
        });
        DI = transform.Find("Scroll View/List").GetComponent<DynamicInfinityListRenderer>();
        DI.InitRendererList<InvivationFriendItem>();
        typeBtns = new Dictionary<string, Button>();
        for (int i = 0; i < 3; i++)
        {
            // tempBtn is declared inside the loop, so each listener captures its own button rather
            // than the last one.
            Button tempBtn = transform.Find("TypeBtn_" + i).GetComponent<Button>();
            tempBtn.onClick.AddListener(() =>
            {
                ClickFun(tempBtn.gameObject);
            });
            typeBtns.Add("TypeBtn_" + i, tempBtn);
        }

        data = new List<StructFriendItemData>(FriendData.instance.GetData(FriendType.Friend));
        DI.SetData(data);
        DI.RefreshData();
        CommonTools.SetGroupButton(typeBtns, "TypeBtn_0", TypeCall);

        int[] messageids = new int[] { 5305 };
        MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(messageids, NetBackcall);
    }

    void OnDestroy()
    {
        // The reply handler goes with the panel, so a 5305 after it is closed does not reach it.
        MonoSingleton<NetworkManager>.instance.UnRegisterMessageHandler(new int[] { 5305 });
    }

    private void NetBackcall(int nMessageID, byte[] pBuffer, int nSize)
    {
        LOGIC_SC_GET_CAN_TEAM_RET_PROTO retpro = ProtobufHelper.ToProtoBuf<LOGIC_SC_GET_CAN_TEAM_RET_PROTO>(pBuffer, nSize);
        // The reply replaces the list contents, and every returned player is given the online
        // state.
        data.Clear();

        for (int i = 0; i < retpro.player_list.Count; i++)
        {
            StructFriendItemData tempData = new StructFriendItemData();
            tempData.player_id = retpro.player_list[i].player_id;
            tempData.name = retpro.player_list[i].player_name;
            tempData.sign = retpro.player_list[i].desc;
            tempData.level = retpro.player_list[i].level;
            tempData.state = StructFriendItemData.FriendState.OnLine;
            data.Add(tempData);
        }
        DI.SetData(data);
        DI.RefreshData();
    }

    void TypeCall(Transform _tf, bool _b)
    {
        // The selected tab's text turns dark blue (RGB 36, 62, 102); the other tabs turn white.
        _tf.Find("Text").GetComponent<Text>().color = _b ? new Color(36f / 255, 62f / 255, 102f / 255) : Color.white;
    }

    public void SetState(TeamPanel.TeamType state)
    {
        // Only the Invitation state shows the panel; any other state hides it and moves it back to
        // x -800.
        gameObject.SetActive(state == TeamPanel.TeamType.Invitation);
        transform.DOLocalMoveX(state == TeamPanel.TeamType.Invitation ? 0 : -800, 0.1f).SetEase(Ease.Linear);
    }

    void ClickFun(GameObject obj)
    {
        string[] clickStr = obj.name.Split('_');

        switch (clickStr[0])
        {
            case ("TypeBtn"):
                // data is cleared before the branch, so tab 1 draws an empty list and tab 2 draws
                // nothing until the 5305 reply fills it.
                data.Clear();

                // The tab index is the part of the button name after the underscore, as in
                // TypeBtn_2.
                if (clickStr[1].Equals("2"))
                {
                    LOGIC_CS_GET_CAN_TEAM_PROTO pro = new LOGIC_CS_GET_CAN_TEAM_PROTO();
                    MonoSingleton<NetworkManager>.instance.SendMsg(5304, pro);
                }
                else if (clickStr[1].Equals("1"))
                {
                    DI.SetData(data);
                    DI.RefreshData();
                }
                else if (clickStr[1].Equals("0"))
                {
                    data = new List<StructFriendItemData>(FriendData.instance.GetData(FriendType.Friend));
                    DI.SetData(data);
                    DI.RefreshData();
                }
                CommonTools.SetGroupButton(typeBtns, "TypeBtn_" + clickStr[1], TypeCall);
                break;
        }
    }
}
