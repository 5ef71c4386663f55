/*
 * Shows the round's point target and progress, then a countdown once the server sends the time
 * left. Awake registers a handler for FIGHT2_SC_LEFT_TIME, points the button at exchange message
 * 15102 and adds an AutoRotate to it. Start subscribes to the PlayerPoint and GameStatus
 * broadcasts and ticks showLeftTime every second. While no countdown is running, point updates
 * fill the bar toward m_AllPoint and switch the button between rotating (below target) and a
 * looping scale pulse (target reached). The left-time message stops both animations, removes the
 * button's listeners, swaps its sprite and starts the countdown, after which point updates are
 * ignored until it reaches zero.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Events;
using WelvoVo;
using Random = UnityEngine.Random;

public class TimeLeftText : MonoBehaviour {
    Text m_LeftTime;
    Text m_SliderTxt;
    Text m_Des;
    Image m_Slider;
    int m_AllPoint;
    int m_AllTime;
    int m_intleftTime;
    Button m_Btn;
    AutoRotate m_AutoRotate;

    private DG.Tweening.Sequence m_Sequence;
    void Awake()
    {
        //前端逻辑消息
        int[] msglogic = new int[1]
         {
             /// 命令：倒计时间 40 15105 Hero2(场景ID=121) s->c
            (int)Net_Event.FIGHT2_SC_LEFT_TIME,
         };
        MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(msglogic, NetBackcall);

        m_AllPoint = 500;
        m_AllTime = 120;
        m_intleftTime = 0;
        m_LeftTime = gameObject.GetComponent<Text>();
        m_Slider = transform.Find("LiveBg/SliderBg/Slider").GetComponent<Image>();
        m_SliderTxt = transform.Find("LiveBg/SliderBg/Text").GetComponent<Text>();
        m_Des = transform.Find("LiveBg/SliderBg/Des").GetComponent<Text>();
        m_Btn = transform.Find("LiveBg/SliderBg/Button").GetComponent<Button>();

        m_Btn.transform.GetComponent<Image>().overrideSprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/MainUi/jupi"); ;
        m_Btn.onClick.AddListener(() => { JuPiClick(m_Btn); });

        // PiAction enables this component to spin the button and disables it in ways 2 and 3,
        // resetting localRotation each time.
        m_AutoRotate = m_Btn.gameObject.AddComponent<AutoRotate>();
        if (m_AutoRotate)
        {
            m_AutoRotate.m_rotate = new Vector3(0, 0, -90f);
        }

    }

    // Use this for initialization
    void Start()
    {
        m_LeftTime.text = StringDefine.PointTarget;
        m_Slider.fillAmount = 0f;
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.PlayerPoint, BroadCastFun);
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.GameStatus, BroadCastFun);

        InvokeRepeating("showLeftTime", 0.1f, 1f);
    }

    private void JuPiClick(Button btn)
    {
        //  排位赛寻宝身上所有的积分,替换成怪物的特殊产出.
        // 命令： 41 15102   hero2(场景ID=122)  	 c->s
        FIGHT_CS_EXCHANGE_POINT_PROTO proto = new FIGHT_CS_EXCHANGE_POINT_PROTO();
        MonoSingleton<NetworkManager>.instance.SendMsg(15102, proto);
    }

    /// <summary>
    /// Way 1 pauses the pulse and lets the button spin, way 2 stops the spin and plays the pulse,
    /// and way 3 stops both and straightens the button. The default of 1 applies when no argument
    /// is given.
    /// </summary>
    private void PiAction(int way = 1)
    {
        switch (way)
        {
            case 1:   //  暂停
                {
                    if (m_Sequence != null)
                    {
                        DG.Tweening.TweenExtensions.Pause(m_Sequence);
                    }

                    m_AutoRotate.enabled = true;
                }
                break;
            case 2:  //   开始
                {
                    m_AutoRotate.enabled = false;
                    m_Btn.transform.localRotation = Quaternion.identity;

                    if (m_Sequence != null)
                    {
                        DG.Tweening.TweenExtensions.Restart(m_Sequence, true);
                    }
                    else
                    {
                        // Built only on the first way 2; later calls restart it. Each loop scales
                        // to 1.2 over 0.5 s and back to 1 over 0.5 s, and SetLoops(-1) repeats it
                        // without end.
                        m_Sequence = DOTween.Sequence();
                        Tween t1 = m_Btn.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.5f);
                        Tween t2 = m_Btn.transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f);
                        m_Sequence.Append(t1);
                        m_Sequence.Append(t2);
                        m_Sequence.SetLoops(-1);
                    }

                }
                break;
            case 3:   //   暂停 清楚状态
           {
               if (m_Sequence != null)
               {
                   DG.Tweening.TweenExtensions.Pause(m_Sequence);
               }

               m_AutoRotate.enabled = false;
               m_Btn.transform.localRotation = Quaternion.identity;

           }
                break;
        }

    }

    void showLeftTime()
    {
        if (m_intleftTime <= 0)
            return;
        // Only the minutes and seconds parts are shown, with seconds unpadded: 75 gives "1:15".
        // The value is shown before the decrement, so the last text seen is "0:1" and it stays
        // there.
        TimeSpan span = new TimeSpan(0, 0, m_intleftTime);
        m_LeftTime.text = string.Format(StringDefine.BattleTimeLeft, span.Minutes + ":" + span.Seconds);
        m_intleftTime--;
    }

    void BroadCastFun(BroadCastIDEnum eventID, params object[] args)
    {
        if (eventID == BroadCastIDEnum.PlayerPoint)
        {
            // A running countdown freezes the bar; args[0] must be a boxed int.
            if (m_intleftTime <= 0 && args.Length > 0)
            {
                int num = (int)args[0];
                if (num >= m_AllPoint)
                {
                    m_Slider.fillAmount = 1f;
                    m_Des.gameObject.SetActive(true);
                    PiAction(2);
                }
                else
                {
                    PiAction(1);
                    // For example, 250 points gives a fill of 250 / 500 = 0.5.
                    m_Slider.fillAmount = (float)num / m_AllPoint;
                    m_Des.gameObject.SetActive(false);
                }

                m_SliderTxt.text = num + " / " + m_AllPoint;
            }

        }
        else if (eventID == BroadCastIDEnum.GameStatus)
        {
            if (args.Length > 0)
            {
                int State = (int)args[0];
                if (State == (int)GameState.GS_PLAG)
                {
                    GameObject obj = transform.Find("LiveBg/Text").gameObject;
                    // Both the broadcast value and GameManager's current state must be GS_PLAG;
                    // once the text is active the swap is not repeated.
                    if (!obj.activeSelf && GameManager.instance.m_gameState == (int)GameState.GS_PLAG)
                    {
                        transform.Find("LiveBg/SliderBg").gameObject.SetActive(false);
                        obj.SetActive(true);
                    }
                }
            }
        }
    }

    private void NetBackcall(int nMessageID, byte[] pBuffer, int nSize)
    {
        Debuger.Log("nMessageID=" + nMessageID);
        switch (nMessageID)
        {
            #region 回合

            case (int)Net_Event.FIGHT2_SC_LEFT_TIME:
                {
                    PiAction(3);

                    FIGHT2_SC_LEFT_TIME_PROTO proto = ProtobufHelper.ToProtoBuf<FIGHT2_SC_LEFT_TIME_PROTO>(pBuffer, nSize);
                    m_intleftTime = proto.leftTime;
                    m_Des.gameObject.SetActive(false);
                    // Removing every listener also drops the exchange handler added in Awake, so
                    // the button no longer sends 15102 after this.
                    m_Btn.onClick.RemoveAllListeners();
                    m_Btn.transform.GetComponent<Image>().overrideSprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/MainUI/cup");
                    break;
                }
                #endregion

        }
    }

}
