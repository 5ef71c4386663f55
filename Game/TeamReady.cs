/*
 * Runs the ready page inside the team window: the three member slots, the season grade and days
 * left, the quiet toggle for team leaders, the voice toggles and the match button.
 * TeamPanel.SetState and TeamData's team updates feed it rosters through SetState, which reads the
 * panel's curState to pick the alone or group layout. The match button sends the match request and
 * closes the window. Match start and stop broadcasts lock or unlock the quiet toggle, and the stop
 * broadcast also refreshes the button.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using WelvoVo;

public class TeamReady : MonoBehaviour
{
    TeamMember[] memberArray = new TeamMember[3];
    TeamPanel teamPanel;
    Button matchingBtn;
    Toggle tempAlone;
    bool isAlone = true;

    Transform aloneMode;
    Transform groupMode;

    Toggle microToggle;
    Toggle spekrToggle;

    Material grayMaterial;

    Text gradeName;
    Image gradeIcon;
    Image gradeNum;
    Text matchTime;

    PlayerInfoData.MatchData matchData;



    void Awake()
    {
        // Expects a TeamPanel component two levels above this page; each member slot gets the same
        // reference.
        teamPanel = transform.parent.parent.GetComponent<TeamPanel>();

        grayMaterial = new Material(Shader.Find("UI/Mask Gray"));
        matchingBtn = transform.Find("MatchingBtn").GetComponent<Button>();
        matchingBtn.onClick.AddListener(() =>
        {
            ClickFun(matchingBtn.gameObject);
        });
        // Together with MatchingCall below, a stop broadcast both unlocks the quiet toggle and
        // refreshes the match button.
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.Team_StopMatching, (eventID, args) =>
        {
            SetMatchingBtn();
        });


        tempAlone = transform.Find("GroupMode/AlongToggle").GetComponent<Toggle>();
        // Locked while a match runs; MatchingCall keeps it in step after that.
        tempAlone.interactable = !TeamData.instance.isMatching;
        tempAlone.onValueChanged.AddListener((isOn) =>
        {
            TeamData.instance.IsQuiet = isOn;
        });
        Button helpBtn = tempAlone.transform.Find("HelpBtn").GetComponent<Button>();
        // Toggles the help text on the panel, which TeamPanel also hides on any outside click.
        EventListener.Get(helpBtn.gameObject).onClick += (obj) =>
        {
            teamPanel.helpContext.SetActive(!teamPanel.helpContext.activeSelf);
        };

        gradeIcon = transform.Find("Reward/Grade").GetComponent<Image>();
        gradeName = gradeIcon.transform.Find("Name").GetComponent<Text>();
        gradeNum = gradeIcon.transform.Find("Num").GetComponent<Image>();

        matchTime = transform.Find("Lv_Node/CountDown_Text").GetComponent<Text>();

        microToggle = transform.Find("GroupMode/ToggleMic").GetComponent<Toggle>();
        spekrToggle = transform.Find("GroupMode/ToggleSpkr").GetComponent<Toggle>();

        // On means voice on, so each toggle passes the inverse of its state as the mute flag.
        microToggle.onValueChanged.AddListener((isOn) =>
        {
            if (isOn)
            {
                YouMe.YouMeVoiceAPI.GetInstance().SetMicrophoneMute(false);
            }
            else
            {
                YouMe.YouMeVoiceAPI.GetInstance().SetMicrophoneMute(true);
            }
        });
        
        spekrToggle.onValueChanged.AddListener((isOn) =>
        {
            if (isOn)
            {
                YouMe.YouMeVoiceAPI.GetInstance().SetSpeakerMute(false);
            }
            else
            {
                YouMe.YouMeVoiceAPI.GetInstance().SetSpeakerMute(true);
            }
        });

        // Slots Member_0 to Member_2 map one to one onto roster seats 0 to 2.
        for (int i = 0; i < memberArray.Length; i++)
        {
            memberArray[i] = transform.Find("Member_" + i).gameObject.AddComponent<TeamMember>();
            memberArray[i].teamPanel = teamPanel;
        }
        aloneMode = transform.Find("AloneMode");
        groupMode = transform.Find("GroupMode");

        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.Team_StartMatching, MatchingCall);
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.Team_StopMatching, MatchingCall);
    }
    void MatchingCall(BroadCastIDEnum eventID, params object[] args)
    {
        if (eventID == BroadCastIDEnum.Team_StartMatching)
        {
            tempAlone.interactable = false;
        }
        else if (eventID == BroadCastIDEnum.Team_StopMatching)
        {
            tempAlone.interactable = true;
        }
    }
    /// <summary>
    /// The layout follows teamPanel.curState, so the panel must set it before calling.
    /// </summary>
    public void SetState(TeamPanel.TeamType state, TeamRoleData[] roleData = null)
    {
        isAlone = teamPanel.curState == TeamPanel.TeamType.ReadyAlone;
        aloneMode.gameObject.SetActive(isAlone);
        groupMode.gameObject.SetActive(!isAlone);

        SetGrade();

        int roleCount = 0;
        // A null roster leaves the slots as they were and counts 0 members. A non-null roster must
        // hold at least three seats.
        if (roleData != null)
        {
            for (int i = 0; i < memberArray.Length; i++)
            {
                if (!roleData[i].isNull)
                {
                    roleCount++;
                }
                memberArray[i].SetData(roleData[i], this);
            }
        }
        // The quiet toggle shows only for the leader of a team that isn't full: with 2 members it
        // shows, with 3 it hides.
        if (TeamData.instance.IsLeader())
        {
            tempAlone.gameObject.SetActive(!(roleCount == 3));
        }
        else
        {
            tempAlone.gameObject.SetActive(false);
        }
        tempAlone.isOn = TeamData.instance.IsQuiet;
        SetMatchingBtn();
    }
    /// <summary>
    /// Match records are keyed 1 for alone and 2 for group; when the key is missing, matchData
    /// keeps its value from the previous call. With no match entries, grade and season row both
    /// fall back to 1. Days left come from the seazonDate row's end_date and never show below 0, so
    /// -3 shows as 0.
    /// </summary>
    void SetGrade()
    {
        if (PlayerInfoData.instance.matchDic.ContainsKey((isAlone ? 1 : 2)))
        {
            matchData = PlayerInfoData.instance.matchDic[(isAlone ? 1 : 2)];
        }
        int grade = 1;
        int lv = 1;
        if(matchData.matchInfo.Count > 0)
        {
            lv = matchData.matchInfo.Count;
            grade = matchData.matchInfo[1].grade;
        }
        CSVLine tempRank = MonoSingleton<CSVHelper>.instance.Get_ID_Data("seazon", grade);
        if (tempRank != null)
        {
            gradeName.text =tempRank["grade"].ToString();
            gradeIcon.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_GradeIcon, "duanwei_" + tempRank["icon"]);
            gradeNum.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_GradeIcon, "duanweidengji_" + tempRank["lvl"]);
        }
        CSVLine tem = MonoSingleton<CSVHelper>.instance.Get_ID_Data("seazonDate", lv);
        int endDate= 0;
        if (tem != null)
        {
            string temp_endDate =tem["end_date"].ToString();
            endDate = MonoSingleton<TimeManager>.instance.GetDayCount(temp_endDate);
        }
        matchTime.text = string.Format(StringDefine.Team_Match_time, Mathf.Max(endDate, 0)); 
    }
    public void SetMatchingBtn()
    {
        // A hidden button is skipped, so after showing it again through IsShowMatchingBtn, call
        // this to refresh it.
        if (matchingBtn.gameObject.activeSelf)
        {
            matchingBtn.GetComponent<Image>().material = TeamData.instance.isMatching ? grayMaterial : null;
            matchingBtn.interactable = !TeamData.instance.isMatching;
        }
    }
    public bool IsShowMatchingBtn
    {
        set { matchingBtn.gameObject.SetActive(value); }
    }

    void ClickFun(GameObject obj)
    {
        switch (obj.name)
        {
            case "MatchingBtn":
                WelvoVo.LOGIC_CS_MATCH_PROTO proto = new LOGIC_CS_MATCH_PROTO();
                // Type 1 is alone and 2 is group. team_alone is always true when alone and follows
                // the quiet toggle in a group.
                proto.match_type = isAlone ? 1 : 2;
                proto.team_alone = isAlone ? true : tempAlone.isOn;
                MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.LOGIC_CS_MATCH, proto);
                MonoSingleton<WindowManager>.instance.CloseCurrent();
                break;
        }
    }

}
