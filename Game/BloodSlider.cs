/*
 * Drives a unit's overhead status display: a green bar for current life, a shield bar for life
 * plus shield, a red bar that eases toward the new life, and a load bar. It also shows segment
 * ticks, a level number with an XP fill, a revolution counter and a popup face. Awake resolves
 * every child by a fixed path before any other method runs. UpdatehSlider and UpdateLoadSlider
 * only record target values and set the instant fills. CheckData, repeated every 0.1 s from Start,
 * moves the red and load bars toward those targets. ShowFace runs a DOTween sequence that briefly
 * swaps the revolution counter for a face image.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System;
public class BloodSlider : MonoBehaviour
{
    private float m_rate = 8;

    private bool m_isCanMove = false;
    /// <summary>
    /// Set once CheckData starts easing the red bar. While it is set, UpdatehSlider no longer
    /// overwrites m_curLife with the caller's curLife.
    /// </summary>
    private bool m_isRedLerping = false;

    /// <summary>
    /// Total life for which the tick marks were last built. Ticks are rebuilt only when a new total
    /// differs from this value.
    /// </summary>
    private float m_totalLifeCache = 0;
    private float m_totalLife = 0;
    private float m_newLife = 0;
    private float m_curLife = 0;

    /// <summary>
    /// Load bar state: CheckData eases m_LoadCurrentLife toward m_LoadNewLife, which
    /// UpdateLoadSlider sets, and fills the bar with the ratio to m_LoadTotalLife.
    /// </summary>
    private float m_LoadCurrentLife = 0f;
    private float m_LoadRate = 0f;
    private float m_LoadNewLife = 0f;
    private float m_LoadTotalLife = 0f;

    private Transform m_revolution;
    private Transform m_barLight;

    private Transform m_blood;
    private Image m_LevelSlider;
    private Image m_PartLine;

    private Image m_barRed;
    private Image m_barShield;
    private Image m_barGreen;
    private Image m_barLoad;
    private Text m_LevelTxt;

    private Text m_revolutionText;
    private Transform m_revolutionEx;
    private Sequence m_sequence;
    void Awake()
    {
        // A missing child at any of these paths throws here, and every other method relies on
        // these references. The tick container is sized like the red bar so tick x positions line
        // up with the fill.
        m_blood = gameObject.transform.Find("Blood");
        m_barRed = m_blood.Find("InsideBar").GetComponent<Image>();
        m_barShield = m_blood.Find("ShieldBar").GetComponent<Image>();
        m_barGreen = m_blood.Find("OutsideBar").GetComponent<Image>();
        m_barLoad = m_blood.Find("LoadBarBg/LoadBar").GetComponent<Image>();
        m_barLight= m_blood.Find("BarLight");
        m_PartLine = m_blood.Find("PartLine").GetComponent<Image>();
        m_LevelSlider = m_blood.Find("LevelBg/LevelSlider").GetComponent<Image>();
        m_LevelTxt = m_blood.Find("LevelBg/Level").GetComponent<Text>();
        m_revolution = gameObject.transform.Find("Revolution");
        m_revolutionText = m_revolution.Find("RevolutionNum").GetComponent<Text>();
        m_revolutionEx = gameObject.transform.Find("RevolutionEx");
        m_barRed.fillAmount = 1.0f;
        m_barGreen.fillAmount = 1.0f;
        m_newLife = m_totalLife;
        m_curLife = m_totalLife;
        m_PartLine.rectTransform.sizeDelta = m_barRed.rectTransform.sizeDelta;
    }
    void Start()
    {
        // CheckData runs every 0.1 s starting at once, and it is the only code that moves the red
        // and load bars over time.
        InvokeRepeating("CheckData", 0, 0.1f);
    }
    void Update()
    {
    }
    /// <summary>
    /// Toggles RevolutionEx when it exists. While it is shown, UpdateRevolution ignores its calls.
    /// </summary>
    public void UpdateRevolutionEx(bool isShow)
    {
        if (isShow)
        {
            if ((bool)m_revolutionEx)
            {
                m_revolutionEx.gameObject.SetActive(true); 
            }
        }
        else
        {
            if((bool)m_revolutionEx)
            {
                m_revolutionEx.gameObject.SetActive(false);
            }
        }
    }


    public void ShowFace(Sprite spr)
    {
        // Kills any running sequence first, so its end callback cannot hide the new face or reshow
        // the counter partway through.
        if (m_sequence!=null&&m_sequence.IsActive())
        {
            m_sequence.Kill();
        }
        Transform face = transform.Find("Face");
        if (face!=null)
        {
            face.GetComponent<Image>().overrideSprite = spr;
            m_revolution.gameObject.SetActive(false);
            face.gameObject.SetActive(true);
            face.localScale = Vector3.zero;
            // Timeline: scale 0 to 1 over 1 s with an elastic ease, hold for 2 s, shrink to 0 over
            // 1 s, then hide the face and restore the revolution counter, about 4 s in all.
            m_sequence= DOTween.Sequence();
            m_sequence.Append(face.DOScale(1, 1).SetEase(Ease.OutElastic)).AppendInterval(2).Append(face.DOScale(0, 1).SetEase(Ease.InElastic)).AppendCallback(() =>
            {
                face.gameObject.SetActive(false);
                m_revolution.gameObject.SetActive(true);
            }
            );
        }
    }

    private void CheckData()
    {
        // Each tick halves the gap between the red bar's life and the target, then snaps once the
        // gap is within 0.5. From 100 to 50 it goes 75, 62.5, 56.25 and so on, and the gap falls
        // below 0.5 on the seventh tick, about 0.7 s. When the target is 0 or below, the red bar
        // copies the green fill instead.
        if (m_curLife != m_newLife && m_newLife > 0)
        {
            m_isRedLerping = true;
            m_curLife = Mathf.Lerp(m_curLife, m_newLife, 0.5f);
            m_barRed.fillAmount = m_curLife / m_totalLife;
            if (m_newLife < m_curLife)
            {
                m_barLight.gameObject.SetActive(false);

                // Maps fill 0..1 to x -71..74, clamped at 65. Fill 0.5 gives 1.5, and fill 1 gives
                // 74, which is cut to 65.
                float value1 = ( m_barRed.fillAmount * 145)-71;
                if (value1 > 65)
                {
                    value1 = 65;
                }
                m_barLight.localPosition = new Vector3(value1, 0, 0);
            }
            else
            {
                m_barLight.gameObject.SetActive(false);
            }
            if (Mathf.Abs(m_curLife - m_newLife) < 0.5)
            {
                m_curLife = m_newLife;
            }

        }else
        {
            if(m_newLife <= 0)
            {
                m_barRed.fillAmount = m_barGreen.fillAmount;
            }
            m_barLight.gameObject.SetActive(false);
        }

        // The load bar eases the same way but snaps once it is within 1 of its target. Its fill is
        // rewritten on every tick.
        if (m_LoadCurrentLife < m_LoadNewLife - 1f || m_LoadCurrentLife > m_LoadNewLife + 1f)
        {
            m_LoadCurrentLife = Mathf.Lerp(m_LoadCurrentLife, m_LoadNewLife, 0.5f);
            m_LoadRate = m_LoadCurrentLife / m_LoadTotalLife;
            m_barLoad.fillAmount = m_LoadRate;
        }
        else {
            m_LoadCurrentLife = m_LoadNewLife;
            m_LoadRate = m_LoadCurrentLife / m_LoadTotalLife;
            m_barLoad.fillAmount = m_LoadRate;
        }
    }


    private Tween m_greenTween;
    /// <summary>
    /// Pushes new values. Green shows newLife, and shield shows newLife plus shield, both over a
    /// total raised to fit them. Example: newLife 300, shield 100 and total 350 give total 400,
    /// green 0.75 and shield 1. The red bar is left to CheckData unless no easing is pending.
    /// </summary>
    public void UpdatehSlider(float newLife = 0, float curLife = 0, float totalLife = 0, float shieldLife = 0)
    {

        if (shieldLife < 0)
        {
            shieldLife = 0;
        }

        if (newLife + shieldLife > totalLife)
        {
            totalLife = newLife + shieldLife;
        }

        if (!totalLife.Equals(m_totalLifeCache))
        {
            m_totalLifeCache = totalLife;

            var img = m_PartLine.gameObject.GetComponentsInChildren<Image>();

            // Index 0 is skipped because GetComponentsInChildren includes the PartLine's own
            // Image, which must stay. The rest are ticks from the previous total.
            for (var i = 1; i < img.Length; i++)
            {
                Destroy(img[i].gameObject);
            }

            // One tick per 200 life. A total of 1000 on a 150-wide line gives 5 segments and
            // partSize 30, so ticks sit at x 28, 58, 88, 118 and 148. partSize is only used when
            // there is at least one segment.
            var partSegments = Mathf.FloorToInt(totalLife / 200);

            var partSize = m_PartLine.rectTransform.rect.width / partSegments;

            if (partSegments > 0)
            {
                var line = MonoSingleton<ResourceManager>.instance.Load<Image>(@"Prefabs/UI/Entity/Line");

                for (var i = 1; i <= partSegments; i++)
                {
                    Image image = Instantiate<Image>(line);
                    image.transform.parent = m_PartLine.transform;
                    image.transform.localScale = Vector3.one;
                    image.transform.localRotation = Quaternion.identity;

                    // Every fifth tick, one per 1000 life, is resized to 2 by 10 and placed one
                    // unit lower than the others.
                    if (i % 5 == 0)
                    {
                        image.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(2, 10);
                        image.transform.localPosition = new Vector3(partSize * i - 2, 1, 0);
                    }
                    else
                    {
                        image.transform.localPosition = new Vector3(partSize * i - 2, 2, 0);
                    }
                }
            }
        }

        m_totalLife = totalLife;
        m_newLife = newLife;

        if (!m_isRedLerping)
        {
            m_curLife = curLife;
        }

        m_barGreen.fillAmount = newLife / totalLife;
        m_barShield.fillAmount = (newLife + shieldLife) / totalLife;


        // With no easing pending, the red bar matches green at once instead of waiting for the
        // next tick.
        if (m_curLife == m_newLife)
        {
            m_barRed.fillAmount = m_barGreen.fillAmount;
        }

        Debuger.Log("m_bar2.fillAmount = " + m_barGreen.fillAmount);
    }

    public void SetOutSideBloodColor(Color _color)
    {
       m_barGreen.color = _color;
    }

    public void UpdateLoadSlider(float newLife, float totalLife)
    {
        // Negative values are ignored and the previous target is kept. The fill itself changes on
        // CheckData's next tick.
        if (newLife >= 0 && totalLife >= 0)
        {
            m_LoadNewLife = newLife;
            m_LoadTotalLife = totalLife;
        }
    }

    public void IsLoadSliderOverLoad(bool isOverLoad)
    {
        if (isOverLoad)
        {
            m_barLoad.color = Color.red;
        }
        else {
            m_barLoad.color = Color.yellow;
        }
    }
    /// <summary>
    /// 设置等级数值
    /// </summary>
    /// <param name="level">等级。0=0；1=1;在满级经验情况下，等级=level+1</param>
    /// <param name="levelSlider">经验槽值。占100%总经验的值</param>
    public void SetLevelInfo(int level,float levelSlider)
    {
        // levelSlider is a percentage, so 50 fills half the bar. The font drops to 21 from two
        // digits and to 17 from three. Below 10 the size is left as it was.
        m_LevelSlider.fillAmount = levelSlider / 100;
        if (level >= 100)
        {
            m_LevelTxt.fontSize= 17;
        }
        else if (level >= 10)
        {
            m_LevelTxt.fontSize= 21;
        }
        m_LevelTxt.text = level + string.Empty;
    }
    public void SetLevel(int level)
    {
        if(level >= 100)
        {
            m_LevelTxt.fontSize = 17;
        }
        else if (level >= 10)
        {
            m_LevelTxt.fontSize = 21;
        }
        m_LevelTxt.text = level + string.Empty;
    }

    public void SetXP(float rate)
    {
        // Unlike SetLevelInfo, rate here is already a 0..1 fraction.
        m_LevelSlider.fillAmount = rate;
    }

    public void SetIsTopLev(bool isTop)
    {
    }

    public void UpdateRevolution(int num)
    {
        if (m_revolutionEx.gameObject.activeSelf)
        {
            return;
        }
        // Zero or less still writes the text but hides the counter.
        if (num <= 0)
        {

            m_revolutionText.text = "x" + num;
            m_revolution.gameObject.SetActive(false);
        }
        else
        {
            m_revolution.gameObject.SetActive(true);
            m_revolutionText.text = "x" + num;
            // The counter moves further left as the number gains digits: 10, 100 and 1000 step it
            // to x -40, -50 and -60. Below 10 the position is left unchanged.
            if (num >= 1000)
            {
                m_revolution.GetComponent<RectTransform>().anchoredPosition = new Vector2(-60, 70);
            }
            else if (num >= 100)
            {
                m_revolution.GetComponent<RectTransform>().anchoredPosition = new Vector2(-50, 70);
            }
            else if (num >= 10)
            {
                m_revolution.GetComponent<RectTransform>().anchoredPosition = new Vector2(-40, 70);
            }
        }
    }

    public void IsHideBloodSlider(bool hide)
    {
        // Only hiding is handled: the bar is turned off and the Name label moves to y -20. Passing
        // false changes nothing.
        if (hide)
        {
            m_blood.gameObject.SetActive(false);
            this.gameObject.transform.Find("Name").GetComponent<RectTransform>().anchoredPosition=new Vector2(0, -20);
        }
    }

    public void ShowGameStates(bool isShow)
    {
        transform.Find("InGame").gameObject.SetActive(isShow);
    }
}
