/*
 * Builds a treasure-map panel that lays out skill and equipment icons in a ring on the background
 * image and lets the player press them. Init scales the panel, reads the chest position from
 * pageArgs and calls DealWithChest. AddItems rebuilds the ring from m_skillList and m_equipList. A
 * press records the icon's id and kind, and Update then times the hold. DealWithUp resolves the
 * press either as a quick tap that picks the item, or, after 1.5 seconds held, as a tip that is
 * removed on release. Closing the panel or emptying the ring destroys the whole panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using DG.Tweening;

/*=========================================================================*/
/* Title         : 藏宝图界面(ChestLayer.cs)
/* Description   : 初始化藏宝图界面
/*==========================================================================*/
public class ChestLayer : SceneBase {

    private GameObject tips;
    private Image m_Bg;
    private Button m_Close;
    /// <summary>
    /// Seconds the current icon has been held; DealWithUp resets it to 0.
    /// </summary>
    private float m_timer;
    /// <summary>
    /// True between a press and its resolution, so Update only counts time while a press is active.
    /// </summary>
    private bool m_checkShow;
    private int m_currentId;
    /// <summary>
    /// 2 for a skill icon, 3 for an equipment icon, 0 when nothing is pressed; matches the suffix
    /// of the pressed icon's name.
    /// </summary>
    private int m_kind;

    private int m_currentChestId;

    private int m_chestPos;

    private uint m_currentChestEntityId;

    private List<int> m_skillList = new List<int>();//存放被buff找到的宝藏的id
    private List<int> m_equipList = new List<int>();//存放被equip找到的宝藏的id
    private List<int> m_allList = new List<int>(); //个数不同的剩余道具的id
   
    private List<GameObject> m_itemList = new List<GameObject>();

    void Start()
    {
        Init();
    }

    void Update()
    {
        if (m_checkShow)
        {
            m_timer += Time.deltaTime;
            if (m_timer > 1.5f)
            {
                DealWithUp(0);
            }
        }
    }

    protected void Init()
    {
        m_Bg = transform.Find("Bg").GetComponent<Image>();
        m_Close = transform.Find("Close").GetComponent<Button>();
        m_Close.onClick.AddListener(() => { OnCloseClick(); });

        // Scales against a reference of 1334: with a Bg scale of 1 and an x of 1334 the panel ends
        // at 1.2, and with an x of 667 it ends at 0.6.
        transform.localScale = m_Bg.transform.localScale * MainManager.currentScreenResolution.x / 1334 * 1.2f;

        if (pageArgs.Length > 0)
        {
            m_chestPos = (int)(pageArgs[0]);
        }
        DealWithChest(1, 0);
    }

    // 销毁界面
    public void DestoryThis(uint closeId, bool isCloseCoercive = false)
    {
        // Only a close id that matches the stored chest entity id, or a forced close, destroys the
        // panel.
        if (m_currentChestEntityId.Equals(closeId) || isCloseCoercive)
        {
            Destroy(this.gameObject);
        }
    }

    void DealWithChest(int type, int itemID)
    {
    }

    void OnCloseClick()
    {
        DestoryThis(0, true);
    }

    void CheckIsBlank()
    {
        if (m_itemList.Count <= 0)
        {
            DestoryThis(0, true);
        }
    }

    void AddItems()
    {
        if (m_itemList.Count > 0)
        {
            for (int i = 0; i < m_itemList.Count; i++)
            {
                if (m_itemList[i].gameObject != null)
                {
                    Destroy(m_itemList[i].gameObject);
                }
            }
            m_itemList.Clear();
        }

        // Spreads all icons evenly around the circle; with no icons this is infinity, but neither
        // loop runs and CheckIsBlank closes the panel.
        float space = 360f / (m_skillList.Count + m_equipList.Count);

        for (int i = 0; i < m_skillList.Count; i++)
        {
            // The name encodes id and kind as "id_2"; the down handlers and DealWithUp parse and
            // rebuild this exact form.
            GameObject go = new GameObject((m_skillList[i]).ToString() + "_2");

            go.AddComponent<Image>().sprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/Skill/SkillIcon/" + m_skillList[i], false);

            go.AddComponent<Button>();

            EventListener.Get(go).onDown += OnClickSkillDown;
            EventListener.Get(go).onUp += OnClickSkillUp;
            go.transform.parent = m_Bg.transform;
            // Angle 0 points straight up and grows clockwise on a radius of 100: four icons spaced
            // 90 degrees apart land at (0,100), (100,0), (0,-100) and (-100,0).
            Vector3 posGetTreasure = new Vector3((Mathf.Sin(space * i * Mathf.Deg2Rad)) * 100, (Mathf.Cos(space * i * Mathf.Deg2Rad)) * 100, 0);
            go.transform.localPosition = posGetTreasure;
            go.transform.localScale = new Vector3(0.8f, 0.8f, 0f);

            m_itemList.Add(go);
        }

        for (int i = 0; i < m_equipList.Count; i++)
        {
            GameObject go = new GameObject((m_equipList[i]).ToString() + "_3");
            go.AddComponent<Image>().sprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Textures/EquipIcon", (m_equipList[i]).ToString());

            go.AddComponent<Button>();

            EventListener.Get(go).onDown += OnClickEquipDown;
            EventListener.Get(go).onUp += OnClickEquipUp;
            go.transform.parent = m_Bg.transform;
            // Equipment indices continue after the skills, so both kinds share one ring without
            // overlapping.
            Vector2 pos = new Vector3((Mathf.Sin(space * (m_skillList.Count + i) * Mathf.Deg2Rad)) * 100, (Mathf.Cos(space * (m_skillList.Count + i) * Mathf.Deg2Rad)) * 100, 0);
            go.transform.localPosition = pos;
            go.transform.localScale = new Vector3(0.8f, 0.8f, 0f);
            m_itemList.Add(go);
        }
        CheckIsBlank();
    }

    void DealWithUp(int dealWay)
    {
        m_checkShow = false;

        if (m_currentId != 0 && m_kind != 0)
        {
            // A release within 1 second counts as a tap and picks the item. A press held past 1.5
            // seconds arrives here from Update with the timer too high, so it shows a tip instead.
            // A release between 1 and 1.5 seconds does neither.
            if (m_timer < 1.0f)
            {
                DealWithChest(m_kind, m_currentId);

                for (int i = 0; i < m_itemList.Count; i++)
                {
                    if (m_itemList[i].gameObject.name.Equals((m_currentId).ToString() + "_" + (m_kind).ToString()))
                    {
                        Destroy(m_itemList[i].gameObject);
                        m_itemList.RemoveAt(i);
                        break;
                    }
                }
            }

            if (dealWay == 0)
            {
                if (m_kind == 2)
                {
                    tips = ResourceManager.instance.CreateGameObject("Prefabs/UI/TIPS/BuffLongTouchTips", false, m_Close.transform);
                    tips.GetComponent<LongTouchBuffTips>().setData(m_currentId);
                }
                else if (m_kind == 3)
                {
                    tips = ResourceManager.instance.CreateGameObject("Prefabs/UI/TIPS/EquipLongTouchTips", false, m_Close.transform);
                    
                    tips.GetComponent<LongTouchEquipTips>().setData(m_currentId);
                }
            }
        }

        // On release, any tip opened by the long press is removed; id and kind were already reset
        // by then, so only this block acts.
        if (dealWay != 0 && tips != null)
        {
            Destroy(tips.gameObject);
            tips = null;
        }

        // Resetting here stops a later release from acting on the same icon again.
        m_kind = 0;
        m_currentId = 0;
        m_timer = 0f;
    }

    void OnClickSkillDown(GameObject sender)
    {
        string[] name = sender.name.Split('_');
        // Reads the id back from the "id_kind" name set in AddItems.
        m_currentId = int.Parse(name[0]);
        m_kind = 2;
        m_checkShow = true;
    }
    void OnClickSkillUp(GameObject sender)
    {
        DealWithUp(1);
    }

    void OnClickEquipDown(GameObject sender)
    {
        string[] name = sender.name.Split('_');
        m_currentId = int.Parse(name[0]);
        m_kind = 3;
        m_checkShow = true;
    }
    void OnClickEquipUp(GameObject sender)
    {
        DealWithUp(1);
    }

    void ShowTips(int i)
    {
        // Codes outside the listed cases still show a tip, with empty text.
        string str = string.Empty;
        switch (i)
        {
            case -1:
                str = StringDefine.Chest1;
                break;
            case -2:
                str = StringDefine.Chest2;
                break;
            case -3:
                str = StringDefine.Chest3;
                break;
            case -10:
                str = StringDefine.Chest10;
                break;
            case -11:
                str = StringDefine.Chest11;
                break;
            case -12:
                str = StringDefine.Chest12;
                break;
            case -20:
                str = StringDefine.Chest20;
                break;
            case -21:
                str = StringDefine.Chest21;
                break;
            case -22:
                str = StringDefine.Chest22;
                break;
            default: break;
        }
        Tips.instance.Show(new TipsInfo(TipsType.normal, str));
    }
}
