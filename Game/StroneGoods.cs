/*
 * StroneGoods is the rune purchase panel. Its child Buttons show the rune ids of a
 * FIGHT_SC_BUY_RUNE_PROTO; a long press shows that rune's tip through StoneList, and a click sends
 * message 15204 with the chosen id and hides the panel. SetData can arrive before Start, so the
 * proto is kept and Start replays it once the buttons are found. TopStrone clones SkillButton3
 * into a hidden button for skill 30, whose fill follows TopStone_Progress broadcasts and which
 * Evolution reveals.
 */
using UnityEngine;
using UnityEngine.UI;

public class StroneGoods : MonoBehaviour
{
    Button[] icons;
    WelvoVo.FIGHT_SC_BUY_RUNE_PROTO proto;
    GameObject dirFlag;
    public StoneList stoneList { get; set; }
    
    private void Start()
    {
        icons = GetComponentsInChildren<Button>();
        dirFlag = transform.Find("Image").gameObject;
        for (int i = 0; i < icons.Length; i++)
        {
            var btn= stoneList.AddLong(icons[i].gameObject);
            btn.onLongPress.AddListener(()=>
            {
                LongPress(btn);
            });
            btn.onClick.AddListener(() =>
            {
                ClickBuy(btn);
            });            
        }
        // The panel starts hidden, and the replay below shows it again if an offer came in early.
        gameObject.SetActive(false);
        if (proto != null)
            SetData(stoneList, proto);
    }
    public void SetData(StoneList stoneList, WelvoVo.FIGHT_SC_BUY_RUNE_PROTO _proto)
    {
        gameObject.SetActive(true);
        // A null dirFlag means Start has not run yet, so the offer is only stored for Start to
        // apply.
        if (dirFlag == null)
        {
            proto = _proto;
            return;
        }
        Vector3 dirFlagPos = dirFlag.transform.localPosition;
        if (stoneList.currentIcon != null)
        {
            // The arrow's x offset and z rotation both follow runeIdx: 0, 1 and 2 give -45, 0 and
            // 45. Without a current icon, proto.index is shifted by 2 instead, so index 1 gives
            // -45.
            dirFlag.transform.localPosition = new Vector3((stoneList.currentIcon.runeIdx - 1) * 45, dirFlagPos.y, dirFlagPos.z);
            dirFlag.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, (stoneList.currentIcon.runeIdx - 1) * 45));
        }
        else
        {
            dirFlag.transform.localPosition = new Vector3((_proto.index - 2) * 45, dirFlagPos.y, dirFlagPos.z);
            dirFlag.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, (_proto.index - 2) * 45));
        }

        proto = _proto;
        if (icons != null)
        {
            for (int i = 0; i < icons.Length; i++)
            {
                // proto.runeid needs at least as many entries as there are buttons.
                int id = proto.runeid[i];
                icons[i].transform.Find("Image").GetComponent<Image>().overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_Strone, id.ToString());
                icons[i].transform.Find("Text").GetComponent<Text>().text = MonoSingleton<CSVHelper>.instance.Get_ID_Data("runeStone", id)["name"] + string.Empty;
            }
            for (int i = 0; i < stoneList.icons.Length; i++)
            {
                // After an offer is shown, every slot refreshes its icon.
                stoneList.icons[i].ShowIcon();
            }
        }
    }



    private void LongPress(LongPressOrClickEventTrigger btn)
    {
        // The part of the button name after the first '_' is read as a 1-based index into runeid;
        // for example, a name ending "_2" picks runeid[1].
        var strArr = ((Object)btn).name.Split('_');
        var id = proto.runeid[int.Parse(strArr[1]) - 1];
        stoneList.LongPress(btn, id, string.Empty);
    }

    //点击购买
    private void ClickBuy(LongPressOrClickEventTrigger btn)
    {
        // Both StoneList flags are cleared before the choice is sent and the panel hides.
        stoneList.isItemDisable = false;
        stoneList.isGoods = false;
        var strArr = btn.name.Split('_');
        var castProto = new WelvoVo.FIGHT_CS_SELECT_RUNE_PROTO();
        castProto.runeid = proto.runeid[int.Parse(strArr[1]) - 1];
        MonoSingleton<NetworkManager>.instance.SendMsg(15204, castProto);
        gameObject.SetActive(false);
        stoneList.ShowTopStrone(true);
    }

}

public class TopStrone : MonoBehaviour
{
    StoneList stoneList;
    GameObject topBtn;
    Image proImg;
    GameObject superSkillIcon;
    public void Init(StoneList _stoneList)
    {
        stoneList = _stoneList;
        // SkillButton3 must exist under ControlCanvas; the clone becomes its sibling and is
        // renamed for skill 30.
        var skillBtn3 = GameObject.Find("ControlCanvas/ActiveSkillIcons/SkillButton3");
        topBtn = Instantiate(skillBtn3);
        topBtn.name = "SkillButton" + 30;
        topBtn.transform.SetParent(skillBtn3.transform.parent);
        superSkillIcon = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/Effect/2D/SuperSkillIcon", false, null);
        superSkillIcon.transform.SetParent(topBtn.transform);
        superSkillIcon.transform.localScale = new Vector3(150, 150, 150);
        superSkillIcon.transform.localPosition = new Vector3(0, 0, 10);
        superSkillIcon.transform.SetAsFirstSibling();
        // Listed first among its siblings with sorting order -1, the effect renders behind the
        // button's own graphics.
        superSkillIcon.GetComponent<Renderer>().sortingOrder = -1;
        superSkillIcon.SetActive(false);

        var topbtnRect = ((RectTransform)topBtn.transform);
        topbtnRect.anchorMin = new Vector2(1, 0);
        topbtnRect.anchorMax = new Vector2(1, 0);
        topbtnRect.pivot = new Vector2(1, 0);
        // Anchored and pivoted at the parent's bottom-right corner, then placed at (-470, 229)
        // from it.
        stoneList.SetPos(topBtn, new Vector3(-470, 229, 0), Vector3.one);
        var topSkillImg = topBtn.transform.Find("SkillIcon3").GetComponent<Image>();
        topSkillImg.gameObject.name = "SkillIcon" + 30;
        topSkillImg.transform.Find("Name").GetComponent<Text>().text = string.Empty;
        var skillJoy = topBtn.GetComponent<ETCSkillJoystick>();
        skillJoy.SkillId = 30;
        // This path works only because the icon child was renamed to "SkillIcon30" above.
        proImg = topBtn.transform.Find("SkillIcon30/SkillIconSlider").GetComponent<Image>();
        proImg.gameObject.SetActive(true);
        proImg.fillAmount = 0;

        topBtn.gameObject.SetActive(false);
        // Skill_InitEnd is broadcast only after the cloned button is fully set up.
        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Skill_InitEnd);
        BroadCastIDEnum[] argsCast = { BroadCastIDEnum.TopStone_Progress };
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(argsCast, BroadCastEventCallBack);
    }

    void BroadCastEventCallBack(BroadCastIDEnum eventID, params object[] args)
    {
        if (eventID == BroadCastIDEnum.TopStone_Progress)
        {
            // args[0] must be a boxed float. The fill runs from 0 to 1, and the effect shows once
            // the value reaches 1.
            var per = (float)args[0];
            proImg.fillAmount = per;
            superSkillIcon.SetActive(per >= 1f);
        }
    }

    public void Evolution()
    {
        topBtn.gameObject.SetActive(true);
    }
}
