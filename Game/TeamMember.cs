/*
 * Shows one seat of the team screen from a TeamRoleData: the name, rank icons and hero model, and
 * which of the leave, menu and invite buttons apply. It also tells the TeamReady whether the
 * matching button should show. Solo data hides every control. Team data shows invite on empty
 * seats, leave on the local player's seat and a menu on other members' seats. Button presses go to
 * ClickFun, which leaves the team, opens TeamPanel's menu for this member, or switches the panel
 * to invitation.
 */
using UnityEngine;
using UnityEngine.UI;
using WelvoVo;

public class TeamMember : MonoBehaviour
{
    public TeamPanel teamPanel;
    private GameObject nameNode;
    private GameObject roomFlag;
    private Text nameText;
    private Image seatImg;
    private Button invivationBtn;
    private Transform roleNode;

    private Button outBtn;
    private Button menuBtn;

    private Image gradeBg;
    private Image gradeNum;

    private TeamRoleData data;
    private bool isSelf;

    void Awake()
    {
        nameNode = transform.Find("NameNode").gameObject;
        nameText = nameNode.transform.Find("Name_Text").GetComponent<Text>();
        gradeBg = nameNode.transform.Find("Lv").GetComponent<Image>();
        gradeNum = nameNode.transform.Find("Lv_Num").GetComponent<Image>();
        outBtn = nameNode.transform.Find("OutBtn").GetComponent<Button>();
        menuBtn = nameNode.transform.Find("MenuBtn").GetComponent<Button>();
        roomFlag = nameNode.transform.Find("RoomFlag").gameObject;
        seatImg = transform.Find("Seat_Img").GetComponent<Image>();
        roleNode = transform.Find("RoleNode");
        invivationBtn = transform.Find("InvitationBtn").GetComponent<Button>();

        menuBtn.onClick.AddListener(() =>
        {
            ClickFun(menuBtn.gameObject);
        });
        outBtn.onClick.AddListener(() =>
        {
            ClickFun(outBtn.gameObject);
        });
        invivationBtn.onClick.AddListener(() =>
        {
            ClickFun(invivationBtn.gameObject);
        });
    }

    public void SetData(TeamRoleData _data, TeamReady teamReady)
    {
        data = _data;

        // In solo mode the seat and name appear only when data is filled, and the matching button
        // is always allowed.
        if (data.isAlone)
        {
            teamReady.IsShowMatchingBtn = true;

            seatImg.gameObject.SetActive(!data.isNull);
            nameNode.gameObject.SetActive(!data.isNull);
            invivationBtn.gameObject.SetActive(false);
            roomFlag.SetActive(false);
            outBtn.gameObject.SetActive(false);
            menuBtn.gameObject.SetActive(false);
        }
        else
        {
            roomFlag.SetActive(data.is_leader && !data.isNull);
            nameNode.gameObject.SetActive(!data.isNull);
            invivationBtn.gameObject.SetActive(data.isNull);
            // The local player is found by comparing the id, as a string, with UserData's dbid.
            isSelf = data.player_id.ToString().Equals(UserData.instance.dbid);

            if (!data.isNull && isSelf)
            {
                // Only the local player's filled seat sets this flag, to whether they lead; the
                // other seats leave it unchanged.
                teamReady.IsShowMatchingBtn = data.is_leader;
            }

            if (isSelf)
            {
                outBtn.gameObject.SetActive(true);
                menuBtn.gameObject.SetActive(false);
            }
            else
            {
                if (data.isNull)
                {
                    outBtn.gameObject.SetActive(false);
                    menuBtn.gameObject.SetActive(false);
                }
                else
                {
                    outBtn.gameObject.SetActive(false);
                    menuBtn.gameObject.SetActive(true);
                }
            }
            seatImg.gameObject.SetActive(true);
        }

        // Destroy is deferred to the end of the frame, so removing old models while iterating by
        // childCount does not skip any children.
        for (int i = 0; i < roleNode.childCount; i++)
        {
            GameObject tempGo = roleNode.GetChild(i).gameObject;
            Destroy(tempGo);
        }

        nameText.text = data.isNull ? string.Empty : data.name;

        if (!data.isNull)
        {
            GameObject roleModel = MonoSingleton<EntityManager>.instance.CreateModel(EntityType.HERO, data.model, 0);
            roleModel.transform.SetParent(roleNode);
            roleModel.transform.localPosition = Vector3.zero;
            roleModel.transform.localRotation = Quaternion.Euler(0, 180, 0);
            roleModel.transform.localScale = new Vector3(700, 700, 700);

            // The rank row is looked up in the seazon table by grade. If no row is found, the rank
            // images keep whatever they showed before.
            CSVLine line = MonoSingleton<CSVHelper>.instance.Get_ID_Data("seazon", data.grade);

            if (line != null)
            {
                // Sprite names join the row's icon and lvl fields to fixed prefixes.
                gradeBg.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_GradeIcon, "duanwei_" + line["icon"]);
                gradeNum.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_GradeIcon, "duanweidengji_" + line["lvl"]);
            }
        }
    }

    void ClickFun(GameObject obj)
    {
        if (obj.name.Equals("OutBtn"))
        {
            // Leaving only acts in fight mode on the local player's seat. A lone member leaves
            // without a prompt; otherwise a TeamTips panel asks first, and SignOut(true) runs only
            // when the player confirms.
            if (MainManager.currentMode == ReadTeamMode.FightMode && isSelf)
            {
                if (TeamData.instance.RoleCount() == 1)
                {
                    TeamData.instance.SignOut(false);
                }
                else
                {
                    string contentStr = StringDefine.System_Tips;
                    string messageStr = StringDefine.Team_Quit;
                    BackFunc confrim = new BackFunc(
                        (object result) =>
                        {
                            if ((bool)result)
                            {
                                TeamData.instance.SignOut(true);
                            }
                        }
                    );
                    string cancelStr = StringDefine.Cancel;
                    string sureStr = StringDefine.Sure;
                    MonoSingleton<PanelManager>.instance.ShowPanel(PanelType.TeamTips, contentStr, messageStr, cancelStr, sureStr, confrim);
                }
            }
        }
        else if (obj.name.Equals("MenuBtn"))
        {
            // Passes the button's transform and this seat's data to the shared menu owned by
            // TeamPanel.
            teamPanel.tempMenu.SetData(obj.transform, data);
        }
        else if (obj.name.Equals("InvitationBtn"))
        {
            // The invite button resets the invite records, refreshes friend data and moves the
            // panel to its invitation state.
            TeamData.instance.ClickAdd(-1);
            FriendData.instance.GetFriendDynamic();
            teamPanel.SetState(TeamPanel.TeamType.Invitation);
        }
    }
}
