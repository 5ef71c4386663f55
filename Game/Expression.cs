/*
 * Drives a three-tab emote window: page 0 lists action emotes, page 1 facial emotes, and page 2 a
 * six-slot ring where unlocked ones are equipped. GetData takes the server's equipped ids, and on
 * its first call it also builds the tabs and the hero model. Icon clicks preview on the hero, the
 * unlock button sends request 6400 and ring-list clicks send 6402. Reply 6401 records an unlock
 * and shows a popup, and reply 6403 updates one ring slot. Shared state is the current page, a
 * 1-based selected index and the six-entry m_activeIcons list, whose slots 1–3 hold faces and
 * slots 4–6 hold actions.
 */
using WelvoVo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Expression : SceneBase {
    /// <summary>
    /// Replaces the equipped-slot list with face_cfg. The first call also builds the tabs and the
    /// hero, and InitPage then selects page 0. While page 2 is shown, it redraws the ring and the
    /// current side's list.
    /// </summary>
    public void GetData(LOGIC_SC_GET_OWN_FACE_RET_PROTO msg) {
        m_activeIcons.Clear();
        m_activeIcons = msg.face_cfg;
        if (m_IsFirstIn) {
            m_IsFirstIn = false;
            InitPage();
            CreateHero();
        }

        if (m_curPage == 2) {
            SetRound();
            ActiveList();
        }
    }

    protected override IEnumerator OnInitSkin() {
        titleName = StringDefine.Title_Expression;
        isShowMoney = true;
        frameType = FrameType.LeftHalf;
        SetMainSkinPath("Prefabs/UI/Expression/Expression");
        yield return base.OnInitSkin();
    }

    protected override void OnInitSkinDown() {
        base.OnInitSkinDown();
        // -1 so the first toggle event raised in InitPage is never taken as a repeat of the
        // current page.
        m_curPage = -1;
        m_curSelected = 1;
        m_LeftOrRight = false;
        m_IsFirstIn = true;
        m_ButtonList = new List<GameObject>();
        m_activeIcons = new List<int>();
        m_curFitCount = Vector2.zero;
        // Indexed by kind, 0 for the action atlas and 1 for the face atlas, so pages 0 and 1 can
        // index it by page number.
        m_expressRes = new string[2];
        m_expressRes[0] = "Image/Atlas/dongzuo";
        m_expressRes[1] = "Image/Atlas/biaoqing";
        m_RedGroup = new Image[3];
        ExpressData.instance.expression = this;
        // Listen for the unlock (6401) and equip (6403) replies; OnDestroyFront unregisters the
        // same two ids.
        int[] arrStr = new int[]{
        6401,
        6403
      };
        MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(arrStr, new NetOnRecvMessageDelegate(NetCallBack));
        ExpressData.instance.RequestList();
        m_UnlockBtn = SkinTransform.Find("RightFloor/Unlock").GetComponent<Button>();
        m_UnlockBtn.onClick.AddListener(() => OnBtnClick(m_UnlockBtn.gameObject));
    }

    protected override void OnDestroyFront() {
        base.OnDestroyFront();
        ExpressData.instance.expression = null;
        MonoSingleton<NetworkManager>.instance.UnRegisterMessageHandler(new int[] { 6401, 6403 });
    }

    protected override void OnClick(GameObject click) {
        switch (click.name) {
        case "CloseBtn":
            SoundDefine.PlayEffectOfButton(false);
            MonoSingleton<WindowManager>.instance.CloseCurrent();
            break;
        }
    }

    /// <summary>
    /// Button names carry an action and an argument split at '_'. For example, "ExpressIcon_4"
    /// gives a list position of "4" and "ActiveIcon_1203" gives the id "1203". "Unlock" has no
    /// underscore, so options stays empty.
    /// </summary>
    private void OnBtnClick(GameObject click) {
        string opType = click.name;
        string options = string.Empty;
        if (click.name.Contains("_")) {
            string[] arr = click.name.Split('_');
            opType = arr[0];
            options = arr[1];
        }
        switch (opType) {
        case "Unlock":
            LOGIC_CS_UNLOCK_FACE_PROTO unlockFace = new LOGIC_CS_UNLOCK_FACE_PROTO();
            // m_curSelected is 1-based, hence the -1 into the sorted data list.
            unlockFace.face_id = (int)ExpressData.instance.m_csvLines[m_curPage][m_curSelected - 1].m_id;
            // Page 0 (actions) is sent as type 2 and page 1 (faces) as type 1; the 6401 handler
            // maps back with 2 - face_type.
            unlockFace.face_type = (m_curPage == 0 ? 2 : 1);
            MonoSingleton<NetworkManager>.instance.SendMsg(6400, unlockFace);
            break;

        case "ExpressIcon":
            // Hide the old highlight before m_curSelected changes, since that index is the only
            // link to the previously selected button.
            m_ButtonList[m_curSelected - 1].transform.Find("Selected").gameObject.SetActive(false);
            m_curSelected = int.Parse(options);
            m_ButtonList[m_curSelected - 1].transform.Find("Selected").gameObject.SetActive(true);
            UnLockBtnStatus(ExpressData.instance.m_csvLines[m_curPage][m_curSelected - 1]);
            if (m_curPage == 0) {
                DoAction();
            } else if (m_curPage == 1) {
                ShowFace();
            }
            break;

        case "ActiveIcon":
            LOGIC_CS_USE_FACE_PROTO useFace = new LOGIC_CS_USE_FACE_PROTO();
            GameObject gameButton = click.transform.Find("Selected").gameObject;
            // ActiveList mirrors the Selected marker by side, with scale x 1 for actions giving 0
            // here and -1 for faces giving 1, so this matches the kind of list shown.
            int tmpLorR = (m_Round.Find("Selected").localScale.x > 0 ? 0 : 1);
            if (gameButton.activeSelf) {
                gameButton.SetActive(false);
                // j starts at 3 for actions (slots 4–6) and at 0 for faces (slots 1–3). An
                // equipped icon is removed from whichever slot holds its id (opt_type 2).
                for (int i = 1, j = 0 + 3 * (1 - tmpLorR); i <= 3; i++, j++) {
                    if (m_activeIcons[j] == int.Parse(options)) {
                        useFace.face_id = m_activeIcons[j];
                        useFace.face_pos = j + 1;
                        useFace.opt_type = 2;
                        break;
                    }
                }
            } else {
                // x counts equipped actions and y equipped faces, as SetRound fills them in, so
                // when a side is full, a click sends nothing.
                if ((int)m_curFitCount.x == 3 && tmpLorR == 0) {
                    break;
                }
                if ((int)m_curFitCount.y == 3 && tmpLorR == 1) {
                    break;
                }
                gameButton.SetActive(true);
                // Take the first empty slot of this side; for example, face slots [7,0,9] give
                // face_pos 2.
                for (int i = 1, j = 0 + 3 * (1 - tmpLorR); i <= 3; i++, j++) {
                    if (m_activeIcons[j] == 0) {
                        useFace.face_id = int.Parse(options);
                        useFace.face_pos = j + 1;
                        useFace.opt_type = 1;
                        break;
                    }
                }
            }
            // m_activeIcons changes only when the 6403 reply arrives, though the highlight above
            // has already been toggled.
            MonoSingleton<NetworkManager>.instance.SendMsg(6402, useFace);
            break;
        }
    }

    /// <summary>
    /// Wires the tab toggles and their red dots, but only when ButtonGroup has exactly three
    /// children named Btn1–Btn3. Tab 0 is entered by invoking its handler directly, because setting
    /// isOn raises no event if it is already on. A second event returns early, since the page is
    /// unchanged.
    /// </summary>
    private void InitPage() {
        int totalPage = 3;
        Transform group = SkinTransform.Find("ButtonGroup");
        if (group.childCount.Equals(totalPage)) {
            Toggle[] toggleArray = new Toggle[totalPage];
            for (int i = 0; i < group.childCount; i++) {
                toggleArray[i] = group.Find("Btn" + (i + 1)).GetComponent<Toggle>();
                // Per-iteration copy so each listener passes its own toggle instead of a shared
                // loop variable.
                Toggle tmp = toggleArray[i];
                m_RedGroup[i] = tmp.transform.Find("Red").GetComponent<Image>();
                toggleArray[i].onValueChanged.AddListener((bool value) => OnToggleClick(tmp, value));
            }
            toggleArray[0].onValueChanged.Invoke(true);
            toggleArray[0].isOn = true;
            SetRed(0);
            SetRed(1);
        }
    }

    /// <summary>
    /// Switches page layout on selection. The label is recolored for both on and off events, except
    /// that reselecting the current page returns before the recolor.
    /// </summary>
    private void OnToggleClick(Toggle t, bool v) {
        if (v) {
            int lastPage = m_curPage;
            SoundDefine.PlayEffectOfButton(true);
            switch (t.name) {
            case "Btn1":
                m_curPage = 0;
                break;
            case "Btn2":
                m_curPage = 1;
                break;
            case "Btn3":
                m_curPage = 2;
                break;
            }
            if (lastPage == m_curPage) {
                return;
            }

            // The hero stage and light show only on the two list pages.
            SkinTransform.Find("RightFloor").gameObject.SetActive(m_curPage != 2);
            SkinTransform.Find("Light").gameObject.SetActive(m_curPage != 2);
            RectTransform MidFloor = SkinTransform.Find("MidFloor").GetComponent<RectTransform>();
            RectTransform ScrollView = MidFloor.transform.Find("ScrollView").GetComponent<RectTransform>();
            GridLayoutGroup grid = ScrollView.transform.Find("Viewport/Content").GetComponent<GridLayoutGroup>();
            m_Content = grid.transform;
            // Scroll back to the top on every page switch.
            grid.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
            m_BarText = MidFloor.transform.Find("Bar");
            m_BarText.gameObject.SetActive(m_curPage == 2);
            MidFloor.transform.Find("Line").gameObject.SetActive(m_curPage == 2);
            Transform Round = MidFloor.transform.Find("Round");
            // The ring is built once and reused; its ERound child gets an ExpressSetRound that
            // points back to this window.
            if (Round == null) {
                Round = GameObject.Instantiate(MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/UI/Expression/ExpressRound")).transform;
                ExpressSetRound esr = Round.Find("ERound").gameObject.AddComponent<ExpressSetRound>();
                esr.m_expression = this;
                Round.SetParent(MidFloor.transform);
                Round.name = "Round";
                Round.transform.localPosition = Vector3.zero;
                Round.transform.localScale = Vector3.one;
                Round.GetComponent<RectTransform>().anchoredPosition = new Vector2(-230, 0);
            }
            Round.gameObject.SetActive(m_curPage == 2);
            m_Round = Round.Find("ERound");

            // List pages use a 185×215 grid that fits three columns in 600 width
            // (10+3×185+2×12+10=599), filled from local data.
            if (m_curPage != 2) {
                SetFrame(FrameType.LeftHalf);
                MidFloor.sizeDelta = new Vector2(600, 580);
                MidFloor.anchoredPosition = new Vector2(-417, -53);
                ScrollView.sizeDelta = new Vector2(600, 570);
                grid.padding.left = 10;
                grid.padding.right = 10;
                grid.padding.top = 10;
                grid.padding.bottom = 10;
                grid.cellSize = new Vector2(185, 215);
                grid.spacing = new Vector2(12, 19);
                RefreshList();
            } else {
                // Ring page: the grid is emptied and the list requested again; GetData refills it
                // while page 2 is shown.
                CommonTools.RemoveAllChildren(grid.gameObject);
                SetFrame(FrameType.Normal);
                MidFloor.sizeDelta = new Vector2(1025, 560);
                MidFloor.anchoredPosition = new Vector2(-417, -45);
                ScrollView.sizeDelta = new Vector2(460, 490);
                grid.padding.left = 15;
                grid.padding.right = 15;
                grid.padding.top = 15;
                grid.padding.bottom = 10;
                grid.cellSize = new Vector2(130, 140);
                grid.spacing = new Vector2(20, 0);
                ExpressData.instance.RequestList();
            }
        }
        // Warm brown label when on, dark blue when off.
        t.transform.Find("Label").GetComponent<Text>().color = v ? new Color(137 / 255f, 63 / 255f, 28 / 255f, 1f) : new Color(36 / 255f, 62 / 255f, 102 / 255f, 1);
    }

    /// <summary>
    /// Levels 1–3 choose the face list and higher levels the action list, matching SetRound, which
    /// draws slots 1–3 from the face atlas; 0 is ignored. The list is rebuilt only when the side
    /// changes, so moving from 2 to 3 rebuilds nothing.
    /// </summary>
    public void SetLeftOrRight(int level) {
        if (level == 0) {
            return;
        }
        bool tmp = m_LeftOrRight;
        if (level > 3) {
            m_LeftOrRight = false;
        } else {
            m_LeftOrRight = true;
        }
        if (!m_LeftOrRight.Equals(tmp)) {
            ActiveList();
        }
    }

    /// <summary>
    /// Rebuilds the action or face grid from ExpressData and resets the selection to the first
    /// entry.
    /// </summary>
    private void RefreshList() {
        CommonTools.RemoveAllChildren(m_Content.gameObject);
        m_ButtonList.Clear();
        m_curSelected = 1;
        GameObject go = MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/UI/Expression/ExpressIconA");

        ExpressData.instance.SetExpressItemStatus(m_curPage, true);
        // Order by status descending, then id ascending; for example, (status 2, id 9), (1, 4),
        // (2, 3) become (2, 3), (2, 9), (1, 4).
        ExpressData.instance.m_csvLines[m_curPage].Sort(delegate (ExpressItem a, ExpressItem b) {
            int result = b.m_status.CompareTo(a.m_status);
            int result2 = a.m_id.CompareTo(b.m_id);
            return (result == 0 ? result2 : result);
          });
        for (int i = 1; i <= ExpressData.instance.m_csvLines[m_curPage].Count; i++) {
            Sprite sp = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite(m_expressRes[m_curPage], ExpressData.instance.m_csvLines[m_curPage][i - 1].m_id + string.Empty);
            // Entries whose sprite is not found get no button.
            if (sp != null) {
                GameObject temp = GameObject.Instantiate(go);
                temp.transform.SetParent(m_Content);
                // The 1-based position in the sorted list becomes the name suffix that OnBtnClick
                // parses back into m_curSelected.
                temp.name = "ExpressIcon_" + i;
                Image look = temp.transform.Find("Look").GetComponent<Image>();
                Transform floor = temp.transform.Find("Floor");
                floor.gameObject.SetActive(m_curPage == 1);
                look.overrideSprite = sp;
                Transform text = temp.transform.Find("Look/Text");
                text.GetComponent<Text>().text = ExpressData.instance.m_csvLines[m_curPage][i - 1].m_name;
                temp.transform.localPosition = Vector3.zero;
                temp.transform.localScale = Vector3.one;
                temp.transform.Find("Selected").gameObject.SetActive(i == m_curSelected);
                // Status 1 marks an entry ready to unlock, shown by the red dot.
                temp.transform.Find("Look/Red").gameObject.SetActive(ExpressData.instance.m_csvLines[m_curPage][i - 1].m_status == 1);
                // Divider rules for three columns: Line2 on the first cell of each later row (4,
                // 7, ...), Line1 on every cell except a row's third.
                temp.transform.Find("Look/Line2").gameObject.SetActive((i > 1) && (i % 3 == 1));
                temp.transform.Find("Look/Line1").gameObject.SetActive(i % 3 != 0);
                temp.transform.GetComponent<Button>().onClick.AddListener(() => OnBtnClick(temp));
                if (m_curPage == 0) {
                    // Ids absent from the unlocked set are drawn faded.
                    bool isUnlock = ExpressData.instance.m_dongzuo.Contains((int)ExpressData.instance.m_csvLines[m_curPage][i - 1].m_id);
                    look.color = isUnlock ? Color.white : new Color(1, 1, 1, 0.4f);
                } else if (m_curPage == 1) {
                    bool isUnlock = ExpressData.instance.m_biaoqing.Contains((int)ExpressData.instance.m_csvLines[m_curPage][i - 1].m_id);
                    floor.GetComponent<Image>().color = isUnlock ? Color.white : new Color(1, 1, 1, 0.25f);
                    look.color = isUnlock ? Color.white : new Color(1, 1, 1, 0.4f);
                }
                Transform progress = temp.transform.Find("Look/ProgressBg");
                // Status 2 hides the progress bar and moves the name down 20 units. Otherwise the
                // fill is cur/need, so 3 of 5 gives 0.6 and "3/5".
                if (ExpressData.instance.m_csvLines[m_curPage][i - 1].m_status == 2) {
                    text.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -20);
                    progress.gameObject.SetActive(false);
                } else {
                    progress.Find("Progress").GetComponent<Image>().fillAmount = ((float)ExpressData.instance.m_csvLines[m_curPage][i - 1].m_curNum) / ExpressData.instance.m_csvLines[m_curPage][i - 1].m_needNum;
                    progress.Find("Text").GetComponent<Text>().text = ExpressData.instance.m_csvLines[m_curPage][i - 1].m_curNum + "/" + ExpressData.instance.m_csvLines[m_curPage][i - 1].m_needNum;
                }
                m_ButtonList.Add(temp);
            }
        }
        // The unlock button follows the first sorted entry, matching the reset selection.
        UnLockBtnStatus(ExpressData.instance.m_csvLines[m_curPage][0]);
        SetRed(m_curPage);
    }

    private void SetRed(int page) {
        // Page 0 uses the action count and any other page the face count.
        int num = page > 0 ? ExpressData.instance.faceRedNum : ExpressData.instance.activeRedNum;
        m_RedGroup[page].gameObject.SetActive(num > 0);
    }

    /// <summary>
    /// Redraws the six ring slots from m_activeIcons and recounts them: slots 1–3 use the face
    /// atlas and add to y, and slots 4–6 use the action atlas and add to x. For example,
    /// [5,0,0,12,13,0] gives y=1 and x=2, so both sides still accept entries.
    /// </summary>
    private void SetRound() {
        m_curFitCount = Vector2.zero;
        for (int i = 1; i <= m_activeIcons.Count; i++) {
            Transform slot = m_Round.Find("Express_" + i);
            Image slotImage = slot.GetComponent<Image>();
            int mid = 0;
            if (i <= 3) {
                mid = 1;
            }
            if (m_activeIcons[i - 1] != 0) {
                slotImage.enabled = true;
                slotImage.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite(m_expressRes[mid], m_activeIcons[i - 1].ToString());
                if (mid == 1) {
                    m_curFitCount.y++;
                } else {
                    m_curFitCount.x++;
                }
            } else {
                slotImage.enabled = false;
            }
        }
    }

    /// <summary>
    /// Shows every unlocked id of the current side as an equip button and moves the ring's Selected
    /// marker to that side.
    /// </summary>
    private void ActiveList() {
        m_ButtonList.Clear();
        List<int> allActive = new List<int>();
        Text barText = m_BarText.Find("Text").GetComponent<Text>();
        if (m_LeftOrRight) {
            allActive = ExpressData.instance.m_biaoqing.ToList();
            barText.text = StringDefine.Face_Locked + StringDefine.Title_Expression;
        } else {
            allActive = ExpressData.instance.m_dongzuo.ToList();
            barText.text = StringDefine.Face_Locked + StringDefine.Face_Active;
        }
        CommonTools.RemoveAllChildren(m_Content.gameObject);
        // -1 mirrors the marker for the face side, and OnBtnClick reads that sign back to pick the
        // slot range.
        int lrDif = m_LeftOrRight ? -1 : 1;
        int lrDif2 = m_LeftOrRight ? -265 : -249;
        int exType = m_LeftOrRight ? 1 : 0;
        Transform Selected = m_Round.Find("Selected");
        Selected.gameObject.SetActive(true);
        Selected.localScale = new Vector3(lrDif, 1, 1);
        Selected.GetComponent<RectTransform>().anchoredPosition = new Vector2(lrDif2, 0);

        GameObject go = MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/UI/Expression/ExpressIconB");
        for (int i = 1; i <= allActive.Count; i++) {
            GameObject temp = GameObject.Instantiate(go);
            temp.transform.SetParent(m_Content);
            // The suffix is the id itself, not a position, so OnBtnClick can send it directly.
            temp.name = "ActiveIcon_" + allActive[i - 1];
            temp.transform.localPosition = Vector3.zero;
            temp.transform.localScale = Vector3.one;
            temp.transform.Find("Frame/Look").GetComponent<Image>().overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite(m_expressRes[exType], allActive[i - 1].ToString());

            // Names come from the kind's data list; an id not found there keeps the prefab's text.
            ExpressItem ei = GetIndex(allActive[i - 1], exType);
            if (ei != null) {
                temp.transform.Find("Frame/Text").GetComponent<Text>().text = ei.m_name;
            }
            temp.transform.Find("Line2").gameObject.SetActive((i > 1) && (i % 3 == 1));
            temp.transform.Find("Line1").gameObject.SetActive(i % 3 != 0);
            temp.transform.GetComponent<Button>().onClick.AddListener(() => OnBtnClick(temp));

            // j runs 1–3 for faces and 4–6 for actions, so an icon is highlighted when its id
            // already sits in one of that side's slots.
            for (int m = 1, j = 1 + 3 * (1 - exType); m <= 3; m++, j++) {
                if ((m_activeIcons[j - 1] != 0) && allActive[i - 1] == m_activeIcons[j - 1]) {
                    temp.transform.Find("Selected").gameObject.SetActive(true);
                }
            }
            m_ButtonList.Add(temp);
        }
    }

    /// <summary>
    /// Linear search by id in data list kind (0 actions, 1 faces); returns null when absent.
    /// </summary>
    private ExpressItem GetIndex(int id, int kind) {
        for (int i = 1; i <= ExpressData.instance.m_csvLines[kind].Count; i++) {
            if (ExpressData.instance.m_csvLines[kind][i - 1].m_id == id) {
                return ExpressData.instance.m_csvLines[kind][i - 1];
            }
        }
        return null;
    }

    /// <summary>
    /// Places the current hero's model on the right stage. Dragging spins it about the Y axis, and
    /// a press released without dragging replays the selected action or face.
    /// </summary>
    private void CreateHero() {
        GameObject hero = null;

        hero = MonoSingleton<EntityManager>.instance.CreateModel(EntityType.HERO, MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt("id"));
        hero.transform.parent = SkinTransform.Find("RightFloor");

        EventListener.Get(SkinTransform.Find("RightFloor/RotateFloor").gameObject).onDown += delegate (GameObject obj) {
            // Cleared on press so only movement within this press counts as a drag.
            m_IsDrag = false;
        };
        EventListener.Get(SkinTransform.Find("RightFloor/RotateFloor").gameObject).onDrag += delegate (Vector2 delta) {
            hero.transform.Rotate(Vector3.up, -delta.x);
            m_IsDrag = true;
        };
        EventListener.Get(SkinTransform.Find("RightFloor/RotateFloor").gameObject).onUp += delegate (GameObject obj) {
            if (!m_IsDrag) {
                if (m_curPage == 0) {
                    DoAction();
                } else if (m_curPage == 1) {
                    ShowFace();
                }
            }
        };
        hero.transform.localEulerAngles = Vector3.zero;
        hero.transform.localPosition = new Vector3(-75, 90, -150);
        hero.transform.localScale = new Vector3(800, 800, 800);
        // Yaw -150° with a small tilt: cos(-150°)×-6 ≈ 5.2 on x and sin(-150°)×-6 = 3 on z; this
        // replaces the zero angles set above.
        hero.transform.localRotation = Quaternion.Euler(new Vector3(Mathf.Cos(-150 * Mathf.Deg2Rad) * -6, -150, Mathf.Sin(-150 * Mathf.Deg2Rad) * -6));
        m_Hero = hero;
    }

    /// <summary>
    /// Pops the selected face sprite over the hero: it scales 0→1 in 1 s, holds for 1 s, scales
    /// back in 1 s and then hides. A running sequence is killed first so a quick reclick restarts
    /// the animation instead of overlapping it.
    /// </summary>
    private void ShowFace() {
        if (m_sequence != null && m_sequence.IsActive()) {
            m_sequence.Kill(false);
        }
        int num = ExpressData.instance.m_csvLines[m_curPage][m_curSelected - 1].m_id;
        Transform face = SkinTransform.Find("RightFloor/Face");
        face.gameObject.SetActive(true);
        face.localScale = Vector3.zero;
        face.GetComponent<Image>().overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite(m_expressRes[m_curPage], num.ToString());
        m_sequence = DOTween.Sequence();
        m_sequence.Append(face.DOScale(1, 1).SetEase(Ease.OutElastic)).AppendInterval(1).Append(face.DOScale(0, 1).SetEase(Ease.InElastic)).AppendCallback(delegate {
            face.gameObject.SetActive(false);
        });
    }

    private void DoAction() {
        // Animation name is "Taunt" plus the selected id; for example, id 3 plays "Taunt3".
        int num = ExpressData.instance.m_csvLines[m_curPage][m_curSelected - 1].m_id;
        m_Hero.GetComponent<Entity>().PlayAni("Taunt" + num);
    }

    /// <summary>
    /// Shows a popup for a newly unlocked id with the current page's banner and atlas. Its button
    /// rebuilds the list so the new status shows, then destroys the popup.
    /// </summary>
    private void ShowExpressionReward(int id) {
        Transform rewardShow = GameObject.Instantiate(MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/UI/Expression/ExpressionGet")).transform;
        MonoSingleton<LayerManager>.instance.SetLayer(rewardShow.gameObject, LayerType.InfoLayer);
        rewardShow.Find("DesBg/Des").GetComponent<Image>().overrideSprite = m_curPage == 0 ?
          MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/expression", "dongzuojiesuo") :
          MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/expression", "biaoqingjiesuo");
        Image look = rewardShow.Find("PropBg/Prop").GetComponent<Image>();
        look.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite(m_expressRes[m_curPage], id.ToString());

        ExpressItem ei = GetIndex(id, m_curPage);
        if (ei != null) {
            rewardShow.Find("PropBg/Text").GetComponent<Text>().text = ei.m_name;
        }
        rewardShow.Find("Button").GetComponent<Button>().onClick.AddListener(delegate () {
            RefreshList();
            GameObject.Destroy(rewardShow.gameObject);
        });
    }

    /// <summary>
    /// Statuses below 2 show the lock label and status 2 the unlocked one. Only status 1 leaves the
    /// button clickable and not grayed.
    /// </summary>
    private void UnLockBtnStatus(ExpressItem ei) {
        string str = ei.m_status < 2 ? StringDefine.Face_Lock : StringDefine.Face_Locked;
        m_UnlockBtn.transform.Find("Text").GetComponent<Text>().text = str;
        m_UnlockBtn.enabled = (ei.m_status == 1);
        Image img = m_UnlockBtn.transform.GetComponent<Image>();
        img.material = (ei.m_status == 1) ? null : new Material(Shader.Find("UI/Mask Gray"));
    }

    /// <summary>
    /// A 6401 reply counts only when its type maps to the page in view (type 2 to page 0, type 1 to
    /// page 1). Its id joins that kind's unlocked set before the popup. A 6403 reply writes or
    /// clears 1-based slot face_pos by opt_type, then redraws the ring.
    /// </summary>
    private void NetCallBack(int nMessageID, byte[] pBuffer, int nSize) {
        switch (nMessageID) {
        case 6401:
            LOGIC_SC_UNLOCK_FACE_RET_PROTO unLockFace = ProtobufHelper.ToProtoBuf<LOGIC_SC_UNLOCK_FACE_RET_PROTO>(pBuffer, nSize);
            if (m_curPage == 2 - unLockFace.face_type) {
                if (m_curPage == 0) {
                    ExpressData.instance.m_dongzuo.Add(unLockFace.face_id);
                } else {
                    ExpressData.instance.m_biaoqing.Add(unLockFace.face_id);
                }
                ShowExpressionReward(unLockFace.face_id);
            }
            break;
        case 6403:
            LOGIC_SC_USE_FACE_RET_PROTO useFace = ProtobufHelper.ToProtoBuf<LOGIC_SC_USE_FACE_RET_PROTO>(pBuffer, nSize);
            if (useFace.opt_type == 1) {
                m_activeIcons[useFace.face_pos - 1] = useFace.face_id;
            } else if (useFace.opt_type == 2) {
                m_activeIcons[useFace.face_pos - 1] = 0;
            }
            SetRound();
            break;
        default:
            break;
        }
    }

    /// <summary>
    /// 1-based index into the current page's sorted data and into m_ButtonList.
    /// </summary>
    private int m_curSelected;
    /// <summary>
    /// 0 actions, 1 faces, 2 ring; -1 until the first tab event.
    /// </summary>
    private int m_curPage;
    /// <summary>
    /// True while the ring lists faces (slots 1–3), false for actions.
    /// </summary>
    private bool m_LeftOrRight;
    private bool m_IsDrag;
    private bool m_IsFirstIn;
    private Transform m_Round;
    private Transform m_Content;
    private Transform m_BarText;
    private GameObject m_Hero;
    private Button m_UnlockBtn;
    /// <summary>
    /// x is the number of filled action slots and y of filled face slots, each 0–3.
    /// </summary>
    private Vector2 m_curFitCount;
    private List<GameObject> m_ButtonList;

    private Image[] m_RedGroup;
    /// <summary>
    /// Six equipped ids from the server, with 0 marking an empty slot.
    /// </summary>
    private List<int> m_activeIcons;
    private string[] m_expressRes;
    private Sequence m_sequence;
}
