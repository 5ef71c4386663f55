/*
 * Destroys its GameObject m_time seconds after Awake runs.
 */
using UnityEngine;

public class DeadTime : MonoBehaviour
{
    public float m_time;

    void Awake()
    {
        Destroy(this.gameObject, m_time);
    }
}
