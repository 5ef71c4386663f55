/*
 * Shows the live in-match score ranking. In Awake the panel registers a handler for network
 * message 15106 and a callback for GameStatus broadcasts. Each 15106 payload is parsed as
 * FIGHT2_SC_SCORE_PROTO and drawn into rows cloned from a hidden scoreGroup template. Each row
 * gets the rank, the player name, the score, a highlight on the local player's own row and an icon
 * for teammates. The row clones sit in m_rankClone and are reused by later messages. A GameStatus
 * value of 3 hides the panel, and the hide button toggles the panel between two vertical
 * positions.
 */
using System.Collections.Generic;
using WelvoVo;
using UnityEngine;
using UnityEngine.UI;

public class PanelScoreRank : MonoBehaviour
{
    /// <summary>
    /// Shows the local player's own rank; it is updated only when that player's entry appears in a
    /// message.
    /// </summary>
    private Text m_rankText;
    /// <summary>
    /// Toggled by HideBtnCallBack; true means the panel is moved up by 188.
    /// </summary>
    bool isHide = false;
    /// <summary>
    /// Created lazily and only ever appended to, so it holds as many rows as the largest entry
    /// count received so far. Rows beyond the current message's count are left untouched.
    /// </summary>
    private List<Transform> m_rankClone;
    private int showScoreNum = 5;

    /// <summary>
    /// Registers both callbacks and caches the my-rank label. The network registration is undone in
    /// OnDestroy.
    /// </summary>
    private void Awake()
    {
        isHide = false;
        int[] g6 = new int[]{ 15106 };
        NetworkManager.instance.RegisterMsgHandler(g6, new NetOnRecvMessageDelegate(NetBackcall));

        m_rankText = transform.Find("rank3/mytitle/myRank").gameObject.GetComponent<Text>();
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.GameStatus, SetRankPanelActive);
    }

    private void OnDestroy()
    {
        // The score handler goes with the panel, so a later 15106 does not reach it.
        NetworkManager.instance.UnRegisterMessageHandler(new int[] { 15106 });
    }

    /// <summary>
    /// Reacts only to GameStatus events that carry at least one argument, and args[0] must be a
    /// boxed int. Status 3 deactivates the panel; this method never reactivates it.
    /// </summary>
    public void SetRankPanelActive(BroadCastIDEnum eventID, params object[] args)
    {
        if (eventID == BroadCastIDEnum.GameStatus && args.Length > 0)
        {
            int status = (int)args[0];
            if (status == 3)
            {
                gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Fills the rows in payload order, growing the clone list first when needed. A player's name
    /// and team come from HeroManager, or from EntityManager's work list when HeroManager has no
    /// matching hero.
    /// </summary>
    private void ShowScore(FIGHT2_SC_SCORE_PROTO scoreProto)
    {
        int iScoreNum = scoreProto.entitySocre.Count;
        int mainTeamId = -1;
        var tmpWc = MonoSingleton<HeroManager>.instance.m_heroWC;
        if (null == m_rankClone)
        {
            m_rankClone = new List<Transform>();
        }
        var obj = transform.Find("rank2/ScrollView/Viewport/Content/scoreGroup");
        // The template stays hidden so that only the clones are shown.
        obj.gameObject.SetActive(false);
        if (null != tmpWc)
        {
            // The local hero's team is read from field 9. If there is no local hero, mainTeamId
            // stays -1 and every teammate icon is hidden.
            mainTeamId = tmpWc.m_entityData.GetInt(9 + string.Empty);
        }
        for (int i = 0; i < iScoreNum; i++)
        {
            bool bSelf = false;
            // Each loop pass appends at most one clone until the list reaches the entry count. For
            // example, after a 3-entry message, a 5-entry message appends two clones during passes
            // i=0 and i=1.
            if (m_rankClone.Count < iScoreNum)
            {
                Transform objLexical = (Transform)Instantiate(obj);
                objLexical.gameObject.SetActive(true);
                objLexical.SetParent(transform.Find("rank2/ScrollView/Viewport/Content"));
                // SetParent keeps the world transform by default, so the local position and scale
                // are reset afterwards.
                objLexical.localPosition = Vector3.zero;
                objLexical.localScale = Vector3.one;
                objLexical.name = "scoreGroup" + i;
                m_rankClone.Add(objLexical);
            }
            if (null != m_rankClone[i])
            {
                string playerName = string.Empty;
                bool bShow = false;
                GameObject obj1 = m_rankClone[i].Find("name/Icon").gameObject;
                Hero tmph = MonoSingleton<HeroManager>.instance.GetHero(scoreProto.entitySocre[i].entityID);
                // If neither manager knows the entity, the name stays empty and the icon keeps
                // whatever state the row had before.
                if (null != tmph)
                {
                    playerName = tmph.m_entityData.GetString(2 + string.Empty);
                    var iTeamID = tmph.m_entityData.GetInt(9 + string.Empty);
                    if (tmph.m_entityData.m_isMe)
                    {
                        bSelf = true;
                    }
                    if (-1 != mainTeamId && iTeamID == mainTeamId)
                    {
                        obj1.SetActive(true);
                    }
                    else
                    {
                        obj1.SetActive(false);
                    }
                }
                else
                {
                    var tmpE = MonoSingleton<EntityManager>.instance.WorkListGet(scoreProto.entitySocre[i].entityID);
                    if (null != tmpE)
                    {
                        playerName = tmpE.m_entityData.GetString(2 + string.Empty);
                        var iTeamID = tmpE.m_entityData.GetInt(9 + string.Empty);
                        if (tmpE.m_entityData.m_isMe)
                        {
                            bSelf = true;
                        }
                        if (-1 != mainTeamId && iTeamID == mainTeamId)
                        {
                            obj1.SetActive(true);
                        }
                        else
                        {
                            obj1.SetActive(false);
                        }
                    }
                }
                if (bSelf)
                {
                    int iRank = (int)scoreProto.entitySocre[i].rank;
                    m_rankText.text = string.Empty + iRank;
                    bShow = true;
                }
                // Exactly one background shows: regBg on the local player's row and buleBg on
                // every other row.
                m_rankClone[i].Find("regBg").gameObject.SetActive(bSelf);
                m_rankClone[i].Find("buleBg").gameObject.SetActive(!bSelf);
                m_rankClone[i].Find("rankNum").gameObject.GetComponent<Text>().text = scoreProto.entitySocre[i].rank.ToString();
                m_rankClone[i].Find("name").gameObject.GetComponent<Text>().text = playerName;
                int itime = scoreProto.entitySocre[i].socre;
                string strTime = itime.ToString();
                // A score of -1 is shown as StringDefine.JuPi instead of a number.
                if (itime.Equals(-1))
                {
                    strTime = StringDefine.JuPi;
                }
                m_rankClone[i].Find("scoreNum").gameObject.GetComponent<Text>().text = strTime;

            }
        }
    }

    /// <summary>
    /// Alternates the panel between y = 0 and y = 188, setting both the local position and the
    /// RectTransform's anchored position.
    /// </summary>
    public void HideBtnCallBack()
    {
        isHide = !isHide;
        float y = 0;
        if (isHide)
        {
            y = 188;
        }
        transform.localPosition = new Vector3(0, y, 0);
        this.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, y);
    }

    /// <summary>
    /// Only message 15106 is handled. Every other ID is logged and ignored. The payload is parsed
    /// using its first nSize bytes.
    /// </summary>
    private void NetBackcall(int nMessageID, byte[] pBuffer, int nSize)
    {
        Debuger.Log("nMessageID="+nMessageID);
        if (nMessageID == 15106)
        {
            FIGHT2_SC_SCORE_PROTO scoreProto = ProtobufHelper.ToProtoBuf<FIGHT2_SC_SCORE_PROTO>(pBuffer, nSize);
            ShowScore(scoreProto);
            return;
        }
    }
}
