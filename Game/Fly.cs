/*
 * Base behaviour for flying skill objects. It forwards Unity's Awake, Start and Update to the
 * virtual FlyAwake, FlyStart and FlyUpdate hooks, which subclasses override to move their
 * projectile. InitData is the entry point that subclasses use to take their FlyData and SkillData.
 * FlyStart and FlyDestroy look up sounds by the skill's protoID, and the sound methods read that
 * id only when m_skillData is set.
 */
using UnityEngine;

public class Fly : MonoBehaviour
{

    /// <summary>
    /// Transform that subclasses move; it is null in this base class until a subclass sets it in
    /// FlyAwake.
    /// </summary>
    protected Transform     m_root;
    protected SkillData     m_skillData;

    private void Awake()
    {
        FlyAwake();
    }

    void Start()
    {
        FlyStart();
    }

    // 刷新
    private void Update()
    {
        FlyUpdate();
    }

    public virtual void InitData(FlyData flyData, SkillData skillData)
    {
    }

    protected virtual void FlyAwake()
    {

    }

    protected virtual void FlyStart()
    {
        PlayStartSound();
    }

    protected virtual void FlyUpdate()
    {

    }

    /// <summary>
    /// Public so the owner can call it before removing the object; subclasses call base first to
    /// keep the destroy sound.
    /// </summary>
    public virtual void FlyDestroy()
    {
        PlayDestroySound();
    }
    // 播放起始声音
    protected void PlayStartSound()
    {
        if (m_skillData != null)
        {
            int skillID = m_skillData.GetInt("protoID");
            switch (skillID)
            {
                case 1002:


                    break;
                default:
                    break;
            }
        }
    }

    // 重复播放声音
    protected void RepeatSound()
    {
        if (m_skillData != null)
        {
            int skillID = m_skillData.GetInt("protoID");
            switch (skillID)
            {
                case 1002:


                    break;
                default:
                    break;
            }
        }
    }
    // 播放销毁声音
    protected void PlayDestroySound()
    {
        if (m_skillData != null)
        {
            int skillID = m_skillData.GetInt("protoID");
            switch (skillID)
            {
                case 1004:


                    break;
                default:
                    break;
            }
        }
    }
}
