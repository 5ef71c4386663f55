/*
 * Shows one weapon's details, its upgrade piece progress and a hero preview holding that weapon,
 * and sends an upgrade request. The weapon's CSVLine arrives as the first page argument after the
 * base skin load. Once the skin is ready, the widgets are found, the player-update broadcast and
 * the upgrade reply are registered, and the panel and model are filled. curItem supplies the id,
 * level, attack, effect and piece fields, while the equipment and skill tables give the name,
 * description and cooldown. Clicking the model plays an animation chosen by weapon id.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using WelvoVo;

public class WeaponInfoUI : SceneBase {

    private Image weaponIcon;
    private Text weaponName, weaponCD, weaponDes, weaponATK, weaponUp;
    private Text effectName, effectDes, effectUp;
    private Text goldNum,diamondNum;
    private Text levelText;
    private Slider pieceSlider;
    private Text sliderText;
    private Button upBtn;
    private Transform roleArea;
    private GameObject roleObj;

    /// <summary>
    /// Row with the weapon's id, level, attack, effect and piece fields; read by every refresh and
    /// by the upgrade request.
    /// </summary>
    public CSVLine curItem;

    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/UI/Weapon/WeaponInfo");

        yield return base.OnInitSkin();

        // If pageArgs[0] is not a CSVLine, the as cast leaves curItem null.
        curItem = pageArgs[0] as CSVLine; 
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        // Initialize must run first, because RefreshUIInfo writes into the widgets it finds.
        Initialize();
        RefreshUIInfo();
    }

    protected override void OnClick(GameObject click)
    {
        switch (click.name)
        {
            case "CloseBtn":
                MonoSingleton<WindowManager>.instance.SwitchUI(WindowType.WeaponMainUI, new object[0]);
                break;
            case "UpButton":
                {
                    LOGIC_CS_WEAPON_UP_PROTO proto = new LOGIC_CS_WEAPON_UP_PROTO();
                    // The request carries only the weapon id; the reply is handled in NetBackcall.
                    proto.weapon_id = (int)curItem["weapon_id"];
                    MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.LOGIC_CS_WEAPON_UP, proto);
                    break;
                }
         }
    }

    private void Initialize()
    {
        weaponIcon = SkinTransform.Find("Content/Up/Frame/Icon").GetComponent<Image>();
        weaponName = SkinTransform.Find("Content/Up/Name").GetComponent<Text>();
        weaponCD = SkinTransform.Find("Content/Up/CD").GetComponent<Text>();
        weaponDes = SkinTransform.Find("Content/Up/Des").GetComponent<Text>();
        weaponATK = SkinTransform.Find("Content/Up/CurATK").GetComponent<Text>();
        weaponUp = SkinTransform.Find("Content/Up/UpATK").GetComponent<Text>();

        effectName = SkinTransform.Find("Content/Down/Name").GetComponent<Text>();
        effectDes = SkinTransform.Find("Content/Down/Des").GetComponent<Text>();
        effectUp = SkinTransform.Find("Content/Down/UpEffect").GetComponent<Text>();

        goldNum = SkinTransform.Find("Coin/Text").GetComponent<Text>();
        diamondNum = SkinTransform.Find("Diamond/Text").GetComponent<Text>();
        levelText = SkinTransform.Find("Right/Frame/Level").GetComponent<Text>();

        pieceSlider = SkinTransform.Find("Right/Slider").GetComponent<Slider>();
        sliderText = SkinTransform.Find("Right/Slider/Text").GetComponent<Text>();
        upBtn = SkinTransform.Find("Right/UpButton").GetComponent<Button>();

        roleArea = SkinTransform.Find("Right/RotateArea");

        // The drag handler reads roleObj when it fires; roleObj is set afterwards in
        // RefreshUIInfo.
        EventListener.Get(roleArea.gameObject).onDrag += (delta) => { roleObj.transform.Rotate(Vector3.up, -delta.x); };
        EventListener.Get(roleArea.gameObject).onClick += ClickRoleObj; 

        // Money text is refreshed on each Player_Update broadcast.
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.Player_Update, RefreshCoinNumber);

        int[] recvMsgArray = new int[]
        {            
            (int)Net_Event.LOGIC_SC_WEAPON_UP_RET,
        };
        SetNetRec(recvMsgArray);
    }

    private void ClickRoleObj(GameObject go)
    {
        Entity entity = roleObj.GetComponent<Entity>();

        // The weapon id, as a string, picks the animation. Ids 22 and 23 alternate between a loop
        // and Idle on each click, and ids not listed play nothing.
        switch (curItem["weapon_id"].ToString())
        {
            case "19":
                entity.PlayAni("DiShuChui");
                break;
            case "20":
                entity.PlayAni("ShenSuoQuanTou");
                break;
            case "21":
                entity.PlayAni("PingDiGuo");
                break;
            case "22":
                if (entity.IsPlayingAni("LiuLiuQiuLoop")) {
                    entity.PlayAni("Idle");
                }
                else
                {
                    entity.PlayAni("LiuLiuQiuLoop");
                }
                break;
            case "23":
                if (entity.IsPlayingAni("XiangBaBangLoop"))
                {
                    entity.PlayAni("Idle");
                }
                else
                {
                    entity.PlayAni("XiangBaBangLoop");
                }
                break;
            case "24":
                entity.PlayAni("Throw");
                break;
            case "25":
                entity.PlayAni("Throw");
                break;
            case "26":
                entity.PlayAni("Throw");
                break;
            case "27":
                entity.PlayAni("ShenSuoQuanTou");
                break;
            case "28":
                entity.PlayAni("MaoZi");
                break;
        }
    }

    protected override void NetBackcall(int nMessageID, byte[] pBuffer, int nSize)
    {
        switch (nMessageID)
        {
            case (int)Net_Event.LOGIC_SC_WEAPON_UP_RET:
                {
                    // The reply only opens the level-up panel; nothing on this page is redrawn
                    // from it.
                    MonoSingleton<PanelManager>.instance.ShowPanel(PanelType.WeaponLevelUp, new object[0]);                
                }
                break;
        }     
    }

    /// <summary>
    /// 刷新金币数量
    /// </summary>
    /// <param name="eventID"></param>
    /// <param name="args"></param>
    private void RefreshCoinNumber(BroadCastIDEnum eventID, params object[] args)
    {
        // The diamond count is always shown as 0.
        if (eventID == BroadCastIDEnum.Player_Update)
        {
            goldNum.text = UserData.instance.money.ToString();
            diamondNum.text = "0";
        }
    }

    /// <summary>
    /// 刷新显示
    /// </summary>
    private void RefreshUIInfo()
    {
        UpdateNoModel();

        //金币
        goldNum.text = UserData.instance.money.ToString();
        diamondNum.text = "0";

        //加载角色模型
        roleObj = MonoSingleton<EntityManager>.instance.CreateModel(EntityType.HERO, MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt(((int)EntityProp.ROLE_MODEL).ToString()), 0);
        // The model is built from the player's hero model id and then given this weapon as its
        // main weapon, so the preview holds the weapon being viewed.
        roleObj.GetComponent<Entity>().EntityDataHandler(((int)EntityProp.ROLE_MAIN_WEAPON_ID).ToString(), curItem["weapon_id"]);
        roleObj.transform.SetParent(roleArea);
        // Same fixed pose as the skin page's preview: offset, half turn about Y, 700x scale.
        roleObj.transform.localPosition = new Vector3(-9, -209, -300);
        roleObj.transform.localRotation = Quaternion.Euler(0, 180, 0);
        roleObj.transform.localScale = new Vector3(700, 700, 700);
    }

    /// <summary>
    /// 刷新武器信息
    /// </summary>
    public void UpdateNoModel()
    {
        // Fills the icon, texts and piece slider from curItem and the equipment and skill tables,
        // without touching the model.
        CSVLine weaponData = MonoSingleton<CSVHelper>.instance.Get_ID_Data("equipment", (int)curItem["weapon_id"]);

        string activiNum = weaponData["activeSkill"].ToString();
        int skilID = 0;
        // activeSkill holds one skill id, or ids joined by ';' and indexed by level. With
        // 101;102;103 and lv 2, index 1 gives 102.
        if (activiNum.IndexOf(";") != -1)
        {
            string[] activeIds = activiNum.Split(';');
            skilID = int.Parse(activeIds[(int)curItem["lv"] - 1]);
        }
        else
        {
            skilID = int.Parse(activiNum);
        }
        CSVLine skillData = MonoSingleton<CSVHelper>.instance.Get_ID_Data("skill", skilID);

        // Skill ids 381 to 395 show the no-cooldown text. Others show coldTime / 1000 with one
        // decimal, so 2500 shows 2.5 before the seconds label.
        if (skilID >= 381 && skilID <= 395)
        {
            weaponCD.text = StringDefine.WeaponCD + StringDefine.WeaponNoCD;
        }
        else
        {
            weaponCD.text = StringDefine.WeaponCD + ((int)skillData["coldTime"] / 1000f).ToString("F1") + StringDefine.Second;
        }

        weaponIcon.overrideSprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/Weapon/" + curItem["weapon_id"].ToString(), false);
        weaponIcon.SetNativeSize();

        //Name
        weaponName.text = weaponData["name"].ToString();

        //Des
        weaponDes.text = weaponData["desc"].ToString();

        //Level up
        weaponATK.text = StringDefine.WeaponATK + "<color=#5DFF8B>" + curItem["att"].ToString() + "</color>";
        weaponUp.text = StringDefine.WeaponUp + "<color=#5DFF8B>" + curItem["attdesc"].ToString() + "</color>";

        //词条
        if (string.IsNullOrEmpty(curItem["effname"].ToString()))
        {
            effectName.text = StringDefine.WeaponNoEffect;
            effectDes.text = string.Empty;
            effectUp.text = string.Empty;
        }
        else
        {
            effectName.text = curItem["effname"].ToString();
            effectDes.text = curItem["effect"].ToString();
            effectUp.text = StringDefine.WeaponUp + "<color=#5DFF8B>" + curItem["effdesc"].ToString() + "</color>";
        }

        //几级
        levelText.text = "Lv." + curItem["lv"].ToString();

        //升级所需材料数
        float pieceNum = BagData.instance.GetNum((int)curItem["prop"]);
        float pieceMax = 0;
        // A missing or empty num counts as 0.
        if (curItem["num"] != null && !string.IsNullOrEmpty(curItem["num"].ToString()))
            pieceMax = (int)curItem["num"];

        // With no piece need, the upgrade button and slider hide, and the Text under the slider's
        // parent shows instead. Otherwise 4 of 5 pieces gives 0.8 and 4/5, clamped to 1 once
        // pieces exceed the need.
        if (pieceMax == 0)
        {
            pieceSlider.value = 1;
            upBtn.gameObject.Hide();
            pieceSlider.gameObject.Hide();
            pieceSlider.transform.parent.Find("Text").Show();
        }
        else
        {
            pieceSlider.value = pieceNum / pieceMax > 1 ? 1 : pieceNum / pieceMax;
            sliderText.text = (int)pieceNum + "/" + (int)pieceMax;
        }
    }

}
