/*
 * Turns this GameObject toward a requested direction a little each frame, easing with Slerp at the
 * rate m_speed. RotateTo sets the target and starts turning. Turning ends when the facing reaches
 * the target, when StopRotate is called, or when SetActive(false) pauses updates.
 */
using System.Timers;

using UnityEngine;
/// <summary>
/// 实体动作类，用来处理实体自身旋转
/// </summary>
public class EntityAction : MonoBehaviour
{
    public float m_speed=2f;

    private Entity m_entity;

    private Transform m_root;
    private bool m_isRoteActive;
    private bool m_isActive;
    private Vector3 m_direction;
    private Vector3 m_lastForward;
    private Quaternion m_qua=new Quaternion();
    void Awake ()
	{
		// Passing null leaves m_entity empty until a caller runs Init again with an entity.
		Init(null);
	}
	
	void Start ()
	{
	
	}
	public void Init(Entity entity)
	{
		m_entity = entity;
		m_root=this.gameObject.transform;
		m_isRoteActive=false;
		m_lastForward=Vector3.zero;
		m_isActive=true;
	}
	
	void Update ()
	{
        if (m_isActive)
        {
            UpdateRotate();
        }
	}
	private void UpdateRotate()
	{
		// Skips turning when there is no target: the MapDefine.noPoint marker, a zero vector, or a
		// missing transform.
		if (m_isRoteActive&&m_direction!=MapDefine.noPoint&&m_direction!=Vector3.zero&&m_root)
		{
			if (m_root.forward!=m_direction&&m_lastForward!=m_root.forward)
			{
			    m_qua.SetLookRotation(m_direction);
				// Moves a fraction deltaTime*m_speed of the remaining angle each frame. At 60 fps
				// with speed 2 that is about 3.3%, so the turn slows as it nears the target.
				m_root.rotation = Quaternion.Slerp(m_root.rotation,m_qua,Time.deltaTime*m_speed);
				if (m_entity&&m_entity.m_entityData.m_entityType==EntityType.HERO)
				{
				}
			}else
			{
				m_isRoteActive=false;
			}
		}
	}
	public void RotateTo(Vector3 direction)
	{
		m_direction=direction;
		m_isRoteActive=true;
	}
	public void StopRotate()
	{
		m_isRoteActive=false;	
	}
	public void SetActive(bool isActive)
	{
		m_isActive = isActive;	
	}
	
}
