/*
 * Data store for a flying object, adding fly and target ids (both zeroed) and an entity.
 */
using UnityEngine;
public class FlyData : Data
{
    public int m_flyID;
    public uint m_targetID;
    public Entity m_entity;

    public FlyData()
    {
        m_flyID = 0;
        m_targetID = 0;
    }
}
