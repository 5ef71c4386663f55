/*
 * Builds the in-fight rune interface under this object: the buff-choice panel (RuneGoods), the
 * combined-rune skill button (TopRune) and the shared rune tooltip. Awake wires all of it. Server
 * FIGHT_SC_CHOOSE_LEVEL_BUFF messages go through NetEvent into RuneGoods.SetData. Rune_UpData
 * broadcasts, which StoneGameData.SetData raises, go to TopRune.SetData. AddLong and LongPress are
 * shared by the other classes: LongPress fills and places GameManager's SkillTips, and the
 * pointer-up handler added by AddLong hides it again.
 */
using UnityEngine;
using System.Collections;
using WelvoVo;
using System;
using UnityEngine.UI;

public class RuneList : MonoBehaviour
{
    TopRune topRune;
    public RuneGoods runeGoods;


    public bool isItemDisable { get; set; }

    void Awake()
    {
        gameObject.name = "RuneList";
        transform.localEulerAngles = Vector3.zero;
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
        // The object is stretched to fill its parent: anchors at 0 and 1 with zero offsets.
        RectTransform rsTra = gameObject.AddComponent<RectTransform>();

        rsTra.offsetMin = Vector2.zero;
        rsTra.offsetMax = Vector2.zero;

        rsTra.anchorMin = Vector2.zero;
        rsTra.anchorMax = Vector2.one;

        // The RuneGoods component is added here rather than being on the prefab. Because of that,
        // its runeList link is set right after, before its Start runs and uses it.
        GameObject _runeBuyObj = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/Parts/RuneGoods", false, transform);

        _runeBuyObj.transform.Find("Image").gameObject.SetActive(false);

        _runeBuyObj.transform.Find("Text").gameObject.SetActive(true);

        _runeBuyObj.transform.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(500, 445, 0);
        runeGoods = _runeBuyObj.AddComponent<RuneGoods>();
        runeGoods.runeList = this;

        // Hides the passive skill buttons while this interface is up, if they exist in the scene.
        GameObject _skillBut = GameObject.Find("ControlCanvas/PassiveSkillBtns");

        if (_skillBut != null)
        {
            _skillBut.SetActive(false);
        }

        // TopRune.Init clones a scene button and needs this RuneList for AddLong, LongPress and
        // SetPos.
        topRune = this.gameObject.AddComponent<TopRune>();
        topRune.Init(this);

        int[] msgType = new int[]
        {
                (int)Net_Event.FIGHT_SC_CHOOSE_LEVEL_BUFF,
        };

        // NetEvent handles only the single id registered here.
        MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(msgType, NetEvent);

        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.Rune_UpData, (eventID, args) => {

            // args[0] must be a FIGHT_SC_RUNE_UPDATE_PROTO; StoneGameData.SetData passes exactly
            // that.
            topRune.SetData((FIGHT_SC_RUNE_UPDATE_PROTO)args[0]);
        });
    }

    IEnumerator Start()
    {
        // Waits frame by frame until the hero and then its audio manager exist; the coroutine ends
        // after the second wait.
        yield return new WaitUntil(() => MonoSingleton<HeroManager>.instance.m_heroWC != null);
        yield return new WaitUntil(() => MonoSingleton<HeroManager>.instance.m_heroWC.audioManager != null);
    }

    public LongPressOrClickEventTrigger AddLong(GameObject obj)
    {
        LongPressOrClickEventTrigger btn = obj.AddComponent<LongPressOrClickEventTrigger>();
        // Releasing the pointer hides the shared tooltip, which closes whatever LongPress opened.
        EventListener.Get(btn.gameObject).onUp += delegate (GameObject go) {

            GameManager.instance.SkillTips.gameObject.SetActive(false);
        };
        return btn;
    }
    /// <summary>
    /// The tooltip shows runeid's row from runeStone. compounds is a '_'-separated list of further
    /// runeStone ids whose names and descriptions are added as extra lines.
    /// </summary>
    public void LongPress(LongPressOrClickEventTrigger btn, int runeid, string compounds = "")
    {
        CSVLine line = MonoSingleton<CSVHelper>.instance.Get_ID_Data("runeStone", runeid);
        GameManager.instance.SkillTips.gameObject.SetActive(true);
        string str_compounds = compounds;
        string desc = string.Empty;
        if (!string.IsNullOrEmpty(str_compounds))
        {
            desc = string.Empty;

            // For example, "3_7" gives two lines, one each for rows 3 and 7. Ids with no row are
            // skipped, and a part that is not a number makes int.Parse throw.
            string[] split = str_compounds.Split('_');
            for (int i = 0; i < split.Length; i++)
            {
                CSVLine line_t = MonoSingleton<CSVHelper>.instance.Get_ID_Data("runeStone", int.Parse(split[i]));
                if (line_t != null)
                {
                    desc += "<color=yellow>" + line_t["name"] + ":</color><color=green>" + line_t["desc"] + "</color>\n";
                }
            }
            desc += string.Empty;
        }
        GameManager.instance.SkillTips.setRuneData(line, desc);
        Vector3 pos = btn.transform.position;
        // Puts the tooltip at the pressed button's world position and resets its scale.
        GameManager.instance.SkillTips.transform.position = pos;
        GameManager.instance.SkillTips.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// The position is written twice: first as localPosition, then as anchoredPosition relative to
    /// the anchors. The second write decides x and y, so TopRune's (-65, 450) with anchors (1,0)
    /// lands 65 left of the right edge and 450 above the bottom.
    /// </summary>
    public void SetPos(GameObject obj, Vector3 pos, Vector3 scale)
    {
        obj.transform.localEulerAngles = Vector3.zero;
        obj.transform.localScale = Vector3.one;
        obj.transform.localScale = scale;
        obj.transform.localPosition = pos;
        obj.GetComponent<RectTransform>().anchoredPosition = new Vector2(pos.x, pos.y);
    }

    void NetEvent(int nMessageID, byte[] pBuffer, int nSize)
    {
        switch (nMessageID)
        {
            case (int)Net_Event.FIGHT_SC_CHOOSE_LEVEL_BUFF:
                {
                    // Turns the raw bytes into the buff-choice proto and hands it to RuneGoods,
                    // which shows the panel.
                    FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO data = ProtobufHelper.ToProtoBuf<FIGHT_SC_CHOOSE_LEVEL_BUFF_PROTO>(pBuffer, nSize);
                    runeGoods.SetData(data);
                }
                break;
        }
    }
}
