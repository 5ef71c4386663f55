/*
 * Drives the end-of-match result screen from one FIGHT_SC_FIGHT_END_PROTO passed as the first page
 * argument, split into five child pages that the player steps through by clicking. OnInitSkinDown
 * builds nearly everything up front: a rank entry per fighter, the old season grade with its
 * stars, a reward box, the podium heroes and the rank board with honour icons. OnClickBtn then
 * moves from page to page and starts timed counters: Page2AddNum fills the experience bar with
 * level-ups, Page3AddNum moves the season score, and SetPage3 with DestroyStar animates star gains
 * or losses through DOTween sequences. The two counters share m_InitalNumTemp, m_AddTemp and
 * m_AllNum, so the page-2 click cancels Page2AddNum before resetting them for page 3. Page 4 only
 * advances once GetAward has shown the rewards, and page 5 leaves for the hall.
 */
using DG.Tweening;
using WelvoVo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class GameOverPage : SceneBase
{
    /// <summary>
    /// One entry per fightInfo item in server order, the local player included; it feeds the podium
    /// and the rank board.
    /// </summary>
    private List<RankMemberInfo> m_RankList;

    /// <summary>
    /// Entry whose player_id equals the local dbid; if no item matches it stays the blank instance
    /// made in OnInitSkinDown.
    /// </summary>
    private RankMemberInfo m_MyInfo;

    //记录第二页经验，防止经验满时卡顿
    private float m_InitalNumTemp = 0;
    //记录重复次数
    private int m_AddTemp = 0;
    //缓存当前等级经验值
    private int m_AllNum = 0;
    //缓存当前等级标记
    private int m_LvTemp = 0;

    //Page2
    private Image m_Page2Progress;
    private Text m_Page2ProgressNum;
    /// <summary>
    /// Starts as "Lv." plus the pre-match grade; Page2AddNum rewrites it as "Lv " plus the level on
    /// each level-up.
    /// </summary>
    private Text m_Page2Level;

    //Page3
    private Text m_Good;
    private Text m_Bad;
    private int m_GoodNum = 0;
    private int m_BadNum = 0;

    private Image m_Page3Paragraph;
    private Image m_Page3ScoreProgress;
    private Text m_Page3ScoreText;
    /// <summary>
    /// Parent of the star copies named Star0, Star1 and so on; DestroyStar finds stars by these
    /// names and by child index, and moves or scales this group to keep the row centered.
    /// </summary>
    private Transform m_Page3StartGroup;

    private Transform m_Page1;
    private Transform m_Page2;
    private Transform m_Page3;
    private Transform m_Page4;
    private Transform m_Page5;

    /// <summary>
    /// The message panel and the rank floor are moved together by the Message click.
    /// </summary>
    private Transform m_Message;
    private Transform m_RankFloor;

    /// <summary>
    /// Read by almost every method; OnInitSkinDown dereferences it right away, so the page must be
    /// opened with this proto as its first argument.
    /// </summary>
    private FIGHT_SC_FIGHT_END_PROTO m_buff = null;

    private void Awake()
    {
    }

    private void Update()
    {
    }

    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/UI/GameUI/GameOverPage");
        yield return base.OnInitSkin();
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        m_buff = null;
        if (pageArgs.Length > 0)
        {
            m_buff = (FIGHT_SC_FIGHT_END_PROTO)pageArgs[0];
        }

        // Pages are found by child name; pages 1 to 4 are whole-page buttons that advance to the
        // next page, while page 5 has its own buttons to leave.
        m_Page1 = SkinTransform.Find("First");
        m_Page2 = SkinTransform.Find("Second");
        m_Page3 = SkinTransform.Find("Third");
        m_Page4 = SkinTransform.Find("Fourth");
        m_Page5 = SkinTransform.Find("Fifth");
        m_Page1.GetComponent<Button>().onClick.AddListener(() =>
        {
            OnClickBtn("Page1");
        });
        m_Page2.GetComponent<Button>().onClick.AddListener(() =>
        {
            OnClickBtn("Page2");
        });

        m_Page3.GetComponent<Button>().onClick.AddListener(() =>
        {
            OnClickBtn("Page3");
        });

        m_Page4.GetComponent<Button>().onClick.AddListener(() =>
        {
            OnClickBtn("Page4");
        });

        //页面入场动画
        Image img = m_Page1.Find("OverBg").GetComponent<Image>();
        // The background starts half a screen width plus 30 off the left edge and the text the
        // same distance off the right; both tween to the center in 0.2 s. With a width of 1280 the
        // background starts at x = -670.
        img.transform.localPosition = new Vector3(-MainManager.currentScreenResolution.x / 2 - 30, 0, 0);
        img.transform.DOLocalMove(Vector3.zero, 0.2f).SetEase(Ease.OutExpo);

        Image img2 = m_Page1.Find("OverText").GetComponent<Image>();
        img2.transform.localPosition = new Vector3(MainManager.currentScreenResolution.x / 2 + 30, 0, 0);
        img2.transform.DOLocalMove(Vector3.zero, 0.2f).SetEase(Ease.OutExpo);

        // A fresh instance gives later reads an object even when no fighter matches the local id.
        m_MyInfo = new RankMemberInfo();
        m_RankList = new List<RankMemberInfo>();
        foreach (FIGHT_RESULT_DATA _item in m_buff.fightInfo)
        {
            RankMemberInfo member = new RankMemberInfo(false,
               0,
               _item.player_id,
               _item.comp_rune,
               _item.rune1,
               _item.rune2,
               _item.rune3,
               _item.big_pi,
               _item.kill,
               _item.dead,
               _item.rank,
               _item.weapon,
               _item.model_id,
               _item.name,
               _item.honour);
            // The local dbid is parsed as a long for each item, so a non-numeric dbid throws
            // FormatException; if several items match, the last one wins m_MyInfo.
            if (_item.player_id.Equals(long.Parse(UserData.instance.dbid)))
            {
                member.isMe = true;
                m_MyInfo = member;
            }
            m_RankList.Add(member);
        }
        m_Page2ProgressNum = m_Page2.Find("ProgressBg/LevelText").GetComponent<Text>();
        m_Page2Progress = m_Page2.Find("ProgressBg/Progress").GetComponent<Image>();
        m_Page2.Find("ProgressBg/Text").GetComponent<Text>().text = string.Format(StringDefine.GetExp, m_buff.addExp);
        m_Page2Level = m_Page2.Find("ProgressBg/Level").GetComponent<Text>();
        m_Page2Level.text = "Lv." + m_buff.player_grade;
        // Page2AddNum raises this from the pre-match grade as the bar overflows.
        m_LvTemp = m_buff.player_grade;

        m_Page3Paragraph = m_Page3.Find("Paragraph").GetComponent<Image>();
        m_Page3ScoreProgress = m_Page3.Find("Paragraph/ScoreBg/Score").GetComponent<Image>();
        m_Page3ScoreText = m_Page3.Find("Paragraph/ScoreBg/ScoreTxt").GetComponent<Text>();
        m_Page3.Find("Paragraph/ScoreBg/Ask").GetComponent<Button>().onClick.AddListener(() =>
        {
        });
        m_Page3StartGroup = m_Page3.Find("Paragraph/StarPanel");
        // Status 1 draws the pre-match grade with star_num stars and sets m_AllNum to that grade's
        // star_protect; the bar shows 0 of it because m_InitalNumTemp is still 0.
        SetPage3(m_buff.grade, 1);
        //创建箱子
        GameObject boxModel = MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Model/MagicItem/FlagBox2");
        if (boxModel != null)
        {
            GameObject boxTemp = Instantiate<GameObject>(boxModel);
            if (boxTemp != null)
            {
                boxTemp.transform.SetParent(m_Page4.transform);
                boxTemp.transform.localPosition = new Vector3(0, -180, -200);
                boxTemp.transform.localRotation = Quaternion.Euler(new Vector3(5, -120, 10));
                boxTemp.transform.localScale = new Vector3(500, 500, 500);
                boxTemp.name = "Box";
                // The copied box needs an Animator with an Idle state or this line throws.
                boxTemp.transform.GetComponent<Animator>().Play("Idle");
            }
        }
        // Indices of other fighters who share the local player's rank, in list order; the first
        // two take the side floors of the podium.
        List<int> equalList = new List<int>();
        for (int i = 0; i < m_RankList.Count; i++)
        {
            if (m_RankList[i].rank == m_MyInfo.rank)
            {
                //排除自己
                if (m_RankList[i].playerId != m_MyInfo.playerId)
                    equalList.Add(i);
            }
        }
        Transform hero1 = m_Page5.Find("Floor1");
        Transform hero2 = m_Page5.Find("Floor2");
        Transform hero3 = m_Page5.Find("Floor3");
        // The middle floor always holds the local player's hero, looked up by model id in the hero
        // table.
        CreateHero(hero2, (string)MonoSingleton<CSVHelper>.instance.GetTableValueByKey("hero", "id", m_MyInfo.modelId, "modelDir"), m_MyInfo.weapon, new Vector3(600, 600, 600));
        hero2.Find("NameFloor/Name").GetComponent<Text>().text = m_MyInfo.name;
        hero2.Find("NameFloor/Group").GetComponent<Text>().text = StringDefine.HaveNotGroup;
        // Battle type 1 shows only the local hero; the same value picks the seazon table and the
        // 3v3 team panel elsewhere.
        if (m_buff.battle_type == 1)
        {
            hero1.gameObject.SetActive(false);
            hero3.gameObject.SetActive(false);
        }
        else
        {
            if (equalList.Count > 0)
            {
                CreateHero(hero1, (string)MonoSingleton<CSVHelper>.instance.GetTableValueByKey("hero", "id", m_RankList[equalList[0]].modelId, "modelDir"), m_RankList[equalList[0]].weapon, new Vector3(600, 600, 600));
                hero1.Find("NameFloor/Name").GetComponent<Text>().text = m_RankList[equalList[0]].name;
                hero1.Find("NameFloor/Group").GetComponent<Text>().text = StringDefine.HaveNotGroup;
            }
            else
            {
                hero1.gameObject.SetActive(false);
            }
            if (equalList.Count > 1)
            {
                CreateHero(hero3, (string)MonoSingleton<CSVHelper>.instance.GetTableValueByKey("hero", "id", m_RankList[equalList[1]].modelId, "modelDir"), m_RankList[equalList[1]].weapon, new Vector3(600, 600, 600));
                hero3.Find("NameFloor/Name").GetComponent<Text>().text = m_RankList[equalList[1]].name;
                hero3.Find("NameFloor/Group").GetComponent<Text>().text = StringDefine.HaveNotGroup;
            }
            else
            {
                hero3.gameObject.SetActive(false);
            }
        }
        Transform rankGroup = m_Page5.Find("Floor/Bg/ScrollView/Viewport/Content");

        // Starting at -1 gives one extra pass that builds the local player's pinned row outside
        // the scroll content; the other passes build one row per entry, the local player again
        // included.
        for (int i = -1; i < m_RankList.Count; i++)
        {
            //创建排行榜
            Transform rank = Instantiate<Transform>(m_Page5.Find("Floor/Bg/ScrollView/Viewport/Cell"));

            if (i == -1)
            {
                rank.SetParent(m_Page5.Find("Floor/Bg"));
                rank.rectTransform().pivot = new Vector2(0.5f, 0.5f);
                rank.rectTransform().anchorMax = new Vector2(0.5f, 0.5f);
                rank.rectTransform().anchorMin = new Vector2(0.5f, 0.5f);
                rank.transform.localScale = Vector3.one;
                rank.rectTransform().anchoredPosition3D = new Vector3(0, 255, 0);
                rank.name = "SelfCell";
                rank.gameObject.SetActive(true);
                // The row is found again by the name just set, so the rename has to come before
                // this lookup.
                SetRank(m_MyInfo, m_Page5.Find("Floor/Bg/SelfCell"));
                // Set after SetRank because SetRank gives every row the jiesuan_dikuang_02
                // background; this swaps it for the pinned row.
                rank.GetComponent<Image>().overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.GameOverPage, "jiesuan_dikuang_01");
                ShowHonour(m_MyInfo, m_Page5.Find("Floor/Bg/SelfCell/HeadBg/HonourScroll/Viewport"));
            }
            else
            {
                rank.SetParent(rankGroup);
                rank.localPosition = Vector3.zero;
                rank.localScale = Vector3.one;
                rank.gameObject.SetActive(true);
                SetRank(m_RankList[i], rank);
                ShowHonour(m_RankList[i], rank.Find("HeadBg/HonourScroll/Viewport"));
            }
        }
        m_Page5.Find("Rank").GetComponent<Text>().text = string.Format(StringDefine.TheRank, m_MyInfo.rank);
        ShowHonour(m_MyInfo, m_Page5.Find("HonourGroup"));
        m_Page5.Find("Btn1").GetComponent<Button>().onClick.AddListener(() =>
        {
            OnClickBtn("PlayAgain");
        });

        m_Page5.Find("Btn2").GetComponent<Button>().onClick.AddListener(() =>
        {
            OnClickBtn("ReturnHall");
        });

        m_Message = m_Page5.Find("Message");
        m_RankFloor = m_Page5.Find("Floor");
        m_Message.GetComponent<Button>().onClick.AddListener(() =>
        {
            OnClickBtn("Message");
        });

        // Registers the handler for message 6101 once the page is built.
        InitNet();
    }

    //获取奖励
    private void GetAward()
    {
        // Invoked 2.5 s after the page-3 click; activating AwardGroup is also what lets the page-4
        // click advance, even when the reward list is empty.
        Transform contentTemp = m_Page4.Find("AwardGroup");
        contentTemp.gameObject.SetActive(true);
        Transform awardTemp = contentTemp.Find("AwardCell");
        for (int i = 0; i < m_buff.reward.Count; i++)
        {
            Transform award = Instantiate<Transform>(awardTemp);
            award.SetParent(contentTemp);
            award.localPosition = Vector3.zero;
            award.localScale = Vector3.one;
            CSVLine line = MonoSingleton<CSVHelper>.instance.Get_ID_Data("RewardItem", m_buff.reward[i].id);
            award.name = "AwardCell" + i;
            award.gameObject.SetActive(true);
            // Each reward id is looked up in RewardItem; the frame sprite comes from its quality
            // column and the icon from iconID.
            award.GetComponent<Image>().overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Frame, "quality_" + line["quality"]);
            award.Find("Award").GetComponent<Image>().overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_Reward, line["iconID"].ToString());
            award.Find("Name").GetComponent<Text>().text = (string)line["name"];
            award.Find("NumFloor/Num").GetComponent<Text>().text = m_buff.reward[i].num + string.Empty;
        }
    }

    private void InitNet()
    {
        int[] messages = new int[1] { 6101 };
        // InitNetBack is called for message id 6101.
        MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(messages, InitNetBack);
    }

    //截屏
    public IEnumerator CaptureScreenshot(string path)
    {
        string newPath = path;

        // Application.CaptureScreenshot gets the path relative to persistentDataPath, while the
        // wait below checks the full path given.
        newPath = path.Replace(Application.persistentDataPath + "/", string.Empty);
        Application.CaptureScreenshot(newPath);

        float time = Time.time;
        bool isFinish = false;
        // Ends when the file appears or after more than one second, whichever is first; the caller
        // is not told which happened.
        yield return new WaitUntil(() =>
        {
            isFinish = File.Exists(path);
            return isFinish || (Time.time - time) > 1.0f;
        });
    }

    //显示称号信息
    public void ShowHonour(RankMemberInfo rankMemberInfo, Transform parent)
    {
        // Indexed by honour id minus one, so id 1 takes the first sprite name and id 8 the last;
        // an id outside 1 to 8 throws IndexOutOfRangeException.
        string[] strHonourName = new string[]
        {
            "tufu",
            "shengcundashi",
            "tuhao",
            "shenmeiguidao",
            "wuqidashi",
            "danainiu",
            "liansha_di",
            "zhanshudashi"
        };

        // The honour string holds entries split by ';', each "id" or "id_num"; "3;7_5" gives icon
        // 3 and icon 7 with the number 5. A null or empty string leaves the parent untouched, and
        // an empty entry such as one after a trailing ';' makes int.Parse throw.
        if (rankMemberInfo.honour != null && !rankMemberInfo.honour.Equals(string.Empty))
        {
            string[] arrTemp = rankMemberInfo.honour.Split(';');
            if (arrTemp.Length > 0)
            {
                parent.gameObject.SetActive(true);
                Transform contentTemp = parent.Find("Content");
                for (int i = 0; i < contentTemp.childCount; i++)
                {
                    // Destroy only takes effect at the end of the frame, so childCount stays the
                    // same while this loop walks the old children by index.
                    Destroy(contentTemp.GetChild(i).gameObject);
                }

                Transform honourTemp = parent.Find("Honour");
                for (int i = 0; i < arrTemp.Length; i++)
                {
                    int honourId = 0;
                    string num = string.Empty;
                    if (arrTemp[i].Contains("_"))
                    {
                        string[] tempArray2 = arrTemp[i].Split('_');
                        honourId = int.Parse(tempArray2[0]);
                        num = tempArray2[1];
                    }
                    else
                    {
                        honourId = int.Parse(arrTemp[i]);
                    }
                    Transform honour = Instantiate<Transform>(honourTemp);
                    honour.SetParent(contentTemp);
                    honour.localPosition = Vector3.zero;
                    honour.localScale = Vector3.one;
                    honour.name = "Honour" + i;
                    honour.gameObject.SetActive(true);
                    honour.GetComponent<Image>().overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_SmallHonourIcon, strHonourName[honourId - 1]);
                    // Only honour id 7 shows the number that follows its '_'.
                    if (honourId == 7)
                    {
                        honour.Find("Num").gameObject.SetActive(true);
                        honour.Find("Num").GetComponent<Text>().text = num;
                    }
                }
            }
        }
    }

    //选择好人或者坏人
    private void GoodOrBad(int choice)
    {
        LOGIC_CS_SEAZON_ADMIRE_PROTO netData = new LOGIC_CS_SEAZON_ADMIRE_PROTO();
        netData.choice = choice;
        // The choice goes to the server as message 6100.
        MonoSingleton<NetworkManager>.instance.SendMsg(6100, netData);
    }

    //添加好友
    private void AddFriend(string playerId)
    {
        FriendData.instance.Add_Friend(playerId);
    }

    //第二页面滚动效果
    private void Page2AddNum()
    {
        // Step per tick is addExp / 9 with integer division, and at least 1; addExp 50 gives steps
        // of 5, so about 10 ticks at 0.1 s.
        int nNum = 1;
        if (m_buff.addExp > (3 * 3))
        {
            nNum = Mathf.FloorToInt(m_buff.addExp / (3 * 3));
        }

        // The last step is clamped so the total never passes addExp; addExp 23 steps by 2 up to
        // 22, then by 1. With addExp 0 the step becomes 0 and the repeat stops on its first tick.
        if ((m_AddTemp + nNum) > m_buff.addExp)
        {
            nNum = m_buff.addExp - m_AddTemp;
        }
        m_AddTemp += nNum;

        m_InitalNumTemp += nNum;
        //需要播放升级动画,重置等级显示进度
        // A full cap is a level-up, as the server counts it: what is over carries into the next
        // level, whose up_xp is the new cap; the last level of the table keeps its cap.
        object _upXp = MonoSingleton<CSVHelper>.instance.GetTableValueByKey("player_level", "level", m_LvTemp + 1, "up_xp");
        // With a cap of 100, a value of 95 and a step of 10, the value reaches 105, so the level
        // rises, the value becomes 5 and the cap becomes the next level's up_xp; a large step can
        // pass several levels in one tick.
        while (m_InitalNumTemp >= m_AllNum && _upXp != null)
        {
            m_LvTemp += 1;
            m_Page2Level.text = "Lv " + m_LvTemp;
            m_InitalNumTemp -= m_AllNum;
            m_AllNum = (int)_upXp;
            _upXp = MonoSingleton<CSVHelper>.instance.GetTableValueByKey("player_level", "level", m_LvTemp + 1, "up_xp");
        }
        // The bar fills as value over cap; e.g. 45 of 100 gives a fill of 0.45.
        m_Page2Progress.fillAmount = (float)m_InitalNumTemp / (float)m_AllNum;
        m_Page2ProgressNum.text = m_InitalNumTemp + " / " + m_AllNum;

        // m_AddTemp counts how much of addExp has been shown, from 0 when page 2 opens; the
        // repeat stops once it reaches addExp.
        if (m_AddTemp >= m_buff.addExp)
        {
            CancelInvoke("Page2AddNum");
        }
    }

    //Page3
    private void Page3AddNum()
    {
        // The score moves one point per tick toward new_count_score; with no change nothing moves
        // and the repeat runs until the page-3 click cancels it.
        int cha = m_buff.new_count_score - m_buff.count_score;
        if (cha != 0)
        {
            m_InitalNumTemp = cha > 0 ? m_InitalNumTemp + 1 : m_InitalNumTemp - 1;
            m_Page3ScoreProgress.fillAmount = (float)m_InitalNumTemp / (float)m_AllNum;
            m_Page3ScoreText.text = m_InitalNumTemp + "/" + m_AllNum ;

            // m_AddTemp starts at 1 from the page-2 click and is checked before it is increased,
            // so a change of 3 stops after exactly 3 ticks.
            if (m_AddTemp >= Mathf.Abs(cha))
            {
                CancelInvoke("Page3AddNum");
            }
            else
            {
                m_AddTemp += 1;
            }
        }
    }

    public void UpdateMainWeapon(int skillName, Transform hero)
    {
        Debuger.DLog("UpdateMainWeapon skillName = " + skillName);
        var go1 = CommonTools.FindChildGameObject(hero.gameObject, "WeaponPoint");
        var go2 = CommonTools.FindChildGameObject(hero.gameObject, "WeaponPointSecondary");
        // Weapon id 0 leaves the primary point empty; that point is not cleared first.
        if (go1 && !skillName.Equals(0))
        {
            CreateWeapon(go1.transform, skillName);
        }
        // The secondary point is cleared each time and only weapon 21 is also placed there.
        if (go2)
        {
            CommonTools.RemoveAllChildren(go2);
            if (skillName.Equals(21))
            {
                if (!skillName.Equals(0))
                {
                    CreateWeapon(go2.transform, skillName);
                }
            }
        }
    }

    private void CreateWeapon(Transform parent, int skillName)
    {
        GameObject weapon = null;
        string pathTemp = "Prefabs/Model/MagicWeapon/" + skillName;
        // The pool is keyed by prefab path; a pooled weapon is just reactivated, and a new one is
        // loaded, instantiated and added to the pool.
        weapon = ObjectPoolManager.instance.PoolGet(pathTemp) as GameObject;
        if (weapon == null)
        {
            GameObject load = MonoSingleton<ResourceManager>.instance.Load<GameObject>(pathTemp);
            if (load != null)
            {
                weapon = GameObject.Instantiate(load);
                ObjectPoolManager.instance.PoolAdd(pathTemp, weapon, true);
            }
        }
        else
        {
            weapon.SetActive(true);
        }

        // If the prefab fails to load or the parent is missing, nothing is placed.
        if (weapon && parent)
        {
            weapon.transform.SetParent(parent);
            weapon.transform.localPosition = Vector3.zero;
            weapon.transform.localEulerAngles = Vector3.zero;
            weapon.name = "Weapon";
            weapon.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        }
    }

    private void OnClickBtn(string kind)
    {
        switch (kind)
        {
            case "Page1":
                // The cap is the up_xp of the pre-match level, and the bar starts from the
                // pre-match exp.
                m_AllNum = (int)MonoSingleton<CSVHelper>.instance.GetTableValueByKey("player_level", "level", m_buff.player_grade, "up_xp");
                m_InitalNumTemp = m_buff.exp;
                m_Page1.gameObject.SetActive(false);
                m_Page2.gameObject.SetActive(true);
                m_Page2ProgressNum.text = m_InitalNumTemp + "/" + m_AllNum;
                m_Page2Progress.fillAmount = (float)m_InitalNumTemp / m_AllNum;
                // Reset so Page2AddNum counts shown experience from zero; the first tick comes 0.1
                // s later, then every 0.1 s.
                m_AddTemp = 0;
                InvokeRepeating("Page2AddNum", 0.1f, 0.1f);
                break;

            case "Page2":
                // Cancelled first so no page-2 tick changes the shared fields after they are reset
                // below; a click before the fill ends leaves the bar where it stopped.
                CancelInvoke("Page2AddNum");
                m_Page2.gameObject.SetActive(false);
                m_Page3.gameObject.SetActive(true);
                // Starting at 1 makes Page3AddNum stop after exactly the score difference in
                // ticks.
                m_AddTemp = 1;
                // SetPage3 below replaces this with the new grade's star_protect when its row is
                // found, so 100 only stands when it is not; the first tick comes 0.1 s later,
                // after that call.
                m_AllNum =100;
                m_InitalNumTemp = m_buff.count_score;
                InvokeRepeating("Page3AddNum", 0.1f, 0.05f);
                SetPage3(m_buff.new_grade, 2);
                break;

            case "Page3":
                CancelInvoke("Page3AddNum");
                m_Page3.gameObject.SetActive(false);
                m_Page4.gameObject.SetActive(true);
                // Until GetAward runs, AwardGroup stays hidden and the page-4 click does nothing.
                Invoke("GetAward", 2.5f);
                break;

            case "Page4":
                if (m_Page4.Find("AwardGroup").gameObject.activeSelf)
                {
                    m_Page4.gameObject.SetActive(false);
                    m_Page5.gameObject.SetActive(true);
                }
                break;

            case "Message":
                RectTransform rTemp = m_Message.GetComponent<RectTransform>();
                float X = rTemp.anchoredPosition3D.x;
                // The message panel and the rank floor always get the same position: both go to x
                // 0 if the panel is to the right of 0, else both go to x 1250.
                rTemp.anchoredPosition3D = X > 0 ? new Vector3(0, 0, -401) : new Vector3(1250, 0, -401);
                m_RankFloor.GetComponent<RectTransform>().anchoredPosition3D = X > 0 ? new Vector3(0, 0, -401) : new Vector3(1250, 0, -401);
                break;

            case "PlayAgain":
                MonoSingleton<WindowManager>.instance.CloseCurrent();
                // After the hall scene loads, HallUI is added to the Canvas before the team panel
                // opens: battle type 1 opens the 3v3 panel, any other the 1v1v1 one.
                MonoSingleton<WindowManager>.instance.SwitchScene(SceneType.Hall, () =>
                  {
                      GameObject.Find("Canvas").AddComponent<HallUI>();
                      MonoSingleton<WindowManager>.instance.SwitchScene(SceneType.Hall, WindowType.TeamPanel, m_buff.battle_type == 1 ? TeamPanel.TeamType._3v3 : TeamPanel.TeamType._1v1v1);
                  });
                break;

            case "ReturnHall":
                MonoSingleton<WindowManager>.instance.CloseCurrent();
                MonoSingleton<WindowManager>.instance.SwitchScene(SceneType.Hall, () =>
                  {
                      GameObject.Find("Canvas").AddComponent<HallUI>();
                  });
                break;
        }
    }

    //添加星星
    private void SetMatchLv(int starNum, params object[] args)
    {
        // The args must come in the order icon, lv, grade, isUp, or these casts throw.
        int icon = (int)args[0];
        int lv = (int)args[1];
        string grade = (string)args[2];
        Boolean isUp = (Boolean)args[3];
        //赛季标志
        Transform starTemp = m_Page3Paragraph.transform.Find("Star");
        float starWidth = starTemp.GetComponent<RectTransform>().sizeDelta.x;
        //计算开始位置
        float startPos = 0;
        // Both branches give (n - 1) / 2 spacings, which centers the row; with a star width of 40
        // the spacing is 55, so 3 stars sit at -55, 0 and 55, and 4 at -82.5, -27.5, 27.5 and
        // 82.5.
        if (starNum % 2 == 0)
        {
            startPos = ((starNum - 1) / 2.0f) * (starWidth + 15);
        }
        else
        {
            startPos = (starWidth + 15) * Mathf.FloorToInt(starNum / 2.0f);
        }

        for (int i = 0; i < starNum; i++)
        {
            Transform star = Instantiate<Transform>(starTemp);
            star.SetParent(m_Page3StartGroup);
            star.localPosition = new Vector3(-startPos + (starWidth + 15) * i, 0, 0);
            star.localScale = Vector3.one;
            // DestroyStar finds the last old star by this name.
            star.name = "Star" + i;
            star.gameObject.SetActive(true);
        }
        //装入赛季按钮
        m_Page3Paragraph.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_GradeIcon, "duanwei_" + icon);
        m_Page3Paragraph.transform.Find("Lv").GetComponent<Image>().overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_GradeIcon, "duanweidengji_" + lv);
        m_Page3Paragraph.transform.Find("Text").GetComponent<Text>().text = grade;

        if (isUp)
        {
            // The effect is the down one when the new grade is below the old one, otherwise the up
            // one.
            string path = m_buff.grade > m_buff.new_grade ? "Prefabs/Effect/2D/DuanWeiDown" : "Prefabs/Effect/2D/DuanWeiUp";
            PlayEffect(path, m_Page3Paragraph.transform, new Vector3(0, -70, -50), new Vector3(100, 100, 100), new Vector3(-95, 0, -90));
        }
    }

    //设置第3页赛季信息
    private void SetPage3(int matchGrade, int status)
    {
        string grade = string.Empty;
        int icon = 1;
        int lv = 1;
        Dictionary<int, CSVLine> tempDic = null;
        if (m_buff.battle_type == 1)
        {
            // Battle type 1 reads the seazon table, any other the seazon_mul table; the entry
            // under key 1 is used.
            tempDic = MonoSingleton<DataManager>.instance.GetTableLineByKey("seazon", "id", matchGrade);
        }
        else
        {
            tempDic = MonoSingleton<DataManager>.instance.GetTableLineByKey("seazon_mul", "id", matchGrade);
        }
        CSVLine _line = null;
        // When no entry is found, the grade text is empty, icon and lv stay 1, and m_AllNum keeps
        // its earlier value.
        if (tempDic.TryGetValue(1, out _line))
        {
            grade = _line["grade"].ToString();
            m_AllNum = (int)_line["star_protect"];
            icon = (int)_line["icon"];
            lv = (int)_line["lvl"];
        }
        if (status == 1)
        {
            SetMatchLv(m_buff.star_num, new object[] { icon, lv, grade, false });
        }
        else if (status == 2)
            SetPage3Animation(icon, lv, grade);

        // Refreshes the score bar from the current shared value and cap for both statuses.
        m_Page3ScoreProgress.fillAmount = (float)m_InitalNumTemp / (float)m_AllNum;
        m_Page3ScoreText.text = m_InitalNumTemp + "/" + m_AllNum;
    }

    //星星动画
    private void PlayEffect(string path, Transform parent, Vector3 v3Pos, Vector3 v3Scale, Vector3 v3rotate)
    {
        // The effect is spawned at the parent's world position, then reparented so the offset,
        // scale and rotation given apply in the parent's space.
        Transform effect = MonoSingleton<EffectManager>.instance.PlayEffect(path, parent.position).transform;
        effect.SetParent(parent);
        effect.localRotation = Quaternion.Euler(v3rotate);
        effect.localPosition = v3Pos;
        effect.localScale = v3Scale;
    }

    //移除星星
    private void DestroyStar(int num, bool isAdd, params object[] args)
    {
        int icon = (int)args[0];
        int lv = (int)args[1];
        string grade = (string)args[2];
        //赛季标志
        Transform starTemp = m_Page3Paragraph.transform.Find("Star");
        float starWidth = starTemp.GetComponent<RectTransform>().sizeDelta.x;

        int total = m_Page3StartGroup.childCount;
        // Adding slides the group left to its new center, then grows each new star from scale 0 in
        // turn with a StarUp effect.
        if (isAdd)
        {
            Sequence seq = DOTween.Sequence();
            //计算初始位置
            float startPos = (15 + starWidth) * num / 2.0f;
            float offsetTemp = 0;
            if (m_buff.star_num == 0)
            {
                // With no stars yet, new stars start one spacing from 0; adding 2 gives startPos
                // 82.5 and stars at 55 and 110, which read -27.5 and 27.5 once moved.
                startPos += 7.5f + starWidth / 2;
            }
            else
            {
                //星星个数从0开始
                offsetTemp = m_Page3StartGroup.Find("Star" + (m_buff.star_num - 1)).GetComponent<RectTransform>().anchoredPosition.x;
            }
            seq.Append(m_Page3StartGroup.transform.DOLocalMoveX(-startPos, 0.2f));
            for (int i = 0; i < num; i++)
            {
                Transform star = Instantiate<Transform>(starTemp);
                star.SetParent(m_Page3StartGroup);
                star.localPosition = new Vector3((starWidth + 15) * (i + 1) + offsetTemp, 0, 0);
                star.localScale = Vector3.zero;
                star.gameObject.SetActive(true);
                // star is declared inside the loop, so each callback acts on its own star.
                seq.AppendCallback(() =>
                {
                    PlayEffect("Prefabs/Effect/2D/StarUp", star, Vector3.zero, new Vector3(3, 3, 3), new Vector3(-90, 0, -90));
                });
                seq.Append(star.DOScale(1, 0.3f));
            }
        }
        else
        {
            //如果赛季变更，缩放顶部按钮的scale显示动画,相当于赛季的获得
            if (m_buff.grade != m_buff.new_grade)
            {
                Sequence seq = DOTween.Sequence();
                // After a one-second delay the group shrinks, the first num children are
                // destroyed, the new grade's stars are drawn with the grade effect, and the group
                // grows back.
                seq.Append(m_Page3StartGroup.transform.DOScale(0, 0.3f)).SetDelay(1).AppendCallback(() =>
                    {
                        for (int i = 0; i < num; i++)
                        {
                            Destroy(m_Page3StartGroup.GetChild(i).gameObject);
                        }
                        SetMatchLv(m_buff.new_star_num, new object[] { icon, lv, grade, true });
                    }
                    );
                seq.Append(m_Page3StartGroup.transform.DOScale(1, 0.3f));
            }
            else if (total >= num)
            {
                Sequence seq = DOTween.Sequence();
                seq.PrependInterval(1);
                //减少星星，移除最后一个星星 每移除星星播放一次动画
                for (int i = total, j = 0; j < num; i--, j++)//移除最后一个星星
                {
                    Transform lastStar = m_Page3StartGroup.GetChild(i - 1);
                    if (lastStar != null)
                    {
                        seq.AppendCallback(() =>
                        {
                            PlayEffect("Prefabs/Effect/2D/StarDown", lastStar, Vector3.zero, new Vector3(3, 3, 3), new Vector3(-90, 0, -90));
                        });
                        seq.Append(lastStar.transform.DOScale(0, 0.3f)).AppendCallback(() =>
                        {
                            Destroy(lastStar.gameObject);
                        });
                    }
                }
                //计算间距
                float offsetTemp = (7.5f + starWidth / 2) * num;
                //提升位置
                seq.Append(m_Page3StartGroup.transform.DOLocalMoveX(offsetTemp, 0.2f));
            }
        }
    }

    //第3个页面赛季动画
    private void SetPage3Animation(int icon, int lv, string grade)
    {
        Sequence seq = DOTween.Sequence();
        //如果赛季变更
        if (m_buff.new_grade != m_buff.grade)
        {
            //先移除原有的，再连接动画，再创建新的
            seq.AppendCallback(() =>
            {
                //移除原有的，再创建新的
                DestroyStar(m_Page3StartGroup.childCount, false, icon, lv, grade);
            });
        }
        else
        {
            int cha = m_buff.new_star_num - m_buff.star_num;
            if (cha != 0)
            {
                // The callback is the sequence's only step, so it runs as soon as the sequence
                // starts.
                seq.AppendCallback(() =>
                {
                    DestroyStar(Mathf.Abs(cha), cha > 0, icon, lv, grade);
                });
            }
        }
    }

    //设置排行榜成员信息
    public void SetRank(RankMemberInfo _data, Transform _this)
    {
        Image img = _this.GetComponent<Image>();
        img.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.GameOverPage, "jiesuan_dikuang_02");
        _this.Find("HeadBg/Head").GetComponent<Image>().overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Hall, "zhujue_1");
        _this.Find("HeadBg/Name").GetComponent<Text>().text = _data.name;

        Transform stoneFloor = _this.Find("Stone");
        Transform bigStone = stoneFloor.Find("Icon");
        Transform smallStone1 = stoneFloor.Find("Stone1/Icon");
        Transform smallStone2 = stoneFloor.Find("Stone2/Icon");
        Transform smallStone3 = stoneFloor.Find("Stone3/Icon");
        // Each of the four rune slots is hidden when its id is 0, else shows the rune icon named
        // by the id.
        bigStone.gameObject.SetActive(_data.bigStone == 0 ? false : true);
        if (_data.bigStone != 0)
            bigStone.GetComponent<Image>().overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_Rune, _data.bigStone.ToString());

        smallStone1.gameObject.SetActive(_data.smallStone1 == 0 ? false : true);
        if (_data.smallStone1 != 0)
            smallStone1.GetComponent<Image>().overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_Rune, _data.smallStone1.ToString());

        smallStone2.gameObject.SetActive(_data.smallStone2 == 0 ? false : true);
        if (_data.smallStone2 != 0)
            smallStone2.GetComponent<Image>().overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_Rune, _data.smallStone2.ToString());

        smallStone3.gameObject.SetActive(_data.smallStone3 == 0 ? false : true);
        if (_data.smallStone3 != 0)
            smallStone3.GetComponent<Image>().overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_Rune, _data.smallStone3.ToString());

        _this.Find("Kill/Num").GetComponent<Text>().text = _data.killNum + string.Empty;
        _this.Find("Death/Num").GetComponent<Text>().text = _data.deathNum + string.Empty;

        // Only the local player's row shows the Operate background; block and add-friend are
        // hidden on it, and add-friend is also hidden for someone already a friend.
        _this.Find("Operate").GetComponent<Image>().enabled = _data.isMe;

        Button black = _this.Find("Operate/ToBlack").GetComponent<Button>();
        black.onClick.AddListener(() =>
        {
        });
        black.gameObject.SetActive(!_data.isMe);

        Button addFriend = _this.Find("Operate/AddFriend").GetComponent<Button>();
        addFriend.onClick.AddListener(() =>
        {
            AddFriend(_data.playerId.ToString());
        });
        addFriend.gameObject.SetActive(!_data.isMe && !FriendData.instance.IsFriend(_data.playerId));
    }

    //创建英雄3D模型
    private void CreateHero(Transform parent, string heroModelId, int weaponId, Vector3 v3Scale)
    {
        GameObject hero = null;
        // With model directory X the path is Prefabs/Model/Hero/X/1/X1.
        hero = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/Model/Hero/" + heroModelId + "/1/" + heroModelId + "1");
        UpdateMainWeapon(weaponId, hero.transform);
        // An enabled NavMeshAgent would drive the transform, so it is turned off before the model
        // is placed.
        hero.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        hero.transform.parent = parent;
        hero.transform.localEulerAngles = Vector3.zero;
        hero.transform.localPosition = new Vector3(0, 0, -200);
        hero.transform.localScale = v3Scale;
        // Overrides the zero angles set above: x = -6 cos(-150°) ≈ 5.2 and z = -6 sin(-150°) = 3,
        // so the model faces Y -150 with a small tilt.
        hero.transform.localRotation = Quaternion.Euler(new Vector3(-6 * Mathf.Cos(-150 * Mathf.Deg2Rad), -150, -6 * Mathf.Sin(-150 * Mathf.Deg2Rad)));
    }

    //初始化网络回调方法
    private void InitNetBack(int nMessageID, byte[] pBuffer, int nSize)
    {
    }
}
