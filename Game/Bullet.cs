/*
 * A projectile that flies from its owner's weapon toward a target point and reports impacts to the
 * server. InitData converts the skill and fly values from hundredths into world units, then hands
 * them to InitFly, which places the root, spawns the effect prefab and, for Skill_26 and Skill_29,
 * starts a jump tween on a helper object. FlyUpdate then either moves the bullet in a straight
 * level line or copies the helper's offset onto the root for those two skills. On any frame where
 * the map reports a blocking cell under the bullet, it sends an explode message carrying that
 * cell.
 */
using UnityEngine;
using DG.Tweening;
using WelvoVo;


public class Bullet : Fly
{
    /// <summary>
    /// Normalized launch direction with y forced to 0, so straight-line flight keeps the launch
    /// height.
    /// </summary>
    protected Vector3 m_direction;
    protected float m_speed;    
    protected Ease m_ease;
    protected FlyData m_flyData;
    protected GameObject m_effect;
    /// <summary>
    /// Launch point; the straight-line flight ends once the root is farther than m_lifeRadius from
    /// here.
    /// </summary>
    protected Vector3 m_originalPos;
    protected float m_radius;
    protected float m_lifeRadius;

    
    /// <summary>
    /// The helper and the two start positions are set only for Skill_26 and Skill_29; FlyUpdate
    /// reads them only for those skills.
    /// </summary>
    protected GameObject m_helper;
    protected Vector3 m_startPos;
    protected Vector3 m_startHelpPos;

    protected override void FlyAwake()
    {
        base.FlyAwake();        
        // m_root must be set here, because InitData and InitFly write to it, so InitData can only
        // run after Awake.
        m_root = gameObject.transform;
    }

    protected override void FlyStart()
    {
        base.FlyStart();        
    }

    protected override void FlyUpdate()
    {
        base.FlyUpdate();
        
        if (m_skillData.GetInt("protoID") != (int)SkillType.Skill_26
           && m_skillData.GetInt("protoID") != (int)SkillType.Skill_29)
        {
            // Example: with collisionSpeed 500 the speed is 5 units per second, so a 0.02 s frame
            // moves the bullet 0.1 units.
            m_root.position = m_root.position + m_direction * m_speed * Time.deltaTime;
            // With collisionDistance 1000 the life radius is 10, so removal is requested on the
            // first frame the root is more than 10 units from the launch point.
            if (Vector3.Distance(m_originalPos, m_root.position) > m_lifeRadius)
            {
                m_speed = 0;
                MonoSingleton<FlyManager>.instance.RemoveFly(m_flyData.m_flyID);
            }
            
            m_root.LookAt(m_root.position + m_direction);
        }
        else if (m_skillData.GetInt("protoID") == (int)SkillType.Skill_26)
        {
            // The helper's horizontal offset is applied directly, and its height is moved onto the
            // root's right axis. For example, an offset of (1, 0.5, 2) places the root 0.5 to its
            // right plus (1, 0, 2), which turns the jump into a sideways arc.
            var temp = m_helper.transform.position - m_startHelpPos;
            m_root.localPosition = m_startPos + m_root.right.normalized * temp.y + new Vector3(temp.x, 0f, temp.z);
            Debuger.DLog("m_root.localPosition = " + m_root.localPosition);
        }
        else if (m_skillData.GetInt("protoID") == (int)SkillType.Skill_29)
        {
            var temp = m_helper.transform.position - m_startHelpPos;
            // Same mapping as Skill_26, but the height is negated, so the arc bends to the left
            // instead.
            m_root.localPosition = m_startPos + m_root.right.normalized * -temp.y + new Vector3(temp.x, 0f, temp.z);
        }

        // This check runs every frame for every skill, so the message is sent again on each frame
        // the root stays in a blocking cell.
        if (MonoSingleton<MapManager>.instance.IsFlyBlock(m_root.position))
        {
            var bombPos = MonoSingleton<MapManager>.instance.GetMapGridPos(m_root.position);
            // Target id 0 marks a map-block hit; the grid coordinates are truncated to int.
            SendExplodeMessage(0, (int)bombPos.x, (int)bombPos.y);
        }
    }

    public void SendExplodeMessage(uint targetId, int x, int y)
    {
        FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO msg = new FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO();
        msg.bulletID    = m_flyData.m_flyID;
        msg.targetID    = targetId;
        //如果是地图障碍物 需要发 blockXblockY
        msg.blockX      = x;
        msg.blockY      = y;
        Debuger.DLog("FIGHT_CS_TRRIGER_SKILL_EFFECT:msg.bulletID=" + msg.bulletID + " targetID=" + msg.targetID 
            + "blockX= " + msg.blockX + " blockY=" + msg.blockY);
        MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.FIGHT_CS_TRRIGER_SKILL_EFFECT, msg);
    }

    public override void InitData(FlyData flyData, SkillData skillData)
    {
        m_flyData = flyData;
        m_skillData = skillData;
        var originalPos = m_flyData.m_entity.m_root.position;
        // A protoID of 88 launches from the point in clientParam1 and clientParam2, which are in
        // hundredths, instead of from the owner entity.
        if (skillData.GetInt("protoID") == 88)
        {
            originalPos = new Vector3(m_flyData.GetInt("clientParam1") / 100f, m_root.position.y, m_flyData.GetInt("clientParam2") / 100f);
            Debuger.DLog(m_root.position);
        }
        // Launch height always comes from weaponY, which overrides any y set above.
        originalPos.y = flyData.GetInt("weaponY") / 100.0f;
        // The target x and y are given in hundredths and sit at MapDefine.defaultY; the vector
        // runs from the launch point to that target.
        var direction = new Vector3(m_flyData.GetInt("x") / 100.0f, MapDefine.defaultY, m_flyData.GetInt("y") / 100.0f) - originalPos;
        var radius = skillData.GetInt("collisionSize") / 100.0f;
        float lifeRadius = skillData.GetInt("collisionDistance") / 100.0f;
        var speed = skillData.GetInt("collisionSpeed") / 100.0f;
        var resourcePath = "Prefabs/Effect/Skill/" + skillData.GetString("ballResource");

        InitFly(originalPos, direction, radius, lifeRadius, speed, resourcePath);
    }

    public override void FlyDestroy()
    {
        base.FlyDestroy();
        // The explode effect plays only when the skill names an explode resource.
        if (!m_skillData.GetString("ballExplodeResource").Equals(string.Empty))
        MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/" + m_skillData.GetString("ballExplodeResource"), m_root.position);
    }


    public void InitFly(Vector3 pos, Vector3 direction, float radius, float lifeRadius, float speed, string resourcePath)
    {
        m_originalPos = pos;
        m_root.position = pos;
        m_direction = direction.normalized;
        
        m_direction.y = 0;
        m_radius = radius;
        m_lifeRadius = lifeRadius;
        m_speed = speed;
        // The effect is parented at the root's origin, so it moves with the bullet.
        m_effect = GameObject.Instantiate(MonoSingleton<ResourceManager>.instance.Load<GameObject>(resourcePath));
        m_effect.transform.SetParent(m_root);
        m_effect.transform.localPosition = new Vector3(0f, 0f, 0f);
        GameObject coillder = CommonTools.FindChildGameObject(m_effect, "Coillder");

        if (m_skillData.GetInt("protoID") == (int)SkillType.Skill_26
           || m_skillData.GetInt("protoID") == (int)SkillType.Skill_29)
        {
            m_helper = new GameObject();
            m_helper.transform.position = m_root.position;
            m_helper.transform.localEulerAngles = Vector3.zero;

            m_startPos = m_root.localPosition;//原点坐标
            m_startHelpPos = m_helper.transform.position;//辅助点坐标

            var gridPos = MonoSingleton<MapManager>.instance.GridToPos(m_flyData.GetInt("targetGridX"), m_flyData.GetInt("targetGridY"));
            // Tween duration is distance divided by speed; both are in hundredths, so the units
            // cancel. For example, 1000 / 500 gives 2 seconds.
            var time   = m_skillData.GetInt("collisionDistance") * 1.0f / (m_skillData.GetInt("collisionSpeed") * 1.0f);
            // A single jump with height 1 toward the target cell; FlyUpdate turns its vertical
            // part into sideways motion.
            m_helper.transform.DOJump(gridPos, 1.0f, 1, time).SetEase(Ease.Linear);
            m_root.LookAt(gridPos);
            m_helper.transform.LookAt(gridPos);
            // The helper is destroyed 3 seconds after launch, whatever the tween duration is.
            Destroy(m_helper, 3.0f);
        }
        else if (m_skillData.GetInt("protoID") == 88)
        {
            m_root.position = new Vector3(m_flyData.GetInt("clientParam1") / 100f, m_root.position.y, m_flyData.GetInt("clientParam2") / 100f);
            Debuger.DLog(m_root.position);
        }
    }

    public bool IsBelongTo(Entity entity)
    {
        // Returns true only when the bullet's owner and the given entity both test true and are
        // the same entity.
        if (m_flyData.m_entity && entity)
        {
            if (m_flyData.m_entity == entity)
                return true;            
        }
        return false;
    }

    public bool IsBelongToMe()
    {
        if (m_flyData.m_entity && m_flyData.m_entity.m_entityData.m_isMe)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Only logs the name of the collider entered; there is no hit handling here.
    /// </summary>
    void OnTriggerEnter(Collider collider)
    {
        Debuger.Log(collider.gameObject.name);

    }
    void OnTriggerExit(Collider collider)
    {
    }

    void OnTriggerStay(Collider collider)
    {
    }
}
