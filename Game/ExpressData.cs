/*
 * Keeps a single shared record of which expressions and actions the player owns and which can be
 * unlocked, and keeps the Expression red-dot count in step with it. Creating the instance
 * registers a handler for the server's owned-face reply and a bag-update listener, loads the
 * "face" table, then requests the owned list. Each server reply replaces the owned-id lists and
 * forwards the message to any registered Expression or ExpressRound view. Item statuses are
 * recomputed on the first reply after a table load and on every bag update.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using WelvoVo;

public class ExpressData
{
    /// <summary>
    /// Created lazily by the instance getter, so the first access also runs the constructor's
    /// handler registration, table load and server request.
    /// </summary>
    private static ExpressData _instance;
    private bool _isRed;
    private bool _isFirstIn;

    public static ExpressData instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ExpressData();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Counts of unowned items whose bag count meets their need, tallied per kind by
    /// SetExpressItemStatus and zeroed by SetData.
    /// </summary>
    public int activeRedNum;
    public int faceRedNum;
    public Expression expression { get; set; }
    public ExpressRound expressRound { get; set; }
    /// <summary>
    /// Filled by SetTableData with two lists, hero-specific rows at index 0 and general rows at
    /// index 1; SetExpressItemStatus indexes it with TableKind values.
    /// </summary>
    public List<List<ExpressItem>> m_csvLines;

    /// <summary>
    /// Owned action ids and owned face ids, replaced wholesale by each server reply.
    /// </summary>
    public List<int> m_dongzuo;
    public List<int> m_biaoqing;

    public ExpressData()
    {
        m_csvLines = new List<List<ExpressItem>>();
        m_dongzuo = new List<int>();
        m_biaoqing = new List<int>();
        _isRed = false;
        // Starts true so the reply to the first request triggers a full status pass.
        _isFirstIn = true;
        int[] msgIDsList = new int[] { (int)Net_Event.LOGIC_SC_GET_OWN_FACE_RET };
        NetworkManager.instance.RegisterMsgHandler(msgIDsList, NetCallBack);
        BrodcastManager.instance.RegedistEventCallBack(BroadCastIDEnum.Bag_UpData, CheckItem);
        SetTableData();
    }

    public void SetTableData()
    {
        m_csvLines.Clear();
        List<CSVLine> lineDatas = CSVHelper.instance.SelectFrom("face").ToList();
        List<ExpressItem> temp1 = new List<ExpressItem>();
        List<ExpressItem> temp2 = new List<ExpressItem>();
        for (int i = 1; i <= lineDatas.Count; i++)
        {
            ExpressItem item = new ExpressItem((int)lineDatas[i - 1]["id"], 0, 0, (int)lineDatas[i - 1]["need_num"], (int)lineDatas[i - 1]["mat_id"], (string)lineDatas[i - 1]["name"]);
			// Rows with index above 100 are hero-specific and kept only when their hero column
			// equals the current hero's propId; for example a row with index 101 and hero 7 is
			// kept only while propId is 7, while rows at 100 or below are always kept.
			if ((int)lineDatas[i - 1]["index"] > 100)
            {
                int heroId = HeroManager.instance.m_heroWC.m_entityData.GetInt("propId");
                if (heroId == (int)lineDatas[i - 1]["hero"])
                {
                    temp1.Add(item);
                }
            }
            else
            {
                temp2.Add(item);
            }
        }
        m_csvLines.Add(temp1);
        m_csvLines.Add(temp2);
        // Re-armed so the reply to the request below recomputes statuses against the reloaded
        // rows.
        _isFirstIn = true;
        RequestList();
    }

    public void RequestList()
    {
        LOGIC_CS_GET_OWN_FACE_PROTO msg = new LOGIC_CS_GET_OWN_FACE_PROTO();
        NetworkManager.instance.SendMsg((int)Net_Event.LOGIC_CS_GET_OWN_FACE, msg);
    }

    private void CheckItem(BroadCastIDEnum eventID, params object[] args)
    {
        SetData();
    }

    private void SetData()
    {
        // Clearing the flag and the red count before both kinds lets the red dot be added at most
        // once per pass.
        _isRed = false;
        activeRedNum = 0;
        faceRedNum = 0;
        RedManager.instance.SetRedNum(RedManager.RedType.Expression, string.Empty, 0);
        SetExpressItemStatus((int)TableKind.ExpressAction);
        SetExpressItemStatus((int)TableKind.ExpressFace);
    }

    //设置表情和动作状态
    public void SetExpressItemStatus(int kind,bool isInterface=false)
    {  
        for (int i = 1; i <= m_csvLines[kind].Count; i++)
        {
            m_csvLines[kind][i - 1].m_curNum = BagData.instance.GetNum(m_csvLines[kind][i - 1].m_matId);
            if (kind == (int)TableKind.ExpressAction)
            {
                // Each item starts NotAvailable; an owned id becomes Activated whatever the bag
                // holds, otherwise it becomes Active when the bag count reaches the need, e.g.
                // need_num 5 with 7 in the bag and the id not owned gives Active and bumps the
                // counter.
                m_csvLines[kind][i - 1].m_status = (int)ExpressStatus.NotAvailable;
                if (m_dongzuo.Contains(m_csvLines[kind][i - 1].m_id))
                {
                    m_csvLines[kind][i - 1].m_status = (int)ExpressStatus.Activated;
                }
                else if (m_csvLines[kind][i - 1].m_curNum >= m_csvLines[kind][i - 1].m_needNum)
                {
                    m_csvLines[kind][i - 1].m_status = (int)ExpressStatus.Active;
                    activeRedNum++;
                }
            }
            else if(kind==(int)TableKind.ExpressFace)
            {
                m_csvLines[kind][i - 1].m_status = (int)ExpressStatus.NotAvailable;
                if (m_biaoqing.Contains(m_csvLines[kind][i - 1].m_id))
                {
                    m_csvLines[kind][i - 1].m_status = (int)ExpressStatus.Activated;
                }
                else if (m_csvLines[kind][i - 1].m_curNum >= m_csvLines[kind][i - 1].m_needNum)
                {
                    m_csvLines[kind][i - 1].m_status = (int)ExpressStatus.Active;
                    faceRedNum++;
                }
            }
            // The flag means the red count rises only once per pass, however many items are
            // Active.
            if (!_isRed&&m_csvLines[kind][i - 1].m_status== (int)ExpressStatus.Active)
            {
                _isRed = true;
                RedManager.instance.AddRedNum(RedManager.RedType.Expression);
            }
        }
        // Zeroes the red dot when no Active item has been seen yet in this pass.
        if (!_isRed)
        {
            RedManager.instance.SetRedNum(RedManager.RedType.Expression, string.Empty, 0);
        }
    }

    private void NetCallBack(int nMessageID, byte[] pBuffer, int nSize)
    {
        switch ((Net_Event)nMessageID)
        {
            case Net_Event.LOGIC_SC_GET_OWN_FACE_RET:
                LOGIC_SC_GET_OWN_FACE_RET_PROTO msg2 = ProtobufHelper.ToProtoBuf<LOGIC_SC_GET_OWN_FACE_RET_PROTO>(pBuffer, nSize);
                m_biaoqing.Clear();
                m_dongzuo.Clear();
                m_biaoqing = msg2.look_list;
                m_dongzuo = msg2.act_list;
                if (expression != null)
                {
                    expression.GetData(msg2);
                }
                if (expressRound != null)
                {
                    expressRound.GetData(msg2);
                }
                // Only the first reply after a table load recomputes statuses; later replies just
                // refresh the lists and views.
                if (_isFirstIn)
                {
                    SetData();
                    _isFirstIn = false;
                }
                break;
        }
    }
}
