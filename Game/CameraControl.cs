/*
 * Moves this object smoothly toward a followed target plus a scaled offset, and the scroll wheel
 * zooms Camera.main through its field of view. Every 0.1 s, while a target other than the player's
 * hero root is followed, the hidden hero root is placed at that target and its grid cell stored,
 * so view checks run from there. InitCamera(Vector3) sets a fixed point that stops the following,
 * and MapDefine.noPoint marks that no point is set.
 */
using UnityEngine;
using DG.Tweening;
public class CameraControl : MonoBehaviour {

    public Transform m_target = null;
    private Vector3 m_pos;
    public float m_speed = 0.0f;
    public Vector3 m_offsetPos;
    public float m_offsetFactor;
    public float m_offesetFactorOriginal;
    void Start () {
        m_pos = MapDefine.noPoint;
        m_speed = 10.0f;
        m_offsetPos = new Vector3(-0.7f, 2.053f, -0.9f);
        m_offsetFactor = 1.2f;
        m_offesetFactorOriginal = m_offsetFactor;
        Camera.main.transform.localEulerAngles = new Vector3(120.0f, 217.3f, -180f);
        Camera.main.fieldOfView = 54.0f;
        // Invoked by method name, so renaming UpdateViewForTarget stops the repeat.
        InvokeRepeating("UpdateViewForTarget", 0.0f, 0.1f);
    }

    void Update()
    {
        // Returns only when there is no target and a fixed point is set. In every other case zoom
        // still runs, and UpdateCameraPos makes its own checks.
        if(!m_target && m_pos != MapDefine.noPoint)
        {
            return;
        }
        UpdateCameraPos();
        CheckMouseScrollWheel();
    }

    public void InitCamera(Transform target)
    {
        m_target = target;
    }

    public void InitCamera(Vector3 pos)
    {
        m_pos = pos;
    }

    void UpdateCameraPos()
    {
        if(m_pos != MapDefine.noPoint)
        {
            return;
        }
        if(!m_target)
        {
            return;
        }
        // Lerp factor is deltaTime*10, about 0.17 at 60 fps, so each frame covers about a sixth of
        // the gap. The default offset times 1.2 is (-0.84, 2.4636, -1.08).
        transform.position = Vector3.Lerp(transform.position, m_target.position + m_offsetPos * m_offsetFactor, Time.deltaTime * m_speed);
    }

    void CheckMouseScrollWheel()
    {
        // In steps of 5 from the starting 54, the range is 49 to 94: 89 passes the <= 90 check and
        // becomes 94, and 54 passes the >= 50 check and becomes 49.
        if (Input.GetAxis("Mouse ScrollWheel") < 0 && Camera.main.fieldOfView <= 90)
        {
            Camera.main.fieldOfView += 5;
        }
        if (Input.GetAxis("Mouse ScrollWheel") > 0 && Camera.main.fieldOfView >= 50)
        {
            Camera.main.fieldOfView -= 5;
        }
    }

    public void SetFactor(float factor,bool isChangeOriginal = false)
    {
        // With isChangeOriginal, this also becomes the value ResetFactor restores.
        m_offsetFactor = factor;
        if (isChangeOriginal)
        {
            m_offesetFactorOriginal = m_offsetFactor;
        }
        if (MonoSingleton<HeroManager>.instance.m_heroWC)
        {
            MonoSingleton<HeroManager>.instance.m_heroWC.DelayResetShadowPlane(0.5f);
        }
    }

    public void ResetFactor()
    {
        m_offsetFactor = m_offesetFactorOriginal;
        if (MonoSingleton<HeroManager>.instance.m_heroWC)
        {
            MonoSingleton<HeroManager>.instance.m_heroWC.DelayResetShadowPlane(0.1f);
            MonoSingleton<HeroManager>.instance.m_heroWC.DelayResetShadowPlane(0.5f);
        }
    }

    public void Shake()
    {
        gameObject.transform.DOShakePosition(0.3f,new Vector3(0.1f,0.1f,0),30, 90, false, false);
    }

    public void ChangeTarget(bool isReset = false)
    {
        if (isReset)
        {
            InitCamera(MonoSingleton<HeroManager>.instance.m_heroWC.m_root);
        }
        else
        {
            // Needs a current target that carries a Hero component, because the next hero is
            // looked up from it.
            InitCamera(MonoSingleton<HeroManager>.instance.GetNextHero(m_target.gameObject.GetComponent<Hero>()).m_root);
        }
    }

    public void ChangeTargetWithAlly(bool isReset = false)
    {
        if (isReset)
        {
            InitCamera(MonoSingleton<HeroManager>.instance.m_heroWC.m_root);
        }
        else
        {
            InitCamera(MonoSingleton<HeroManager>.instance.GetNextAllyHero(m_target.gameObject.GetComponent<Hero>()).m_root);
        }
    }

    void UpdateViewForTarget()
    {
        if(MonoSingleton<HeroManager>.instance.m_heroWC && m_target && m_target != MonoSingleton<HeroManager>.instance.m_heroWC.m_root)
        {
            Vector2 mapGridPos = MonoSingleton<MapManager>.instance.GetMapGridPos(m_target.position, MapDirection.Center);
            MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.SetInt("gridX", (int)mapGridPos.x);
            MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.SetInt("gridY", (int)mapGridPos.y);
            // Scale zero hides the hero root while it stands in at the target's position for the
            // view check.
            MonoSingleton<HeroManager>.instance.m_heroWC.m_root.localScale = Vector3.zero;
            MonoSingleton<HeroManager>.instance.m_heroWC.m_root.position = m_target.position;
            MonoSingleton<EntityManager>.instance.LocalViewCheckAll();
        }
    }
}
