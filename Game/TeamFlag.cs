/*
 * Keeps a floating team banner, created under the top UI layer, in step with team broadcasts. When
 * matching starts, the banner shows a close button and an elapsed-time counter. Team updates show
 * either the matching text or a member count, and stopping or leaving the room hides the banner. A
 * one-second repeating tick formats the wait time while MainManager has a mode set. Tapping the
 * banner reopens the team panel, and the close button quits the room through the server.
 */
using UnityEngine;
using UnityEngine.UI;
using WelvoVo;
using System;

public class TeamFlag : MonoBehaviour
{
    private GameObject selfGo;
    private Button selfBg;
    private Button closeBtn;
    private Text infoText;
    private Text waitTime;

    int m_CountDownTimeInt = 0;
    TimeSpan ts;

    void Awake()
    {
        // The banner is a separate object rather than a child of this component, so every show and
        // hide goes through selfGo.
        selfGo = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/Parts/TeamFlag", false, MonoSingleton<LayerManager>.instance.GetLayer(LayerType.TopLayer, false).transform);
        selfGo.transform.rectTransform().anchoredPosition = new Vector2(-125, 0);

        selfBg = selfGo.transform.Find("selfBg").GetComponent<Button>();
        selfBg.onClick.AddListener(() =>
        {
            ClickFun(selfBg.gameObject);
        });
        closeBtn = selfGo.transform.Find("CloseBtn").GetComponent<Button>();
        closeBtn.onClick.AddListener(() =>
        {
            ClickFun(closeBtn.gameObject);
        });

        infoText = selfGo.transform.Find("Text").GetComponent<Text>();
        waitTime = selfGo.transform.Find("WaitTime").GetComponent<Text>();

        selfGo.SetActive(false);

        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.Team_StartMatching, MatchingCall);
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.Team_StopMatching, MatchingCall);
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.Team_UpData, MatchingCall);
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.Team_Out_Room, MatchingCall);

        // Ticks once per second from the start, even while hidden; the count only advances while a
        // mode is set.
        InvokeRepeating("TimeFun",0,1f);
    }

    // 计时
    void TimeFun()
    {
        if (MainManager.currentMode != ReadTeamMode.Null)
        {
            m_CountDownTimeInt += 1;

            // TimeSpan splits the raw second count; for example, 3725 seconds becomes 1 hour, 2
            // minutes and 5 seconds.
            ts = new TimeSpan(0, 0, m_CountDownTimeInt);

            //小时
            string tempStr = (ts.Hours >= 10 ? (ts.Hours + "") : (ts.Hours == 0 ? "00" : "0" + ts.Hours)) + ":";

            if (ts.Hours == 0)
            {
                tempStr = string.Empty;
            }

            //分钟
            tempStr += (ts.Minutes >= 10 ? (ts.Minutes + "") : (ts.Minutes == 0 ? "00" : "0" + ts.Minutes)) + ":";

            //秒
            tempStr += ts.Seconds >= 10 ? ts.Seconds + "" : (ts.Seconds == 0 ? "00" : "0" + ts.Seconds);

            waitTime.text = tempStr;
        }
        else
        {
            // With no mode the counter stays at zero so it starts fresh on the next match.
            m_CountDownTimeInt = 0;

            if (waitTime != null)
            {
                waitTime.text = "00 : 00";
            }
        }
    }

    void MatchingCall(BroadCastIDEnum eventID, params object[] args)
    {
        if (eventID == BroadCastIDEnum.Team_StartMatching)
        {
            TeamData.instance.isMatching = true;

            // If TeamData holds a team panel, the current window is closed before the banner
            // shows.
            if (TeamData.instance.tempPanel != null)
            {
                MonoSingleton<WindowManager>.instance.CloseCurrent();
            }

            selfGo.SetActive(true);
            SetState(true);
            infoText.text = StringDefine.MatchFit1;

            // Passing false resets the counter and shows the banner, so each new match counts from
            // zero.
            CancelTimeCountDown(false);
        }
        else if (eventID == BroadCastIDEnum.Team_UpData)
        {
            if (TeamData.instance.isMatching)
            {
                selfGo.SetActive(true);
                infoText.text = StringDefine.MatchFit1;
            }
            else if (MainManager.currentMode == ReadTeamMode.FightMode)
            {
                // In fight mode the banner shows only while TeamData holds no team panel. When
                // args are given, args[0] is read as the member count out of 3.
                selfGo.SetActive(TeamData.instance.tempPanel == null ? true : false);
                if (args != null)
                {
                    infoText.text = StringDefine.Team_ing + "(" + (int)args[0] + "/3)";
                }
            }
            else
            {
                selfGo.SetActive(false);
            }

            // SetState also checks TeamData's matching flag, so the close button and timer stay
            // visible while matching is on.
            SetState(false);
        }
        else if (eventID == BroadCastIDEnum.Team_StopMatching)
        {
            TeamData.instance.isMatching = false;
            selfGo.SetActive(false);
            CancelTimeCountDown(true);
        }
        else if (eventID == BroadCastIDEnum.Team_Out_Room)
        {
            // CloseFun also sends the quit message and opens the team panel.
            CloseFun();
        }
    }

    void SetState(bool isMatching)
    {
        if (isMatching || TeamData.instance.isMatching)
        {
            closeBtn.gameObject.SetActive(true);
            waitTime.gameObject.SetActive(true);
            infoText.transform.localPosition = new Vector3(-50, -25, 0);
        }
        else
        {
            closeBtn.gameObject.SetActive(false);
            waitTime.gameObject.SetActive(false);
            infoText.transform.localPosition = new Vector3(0, -25, 0);
        }
    }

    void ClickFun(GameObject obj)
    {
        switch (obj.name)
        {
            case ("selfBg"):
                if (TeamData.instance.tempPanel != null)
                {
                    // Taps are ignored while the held panel is already in the ready-group or
                    // invitation state.
                    if (TeamData.instance.tempPanel.curState == TeamPanel.TeamType.ReadyGroup || TeamData.instance.tempPanel.curState == TeamPanel.TeamType.Invitation)
                    {
                        return;
                    }
                }
                // wildWar mode opens the panel in its PVP state; every other mode opens it in the
                // ready-group state.
                TeamPanel.TeamType teamType = MainManager.currentMode == ReadTeamMode.wildWar ? TeamPanel.TeamType.PVP : TeamPanel.TeamType.ReadyGroup;
                MonoSingleton<WindowManager>.Instance.SwitchUI(WindowType.TeamPanel, teamType);
                break;
            case ("CloseBtn"):
                CloseFun();
                break;
        }
    }

    void CloseFun()
    {
        CancelTimeCountDown(true);
        MATCHING_CS_QUIT_ROOM_PROTO pro = new MATCHING_CS_QUIT_ROOM_PROTO();
        MonoSingleton<NetworkManager>.instance.SendMsg(5201, pro);
        MonoSingleton<WindowManager>.instance.ShowWindow(WindowType.TeamPanel);
    }

    public void CancelTimeCountDown(bool isCancel)
    {
        // The counter is reset whatever the argument is; the flag only chooses between hiding
        // (true) and showing (false).
        m_CountDownTimeInt = 0;
        if (isCancel)
        {
            selfGo.SetActive(false);
        }
        else
        {
            selfGo.SetActive(true);
        }
    }
}
