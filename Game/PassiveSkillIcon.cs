/*
 * A passive skill icon that tells a tap from a long press and opens a tips popup for its skill.
 * The public IconTouchDown and IconTouchUp methods start and end a touch. While OnLongTouch is
 * set, Update times the hold: after 0.3 s the tap is cancelled, and after 1.5 s a tips panel opens
 * that does not close by itself. Release runs the click callback if the tap was not cancelled,
 * then broadcasts PassiveSkillTips with false. initData loads the "passiveSkill" config rows for
 * the id, and both tips methods pass those rows to the popup.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class PassiveSkillIcon : BaseSkillIcon
{
    protected GameObject m_Icon;
    protected GameObject m_Lock;

    protected Image m_IconBg;
    protected Image m_IconImg;
    protected Image m_LockImg;

    private UnityEngine.Events.UnityAction m_clickIconHandle;

    /// <summary>
    /// When false, Update never advances the timer, so every release counts as a tap.
    /// </summary>
    private bool isOnLongTouch;

    private bool m_isTouchDown;
    private float m_touchTime;

    Dictionary<int, CSVLine> m_cfgData;
    /// <summary>
    /// Cleared by Update once a hold passes 0.3 s; reset to true on each touch down.
    /// </summary>
    bool isCaLLClick = true;


    public bool OnLongTouch
    {
        get {return isOnLongTouch;}
        set { isOnLongTouch = value; }
    }
    
    protected override void Awake()
    {
        base.Awake();

        
        m_clickIconHandle = null;
        m_Icon = CommonTools.FindChildGameObject(gameObject, "icon");
        m_Lock = CommonTools.FindChildGameObject(gameObject, "lock");

        m_IconBg = m_root.GetComponent<Image>();
        if (m_Icon)
        {
            m_IconImg = m_Icon.GetComponent<Image>();
        }
        if (m_Lock)
        {
            m_LockImg = m_Lock.GetComponent<Image>();
        }

    }


    protected override void initData()
    {
        base.initData();
        // For id 0 the table is not queried and m_cfgData keeps what it held; both tips methods
        // return early for id 0.
        if (skillId != 0)
        {
            m_cfgData = DataManager.instance.GetTableLineByKey("passiveSkill", "id", skillId);
        }
       
    }

    /// <summary>
    /// Example: holding for 0.5 s cancels the tap, so release does nothing. Holding for 2 s opens
    /// the tips at 1.5 s. Clearing m_isTouchDown then stops the timer, and the later release still
    /// skips the callback.
    /// </summary>
    protected override void Update()
    {
        if (m_isTouchDown && isOnLongTouch)
        {
            m_touchTime += Time.deltaTime;

            if (m_touchTime > 0.3f)
            {
                isCaLLClick = false;
            }

            if (m_touchTime > 1.5f)
            {
                longTouchHanle();
                m_isTouchDown = false;
                m_touchTime = 0;
            }
        }
    }



    public override void ChangeIconImage(string path)
    {
        base.ChangeIconImage(path);

        if (path != string.Empty)
        {
            Sprite spIcon = ResourceManager.instance.Load<Sprite>("Image/Skill/PassiveSkillIcon/" + path, false);
            if(spIcon != null && m_IconImg != null)
            {
                m_Icon.SetActive(true);
                m_IconImg.sprite = spIcon;
            }
            else
            {
                m_Icon.SetActive(false);
            }
        }   
        else
        {
            m_Icon.SetActive(false);
        }
    }

    /// <summary>
    /// The icon and the lock image are mutually exclusive: locking hides the icon and shows the
    /// lock.
    /// </summary>
    public override void SetIconLock(bool bIsLock = false)
    {
        base.SetIconLock(bIsLock);

        if(m_Icon)
        {
            m_Icon.SetActive(!bIsLock);
        }

        if(m_Lock)
        {
            m_Lock.SetActive(bIsLock);
        } 
    }

    /// <summary>
    /// 设置点击回调函数
    /// </summary>
    public  void setClickCallBack(UnityEngine.Events.UnityAction callback)
    {
        m_clickIconHandle = callback;
    }

    /// <summary>
    /// 技能图标触摸按下;
    /// </summary>
    public void IconTouchDown()
    {
        m_isTouchDown = true;
        m_touchTime = 0;

        isCaLLClick = true;
    }

    /// <summary>
    /// 技能图标触摸抬起;
    /// </summary>
    public void IconTouchUp()
    {
        m_isTouchDown = false;

        if (m_clickIconHandle != null && isCaLLClick)
        {
            m_clickIconHandle();
        }

        BrodcastManager.instance.Brosat(BroadCastIDEnum.PassiveSkillTips, false);
    }

    /// <summary>
    /// 技能技能图标触摸移动;
    /// </summary>
    public void IconTouchMove()
    {
    }


    public void longTouchHanle()
    {
        if (skillId == 0)
        {
            return;
        }

        GameObject tipsObj = ResourceManager.instance.CreateGameObject("Prefabs/UI/TIPS/PassiveSkillTips", false, GameObject.Find("ControlCanvas").transform);
        
        LongTouchPassiveSkillTips skilltips =  tipsObj.GetComponent<LongTouchPassiveSkillTips>();

        skilltips.setData(m_cfgData);
        skilltips.AutoClose = false;
        Vector3 pos = gameObject.transform.position;

        tipsObj.transform.position = pos;
    }

    /// <summary>
    /// Broadcasts PassiveSkillTipsOnlyOne before creating its own popup, then sets AutoClose to
    /// true, unlike the long-press popup.
    /// </summary>
    public void clickIcon()
    {
        if (skillId == 0)
        {
            return;
        }

        BrodcastManager.instance.Brosat(BroadCastIDEnum.PassiveSkillTipsOnlyOne, false);
       
        GameObject tipsObj = ResourceManager.instance.CreateGameObject("Prefabs/UI/TIPS/PassiveSkillTips", false, GameObject.Find("ControlCanvas").transform);
       
        LongTouchPassiveSkillTips skilltips = tipsObj.GetComponent<LongTouchPassiveSkillTips>();

        skilltips.setData(m_cfgData);
        skilltips.AutoClose = true;

        Vector3 pos = gameObject.transform.position;

        tipsObj.transform.position = pos;
    }

}
