/*
 * Drives one skill button's cooldown display through child objects named Mask, Text and
 * SkillCDRange, which Awake finds before hiding the mask and text and emptying the range fill.
 * showCDByParams shows the mask with a given fill and a countdown label while time remains.
 * ShowCDRange sets the separate range fill to time over total. Callers pass fresh values on each
 * call; nothing here counts time down.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class SkillCDHandle : MonoBehaviour 
{
    private GameObject maskObj;
    private GameObject textObj;
    private Image CDRangeImg;
    private Image maskImage;
    private Text text;
    public int m_skillIndex;
    private bool m_isShowText = true;
	// Use this for initialization
    private void Awake()
    {
        // A missing child makes Find return null and the gameObject access throw, so all three
        // children must exist.
        maskObj = gameObject.transform.Find("Mask").gameObject;
        textObj = gameObject.transform.Find("Text").gameObject;
        CDRangeImg = gameObject.transform.Find("SkillCDRange").GetComponent<Image>();
        if (maskObj)
        {
            maskImage = maskObj.GetComponent<Image>();
        }
        if (textObj)
        {
            text = textObj.GetComponent<Text>();
        }
        CDRangeImg.fillAmount = 0;
        maskObj.SetActive(false);
        textObj.SetActive(false);
    }
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
	}
	
    /// <summary>
    /// 显示CD时间
    /// </summary>
    /// <param name="time"></param>
    /// <param name="anount"></param>
    public void showCDByParams(float time, float anount = 0, bool isShowText = true)
    {
        // A time of 0.01 or less counts as finished and hides both mask and text.
        bool show = time > 0.01f ? true : false;
        maskObj.SetActive(show);
        textObj.SetActive(show && isShowText);
        if (show)
        {
            maskImage.enabled = show;
            maskImage.fillAmount = anount;
            // Above one second the label rounds up to whole seconds, so 2.3 shows "3". Below that
            // it shows one decimal at a smaller scale, so 0.46 shows "0.5".
            if (time > 1)
            {
                text.text = Mathf.Ceil(time).ToString("F0");
                text.transform.localScale = new Vector3(0.8f, 0.8f, 1);
            }
            else
            {
                text.text = time.ToString("F1");
                text.transform.localScale = new Vector3(0.6f, 0.6f, 1);
            }
        }

    }

    public void ShowCDRange(float time,float total)
    {
        // A total of zero or less gives an empty fill instead of a division. For example, time 3
        // and total 12 give 0.25.
        if (total > 0)
        {
            CDRangeImg.fillAmount = time / total;
        }
        else
        {
            CDRangeImg.fillAmount = 0f;
        }
    }
    /// <summary>
    /// 升级技能的按钮
    /// </summary>
    public void SkillUPButtonCall() {
        Debuger.Log("SkillUPButtonCall .............." + m_skillIndex);

    }
}
