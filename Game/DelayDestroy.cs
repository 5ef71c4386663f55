using UnityEngine;
/// <summary>
/// 延时销毁
/// </summary>
public class DelayDestroy : MonoBehaviour
{
    public float m_deadTime;
    // Use this for initialization
    void Awake()
    {
        // Awake always overwrites m_deadTime, so an Inspector value is ignored; only a change made
        // before Start applies.
        this.m_deadTime = 1.5f;
    }

    void Start()
    {
        Invoke("DestroySelf", m_deadTime);
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void DestroySelf()
    {
        Destroy(this.gameObject);
    }
}
