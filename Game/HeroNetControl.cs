/*
 * Turns the hero's world positions into move messages and sends them, skipping any message that
 * counts as a repeat of the last one sent. SendPosEx picks the message type by scene: the Hall
 * scene uses the logic move message and any other scene uses the fight move message. Each type
 * keeps two reused instances, one filled for sending and one holding a copy of what was last sent.
 * Comparing and then copying must happen in that order.
 */
using UnityEngine;
using System;
using WelvoVo;

public class HeroNetControl : MonoBehaviour {

    private float m_time;
    private float m_syncTime;
    private Transform m_root;
    private HeroWithControl heroWithControl;

    private FIGHT2_CS_MOVE_PROTO m_lastMsg;
    private FIGHT2_CS_MOVE_PROTO m_sendMsg;

    private LOGIC_CS_MOVE2_PROTO m_lastMsgLogic;
    private LOGIC_CS_MOVE2_PROTO m_sendMsgLogic;

    private UnityEngine.UI.Text m_posText;
    private UnityEngine.UI.Text m_posTextEx;

    void Awake () {
        heroWithControl = gameObject.GetComponent<HeroWithControl> ();
        m_root = gameObject.transform;
        m_time = 0;
        // HeroDefine.NetSyncTime is used as a rate per second; for example, a value of 10 gives a
        // 0.1 second interval.
        m_syncTime = (1.0f / HeroDefine.NetSyncTime);

        m_lastMsg = new FIGHT2_CS_MOVE_PROTO ();
        m_lastMsg.x = 0;
        m_lastMsg.y = 0;
        m_lastMsg.nextX = -1;
        m_lastMsg.nextY = -1;
        m_sendMsg = new FIGHT2_CS_MOVE_PROTO ();
        m_sendMsg.x = 0;
        m_sendMsg.y = 0;
        m_sendMsg.nextX = -1;
        m_sendMsg.nextY = -1;
        m_lastMsgLogic = new LOGIC_CS_MOVE2_PROTO ();
        m_lastMsgLogic.x = 0;
        m_lastMsgLogic.y = 0;
        m_lastMsgLogic.nextX = -1;
        m_lastMsgLogic.nextY = -1;
        m_sendMsgLogic = new LOGIC_CS_MOVE2_PROTO ();
        m_sendMsgLogic.x = 0;
        m_sendMsgLogic.y = 0;
        m_sendMsgLogic.nextX = -1;
        m_sendMsgLogic.nextY = -1;

        // Requires scene objects named PosText and PosTextEx, which display the position after
        // each fight-scene send.
        m_posText = GameObject.Find("PosText").GetComponent<UnityEngine.UI.Text>();
        m_posTextEx = GameObject.Find("PosTextEx").GetComponent<UnityEngine.UI.Text>();
    }

    void Start () {
    }
	

	void Update () {
        m_time = ReduceTime (m_time);
        if(m_time == 0)
        {
            m_time = m_syncTime;
        }
	}

    /// <summary>
    /// Clamps at zero, so a long frame never carries a negative remainder into the next interval.
    /// </summary>
    private float ReduceTime(float time)
    {
        time -= Time.deltaTime;
        if (time < 0)
        {
            time = 0;
        }
        return time;
    }

    /// <summary>
    /// A message counts as a repeat when x and y each differ from the last sent by at most 5.
    /// Coordinates are world units times 100, so moves under 0.05 units produce no send. Changes to
    /// the next point, direction or speed alone also produce no send.
    /// </summary>
    private bool IsSamekMsg(FIGHT2_CS_MOVE_PROTO msg)
    {
        if (Mathf.Abs(msg.x - m_lastMsg.x) <= 5 &&
            Mathf.Abs(msg.y - m_lastMsg.y) <= 5 
            )
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Unlike the fight check, every field must match exactly, so any change in position, next
    /// point, direction or speed triggers a send.
    /// </summary>
    private bool IsSamekMsgLogic(LOGIC_CS_MOVE2_PROTO msg)
    {
        if (msg.x == m_lastMsgLogic.x &&
            msg.y == m_lastMsgLogic.y &&
            msg.nextX == m_lastMsgLogic.nextX &&
            msg.nextY == m_lastMsgLogic.nextY &&
            msg.dir == m_lastMsgLogic.dir &&
            msg.dirX == m_lastMsgLogic.dirX &&
            msg.dirY == m_lastMsgLogic.dirY &&
            msg.speed == m_lastMsgLogic.speed
            )
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Copies field by field into the stored instance because m_sendMsg is reused; keeping the
    /// reference would make every later message compare equal to itself.
    /// </summary>
    private void SetLastMsg(FIGHT2_CS_MOVE_PROTO msg)
    {
        if(msg != null)
        {
            m_lastMsg.x = msg.x;
            m_lastMsg.y = msg.y;
            m_lastMsg.nextX = msg.nextX;
            m_lastMsg.nextY = msg.nextY;
            m_lastMsg.dir = msg.dir;
            m_lastMsg.dirX = msg.dirX;
            m_lastMsg.dirY = msg.dirY;
            m_lastMsg.speed = msg.speed;
        }
    }

    private void SetLastMsgLogic(LOGIC_CS_MOVE2_PROTO msg)
    {
        if (msg != null)
        {
            m_lastMsgLogic.x = msg.x;
            m_lastMsgLogic.y = msg.y;
            m_lastMsgLogic.nextX = msg.nextX;
            m_lastMsgLogic.nextY = msg.nextY;
            m_lastMsgLogic.dir = msg.dir;
            m_lastMsgLogic.dirX = msg.dirX;
            m_lastMsgLogic.dirY = msg.dirY;
            m_lastMsgLogic.speed = msg.speed;
        }
    }

    /// <summary>
    /// Only writes the grid cells of both points into m_sendMsg. SendPosEx later overwrites x, y,
    /// nextX and nextY with scaled world coordinates.
    /// </summary>
    public void SendPos(Vector3 nowPos, Vector3 nextPos)
    {
        Vector2 pos = MapManager.instance.GetMapGridPos(nowPos, MapDirection.Center);
        Vector2 nextpos = MapManager.instance.GetMapGridPos(nextPos, MapDirection.Center);

        m_sendMsg.x = (int)pos.x;
        m_sendMsg.y = (int)pos.y;
        m_sendMsg.nextX = (int)nextpos.x;
        m_sendMsg.nextY = (int)nextpos.y;
    }
    public void SendPosEx(Vector3 nowPos, Vector3 nextPos, int dir = 0, int dirX = 0, int dirY = 0, float speed = 0)
    {
        // Coordinates are world x and z times 100, truncated toward zero, and speed is times 1000.
        // For example, nowPos (1.234, 0, -2.5) gives x 123 and y -250.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Equals(SceneType.Hall.ToString()))
        {
            m_sendMsgLogic.x = (int)(nowPos.x * 100);
            m_sendMsgLogic.y = (int)(nowPos.z * 100);
            m_sendMsgLogic.nextX = (int)(nextPos.x * 100);
            m_sendMsgLogic.nextY = (int)(nextPos.z * 100);

            m_sendMsgLogic.dir = dir;
            m_sendMsgLogic.dirX = dirX;
            m_sendMsgLogic.dirY = dirY;
            m_sendMsgLogic.speed = (int)(speed * 1000);

            // The last-sent copy is updated only after a message is passed to NetworkManager, so
            // repeats are always measured against the last message actually sent.
            if (!IsSamekMsgLogic(m_sendMsgLogic))
            {
                NetworkManager.instance.SendMsg(5100, m_sendMsgLogic);
                SetLastMsgLogic(m_sendMsgLogic);
                Debuger.DLog("<color=yellow>send  LOGIC_CS_MOVE2:" + CommonTools.ObjectToJson(m_sendMsgLogic) + "</color>");
            }
        }
        else
        {
            m_sendMsg.x = (int)(nowPos.x * 100);
            m_sendMsg.y = (int)(nowPos.z * 100);
            m_sendMsg.nextX = (int)(nextPos.x * 100);
            m_sendMsg.nextY = (int)(nextPos.z * 100);
            
            m_sendMsg.dir = dir;
            m_sendMsg.dirX = dirX;
            m_sendMsg.dirY = dirY;
            m_sendMsg.speed = (int)(speed * 1000);

            if (!IsSamekMsg(m_sendMsg))
            {
                NetworkManager.instance.SendMsg(15000, m_sendMsg);
                SetLastMsg(m_sendMsg);
                Debuger.DLog("<color=blue>send  FIGHT2_SC_MOVE_PROTO:" + CommonTools.ObjectToJson(m_sendMsg) + "</color>");
                // Shows the 0.2-unit cell and the position rounded up to hundredths; for x 1.234
                // that is cell 6 and 1.24.
                m_posText.text = "(" + (int)(nowPos.x / 0.2f) + "," + (int)(nowPos.z / 0.2f) + ")";
                m_posTextEx.text = "(" + Mathf.Ceil(nowPos.x * 100) / 100 + "," + Mathf.Ceil(nowPos.z * 100) / 100 + ")";
            }
        }

        
      
    }

    /// <summary>
    /// Packs the normalized x and z into one int as x*10 + z*100, truncated. For example, dir
    /// (0,0,2) normalizes to (0,0,1) and gives 100.
    /// </summary>
    public int GetNetDir(Vector3 dir) {
        return (int)((dir.normalized.x * 10) + (dir.normalized.z * 100));
    }

    public Vector3 GetLocalDir(int netDir) {
        // For 100 this gives x = (100 % 10)/10 = 0 and z = 100/100 = 1, which is (0,0,1).
        return new Vector3(((netDir % 10) / 10.0f), 0, (netDir / 100.0f));
    }
}
