/*
 * Talent screen with a left column of three slots (one main, two assist), a right scrolling grid
 * of talents of the selected type, and a popup for the highlighted talent. After the skin loads,
 * it reads the talent CSV table, sets up the popup and the three-column list, requests the
 * player's talents and draws the slots as empty. Each LOGIC_SC_TALENT_UPDATE reply is kept in
 * netdata, which fills the slots and backs IsHave. The select button sends an activation request
 * for the highlighted talent into the slot remembered in clickIdx.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic; using System.Linq; using WelvoVo;
using UnityEngine.UI;

public class TalentPanel : SceneBase
{
    /// <summary>
    /// Slot buttons keyed by object name: SkillBtn_0 for main, SkillBtn_1 and SkillBtn_2 for
    /// assist.
    /// </summary>
    private Dictionary<string, Button> skilBtns;

    private TalentTips tipsObj;

    public DynamicInfinityListRenderer DI;

    private TalentItem currentItem;

    /// <summary>
    /// Talent table rows keyed by id as text, used to look up slot names.
    /// </summary>
    private Dictionary<string, CSVLine> talentData;

    private enum TalentType
    {
        /// <summary>
        /// Values match the type column of the talent table.
        /// </summary>
        Main = 1,
        Assist = 2
    }

    //后台推送消息
    private LOGIC_SC_TALENT_UPDATE_PROTO netdata;

    //当前点击的是主天赋还是附属天赋
    private int clickIdx;

    protected override void NetBackcall(int nMessageID, byte[] pBuffer, int nSize)
    {
        switch (nMessageID)
        {
            case (int)Net_Event.LOGIC_SC_TALENT_UPDATE:

                netdata= ProtobufHelper.ToProtoBuf<LOGIC_SC_TALENT_UPDATE_PROTO>(pBuffer, nSize);
                // A zero ID leaves that slot's current display unchanged rather than clearing it.
                if(netdata.mainTalent!=0)
                {
                    SetLeftSkill(skilBtns["SkillBtn_0"].gameObject, netdata.mainTalent);
                }
                if(netdata.subTalent1!=0)
                {
                    SetLeftSkill(skilBtns["SkillBtn_1"].gameObject, netdata.subTalent1);
                }
                if (netdata.subTalent2 != 0)
                {
                    SetLeftSkill(skilBtns["SkillBtn_2"].gameObject, netdata.subTalent2);
                }
                
                break;


        }
    }



    protected override IEnumerator OnInitSkin()
    {
        titleName = StringDefine.Title_Talent;
        isShowMoney = true;
        SetMainSkinPath("Prefabs/Panel/TalentPanel");
        // The update message is registered only after the base skin setup has finished.
        yield return base.OnInitSkin();

        SetNetRec(new int[] { (int)Net_Event.LOGIC_SC_TALENT_UPDATE });
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();

        talentData = CSVHelper.instance.SelectFrom("talent").GetData();

        tipsObj = SkinTransform.Find("Tips").gameObject.AddComponent<TalentTips>();
        tipsObj.panel = this;
        tipsObj.gameObject.SetActive(false);

        // A press anywhere on the panel hides the popup and the highlighted cell's selection flag.
        EventListener.Get(SkinTransform.gameObject).onDown += t=>
        {
            if(tipsObj!=null)
            {
                tipsObj.gameObject.SetActive(false);
            }
            if(currentItem!=null)
            {
               currentItem.ShowFrame=false;
            }
        };

        DI = SkinTransform.Find("ScrollBg/Scroll View/List").GetComponent<DynamicInfinityListRenderer>();

        DI.ColumnCount = 3;
        // Picking a cell clears the previous cell's flag, marks the new one and moves the popup
        // next to it.
        DI.InitRendererList<TalentItem>((item) =>
            {
                if (currentItem != null)
                {
                    currentItem.ShowFrame = false;
                }
                currentItem = (TalentItem)item;
                currentItem.ShowFrame = true;
                tipsObj.SetData(currentItem);
            }
            );


        //request all talent data

        LOGIC_CS_REQUEST_TALENT_PROTO reqT = new LOGIC_CS_REQUEST_TALENT_PROTO();
     // The reply arrives as LOGIC_SC_TALENT_UPDATE and is handled in NetBackcall.
     MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.LOGIC_CS_REQUEST_TALENT, reqT);

        InitLeftData();


        
    }

    private void InitLeftData()
    {
        //left
        skilBtns = new Dictionary<string, Button>();
        Button[] tempBtns = SkinTransform.Find("Left").GetComponentsInChildren<Button>();
        foreach (Button button in tempBtns)
        {
            string[] tempName = button.name.Split('_');
            int index = int.Parse(tempName[1]);
            // Every slot starts as empty; filled slots are drawn when the server update arrives.
            SetLeftSkill(button.gameObject);

            skilBtns.Add(button.name, button);
        }

        // Selects SkillBtn_0 in the group, so the panel opens on the main slot with main talents
        // listed.
        CommonTools.SetGroupButton(skilBtns, "SkillBtn_0", typeCall);

        SetRightData(TalentType.Main);
        clickIdx = 0;

    }

    private void typeCall(Transform _tf,bool _b)
    {
        // Hides ActivityFlag when _b is true and shows it when _b is false.
        _tf.Find("ActivityFlag").gameObject.SetActive(!_b);
    }

    private void SetRightData(TalentType _type)
    {

        if(tipsObj != null)
        {
            tipsObj.gameObject.SetActive(false);
        }

        if(currentItem!=null)
        {
            currentItem.ShowFrame = false;
        }

        // Rows whose type column equals the enum value: 1 for main, 2 for assist.
        List<CSVLine> sortTemp = MonoSingleton<CSVHelper>.instance.GetList("talent", "type", (int)_type);



        //sort the data for order id
        sortTemp = sortTemp.OrderBy(o => o["id"]).OrderBy(o => o["unlockLevel"]).ToList();
        DI.SetData(sortTemp);
        DI.RefreshData();
    }

    /// <summary>
    /// True when the ID is in any of the three slots of the last server update; false before any
    /// update has arrived.
    /// </summary>
    public bool IsHave(int _id)
    {
        if(netdata==null)
        {
            return false;
        }

        if(netdata.mainTalent==_id || netdata.subTalent1==_id ||netdata.subTalent2==_id)
        {
            return true;
        }

        return false;

    }

    //激活天赋1，2，3
    private void ActivitySkill(int idx)
    {
        //如果点主技能激活又不是在主技能选项上，return 
        if (clickIdx == 0 && idx != 0)
        {
            return;
        }

        //如果是激活副技能
        int _id = (int)currentItem.GetData<CSVLine>()["id"];

        // A talent already placed in any slot is not sent again.
        if(IsHave(_id))
        {
            return;
        }

        //idx =3，idx只能是1或者2
        if (idx == 1 && netdata.subTalent1!=0 && netdata.subTalent2==0)
        {
            // Slot 1 is taken and slot 2 is free, so the request moves to slot 2; the branch below
            // does the reverse.
            idx = 2;
        }
        else if (idx == 2 && netdata.subTalent1==0 && netdata.subTalent2!=0)
        {
            idx = 1;
        }
        //不保护权限直接发，猜服务器会保护
     


        //激活对应技能
        LOGIC_CS_ACTIVE_TALENT_PROTO actT = new LOGIC_CS_ACTIVE_TALENT_PROTO();

        // Local slots 0, 1, 2 are sent as index 1, 2, 3.
        actT.index = idx+1;
        actT.talentID = _id;

        MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.LOGIC_CS_ACTIVE_TALENT, actT);
        
    }


    /// <summary>
    /// Draws one slot: skillId 0 shows the empty state with the Text flag visible and a Main or
    /// Assist label chosen by whether the name suffix is 0; any other id loads its icon from the
    /// talent atlas and its name from talentData.
    /// </summary>
    private void SetLeftSkill(GameObject obj, int skillId=0)
    {
        Image skillImg = obj.transform.Find("Icon").GetComponent<Image>();

        Transform flagObj = obj.transform.Find("Text");
        bool isActivity = (skillId != 0);

        string[] name = obj.name.Split('_');
        Text nameText = obj.transform.parent.Find("NameText").GetComponent<Text>();

        if(isActivity)
        {
            skillImg.overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Icon_Talent, skillId.ToString());
            // NameText sits on the slot's parent, not on the button; talentData is keyed by the id
            // as text, e.g. 105 looks up "105".
            nameText.text =talentData[skillId + ""]["name"]+"";
            flagObj.gameObject.SetActive(false);
        }
        else
        {
            nameText.text = (int.Parse(name[1]) == 0 ? StringDefine.Talent_Main : StringDefine.Talent_Assist);
            flagObj.gameObject.SetActive(true);
        }
    }


    protected override void OnClick(GameObject click)
    {
        base.OnClick(click);

        string[] name = click.name.Split('_');

        // Buttons are dispatched on the part of the name before the first underscore.
        switch(name[0])
        {
            case "SkillBtn":
                clickIdx = int.Parse(name[1]);
                // Slot 0 lists main talents and slots 1 and 2 list assist talents; clickIdx keeps
                // the slot for SelectBtn.
                SetRightData(name[1].Equals("0") ? TalentType.Main : TalentType.Assist);
                CommonTools.SetGroupButton(skilBtns, "SkillBtn_" + name[1], typeCall);
                break;
            case "CloseBtn":
                MonoSingleton<WindowManager>.instance.CloseCurrent();
                break;
            case "SelectBtn":

                // Sends the highlighted talent for the remembered slot, then hides the popup.
                ActivitySkill(clickIdx);
                if (tipsObj != null)
                {
                    tipsObj.gameObject.SetActive(false);
                }
               //激活技能
                break;
        }
    }


    /// <summary>
    /// One cell of the talent grid: shows the icon, the name or unlock level, a lock image and a
    /// main or assist frame, and reports clicks through OnSelectHandler.
    /// </summary>
    class TalentItem : DynamicInfinityItem
    {
        private CSVLine data;
        private Text nameText;
        private Image iconImg;
        private Image selectImg;
        private Image lockImg;
        private Button selfBtn;

        private GameObject[] frames;

        /// <summary>
        /// Child objects are found once here; a click on the Bg button passes this cell to
        /// OnSelectHandler.
        /// </summary>
        protected virtual void Awake()
        {
            frames = new GameObject[2];
            frames[0] = transform.Find("IconFrame_1").gameObject;
            frames[1] = transform.Find("IconFrame_2").gameObject;
            selfBtn = transform.Find("Bg").gameObject.GetComponent<Button>();

            selfBtn.onClick.AddListener(() =>
            {
                OnSelectHandler(this);
            });

            nameText = transform.Find("NameText").GetComponent<Text>();
            iconImg = transform.Find("Icon").GetComponent<Image>();
            selectImg = transform.Find("SelectFlag").GetComponent<Image>();
            lockImg = transform.Find("LockImage").GetComponent<Image>();
        }

        /// <summary>
        /// Write-only: toggles the SelectFlag image that marks the highlighted cell.
        /// </summary>
        public bool ShowFrame
        {
            set
            {
                 selectImg.gameObject.SetActive(value); 
            }
        }

        public override void SetData(object _data)
        {
            base.SetData(_data);

            data = (CSVLine)_data;

            // Shows the talent as unlocked when the hero's level (ROLE_LEVEL) is at least the
            // unlock level.
            int level = int.Parse(data["unlockLevel"].ToString()); ;
            //单位等级是
            int level2 = MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt((int)EntityProp.ROLE_LEVEL + "");
            bool isUnLock = level2 >= level;
            lockImg.gameObject.SetActive(!isUnLock);
            nameText.color = isUnLock ? new Color(189/255f, 8.48f, 240/255f, 1) : new Color(243/255f, 101 / 255f, 99 / 255f, 1);

            // A locked cell shows its unlock level followed by StringDefine.LockLevel instead of
            // its name.
            nameText.text = isUnLock ? data["name"].ToString() : data["unlockLevel"] + StringDefine.LockLevel;
            iconImg.overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Icon_Talent, data["id"].ToString());


            // Type 1 shows IconFrame_1; any other type shows IconFrame_2.
            bool isMain = int.Parse(data["type"].ToString())==1;

            frames[0].SetActive(isMain);
            frames[1].SetActive(!isMain);

        }

        /// <summary>
        /// Position index of this cell in the grid, used by the popup to choose a side.
        /// </summary>
        public int GetIndex()
        {
            return mDRect.Index;
        }


    }

    /// <summary>
    /// 天赋的悬浮框
    /// </summary>
    class TalentTips : MonoBehaviour
    {

        private Camera UIcamera;

        public TalentPanel panel;

        private CSVLine data;

        private RectTransform rect;

        private Text flagText;

        private Button selectBtn;

        private Image IconImg;

        private Text Desc;

        private Text Name;

        private GameObject lockObj;

        private Material grayMaterial;

        private GameObject[] frames;
        private Text lockText;
        /// <summary>
        /// Caches the child objects, builds the gray material from the Color/Gray Colored shader
        /// and finds the Camera on the CanvasCamera object; both must exist when the popup first
        /// wakes.
        /// </summary>
        void Awake()
        {
            frames = new GameObject[2];
            frames[0] = transform.Find("Frame_1").gameObject;
            frames[1] = transform.Find("Frame_2").gameObject;

            rect = this.GetComponent<RectTransform>();

            grayMaterial = new Material(Shader.Find("Color/Gray Colored"));

            UIcamera = GameObject.Find("CanvasCamera").GetComponent<Camera>();

            flagText = transform.Find("Flag").GetComponent<Text>();
            selectBtn = transform.Find("SelectBtn").GetComponent<Button>();
            IconImg = transform.Find("Icon").GetComponent<Image>();
            Desc = transform.Find("Desc").GetComponent<Text>();
            Name = transform.Find("Name").GetComponent<Text>();
            lockObj= transform.Find("Icon_lock").gameObject;

            lockText = transform.Find("LockText").GetComponent<Text>();
        }

        public void SetData(TalentItem _item)
        {
            data =(CSVLine) _item.GetData();
            this.gameObject.SetActive(true);


              bool isMain = int.Parse(data["type"].ToString()) == 1;

              frames[0].SetActive(isMain);
              frames[1].SetActive(!isMain);


            //根据格子子索引强制横坐标的偏移位置
            Vector2 _pos;
            // Converts the cell's world position to screen space with the UI camera, then to local
            // coordinates of the panel.
            Vector3 sp = UIcamera.WorldToScreenPoint(_item.transform.position);
            bool isRect = RectTransformUtility.ScreenPointToLocalPointInRectangle(panel.transform as RectTransform, sp,UIcamera, out _pos);

            // With three columns, (index+1)%3 is 0 only for the right column (index 2, 5, 8 and so
            // on), so the popup sits 175 units left of those cells and 175 units right of the
            // others; its y position is kept.
            this.rect.anchoredPosition = new Vector2(_pos.x + (((_item.GetIndex()+1) % 3) == 0 ? -175 : 175), rect.anchoredPosition.y);

            flagText.text = (int)data["type"] == 1 ? StringDefine.Talent_Main : StringDefine.Talent_Assist;
            IconImg.overrideSprite = ResourceManager.instance.m_atlasToos.Load(AtlasType.Icon_Talent, data["id"].ToString());
            Desc.text = data["desc"] + "";
            Name.text = data["name"] + "";

            int level = int.Parse(data["unlockLevel"].ToString());
            //单位等级是
            int level2 = MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt((int)EntityProp.ROLE_LEVEL + "");
            bool isUnLock = level2 >= level;
            // The select button is shown only when the hero's ROLE_LEVEL reaches unlockLevel; at
            // level 10 against unlockLevel 12, the lock icon and lock text appear instead.
            selectBtn.gameObject.SetActive(isUnLock);
            lockObj.SetActive(!isUnLock);
            lockText.gameObject.SetActive(!isUnLock);

            if(isUnLock)
            {
                // A talent already in a slot gets a disabled button, the NoActivity text and the
                // gray material; otherwise the button gets the Activity text and its material is
                // reset to null.
                bool isActivity = panel.IsHave((int)data["id"]);
                
                Text selectText = selectBtn.transform.Find("Text").GetComponent<Text>();
                selectBtn.enabled = !isActivity;
                selectText.text = isActivity ? StringDefine.NoActivity : StringDefine.Activity;
                selectBtn.GetComponent<Image>().GetComponent<Image>().material = isActivity ? grayMaterial : null;
            }
            else
            {
                lockText.text = data["unlockLevel"] + StringDefine.LockLevel;
            }
            
        }


    }

}
