/*
 * Plays the visible side of buffs on the Entity found on the same GameObject: AddBuffEffect
 * switches on a buff id and then moves, jumps, spins or teleports the entity's root, plays an
 * animation, or spawns and swaps attached effects. Awake caches the Entity through Init. Positions
 * arrive as integers scaled by 100, so param1 = 1250 and param2 = -300 become x 12.5 and z -3.
 * Attached effect objects are kept in a key-to-object map, and replacing or removing a key
 * destroys the object it held.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

///
/// 根据技能状态，拖尾,撕裂,粒子之类的。
///
public class EntityBuffEffect : MonoBehaviour
{
	Entity m_entity;
	/// <summary>
	/// Read back by buff 12, which looks up the entry stored under SurrondBall.
	/// </summary>
	Dictionary<string, GameObject> m_dic = new Dictionary<string, GameObject>();

	void Awake()
	{
		Init();
	}
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void Init()
	{
		m_entity = gameObject.GetComponent<Entity>();
	}
	
	//添加特效
	public void AddEffectObject(string key,GameObject gameObject)
	{
		// Any existing entry for the key is dropped, and its object destroyed if it still
		// exists, so Add below never meets a duplicate key.
		if(m_dic.ContainsKey(key))
		{
			if(m_dic[key])
			{
				Destroy(m_dic[key]);
			}
			m_dic.Remove(key);
		}
		
		m_dic.Add(key,gameObject);
	}
	
	//移除特效
	public void RemoveEffectObject(string key)
	{
		if(m_dic.ContainsKey(key))
		{
			if(m_dic[key])
			{
				Destroy(m_dic[key]);
			}
			
			m_dic.Remove(key);
		}
	}
	
	//添加Buff时
	public void AddBuffEffect(int buffId,int param1,int param2,int param3,int param4)
	{
		// Init may have found no Entity on this GameObject, and every case below dereferences
		// m_entity.
		if(!m_entity)
		{
			return;
		}
		
		switch(buffId)
		{
			case 11:
				// Current movement and rotation are stopped before the root is tweened; most
				// movement cases open with the same pair of calls.
				m_entity.MoveStop();
				m_entity.m_action.StopRotate();
				
				// The target uses the packed position from param1 and param2, with height fixed at
				// MapDefine.defaultY, and the root reaches it in 0.3 seconds.
				Vector3 target = new Vector3(((float)param1)/100.0f,MapDefine.defaultY,((float)param2)/100.0f);
				Tweener tweener = m_entity.m_root.DOMove(target,0.3f);
				
				break;
			case 12:
				if(m_dic.ContainsKey("SurrondBall"))
				{
					GameObject go = m_dic["SurrondBall"];
					if(go && go.transform.Find("RotateObject"))
					{
						// The child's yaw is param1 minus 90 degrees, so param1 = 90 gives 0 and
						// param1 = 180 gives 90. Nothing happens without a SurrondBall entry and a
						// RotateObject child.
						go.transform.Find("RotateObject").eulerAngles = new Vector3(0.0f,param1 -90,0.0f);
					}
				}

				break;
			case 44:
				m_entity.MoveStop();
				m_entity.m_action.StopRotate();

				Vector3 target_1004 = new Vector3(((float)param1)/100.0f,MapDefine.defaultY,((float)param2)/100.0f);
				Tweener tweener_1004 = m_entity.m_root.DOMove(target_1004,0.3f);

				break;
			case 46:
				m_entity.MoveStop();
				m_entity.m_action.StopRotate();

				// LocalAxisAdd adds 12 full turns about Y over 3 seconds, four per second. The
				// move below lasts 2.9 seconds, so the root arrives 0.1 seconds before the spin
				// ends.
				Tweener tweener2 = m_entity.m_root.DORotate(new Vector3(0, 360 * 12, 0),3f,RotateMode.LocalAxisAdd);

				//冲锋
				Vector3 target2 = new Vector3(((float)param1)/100.0f,MapDefine.defaultY,((float)param2)/100.0f);
				Tweener tweener1 = m_entity.m_root.DOMove(target2,2.9f);

				break;
			case 51:
				m_entity.MoveStop();
				m_entity.m_action.StopRotate();
				
				Vector3 target3 = new Vector3(((float)param1)/100.0f,MapDefine.defaultY,((float)param2)/100.0f);
				Sequence tweener3 = m_entity.m_root.DOJump(target3,5,1,3);
				tweener3.SetEase(Ease.Linear);
				
				break;
			case 64:
				m_entity.MoveStop();
				m_entity.m_action.StopRotate();
				
				// Unlike the defaultY cases, this keeps the root's current height; LookAt turns
				// the root toward the target before RunKeep plays.
				Vector3 target4 = new Vector3(((float)param1)/100.0f,m_entity.m_root.position.y,((float)param2)/100.0f);
				m_entity.m_root.DOMove(target4, 2).SetEase(Ease.Linear);
				
				m_entity.m_root.LookAt(target4);
				m_entity.PlayAni("RunKeep");
				break;
			case 65:
				m_entity.MoveStop();
				m_entity.m_action.StopRotate();
				
				Vector3 target5 = new Vector3(((float)param1)/100.0f,m_entity.m_root.position.y,((float)param2)/100.0f);

				float speed = param3 / 100f;
				// param3 is a speed scaled by 100: from 10 units away with param3 = 500, speed is
				// 5 and the move takes 2 seconds.
				float value = Vector3.Distance(m_entity.m_root.position, target5) / speed;
				m_entity.m_root.DOMove(target5, value).SetEase(Ease.Linear);
				break;
			case 66:
				m_entity.MoveStop();
				m_entity.m_action.StopRotate();
				
				Vector3 target6 = new Vector3(((float)param1)/100.0f,MapDefine.defaultY,((float)param2)/100.0f);

				float time = 0.5f;

				Sequence tweener4 = m_entity.m_root.DOJump(target6,0.5f,1,time);
				tweener4.SetEase(Ease.OutQuad);

				break;
			case 77:
				m_entity.MoveStop();
				m_entity.m_action.StopRotate();
				
				Vector3 newPos = new Vector3(((float)param1)/100.0f,MapDefine.defaultY,((float)param2)/100.0f);
				m_entity.SetTo(newPos);
				
				break;
			case 80:
				m_entity.MoveStop();
				m_entity.m_action.StopRotate();
				
				Vector3 target7 = new Vector3(((float)param1)/100.0f,MapDefine.defaultY,((float)param2)/100.0f);
				Sequence tweener6 = m_entity.m_root.DOJump(target7,5,1,3);
				tweener6.SetEase(Ease.Linear);
				
				break;
			case 85:
				m_entity.MoveStop();
				m_entity.m_action.StopRotate();

				Vector3 target8 = new Vector3(((float)param1)/100.0f,MapDefine.defaultY,((float)param2)/100.0f);
				Sequence tweener7 = m_entity.m_root.DOJump(target8,0.8f,1,1);
				tweener7.SetEase(Ease.Linear);
				
				break;
			case 96:
				m_entity.MoveStop();
				m_entity.m_action.StopRotate();
				
				Vector3 target9 = new Vector3(((float)param1)/100.0f,m_entity.m_root.position.y,((float)param2)/100.0f);
				m_entity.m_root.DOMove(target9, 3).SetEase(Ease.Linear);
				m_entity.m_root.LookAt(target9);
				
				m_entity.PlayAni("RunKeep");
				break;
			// Unlike 77 and 1023, this case does not stop movement or rotation before SetTo.
			case 100:
				Vector3 newPos2 = new Vector3(((float)param1)/100.0f,MapDefine.defaultY,((float)param2)/100.0f);
				m_entity.SetTo(newPos2);
				
				break;
			case 102:
				Sprite sp = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/biaoqing",""+param1);
				m_entity.m_bloodSlider.ShowFace(sp);
				
				break;
			case 103:
				// param1 picks the animation by suffix, so 2 plays Taunt2.
				m_entity.PlayAni("Taunt"+param1);
				
				break;
			case 1023:
				m_entity.MoveStop();
				m_entity.m_action.StopRotate();

				Vector3 newPos3 = new Vector3(((float)param1)/100.0f,MapDefine.defaultY,((float)param2)/100.0f);
				m_entity.SetTo(newPos3);
				
				break;
			case 1049:
				m_entity.MoveStop();
				m_entity.m_action.StopRotate();

				Vector3 target_10 = new Vector3(((float)param1)/100.0f,m_entity.m_root.position.y,((float)param2)/100.0f);
				Tweener tweener9 = m_entity.m_root.DOMove(target_10,0.5f);
				tweener9.SetEase(Ease.Linear);

				break;
			case 1071:
				// Only the spawned effect moves here, not the entity. It travels for param3 / 100
				// seconds (150 gives 1.5 s) and is destroyed 0.1 seconds after that, once the
				// tween has finished.
				GameObject obj = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/TornadoSmall",m_entity.m_root.position);

				Vector3 target_achor = new Vector3(((float)param1)/100.0f,m_entity.m_root.position.y,((float)param2)/100.0f);
				float time_anchor = ((float)param3) / 100;
				Tweener tweener_anchor = obj.transform.DOMove(target_achor,time_anchor);
				tweener_anchor.SetEase(Ease.Linear);

				GameObject.Destroy(obj,time_anchor + 0.1f);

				break;
			case 1074:
				// All four horse effects are removed first, and then param1 picks the one to
				// attach at WeaponPoint. A param1 outside the four cases leaves them all removed.
				m_entity.m_buff.RemoveEntityBuffEffect(m_entity, "HorseRed");
				m_entity.m_buff.RemoveEntityBuffEffect(m_entity, "HorseYellow");
				m_entity.m_buff.RemoveEntityBuffEffect(m_entity, "HorseBlue");
				m_entity.m_buff.RemoveEntityBuffEffect(m_entity, "HorseOrange");

				switch(param1)
				{
					case 101204:
						m_entity.m_buff.AddEntityBuffEffect(m_entity, "WeaponPoint", "HorseRed");
						break;
					case 101504:
						m_entity.m_buff.AddEntityBuffEffect(m_entity, "WeaponPoint", "HorseYellow");
						break;
					case 101604:
						m_entity.m_buff.AddEntityBuffEffect(m_entity, "WeaponPoint", "HorseBlue");
						break;
					case 101704:
						m_entity.m_buff.AddEntityBuffEffect(m_entity, "WeaponPoint", "HorseOrange");
						break;
				}
				break;
		}
	}

	private void SetPos(Vector3 pos)
	{
		m_entity.transform.position = pos;
	}
}
