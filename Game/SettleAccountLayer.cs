/*
 * Runs the rank-settlement animation after a match. When the skin loads, the target progress is
 * set to the current value plus m_Add and the stage icon plays a pop-in; with state 0, this only
 * enables the first click. That click shows the current grade, sets state 1 and replays the pop.
 * The pop then starts AddNum every 0.1 seconds, which fills the bar and rolls over into the next
 * stage when the total passes 100. A click after the fill finishes switches to the Main scene.
 */
using System.Collections;
using DG.Tweening;
using WelvoVo;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 结算界面
/// </summary>
public class SettleAccountLayer : SceneBase
{
    private Button m_Bg;
    private Image m_ItemImg;
    private Text m_Title;
    private Text m_Stage;
    private Text m_Num;
    private Image m_Slider;
    private Text m_SliderTxt;

    private int m_CurrentState; //0为当前阶段，1为晋升新阶段
    /// <summary>
    /// Blocks clicks until the current animation step has finished.
    /// </summary>
    private bool m_IsPlayOver;
    private int m_CurrentStage = 10; //当前阶段,结算界面只显示当前阶段进度值
    /// <summary>
    /// Six tier names, indexed by (stage - 1) / 5.
    /// </summary>
    private string[] m_Duanwei;
    /// <summary>
    /// Five sub-grades stored in reverse, so index 0 gives LEV5 and index 4 gives LEV1.
    /// </summary>
    private string[] m_Grade;
    private float m_CurrentSliderNum; //当前进度数量默认为0
    /// <summary>
    /// The target may exceed m_SliderSum. With the defaults it is 0 + 110 = 110, which causes one
    /// rollover.
    /// </summary>
    private float m_NewSliderNum;
    private float m_SliderSum = 100; //进度数值总数100
    private float m_Add = 110; //当前阶段添加值

    public SettleAccountLayer()
    {
    }

    void Start()
    {
    }

    void Update()
    {
    }

    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/UI/GameUI/SettleAccountLayer");
        yield return base.OnInitSkin();       
    }

    /// <summary>
    /// The target must be computed before PlayCurrent, because the fill chain it starts reads that
    /// value.
    /// </summary>
    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        m_Bg = SkinTransform.Find("Bg").GetComponent<Button>();
        m_Bg.onClick.AddListener(() =>
        {
            GoonClick();
        });
        m_ItemImg = SkinTransform.Find("Bg/Item").GetComponent<Image>();
        m_Title = SkinTransform.Find("Bg/Title").GetComponent<Text>();
        m_Stage = SkinTransform.Find("Bg/Item/Stage").GetComponent<Text>();
        m_Num = SkinTransform.Find("Bg/Num").GetComponent<Text>();
        m_Slider = SkinTransform.Find("Bg/SliderBg/Slider").GetComponent<Image>();
        m_SliderTxt = SkinTransform.Find("Bg/SliderBg/Slider/SliderNum").GetComponent<Text>();
        m_Duanwei = new string[] { StringDefine.DAN_LEV1, StringDefine.DAN_LEV2, StringDefine.DAN_LEV3, StringDefine.DAN_LEV4, StringDefine.DAN_LEV5, StringDefine.DAN_LEV6};
        m_Grade = new string[] { StringDefine.LEV5, StringDefine.LEV4, StringDefine.LEV3, StringDefine.LEV2, StringDefine.LEV1 };
        m_NewSliderNum = m_CurrentSliderNum + m_Add;
        PlayCurrent();
        bgNode = SkinTransform.Find("Bg");
    }

    /// <summary>
    /// Starts the icon at scale 0.2, grows it to 1.2 over 0.2 s and settles it at 1 over another
    /// 0.2 s, then calls ShowSlider.
    /// </summary>
    private void PlayCurrent()
    {
        m_ItemImg.transform.localScale = new Vector3(0.2f, 0.2f, 0);
        Sequence seq = DOTween.Sequence();
        seq.Append(m_ItemImg.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).SetEase(Ease.Linear));
        seq.Append(m_ItemImg.transform.DOScale(new Vector3(1, 1, 1), 0.2f).SetEase(Ease.Linear));
        seq.AppendCallback(() =>
        {
            ShowSlider();
        });
    }

    private void CurrentGrade()
    {
        // With the default stage 10, big = 9 / 5 = 1 and small = 9 % 5 = 4. That shows DAN_LEV2 +
        // LEV1 and loads icon "Danlev/2". Stage 11 gives DAN_LEV3 + LEV5, and the six-entry tier
        // table covers stages 1 to 30.
        int big = Mathf.FloorToInt(m_CurrentStage - 1) / 5;
        int small = (m_CurrentStage - 1) % 5;

        Debuger.ALog(big.ToString() + "           0000000        " + small.ToString(), null); ;
        // State 1 makes the next ShowSlider start the fill and the next click leave the scene.
        m_CurrentState = 1;
        m_ItemImg.overrideSprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/Common/Danlev/" + (big + 1).ToString(), false);
        m_ItemImg.SetNativeSize();
        m_Num.gameObject.SetActive(false);
        m_Stage.gameObject.SetActive(true);
        m_Stage.text = m_Duanwei[big] + m_Grade[small];
        m_Title.GetComponent<RectTransform>().anchoredPosition = new Vector3(0, -150, 0);
        PlayCurrent();

    }
    /// <summary>
    /// With the default target of 110, the overflow branch moves the bar by ceil(remaining / 10):
    /// 0, 10, 19, 28 and so on, until it reaches 99. It then subtracts 100 from the target, resets
    /// the bar and advances the stage. The else branch then climbs 2, 4, 6, 8, 10 toward the new
    /// target of 10.
    /// </summary>
    private void AddNum()
    {
        if (m_NewSliderNum > m_SliderSum)
        {

            m_CurrentSliderNum += Mathf.CeilToInt((m_SliderSum - m_CurrentSliderNum) / 10);
            // Reaching 99 already counts as full, so the last step up to 100 never happens.
            if (m_CurrentSliderNum >= m_SliderSum - 1)
            {
                m_NewSliderNum -= m_SliderSum;
                m_CurrentSliderNum = 0;
                ++m_CurrentStage;
                m_Title.text = StringDefine.NewStage;
                CurrentGrade();
            }
        }
        else
        {
            //每次百分之十的速度上升
            m_CurrentSliderNum += Mathf.CeilToInt((m_NewSliderNum - m_CurrentSliderNum) / 10);
            m_CurrentSliderNum += 1; //保证每次都会上升，最后会停留在最终数值上
        }
        m_Slider.fillAmount = m_CurrentSliderNum / m_SliderSum;
        m_SliderTxt.text = Mathf.FloorToInt(m_CurrentSliderNum) + "/" + m_SliderSum;
        // Stops the repeating AddNum invocation and allows the next click.
        if (m_CurrentSliderNum >= m_NewSliderNum)
        {
            CancelInvoke("AddNum");
            m_IsPlayOver = true;
        }
    }

    private void ShowSlider()
    {
        // With state 0, left by the first pop-in, no fill runs; it only enables the first click.
        if (m_CurrentState == 1)
        {
            SkinTransform.Find("Bg/SliderBg").GetComponent<Image>().gameObject.SetActive(true);
            Text add = SkinTransform.Find("Bg/SliderBg/AddNum").GetComponent<Text>();
            add.gameObject.SetActive(true);
            add.text = "+" + m_Add;
            m_Slider.fillAmount = m_CurrentSliderNum / 100;
            // The first AddNum call runs immediately, then one follows every 0.1 s.
            InvokeRepeating("AddNum", 0, 0.1f);
        }
        else
        {
            m_IsPlayOver = true;
        }
    }

    /// <summary>
    /// Clicks are ignored while an animation is running. The first accepted click shows the grade;
    /// a later one, in state 1, goes to SceneHome in the Main scene.
    /// </summary>
    private void GoonClick()
    {
        if (m_IsPlayOver)
        {
            m_IsPlayOver = false;
            if (m_CurrentState == 0)
            {
                m_Title.text = StringDefine.CurrentStage;
                // CurrentGrade then moves the title again, to anchored position (0, -150).
                m_Title.transform.localPosition = new Vector3(0, 30, 0);
                CurrentGrade();
            }
            else
            {
                MonoSingleton<WindowManager>.instance.SwitchScene(SceneType.Main, WindowType.SceneHome);
            }
        }
    }
}
