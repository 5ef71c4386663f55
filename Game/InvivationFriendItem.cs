/*
 * Renders one row of the friend invite list. SetData fills the name and status, then uses TeamData
 * to choose between a live invite button and a caption. Pressing the button sends an invite and
 * records the player, so the row shows its invited state whenever SetData runs for that player
 * again. Awake must run before SetData, because SetData writes to the Text and Button references
 * that Awake looks up.
 */
using UnityEngine;
using UnityEngine.UI;
using WelvoVo;

public class InvivationFriendItem : DynamicInfinityItem
{
    private Button invivationBtn;
    private Text invivationText;
    private Text nameText;
    private Text stateText;
    private Material grayMaterial;
    private Text infoText;
    private StructFriendItemData data;

    protected virtual void Awake()
    {
        invivationBtn = transform.Find("InvivationBtn").GetComponent<Button>();
        invivationBtn.onClick.AddListener(() => { OnClick(invivationBtn.gameObject); });
        invivationText = transform.Find("InvivationBtn/Text").GetComponent<Text>();
        infoText = transform.Find("InfoText").GetComponent<Text>();
        nameText = transform.Find("Name").GetComponent<Text>();
        stateText = transform.Find("State").GetComponent<Text>();
        // Each row instance makes its own gray material, and SetData swaps it onto the button
        // image for friends who are in a game.
        grayMaterial = new Material(Shader.Find("UI/Mask Gray"));
    }

    protected virtual void OnClick(GameObject click)
    {
        switch (click.name)
        {
            case ("InvivationBtn"):
                MATCHING_CS_TEAM_INVITE_PROTO pro = new MATCHING_CS_TEAM_INVITE_PROTO();
                pro.player_id = data.player_id;
                MonoSingleton<NetworkManager>.instance.SendMsg(5209, pro);
                invivationBtn.gameObject.SetActive(false);
                // SetData's invited branch depends on this id being stored in TeamData.
                TeamData.instance.ClickAdd(data.player_id);
                infoText.gameObject.SetActive(true);
                infoText.text = StringDefine.Team_Invivationed;
                invivationBtn.gameObject.SetActive(false);
                break;
        }
    }

    public override void SetData(object _data)
    {
        base.SetData(_data);
        data = (StructFriendItemData)mData;
        nameText.text = data.name;

        TeamData.instance.GetGroupRoleData();

        // The order of the branches sets priority: a player who is already teaming gets the
        // in-game caption even if they were also invited.
        if (TeamData.instance.IsTeaming(data.player_id))
        {
            infoText.gameObject.SetActive(true);
            infoText.text = StringDefine.Team_invivation_Gameing;
            invivationBtn.gameObject.SetActive(false);
        }
        else if (TeamData.instance.Clicked(data.player_id))
        {
            infoText.gameObject.SetActive(true);
            infoText.text = StringDefine.Team_Invivationed;
            invivationBtn.gameObject.SetActive(false);
        }
        else
        {
            invivationBtn.gameObject.SetActive(true);
            infoText.gameObject.SetActive(false);
        }

        bool _b;
        _b = data.state == StructFriendItemData.FriendState.OnGame ? true : false;

        if (data.state == StructFriendItemData.FriendState.OnGame)
        {
            stateText.text = StringDefine.TeamGameing;
        }
        else if (data.state == StructFriendItemData.FriendState.OnLine)
        {
            stateText.text = StringDefine.TeamFree;
        }
        else if (data.state == StructFriendItemData.FriendState.OffLine)
        {
            stateText.text = StringDefine.OffLine;
        }

        // Friends in a game get the gray material and a disabled button. Everyone else gets a null
        // material, so a row refilled with new data does not keep the gray look.
        invivationBtn.GetComponent<Image>().material = _b ? grayMaterial : null;
        invivationBtn.interactable = !_b;
    }
}
