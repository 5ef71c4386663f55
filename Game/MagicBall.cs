/*
 * Homing projectile that starts above a grid cell and chases a target entity. InitData converts
 * the skill values from hundredths and resolves the target through EntityManager, then InitFly
 * spawns the effect and sizes a trigger sphere. Each frame the ball re-aims at the target's middle
 * point and steps toward it. Once it is within the collision radius, it asks FlyManager to remove
 * it and sends an explode message that carries only the bullet id.
 */
using UnityEngine;
using DG.Tweening;
using WelvoVo;

public class MagicBall : Fly
{
    /// <summary>
    /// Trigger sphere added in FlyAwake; InitFly sets its radius to m_radius.
    /// </summary>
    protected SphereCollider m_sphere;
    protected Vector3 m_direction;
    protected float m_speed;
    protected Ease m_ease;
    protected FlyData m_flyData;
    protected GameObject m_effect;
    protected Vector3 m_originalPos;
    protected float m_radius;
    protected float m_lifeRadius;
    /// <summary>
    /// Looked up once in InitData and read every frame, so it must stay valid for the ball's whole
    /// life.
    /// </summary>
    protected Entity m_target;

    protected override void FlyAwake()
    {
        base.FlyAwake();
        m_root = gameObject.transform;
        m_sphere = gameObject.AddComponent<SphereCollider>();

    }

    protected override void FlyStart()
    {
        base.FlyStart();
        
    }

    protected override void FlyUpdate()
    {
        base.FlyUpdate();
        // The direction is recomputed every frame, so the ball follows a moving target.
        m_direction = (m_target.m_middlePoint.position - m_root.position).normalized;
        m_root.position = m_root.position + m_direction * m_speed * Time.deltaTime;
        m_root.LookAt(m_target.m_root);
        // For example, a collisionSize of 50 makes the hit radius 0.5 units from the target's
        // middle point.
        if (Vector3.Distance(m_root.position, m_target.m_middlePoint.position) < m_radius)
        {
            MonoSingleton<FlyManager>.instance.RemoveFly(m_flyData.m_flyID);
            SendExplodeMessage();
        }
    }

    protected void SendExplodeMessage()
    {
        FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO msg = new FIGHT_CS_TRRIGER_SKILL_EFFECT_PROTO();
        msg.bulletID = m_flyData.m_flyID;
        Debuger.Log("FIGHT_CS_TRRIGER_SKILL_EFFECT:" + msg.bulletID);
        MonoSingleton<NetworkManager>.instance.SendMsg((int)Net_Event.FIGHT_CS_TRRIGER_SKILL_EFFECT, msg);
    }

    public override void InitData(FlyData flyData, SkillData skillData)
    {
        m_flyData = flyData;
        m_skillData = skillData;
        var originalPos = MonoSingleton<MapManager>.instance.GridToPos(flyData.GetInt("gridX"), flyData.GetInt("gridY"));
        // The ball starts 0.2 units above the cell's position.
        originalPos.y += 0.2f;
        Entity target = MonoSingleton<EntityManager>.instance.GetEntity(flyData.m_targetID);
        float radius = skillData.GetInt("collisionSize") / 100.0f;
        float lifeRadius = skillData.GetInt("collisionDistance") / 100.0f;
        float speed = skillData.GetInt("collisionSpeed") / 100.0f;
        string resourcePath = "Prefabs/Effect/Skill/" + skillData.GetString("ballResource");

        InitFly(originalPos, target, radius, lifeRadius, speed, resourcePath);
    }

    public override void FlyDestroy()
    {
        base.FlyDestroy();
        // Unlike Bullet, this plays the explode effect without checking for an empty resource
        // name.
        MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/" + m_skillData.GetString("ballExplodeResource"), m_root.position);
    }

    public void InitFly(Vector3 pos, Entity target, float radius, float lifeRadius, float speed, string resourcePath)
    {
        m_originalPos = pos;
        m_root.position = pos;
        m_target = target;
        m_radius = radius;
        m_lifeRadius = lifeRadius;
        m_speed = speed;
        m_effect = GameObject.Instantiate(MonoSingleton<ResourceManager>.instance.Load<GameObject>(resourcePath));
        m_effect.transform.SetParent(m_root);
        m_effect.transform.localPosition = new Vector3(0f, 0f, 0f);

        // The trigger uses the same radius as the distance-based hit test.
        m_sphere.radius = m_radius;
        m_sphere.isTrigger = true;
    }

    void OnTriggerEnter(Collider collider)
    {

    }
    void OnTriggerExit(Collider collider)
    {
    }

    void OnTriggerStay(Collider collider)
    {
    }
}
