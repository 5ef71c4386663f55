/*
 * Moves a floating text object onto its target's position every frame. It schedules its own
 * destruction shortly after the target is gone or inactive.
 */
using UnityEngine;

/// <summary>
/// 漫游文字跟随
/// </summary>
public class Follow : MonoBehaviour
{
    private GameObject m_followObject;

    private Entity m_entity;

    void Awake()
    {
        m_followObject = null;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        UpdateFollow();
    }

    public void SetFollowObject(GameObject obj)
    {
        m_followObject = obj;
        m_entity = obj.GetComponent<Entity>();
    }

    private void UpdateFollow()
    {
        if (m_followObject && m_followObject.active)
        {
            gameObject.transform.position = m_followObject.transform.position;
        }
        else
        {
            Destroy(gameObject, 0.1f);
        }

        // For a hidden entity that is not the local player, the text is parked at the world
        // origin. This runs after the follow step, so it overrides it.
        if (m_entity && !m_entity.m_entityData.m_isMe && m_entity.IsHide())
        {
            gameObject.transform.position = Vector3.zero;
        }
    }
}
