/*
 * Fills the top-right battle HUD: clock, battery, wifi signal, kill and death counts, a countdown,
 * and the local player's rank and score. Awake registers a network handler for the left-time and
 * score messages and a broadcast handler for kill and death counts. Start looks up the child texts
 * and images, sets both counts to 0, shows battery and signal once, then repeats showLeftTime
 * every second and UpdateInfo every m_updateInfoTime seconds. The countdown runs from the seconds
 * value stored by the left-time message.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

using System;

using WelvoVo;

public class TopRightBack : MonoBehaviour
{
    private Text m_curTimeText;
    private Text m_KillNum;
    private Text m_DieNum;
    private Text m_LeftTime;
    private Text m_myScore;
    private Image m_powerImage;
    private Image m_signalImage;

    private float m_updateBatteryTimer;
    private int m_intleftTime;
    private float m_updateInfoTime = 5.0f;		// 每5s 更新一次(手机时间/手机电量/Wifi信号).

    void Awake()
    {
        //前端逻辑消息
        int[] msglogic = new int[2]
         {
            (int)Net_Event.FIGHT2_SC_LEFT_TIME,  ///  命令：倒计时间 40 15105 Hero2(场景ID=121) s->c
            (int)Net_Event.FIGHT2_SC_SCORE,  	   ///  命令：排位赛 积分 40 15106 TdFight(场景ID=108) s->c
         };
        MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(msglogic, NetBackcall);


        m_intleftTime = 0;
        m_updateBatteryTimer = 0f;

        BroadCastIDEnum[] eventIDList = new BroadCastIDEnum[]{
            BroadCastIDEnum.Hero_KillNum,
			BroadCastIDEnum.Hero_DieNum,
		};
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(eventIDList, EventMsgHandler);

    }

    // Use this for initialization
    void Start()
    {
        // Every field is found by child name, so renaming a child in the prefab leaves the
        // matching field unset.
        m_curTimeText = CommonTools.FindChildGameObject(gameObject, "currentTime").GetComponent<Text>();
        m_KillNum = CommonTools.FindChildGameObject(gameObject, "kilNumText1").GetComponent<Text>();
        m_DieNum = CommonTools.FindChildGameObject(gameObject, "kilNumText2").GetComponent<Text>();
        m_LeftTime = CommonTools.FindChildGameObject(gameObject, "leftTime").GetComponent<Text>();
        m_myScore = CommonTools.FindChildGameObject(gameObject, "score").GetComponent<Text>();

        m_powerImage = CommonTools.FindChildGameObject(gameObject, "powerBar").GetComponent<Image>();
        m_signalImage = CommonTools.FindChildGameObject(gameObject, "signalIcon").GetComponent<Image>();

        setUIKillNum(0); //击杀数

        setUIDieNum(0);  //死亡数

        ShowBatteryInfo();  //电量

        ShowSignalInfo();   //wifi

        InvokeRepeating("showLeftTime", 0.1f, 1f);

        InvokeRepeating("UpdateInfo", 0.1f, m_updateInfoTime);
    }

    private void UpdateInfo()
    {
        // Shows 24-hour hours and minutes; refreshed only every 5 s, so it can trail the real
        // clock by up to that much.
        m_curTimeText.text = System.DateTime.Now.ToString("HH:mm"); //当前时间

        ShowBatteryInfo();  //电量

        ShowSignalInfo();   //wifi
    }


    private void ShowBatteryInfo()
    {
        // -1 leaves the bar as it was; any other value is read as a percentage, so 75 fills 0.75.
        int curEnergy = PlatformMethod.GetBatteryState();

        if (curEnergy != -1)
        {
            Image ball = CommonTools.FindChildGameObject(gameObject, "powerBar").GetComponent<Image>();
            ball.fillAmount = ((float)curEnergy) / 100f;
        }
    }

    private void ShowSignalInfo()
    {
        int curSignal = PlatformMethod.GetWifiState(); //当前信息强度

        // Values outside 0 to -200 leave the icon unchanged. Inside that range, -50 and above
        // shows sing_wifi_3, -51 to -70 shows sing_wifi_2 (for example -60), and below -70 shows
        // sing_wifi_1.
        if (curSignal <= 0 && curSignal >= -200)
        {
            Image wifi = CommonTools.FindChildGameObject(gameObject, "signalIcon").GetComponent<Image>();
            string iconName = "Image/MainUi/sing_wifi_3";
            if (curSignal < -50 && curSignal >= -70)
            {
                iconName = "Image/MainUi/sing_wifi_2";
            }
            else if (curSignal < -70)
            {
                iconName = "Image/MainUi/sing_wifi_1";
            }

            CommonTools.ChangeImageSprite(wifi, iconName);
        }
    }

    ///击杀信息
    public void setUIKillNum(int num)
    {
        if (num < 0 && num < 10000)
            return;
        m_KillNum.text = num.ToString();
    }

    public void setUIDieNum(int num)
    {
        if (num < 0 && num < 10000)
            return;
        m_DieNum.text = num.ToString();
    }


    public void EventMsgHandler(BroadCastIDEnum eventID, params object[] args)
    {
        if (eventID == BroadCastIDEnum.Hero_KillNum)  //杀人数
        {
            if (args.Length > 0)
            {
                int num = (int)args[0];
                // Negative counts are dropped here before reaching the setter.
                if (num >= 0)
                {
                    setUIKillNum(num);
                }
            }
        }
        else if (eventID == BroadCastIDEnum.Hero_DieNum)  //死亡数
        {
            if (args.Length > 0)    //玩家死亡通知
            {
                int num = (int)args[0];
                if (num >= 0)
                {
                    setUIDieNum(num);
                }
            }
        }
    }

    void showLeftTime()
    {
        if (m_intleftTime <= 0)
            return;
        TimeSpan span = new TimeSpan(0, 0, m_intleftTime);
        string timeText = span.Minutes + ":" + span.Seconds;
        // Hours are prefixed only when present: 3675 s gives "1:1:15".
        if (span.Hours > 0)
        {
            timeText = span.Hours + ":" + timeText;
        }
        m_LeftTime.text = string.Format(StringDefine.BattleTimeLeft, timeText);

        m_intleftTime--;
    }

    private void showScore(FIGHT2_SC_SCORE_PROTO scoreProto)
    {
        // If the local player is absent from the list, the rank defaults to the entry count and
        // the score to 0: with 8 entries that shows rank 8, score 0. The loop does not break, so
        // the last matching entry wins.
        int myRanck = scoreProto.entitySocre.Count;
        int myScore = 0;
        HeroWithControl localPlayer = MonoSingleton<HeroManager>.instance.m_heroWC;
        if (localPlayer != null)
        {
            for (int j = 0; j < scoreProto.entitySocre.Count; j++)
            {
                if (localPlayer.m_entityData.m_entityID == scoreProto.entitySocre[j].entityID)
                {
                    myRanck = scoreProto.entitySocre[j].rank;
                    myScore = scoreProto.entitySocre[j].socre;
                }
            }
        }
        m_myScore.text = string.Format(StringDefine.BattleSelfScore, myRanck, myScore);
    }

    private void NetBackcall(int nMessageID, byte[] pBuffer, int nSize)
    {
        Debuger.Log("nMessageID=" + nMessageID);
        switch (nMessageID)
        {
            #region 回合

            case (int)Net_Event.FIGHT2_SC_LEFT_TIME:
                {
                    FIGHT2_SC_LEFT_TIME_PROTO proto = ProtobufHelper.ToProtoBuf<FIGHT2_SC_LEFT_TIME_PROTO>(pBuffer, nSize);
                    // Stores the seconds the server reports; showLeftTime counts this down once
                    // per second from here.
                    m_intleftTime = proto.leftTime;
                    break;
                }
            case (int)Net_Event.FIGHT2_SC_SCORE:
                {
                    FIGHT2_SC_SCORE_PROTO proto = ProtobufHelper.ToProtoBuf<FIGHT2_SC_SCORE_PROTO>(pBuffer, nSize);
                    showScore(proto);
                    break;
                }


                #endregion

        }
    }
}
