/*
 * Sends a skill-use request for the Entity on the same GameObject. WantToUseSkill copies the skill
 * id, target id, integer x and y and four optional client parameters into a
 * FIGHT_CS_USE_SKILL_PROTO and hands it to NetworkManager under message id 15300.
 */
using WelvoVo;
using UnityEngine;

///
///为Entity发送网络协议
///
public class EntityNetControl : MonoBehaviour 
{

	Transform m_root;//刚体
	Entity m_entity;

	void Awake()
	{
		Init();
	}
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void Init()
	{
		m_entity = gameObject.GetComponent<Entity>();
		m_root = gameObject.transform;
	}
	
	public void WantToUseSkill(int skillId, uint target,int x,int y,int clientParam1 = 0,int clientParam2 = 0,int clientParam3 = 0,int clientParam4 = 0)
	{
		FIGHT_CS_USE_SKILL_PROTO fight_cs_use_skill = new FIGHT_CS_USE_SKILL_PROTO();
		fight_cs_use_skill.skillID = skillId;
		fight_cs_use_skill.target = target;
		fight_cs_use_skill.x = x;
		fight_cs_use_skill.y = y;
		fight_cs_use_skill.clientParam1 = clientParam1;
		fight_cs_use_skill.clientParam2 = clientParam2;
		fight_cs_use_skill.clientParam3 = clientParam3;
		fight_cs_use_skill.clientParam4 = clientParam4;
		
		Debuger.DLog ("FIGHT_CS_USE_SKILL:"+fight_cs_use_skill.skillID + ","+fight_cs_use_skill.x+ "," + fight_cs_use_skill.y + "," + fight_cs_use_skill.target);
		// Values are sent exactly as given, so any scaling of x and y is up to the caller.
		MonoSingleton<NetworkManager>.instance.SendMsg (15300, fight_cs_use_skill);
	}
}
