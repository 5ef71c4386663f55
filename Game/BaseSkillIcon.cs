/*
 * A base MonoBehaviour that holds a skill id, lock and gray flags, and the root transform, with
 * virtual hooks that the concrete icons override. Setting SKILLID stores the id and calls
 * initData, so subclasses can rebuild anything that depends on the id.
 */
using UnityEngine;

public class BaseSkillIcon : MonoBehaviour
{
    public int skillId;//技能ID

    protected bool isLock;//是否Lock
    protected bool isGray;//是否变灰

    protected Transform m_root;

    /// <summary>
    /// Writing the public skillId field directly skips initData; use this property when the visuals
    /// must follow the id.
    /// </summary>
    public virtual int SKILLID {
        get{ return skillId;}
        set {
            skillId = value;
            initData();
        }
    }
    public virtual bool IsGray 
    {
        get { return isGray; }
    }
    public virtual bool IsLock
    {
        get { return isLock; }
    }

    /// <summary>
    /// Resets the id to 0 and caches the transform as m_root. Overrides must call this before they
    /// touch m_root.
    /// </summary>
    protected virtual void Awake()
    {
        isLock = false;
        isGray = false;
        skillId = 0;

        m_root = transform;
    }
    protected virtual void initData() { }

    protected virtual void Start() { }

    protected virtual void Update() { }

    public virtual void SetPosition(Vector3 pos)
    {
        m_root.position = pos;
    }

    public virtual void ChangeIconSize(Vector2 v) { }

    public virtual void ChangeIconImage(string path) { }

    public virtual void RegedistCDHandle(Skill skill,bool isCDTextShow) { }
    /// <summary>
    /// Overrides call these base versions so IsLock and IsGray stay in step with what is shown.
    /// </summary>
    public virtual void SetIconLock(bool bIsLock = false) 
    {
        isLock = bIsLock;
    }

    public virtual void SetIconLevel(int iconLevel = 0)
    {

    }

    public virtual void SetIconGary(bool bIsGary = false)
    {
        isGray = bIsGary;
    }

    public virtual void SetNums(int num = 1) { }

    public virtual void SetSkillName(string name = "") { }
}
