/*
 * Animates a shrinking poison-zone ring and counts down its timer. While m_radius is above zero,
 * each frame lowers it by m_speed × deltaTime and rescales the outer ring through
 * SetPoisionOutRadius. That method also broadcasts the radius under MiniMapUpdate_PositionScale.
 * Each frame then rotates both the inner and outer objects. A once-per-second repeating call
 * lowers the countdown set by SetPoisionTime and builds its text and color.
 */
using UnityEngine;
using UnityEngine.UI;

public class Poision : MonoBehaviour
{
    private Transform m_root;
    private Transform m_poision;
    private Transform m_poisionOut;
    private float m_rotateSpeed;
    private Vector3 m_vector3;
    private float m_poisionSize;
    private float m_poisionOutSize;

    public int m_poisionId;
    private Text m_poisionTime;
    private int m_time;
    private bool m_isPoisionActive;

    private float m_speed;
    private float m_radius;
    void Awake()
    {
        m_root = this.gameObject.transform;
        // Expects children named Poision and PoisionOut.
        m_poision = this.gameObject.transform.Find("Poision");
        m_poisionOut = this.gameObject.transform.Find("PoisionOut");
        m_rotateSpeed = 0.01f;
        m_vector3 = new Vector3();
        m_poisionSize = 1;
        m_poisionOutSize = 1;
        m_poisionId = -1;
        m_time = -1;
        m_isPoisionActive = false;

        m_speed = 0;
        m_radius = 0;
    }

    void Start()
    {
        // The first tick runs immediately, then one runs every second.
        this.InvokeRepeating("UpdateTime", 0f, 1f);
    }

    void Update()
    {
        UpdateChange();
    }

    void UpdateChange()
    {
        // Shrinking stops once the radius reaches zero or below, which includes the time before
        // any radius is set.
        if (m_radius <= 0)
        {
            return;
        }

        // For example, radius 10 at speed 0.5 loses 0.5 per second, leaving 9.5 after one second.
        m_radius -= m_speed * Time.deltaTime;

        SetPoisionOutRadius(m_radius);

        m_vector3.Set(0, m_rotateSpeed, 0);

        m_poision.Rotate(m_vector3, Space.Self);
        m_poisionOut.Rotate(m_vector3, Space.Self);
    }

    public void SetPoisionActive(bool isPoisionActive, bool isPoisionOutActive)
    {
        m_poision.gameObject.SetActive(isPoisionActive);
        m_poisionOut.gameObject.SetActive(isPoisionOutActive);

        // m_isPoisionActive is set only when both parts are active, and nothing here resets it to
        // false.
        if (isPoisionActive && isPoisionOutActive)
        {
            m_isPoisionActive = true;
        }
    }

    public void SetPoisionSpeed(float speed)
    {
        m_speed = speed;
    }
    public void SetPoisionPos(Vector3 pos)
    {
        m_root.localPosition = pos;
    }
    public void SetPoisionOutPos(Vector3 pos)
    {
        m_poisionOut.localPosition = pos;
    }
    public void SetPoisionOutRadius(float radius)
    {
        m_radius = radius;
        // The scale is the diameter on x and y: radius 9.5 gives 19.
        m_poisionOut.transform.localScale = new Vector3(m_radius * 2, m_radius * 2, 1);

        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_PositionScale, m_radius);
    }

    public void SetPoisionTime(int time)
    {
        m_time = time;
    }

    void UpdateTime()
    {
        Color color = Color.white;

        m_time--;

        // Clamped so the countdown stays at zero or above; the initial -1 becomes 0 on the first
        // tick.
        if (m_time < 0)
        {
            m_time = 0;
        }
        string text;
        if (m_time >= 60)
        {
            // Shows minutes and zero-padded seconds, so 125 gives "2:05"; below 60 it shows only
            // seconds, such as "45".
            text = m_time / 60 + ":" + string.Format("{0:00}", m_time % 60);
        }
        else
        {
            text = m_time % 60 + "";
        }

        // The last 30 seconds use red.
        if (m_time <= 30)
        {
            color = Color.red;
        }

        if (m_isPoisionActive)
        {

        }
    }
}
