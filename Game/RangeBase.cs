using UnityEngine;

/// <summary>
/// Skill aim on the range object that DrawRange moves with the hero. The aim is kept as an offset
/// from this object on the ground plane, at most the reach (radius / 2) away; MoveEndCallBack
/// returns it as pos, and DrawRange adds the object's position. Shapes decide how a raw offset
/// becomes the aim (Fit): here, the full reach in its direction.
/// </summary>
public class RangeBase : MonoBehaviour
{
    protected RangeData m_data;
    protected Vector3 m_aimPos = Vector3.zero;
    protected bool m_isEnd = false;

    protected float Reach
    {
        get { return m_data.radius / 2; }
    }

    public void setData(RangeData data)
    {
        m_data = data;
    }

    /// <summary>
    /// Auto-aim: a player target within reach wins over a monster target within reach; a zero
    /// position means no target. Without one the aim starts in front of the hero.
    /// </summary>
    public void InitPos(Vector3 target, Vector3 monsterTarget)
    {
        Vector3 offset;
        if (target != Vector3.zero && Flat(target - transform.position).magnitude <= Reach)
        {
            offset = Flat(target - transform.position);
        }
        else if (monsterTarget != Vector3.zero && Flat(monsterTarget - transform.position).magnitude <= Reach)
        {
            offset = Flat(monsterTarget - transform.position);
        }
        else
        {
            offset = Flat(MonoSingleton<HeroManager>.instance.m_heroWC.transform.forward) * Reach;
        }
        m_aimPos = Fit(offset);
    }

    public void Init()
    {
        m_isEnd = false;
    }

    /// <summary>
    /// direction is the stick (length up to 1, x right, y forward). A centred stick keeps the aim.
    /// </summary>
    public void MoveByControl(Vector2 direction)
    {
        if (m_isEnd || direction == Vector2.zero)
        {
            return;
        }
        m_aimPos = Fit(new Vector3(direction.x, 0, direction.y) * Reach);
    }

    public RangeBackData MoveEndCallBack()
    {
        RangeBackData backData = new RangeBackData();
        backData.type = m_data.type;
        backData.pos = m_aimPos;
        return backData;
    }

    /// <summary>
    /// 结束瞄准，之后摇杆不再改变瞄准
    /// </summary>
    public void RangeEnd()
    {
        m_isEnd = true;
    }

    protected virtual Vector3 Fit(Vector3 offset)
    {
        if (offset == Vector3.zero)
        {
            return m_aimPos;
        }
        return offset.normalized * Reach;
    }

    protected static Vector3 Flat(Vector3 v)
    {
        return new Vector3(v.x, 0, v.z);
    }
}
