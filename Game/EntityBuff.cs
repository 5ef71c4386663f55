/*
 * Keeps the set of buff ids active on one entity and applies their visual, sound, camera and
 * animation side effects. SetBuff takes a semicolon-separated id list and compares it with the
 * previous set. New ids go through OnBuffStart, vanished ids through OnBuffEnd, and the stored set
 * is then replaced. Both handlers look up the buff's buffEffectId in the "buff" table and switch
 * on it. Most cases attach a prefab under a named attach point with AddEntityBuffEffect, or
 * destroy it by name with RemoveEntityBuffEffect. The transform buff records a target model id and
 * calls ChangeModel after a 0.1 s Invoke delay.
 */
#region using

using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

#endregion

public class EntityBuff : MonoBehaviour
{
    //当前状态
    Dictionary<int, float> m_data = new Dictionary<int, float>();

    //root
    Transform m_root;
    //实体
    Entity m_entity;

    //记录是否变身，值为将要变成的id
    int m_changeModelId = 0;

    /// <summary>
    /// Runs Init when the component wakes, so m_root and m_entity are bound before any SetBuff call
    /// reaches the handlers.
    /// </summary>
    void Awake()
    {
        Init();
    }

    /// <summary>
    /// Rebinds the cached transform and Entity. GetComponent yields null when there is no Entity on
    /// this GameObject; Hide/Show/ClearBuffEffect then skip their work.
    /// </summary>
    public void Init()
    {
        m_root = gameObject.transform;
        m_entity = gameObject.GetComponent<Entity>();
    }

    /// <summary>
    /// 设置Buff状态
    /// </summary>
    /// <param name="str"></param>
    public void SetBuff(string str)
    {
        // str is the complete set of buffs that should be on now, not a delta; any id left out is
        // treated as ended.
        Debuger.DLog("<color=blue>SetBuff : str = " + str + "</color>");

        // Every element is later passed to int.Parse, so an element that isn't an integer throws
        // FormatException. That can happen after some starts in the first loop have already run.
        string[] strList = CommonTools.SplitWithString(str, ";");


        // Reused for every id; it holds the table name of the id in the current iteration.
        string nameStr = string.Empty;

        //开启状态
        for (int i = 0; i < strList.Length; i++)
        {
            // Start pass. Example: m_data holds {3, 7} and str is "7;9". Id 9 is new and starts, 7
            // is skipped as already on, and the end pass below then ends 3.
            int buffId = int.Parse(strList[i]);

            // The name is looked up for every id in the list, including ids that are already
            // active and non-positive ids.
            nameStr = (string)MonoSingleton<DataManager>.instance.GetTableValueByKey("buff", "id", buffId, "name");



            // m_data is not updated inside this loop. A new id listed twice in one call, as in
            // "9;9", therefore reaches OnBuffStart twice, and the save loop at the end stores it
            // once.
            if (!m_data.ContainsKey(buffId))
            {

                // Non-positive ids get no floating text or broadcast but still reach OnBuffStart
                // below.
                if (buffId > 0)
                {
                    // A missing buffType becomes a boxed 0; the (int) cast needs the table value
                    // to be a boxed int. A buffType above 0 gives red text, and 0 or below gives
                    // green.
                    object tempValue = MonoSingleton<DataManager>.instance.GetTableValueByKey("buff", "id", buffId, "buffType") ?? 0;
                    Color buffColor = (int)tempValue > 0 ? Color.red : Color.green;
                    // Floating text and the start broadcast need a non-empty name; the buff effect
                    // itself does not.
                    if (nameStr != null && nameStr.Length > 0)
                    {
                        MonoSingleton<EffectManager>.instance.AddSkillEffectNum(m_entity, buffColor, nameStr
                             );
                        // Only the local player's entity announces buff changes. The payload is
                        // name, id and true for start.
                        if (m_entity.m_entityData.m_isMe)
                        {
                            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.MyBuffStartAndEnd, new object[]
                            {
                                nameStr, buffId, true
                            });
                        }
                    }
                }
                // Runs even when the id's name is empty, so effects depend only on the table's
                // buffEffectId.
                OnBuffStart(buffId);
            }
        }

        //关闭状态
        foreach (KeyValuePair<int, float> kv in m_data)
        {
            // End pass: a previous id counts as still present if any element of the new list
            // parses to it.
            bool flag = false;
            for (int i = 0; i < strList.Length; i++)
            {
                if (int.Parse(strList[i]) == kv.Key)
                {
                    flag = true;
                }
            }

            // An id missing from the new list ends. The local player's end broadcast carries the
            // literal "nothing" in place of a name, plus the id and false.
            if (!flag)
            {
                OnBuffEnd(kv.Key);
                if (m_entity.m_entityData.m_isMe)
                {
                    MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.MyBuffStartAndEnd, new object[]
                    {
                                 "nothing", kv.Key, false
                    });
                }
            }
        }




        // The stored set is rebuilt from the list after both passes. The passes above therefore
        // compare against the previous set, and afterwards m_data holds exactly the ids in str.
        m_data.Clear();
        for (int i = 0; i < strList.Length; i++)
        {
            //将buffer开始保存
            int key = int.Parse(strList[i]);
            if (!m_data.ContainsKey(key))
            {


                // The stored value is a constant 999f and nothing in this class reads it.
                m_data.Add(key, 999f);


            }
        }



    }

    /// <summary>
    /// BuffStart
    /// </summary>
    /// <param name="buffId"></param>
    void OnBuffStart(int buffId)
    {
        // A buff with no buffEffectId row stays at 0, which matches no case and falls to default.
        int buffEffectId = 0;
        object valueBuffEffectId = MonoSingleton<DataManager>.instance.GetTableValueByKey("buff", "id", buffId, "buffEffectId");
        if (valueBuffEffectId != null)
        {
            buffEffectId = (int)valueBuffEffectId;
        }

        Debuger.DLog("<color=blue>OnBuffStart : buffId = " + buffEffectId + "</color>");

        // The sound is keyed by buffEffectId and plays before the switch for every started buff,
        // including ids that reach default.
        m_entity.audioManager.PlaySoundAtPos(buffEffectId, m_root.position);
        switch (buffEffectId)
        {
            case 1:    //中毒
                // The Hall scene uses different visuals for cases 1, 2 and 3, and OnBuffEnd makes
                // the same scene check to remove the matching effect.
                if (SceneManager.GetActiveScene().name.Equals(SceneType.Hall.ToString()))
                    AddEntityBuffEffect(m_entity, "BEffectPoint", "DsFire");
                else
                {
                    // The full-screen poison effect plays only for the local player; every entity
                    // gets the attached poison prefab.
                    if (m_entity.m_entityData.m_isMe)
                    {
                        //全屏特效
                        MonoSingleton<EffectManager>.instance.PlayPoision();
                    }

                    AddEntityBuffEffect(m_entity, "MEffectPoint", "PoisonBuffEffect");
                }
                break;
            // In the Hall this spawns at a world position through EffectManager rather than under
            // an attach point, and OnBuffEnd's Hall branch for case 2 removes nothing.
            case 2:    //出血
                if (SceneManager.GetActiveScene().name.Equals(SceneType.Hall.ToString()))
                    MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Entity/DsStick", m_entity.m_root.position);
                else
                    AddEntityBuffEffect(m_entity, "MEffectPoint", "BloodBody");
                break;
            case 3:    //流血
                if (SceneManager.GetActiveScene().name.Equals(SceneType.Hall.ToString()))
                    AddEntityBuffEffect(m_entity, "BEffectPoint", "DsFire");
                else
                {
                    // Movement and rotation stop before the tween so the jump is not fought by
                    // motion. DOJump goes from the current position back to it, 2.5 high, once,
                    // over 1.5 s at linear ease.
                    MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Entity/DsShit", m_entity.m_root.position);
                    m_entity.MoveStop();
                    m_entity.m_action.StopRotate();
                    m_entity.m_root.DOJump(m_entity.m_root.position, 2.5f, 1, 1.5f).SetEase(Ease.Linear);
                }
                break;
            case 4:    //持续加血
                AddEntityBuffEffect(m_entity, "BEffectPoint", "HealthKeepBuff");
                break;
            case 5:    //加速
                AddEntityBuffEffect(m_entity, "BEffectPoint", "SpeedUpBuff");
                break;
            case 6:    //防御
                AddEntityBuffEffect(m_entity, "MEffectPoint", "DefenceBuffEffect");
                break;
            case 7:    //特攻

                // Both copies share the name "MagicAttackBuffEffect". RemoveEntityBuffEffect
                // deletes every child with a given name, so a single call finds both.
                AddEntityBuffEffect(m_entity, "WeaponPoint", "MagicAttackBuffEffect");
                AddEntityBuffEffect(m_entity, "WeaponPointSecondary", "MagicAttackBuffEffect");

                break;
            case 8:    //特防
                AddEntityBuffEffect(m_entity, "MEffectPoint", "MagicDefenceBuffEffect");
                break;
            case 9:    //滑行
                AddEntityBuffEffect(m_entity, "LFootEffectPoint", "SpeedBuffEffect");
                AddEntityBuffEffect(m_entity, "RFootEffectPoint", "SpeedBuffEffect");
                break;
            case 11:    //持续加血
                AddEntityBuffEffect(m_entity, "BEffectPoint", "HealthBuffEffect");
                break;
            case 12:    //眩晕,紫烟炸
                // This effect is not parented to the entity. It is zero-rotated, made to track the
                // entity with Follow, and registered in m_buffEffect under "SurrondBall";
                // OnBuffEnd case 12 removes it through m_buffEffect.
                GameObject go = MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/SurrondBall", m_entity.m_root.position);
                if (go)
                {
                    go.transform.localEulerAngles = Vector3.zero;
                    Follow follow = go.AddComponent<Follow>();
                    if (follow)
                    {
                        follow.SetFollowObject(m_entity.gameObject);
                    }
                    m_entity.m_buffEffect.AddEffectObject("SurrondBall", go);
                }
                break;
            case 13:    //沉默
                AddEntityBuffEffect(m_entity, "MEffectPoint", "SilenceBuffEffect");
                MonoSingleton<SoundManager>.instance.m_entitySound.PlaySoundWithPos("Status/silence", m_entity.m_root.position, 1f);
                break;
            // Effect ids 15 and 4008 share the same ice visual here and in OnBuffEnd.
            case 15:
            case 4008:    //冰冻
                AddEntityBuffEffect(m_entity, "BEffectPoint", "IceLockBuffEffect");
                break;
            case 16:    //进阶
                AddEntityBuffEffect(m_entity, "BEffectPoint", "EvolusionEffect");
                break;
            case 17:    //死亡之门 晕眩
                AddEntityBuffEffect(m_entity, "BEffectPoint", "Coma");
                break;
            case 19:	//火焰地带(暂时加BUFF)
                MonoSingleton<SoundManager>.instance.m_entitySound.PlaySoundWithPos("Hero/Common/fireOn", m_entity.m_root.position, 1f);
                AddEntityBuffEffect(m_entity, "MEffectPoint", "FireCircleEffect");
                break;
            case 20:	//毒缠身
                MonoSingleton<SoundManager>.instance.m_entitySound.PlaySoundWithPos("Hero/Common/poisionSmoke", m_entity.m_root.position, 1f);
                AddEntityBuffEffect(m_entity, "MEffectPoint", "CreeperEffect");
                break;
            case 23:	//想吃血
                MonoSingleton<SoundManager>.instance.m_entitySound.PlaySoundWithPos("Effect/Hero/DeGuLa/blood", m_entity.m_root.position, 1f);
                AddEntityBuffEffect(m_entity, "MEffectPoint", "BloodUp");
                break;
            case 25:	//嘎哈变身
                // Skipped when the entity's "id" already equals the target 5000, so re-applying
                // the buff to a changed entity changes nothing.
                if (m_entity.m_entityData.GetInt("id") != 5000)
                {
                    //特效播放，音效
                        MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/DeGuLaChange", m_entity.m_middlePoint.position);

                    MonoSingleton<SoundManager>.instance.m_entitySound.PlaySoundWithPos("Hero/DeGuLa/change", m_entity.m_root.position, 1f);		//变身声
                    MonoSingleton<SoundManager>.instance.m_entitySound.PlaySoundWithPos("Hero/DeGuLa/changeFly", m_entity.m_root.position, 1f);	//翅膀声音

                    // The model swap is deferred by 0.1 s so the effect and sounds start first.
                    // Invoke looks the method up by the string "DelayChangeModel", so renaming
                    // that method silently stops the swap.
                    m_changeModelId = 5000;
                    Invoke("DelayChangeModel",0.1f);
                }
                break;
            case 2002:	//燃烧
                AddEntityBuffEffect(m_entity, "MEffectPoint", "FireBuffEffect");
                break;
            case 2006:	//荆棘术
                AddEntityBuffEffect(m_entity, "MEffectPoint", "BrambleEffect");
                break;
            case 2007:	//妖刀架招式传功
                if (m_entity.m_entityData.m_isMe)
                {
                    // The camera factor is changed only for the local player, and OnBuffEnd case
                    // 2007 calls ResetFactor.
                    MonoSingleton<HeroManager>.instance.m_heroWC.m_cameraControl.SetFactor(1.3f, true);
                }
                break;
            case 32:	//爱情烟花睡眠
                if (m_entity.m_entityData.m_isMe)
                {
                    //全屏特效
                    MonoSingleton<EffectManager>.instance.PlayWhiteFlash(2, 2);
                }
                AddEntityBuffEffect(m_entity, "MEffectPoint", "FreshBoomComa");
                break;
            case 4002:	//不伤害
                AddEntityBuffEffect(m_entity, "MEffectPoint", "NoHarm");
                break;
            case 4003:  //自动回血
                AddEntityBuffEffect(m_entity, "MEffectPoint", "AutoRepair");
                break;
            case 4004:   //极光雷云
                // AddEntityBuffEffect returns null when the attach point or prefab is missing,
                // hence the check. Scale is forced to one because SetParent keeps world scale.
                GameObject cloud = AddEntityBuffEffect(m_entity, "TEffectPoint", "LightingCloud");
                if (cloud)
                    cloud.transform.localScale = Vector3.one;
                break;
            case 4005:    //禁止移动
            case 4009:
                GameObject lighting = AddEntityBuffEffect(m_entity, "MEffectPoint", "LightingStop");
                if (lighting)
                    lighting.transform.localScale = Vector3.one;
                break;
            case 4010:  //十字形
                AddEntityBuffEffect(m_entity, "MEffectPoint", "Cross");
                break;
            case 4011:
                // Stops movement, then tweens absolute world Y up to 3 over 0.5 s and back down to
                // MapDefine.defaultY over 0.5 s, 1 s in all. No end case restores Y.
                m_entity.MoveStop();
                Sequence seq = DOTween.Sequence();
                seq.Append(m_entity.m_root.DOMoveY(3f, 0.5f).SetEase(Ease.OutQuad)).Append(m_entity.m_root.DOMoveY(MapDefine.defaultY, 0.5f).SetEase(Ease.InQuad));
                

                break;
            case 4012:

                // The skill-gray broadcast (true, 0) goes only to the local player, while the
                // blood slider overload flag is set for any entity; OnBuffEnd case 4012 clears the
                // flag.
                if (m_entity.m_entityData.m_isMe)
                {
                    MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.SKill_OneSkillGray, new object[]
                    {

                            true, 0
                    });
                }
                m_entity.m_bloodSlider.IsLoadSliderOverLoad(true);

                break;
            case 29:	//蛇哥阴影
                if (m_entity.m_entityData.m_isMe)
                {
                    // For the local player the minimap vision flag is turned off here and turned
                    // back on in OnBuffEnd case 29.
                    MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_vision,
                        new object[] { false});
                }
                GameObject dogEye = AddEntityBuffEffect(m_entity, "BEffectPoint", "DogEyeBuff");
                if (dogEye)
                {
                    // The effect is snapped onto the attach point's origin with no rotation,
                    // overriding what SetParent preserved.
                    dogEye.transform.localEulerAngles = Vector3.zero;
                    dogEye.transform.localPosition = Vector3.zero;
                }
                break;
            case 30:	//护盾
                AddEntityBuffEffect(m_entity, "BEffectPoint", "SeaweedEffect");
                break;
            case 33:	//缩小
                if (m_entity.m_mainBip)
				{
					// Squashes only the Y axis to 20 percent of the entity's base scale; with
					// m_scale 1 this gives (1, 0.2, 1). OnBuffEnd restores a uniform m_scale.
					m_entity.m_mainBip.localScale = new Vector3(m_entity.m_scale , m_entity.m_scale * 0.2f, m_entity.m_scale );
                }
                break;
            case 34:	//变胖
                if (m_entity.m_mainBip)
				{
					// Same as case 33 but on the X axis; with m_scale 1 this gives (0.2, 1, 1).
					m_entity.m_mainBip.localScale = new Vector3(m_entity.m_scale * 0.2f, m_entity.m_scale , m_entity.m_scale );
                }
                break;
            case 35:
                AddEntityBuffEffect(m_entity, "BEffectPoint", "WaterPool");
                break;
            case 36:	//水桶囚禁
                break;
            case 38:	//魅惑
                AddEntityBuffEffect(m_entity, "BEffectPoint", "CharmBuff");
                break;
            case 39:
                AddEntityBuffEffect(m_entity, "BEffectPoint", "Coma");
                break;
            case 40:	//想吃血
                AddEntityBuffEffect(m_entity, "MEffectPoint", "BloodBody");
                break;
            case 45:  //法球
            case 93:
                AddEntityBuffEffect(m_entity, "MEffectPoint", "MagicDefenceBuffEffect");
                break;
            case 46:
                break;
            case 47:     //万象天引
                AddEntityBuffEffect(m_entity, "BEffectPoint", "BlueShitBuff");
                break;
            case 48:     //变扁
                if (m_entity.m_mainBip)
				{
					// Tweens uniformly to 1.2 times the base scale over 0.2 s with OutBack
					// overshoot; OnBuffEnd tweens back to m_scale over 0.1 s.
					m_entity.m_mainBip.DOScale(m_entity.m_scale * 1.2f, 0.2f).SetEase(Ease.OutBack);
                }
                break;
            case 58:
                //进入狂暴状态
                m_entity.m_bloodSlider.UpdateRevolution(-1);
                m_entity.m_bloodSlider.UpdateRevolutionEx(true);
                // onJupiState lives on the shared EntityManager. Only the first entity to enter
                // this state while it is false clears the object sounds and switches the
                // background music.
                if (!MonoSingleton<EntityManager>.instance.onJupiState)
                {
                    MonoSingleton<EntityManager>.instance.onJupiState = true;
                    MonoSingleton<SoundManager>.instance.RemoveAllObjSound();
                    MonoSingleton<SoundManager>.instance.m_bgSound.PlaySound("Sounds/BGM/jupi",false, 0f);
                }
                
                break;
            case 60:    //舞蹈
                m_entity.PlayAni("Dance");
                break;
            case 61:    //仙境播放站立动作
                // SetFall runs before the animation so the entity is in a falling state when
                // "XianJing" starts.
                m_entity.SetFall();
                m_entity.PlayAni("XianJing");
                break;
            case 63:
                AddEntityBuffEffect(m_entity, "MEffectPoint", "PoisonBuffEffect");
                break;
            case 69:     //对方显示
                // Sent for any entity, not only the local one, with the entity id and true;
                // OnBuffEnd sends false.
                MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_Ad,
                    new object[] { m_entity.m_entityData.m_entityID ,true });
                break;
            case 71:     //回血1
                AddEntityBuffEffect(m_entity, "BEffectPoint", "HealthKeepBuff");
                break;
            case 75:
                AddEntityBuffEffect(m_entity, "MEffectPoint", "ThunderHitBuff");//接闪电
                break;
            case 76:
                if (m_entity.m_entityData.m_isMe)
                {
                    // The screen shakes only for the local player, and only if the main camera has
                    // a CameraControl.
                    CameraControl cam = Camera.main.GetComponent<CameraControl>();
                    if (cam)
                    {
                        cam.Shake();
                    }
                }
                AddEntityBuffEffect(m_entity, "MEffectPoint", "NumbBuff");
                break;
            case 77:      //传送
                AddEntityBuffEffect(m_entity, "BEffectPoint", "TransferBuff");
                break;
            case 80:
                if (m_entity.m_entityData.m_isMe)
                {
                    CameraControl cam = Camera.main.GetComponent<CameraControl>();
                    if (cam)
                    {
                        cam.Shake();
                    }
                }
                // Spawned at the bottom point and not parented, so OnBuffEnd has no removal for
                // it.
                MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/HammerBoom", m_entity.m_bottomPoint.position);
                break;
            case 81:     //锡皮
                AddEntityBuffEffect(m_entity, "MEffectPoint", "XiPiBuff");
                break;
            case 83:    //缩放
                if (m_entity.m_entityData.m_isMe)
                {
                    MonoSingleton<HeroManager>.instance.m_heroWC.m_cameraControl.SetFactor(1.4f, false);
                }
                break;
            case 87:    //热锤下坠减速buff
                AddEntityBuffEffect(m_entity, "BEffectPoint", "HammerDownBuff");
                break;
            case 94:
                // The local player gets a full-screen close-eye effect lasting 20; other entities
                // get attached smoke, which is the only thing OnBuffEnd case 94 removes.
                if (m_entity.m_entityData.m_isMe)
                {
                    //全屏
                    MonoSingleton<EffectManager>.instance.PlayBlackCLoseEye(20f);

                }
                else
                {
                    AddEntityBuffEffect(m_entity, "MEffectPoint", "BlackCloseEyeSmoke");
                }
                break;
            case 95:    //锁链冰封
                AddEntityBuffEffect(m_entity, "BEffectPoint", "IceLockBuff");
                break;
            case 98:
                AddEntityBuffEffect(m_entity, "MEffectPoint", "Shield");
                break;
            case 99: //火圈
                AddEntityBuffEffect(m_entity, "MEffectPoint", "SurroundFire");
                break;
            case 100:    //交换位置buff
                AddEntityBuffEffect(m_entity, "MEffectPoint", "ChangePlaceBuff");
                break;
            case 101:    //无敌buff
                AddEntityBuffEffect(m_entity, "MEffectPoint", "WuDiBuffEffect");
                break;
            case 103:    //三娘 隐身
                // The cast to Hero is guarded by the entity type check; OnBuffEnd case 103 makes
                // the weapon visible again.
                if (m_entity.m_entityData.m_entityType == EntityType.HERO)
                {
                    ((Hero)m_entity).SetWeaponVisible(false);
                }
                break;
            case 105:    //观战
                if (m_entity.m_entityData.m_isMe)
                {
                    // Switches the local camera to an ally and broadcasts the watch-battle view;
                    // OnBuffEnd has no case 105.
                    MonoSingleton<HeroManager>.instance.m_heroWC.m_cameraControl.ChangeTargetWithAlly(false);
                    BrodcastManager.Instance.Brosat(BroadCastIDEnum.GameView_WatchBattle);
                }
                break;
            case 1005:    //减速buff

                break;
            case 1011:    //防御buff
                AddEntityBuffEffect(m_entity, "MEffectPoint", "DefenceBuffEffect");
                break;
            case 1017:    //麒麟buff
                AddEntityBuffEffect(m_entity, "MEffectPoint", "QilinBuff");
                break;
            case 1020:    //弹射buff
                AddEntityBuffEffect(m_entity, "MEffectPoint", "ReboundBuff");
                break;
            case 1044:    //至阴buff
                AddEntityBuffEffect(m_entity, "BEffectPoint", "ZhouYin");
                break;
            case 1047:    //撕烈
                AddEntityBuffEffect(m_entity, "MEffectPoint", "SiLie");
                break;
            case 1049:    //疾推
                AddEntityBuffEffect(m_entity, "MEffectPoint", "JiTui");
                break;
            case 1055:    //易伤
                AddEntityBuffEffect(m_entity, "MEffectPoint", "YiShang");
                break;
            case 1057:    //致盲
                AddEntityBuffEffect(m_entity, "BEffectPoint", "Blind");
                break;
            case 1059:    //魄甲
                AddEntityBuffEffect(m_entity, "MEffectPoint", "PoJia");
                break;
            case 1062:    //极冰缠身
                AddEntityBuffEffect(m_entity, "BEffectPoint", "JiBingChanShen");
                break;
            case 1063:    //仿不生方
                AddEntityBuffEffect(m_entity, "BEffectPoint", "FangBuShengFang");
                break;
            case 1064:    //置命一过
                AddEntityBuffEffect(m_entity, "BEffectPoint", "ZhiMingYiGuo");
                break;
            case 1076:    //偷匹buff
                AddEntityBuffEffect(m_entity, "BEffectPoint", "StealPi");
                break;
            case 1078:    //气咆
                AddEntityBuffEffect(m_entity, "MEffectPoint", "Silence");
                break;
            case 1081:    //乾坤易至
                AddEntityBuffEffect(m_entity, "BEffectPoint", "QianKunYiZhi");
                break;
            case 1082:    //金戈当卯
                // The effect's rotation is zeroed after parenting, and an animation of the same
                // name plays; OnBuffEnd removes the effect and fires the "JinQianDanMuOut"
                // trigger.
                GameObject jinGe = AddEntityBuffEffect(m_entity, "MEffectPoint", "JinQianDanMu");
                if (jinGe)
                    jinGe.transform.localEulerAngles = Vector3.zero;
                
                m_entity.PlayAni("JinQianDanMu");
                break;
            case 1089:    //终结状态
                AddEntityBuffEffect(m_entity, "MEffectPoint", "SuperSkillActive");
                break;
            // Effect ids not listed, including 0 from a missing table value, get only the sound
            // played before the switch.
            default:
                break;
        }

    }

    /// <summary>
    /// BuffEnd
    /// </summary>
    /// <param name="buffId"></param>
    void OnBuffEnd(int buffId)
    {
        // Uses the same table lookup as OnBuffStart, so ending dispatches on buffEffectId, not on
        // the buff id.
        int buffEffectId = 0;
        object valueBuffEffectId = MonoSingleton<DataManager>.instance.GetTableValueByKey("buff", "id", buffId, "buffEffectId");
        if (valueBuffEffectId != null)
        {
            buffEffectId = (int)valueBuffEffectId;
        }


        Debuger.DLog("<color=blue>OnBuffEnd : buffId = " + buffEffectId + "</color>");

        switch (buffEffectId)
        {
            case 1:    //中毒
                // Mirrors the Hall check of OnBuffStart so the effect removed by name matches the
                // one that was added in the current scene.
                if (SceneManager.GetActiveScene().name.Equals(SceneType.Hall.ToString()))
                {

                    RemoveEntityBuffEffect(m_entity, "DsFire");
                }
                else
                {
                    if (m_entity.m_entityData.m_isMe)
                    {
                        // Only the local player had the full-screen poison effect, so only that
                        // entity removes it.
                        MonoSingleton<EffectManager>.instance.RemovePoision();

                    }
                    RemoveEntityBuffEffect(m_entity, "PoisonBuffEffect");
                }
                break;
            case 2:    //出血
                if (SceneManager.GetActiveScene().name.Equals(SceneType.Hall.ToString()))
                {

                }
                else
                    RemoveEntityBuffEffect(m_entity, "BloodBody");
                break;
            case 3:    //流血
                if (SceneManager.GetActiveScene().name.Equals(SceneType.Hall.ToString()))
                {
                    RemoveEntityBuffEffect(m_entity, "DsFire");
                }else
                {
                    RemoveEntityBuffEffect(m_entity, "BloodGround");
                }
                break;
            case 4:    //持续加血
                RemoveEntityBuffEffect(m_entity, "HealthKeepBuff");
                break;
            case 5:    //加速
                RemoveEntityBuffEffect(m_entity, "SpeedUpBuff");
                break;
            case 6:    //防御
                RemoveEntityBuffEffect(m_entity, "DefenceBuffEffect");
                break;
            case 7:    //特攻
                RemoveEntityBuffEffect(m_entity, "MagicAttackBuffEffect");
                RemoveEntityBuffEffect(m_entity, "MagicAttackBuffEffect");
                break;
            case 8:    //特防
                RemoveEntityBuffEffect(m_entity, "MagicDefenceBuffEffect");
                break;
            case 9:    //滑行
                RemoveEntityBuffEffect(m_entity, "SpeedBuffEffect");
                RemoveEntityBuffEffect(m_entity, "SpeedBuffEffect");
                break;
            case 11:    //持续加血
                RemoveEntityBuffEffect(m_entity, "HealthBuffEffect");
                break;
            case 12:    //眩晕
                // Case 12's effect was registered in m_buffEffect rather than parented by name, so
                // it is removed through m_buffEffect.
                m_entity.m_buffEffect.RemoveEffectObject("SurrondBall");
                break;
            case 13:    //沉默
                RemoveEntityBuffEffect(m_entity, "SilenceBuffEffect");
                break;
            case 15:
            case 4008:    //冰冻
                RemoveEntityBuffEffect(m_entity, "IceLockBuffEffect");
                break;
            case 17:    //死亡之门  晕眩
                RemoveEntityBuffEffect(m_entity, "Coma");
                break;
            case 19:
                RemoveEntityBuffEffect(m_entity, "FireCircleEffect");
                break;
            case 20:
                RemoveEntityBuffEffect(m_entity, "CreeperEffect");
                break;
            case 23:
                RemoveEntityBuffEffect(m_entity, "BloodUp");
                break;
            case 25:    //嘎哈变身

                //变回来
                //给变身特效
                MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Skill/DeGuLaChangeBack", m_entity.m_middlePoint.position);
               // Plays the change-back effect and sound, then schedules the reverse model swap
               // with the same 0.1 s delay as the start.
               MonoSingleton<SoundManager>.instance.m_entitySound.PlaySoundWithPos("Hero/DeGuLa/change", m_entity.m_root.position, 1f);//变身声

                // The id to change back to is read from the entity data under key "1". If that
                // value is 0 or below, DelayChangeModel does nothing.
                m_changeModelId = m_entity.m_entityData.GetInt("1");
                Invoke("DelayChangeModel", 0.1f);
                break;
            case 2002:
                RemoveEntityBuffEffect(m_entity, "FireBuffEffect");
                break;
            case 2006:
                RemoveEntityBuffEffect(m_entity, "BrambleEffect");
                break;
            case 2007:
                if (m_entity.m_entityData.m_isMe)
                {
                    MonoSingleton<HeroManager>.instance.m_heroWC.m_cameraControl.ResetFactor();
                }
                break;
            case 32:
                RemoveEntityBuffEffect(m_entity, "FreshBoomComa");
                break;
            case 4002:    //不伤害
                RemoveEntityBuffEffect(m_entity, "NoHarm");
                break;
            case 4003:    //可自动回血
                RemoveEntityBuffEffect(m_entity, "AutoRepair");
                break;
            case 4004:   //雷极光
                RemoveEntityBuffEffect(m_entity, "LightingCloud");
                break;
            case 4005:   //被击无法移动区域
            case 4009:
                RemoveEntityBuffEffect(m_entity, "LightingStop");
                break;
            case 4010:  //十字架
                RemoveEntityBuffEffect(m_entity, "Cross");
                break;
            case 4012:    //不暴走
                // Clears the overload flag that OnBuffStart case 4012 set.
                m_entity.m_bloodSlider.IsLoadSliderOverLoad(false);
                break;
            case 29:    //蛇哥眼影buff
                if (m_entity.m_entityData.m_isMe)
                {
                    // Restores the minimap vision that OnBuffStart case 29 turned off for the
                    // local player.
                    MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_vision,
                        new object[] { true});
                }
                RemoveEntityBuffEffect(m_entity, "DogEyeBuff");
                break;
            case 30:    //护盾
                RemoveEntityBuffEffect(m_entity, "SeaweedEffect");
                break;
            case 33:    //恢复大小
                if (m_entity.m_mainBip)
				{
					// Restores a uniform base scale after the one-axis squash of case 33.
					m_entity.m_mainBip.localScale = new Vector3(m_entity.m_scale, m_entity.m_scale, m_entity.m_scale);
                }
				// After the scale restore, heroes refresh their weapon.
				if(m_entity.m_entityData.m_entityType == EntityType.HERO) 
					((Hero)m_entity).RefreshWeapon();
                break;
            case 34://恢复大小
                if (m_entity.m_mainBip)
				{
					m_entity.m_mainBip.localScale = new Vector3(m_entity.m_scale, m_entity.m_scale, m_entity.m_scale);
                }
				if(m_entity.m_entityData.m_entityType == EntityType.HERO) 
					((Hero)m_entity).RefreshWeapon();
                break;
            case 35:
                RemoveEntityBuffEffect(m_entity, "WaterPool");
                break;
            case 36:    //水桶囚禁
                break;
            case 38:    //魅惑
                // For the local player the entity is cast to HeroWithControl, so that player's
                // entity must be one or the cast throws. Both move-input fields are set to the
                // stop value and movement is stopped.
                if (m_entity.m_entityData.m_isMe)
                {
                    ((HeroWithControl)m_entity).m_directionMoveInputKeep = ((HeroWithControl)m_entity).m_directionMoveInputStop;
                    ((HeroWithControl)m_entity).m_directionMoveInput = ((HeroWithControl)m_entity).m_directionMoveInputStop;
                    m_entity.MoveStop();
                }
                RemoveEntityBuffEffect(m_entity, "CharmBuff");
                break;
            case 39:
                RemoveEntityBuffEffect(m_entity, "Coma");
                break;
            case 40:    //敌人出血
                RemoveEntityBuffEffect(m_entity, "BloodBody");
                break;
            case 45:
            case 93:
                RemoveEntityBuffEffect(m_entity, "MagicDefenceBuffEffect");
                break;
            case 46:
                break;
            case 47:     //万象天引
                RemoveEntityBuffEffect(m_entity, "BlueShitBuff");
                break;
            case 48:     //恢复大小
                if (m_entity.m_mainBip)
				{
					// Tweens back to the base scale after case 48's 1.2 times growth.
					m_entity.m_mainBip.DOScale(m_entity.m_scale, 0.1f).SetEase(Ease.Linear);
				}
                break;
            case 58:
                //退出狂暴状态
                m_entity.m_bloodSlider.UpdateRevolutionEx(false);
                m_entity.m_bloodSlider.UpdateRevolution(m_entity.m_entityData.GetInt("168"));
                break;
            case 60:    //舞蹈
                // Returns to Idle only if "Dance" is still playing, so an animation started
                // meanwhile is left alone.
                if (m_entity.IsPlayingAni("Dance"))
                {
                    m_entity.PlayAni("Idle");
                }
                break;
            case 63:
                RemoveEntityBuffEffect(m_entity, "PoisonBuffEffect");
                break;
            case 64:
                // Effect ids 64 and 96 have no start case; ending one only fires the "RunKeepOut"
                // trigger.
                m_entity.m_anim.SetTrigger("RunKeepOut");
                break;
            case 69:     //对方显示
                // Sent for any entity with its id and false, undoing the start broadcast.
                MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_Ad, 
                    new object[] { m_entity.m_entityData.m_entityID , false });
                break;
            case 71:     //回血方法1
                RemoveEntityBuffEffect(m_entity, "HealthKeepBuff");
                break;
            
            case 76:
                RemoveEntityBuffEffect(m_entity, "NumbBuff");
                break;
            case 77:      //传送
                RemoveEntityBuffEffect(m_entity, "TransferBuff");
                break;
            case 81:     //锡皮
                RemoveEntityBuffEffect(m_entity, "XiPiBuff");
                break;
            case 83:     //恢复大小
                if (m_entity.m_entityData.m_isMe)
                {
                    // Resets the camera factor that OnBuffStart case 83 set for the local player.
                    MonoSingleton<HeroManager>.instance.m_heroWC.m_cameraControl.ResetFactor();
                }
                break;
            case 94:
                RemoveEntityBuffEffect(m_entity, "BlackCloseEyeSmoke");
                break;
            case 95:    //锁链冰封
                RemoveEntityBuffEffect(m_entity, "IceLockBuff");
                break;
            case 96:
                m_entity.m_anim.SetTrigger("RunKeepOut");
                break;
            case 98:    //护盾
                RemoveEntityBuffEffect(m_entity, "Shield");
                break;
            case 99:    //火圈
                RemoveEntityBuffEffect(m_entity, "SurroundFire");
                break;
            case 101:    //无敌buff
                RemoveEntityBuffEffect(m_entity, "WuDiBuffEffect");
                break;
            case 103:    //三娘 隐身
                if (m_entity.m_entityData.m_entityType == EntityType.HERO) 
                {
                    ((Hero) m_entity).SetWeaponVisible(true);
                }
                break;
            case 1011:    //防御buff
                RemoveEntityBuffEffect(m_entity, "DefenceBuffEffect");
                break;
            case 1017:    //麒麟buff
                RemoveEntityBuffEffect(m_entity, "QilinBuff");
                break;
            case 1020:    //弹射buff
                RemoveEntityBuffEffect(m_entity, "ReboundBuff");
                break;
            case 1057:
                RemoveEntityBuffEffect(m_entity, "Blind");
                break;
            case 1063:
                RemoveEntityBuffEffect(m_entity, "FangBuShengFang");
                break;
            
            // Ending this buff removes four effect names that this class never adds, in case they
            // are present under the entity.
            case 1074:  //记录八匹魔马
                RemoveEntityBuffEffect(m_entity, "HorseRed");
                RemoveEntityBuffEffect(m_entity, "HorseYellow");
                RemoveEntityBuffEffect(m_entity, "HorseBlue");
                RemoveEntityBuffEffect(m_entity, "HorseOrange");
                break;
            case 1078:
                RemoveEntityBuffEffect(m_entity, "Silence");
                break;
            case 1082:    //金戈
                RemoveEntityBuffEffect(m_entity, "JinQianDanMu");
                // The exit animation is fired as a trigger after the effect of the same name is
                // removed.
                m_entity.m_anim.SetTrigger("JinQianDanMuOut");
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 是否有该buff
    /// </summary>
    /// <param name="buffId"></param>
    /// <returns></returns>
    public bool IsBuffOn(int buffId)
    {
        // Reflects the id list from the last SetBuff call; ClearBuffEffect does not change it.
        return m_data.ContainsKey(buffId);
    }

    /// <summary>
    /// 添加实体身上的下标
    /// </summary>
    /// <param name="entity">Entity.</param>
    /// <param name="bipName">Bip name.</param>
    /// <param name="effectName">Effect name.</param>
    public GameObject AddEntityBuffEffect(Entity entity, string bipName, string effectName)
    {
        // Returns null if the attach point is not found, if the prefab fails to load, or if
        // instantiation fails.
        GameObject effect = null;
        // The attach point is found by name anywhere under the entity, so a model without that
        // child simply gets no effect.
        GameObject buffObj = CommonTools.FindChildGameObject(entity.gameObject, bipName);
        if (buffObj)
        {
            // Effect prefabs are loaded by name under Prefabs/Effect/Entity/.
            GameObject effRes = MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Effect/Entity/" + effectName, false);

            if (effRes)
            {
                effect = GameObject.Instantiate(effRes);
                if (effect)
                {
                    // SetParent keeps the world transform, so only the local position is reset;
                    // callers zero rotation or reset scale when a prefab needs it.
                    effect.transform.SetParent(buffObj.transform);
                    effect.transform.localPosition = new Vector3(0f, 0f, 0f);
                    // Instantiate gives the copy a "(Clone)" suffix. Renaming it to effectName
                    // lets RemoveEntityBuffEffect find it by that name.
                    effect.name = effectName;
                }
            }
        }
        return effect;
    }

    /// <summary>
    /// Removes the entity buff effect.
    /// </summary>
    /// <param name="entity">Entity.</param>
    /// <param name="effectName">Effect name.</param>
    public void RemoveEntityBuffEffect(Entity entity, string effectName)
    {
        // Every child with the given name is collected, across all attach points. A name used on
        // two points, as in cases 7 and 9, goes in one call.
        List<GameObject> childList = CommonTools.FindChildrenGameObject(entity.gameObject, effectName);
        for (int i = 0; i < childList.Count; i++)
        {
            // Destroy is deferred until after the current frame, so the objects stay findable
            // until then.
            UnityEngine.Object.Destroy(childList[i]);
        }
    }

    private void HideEntityBuffEffect(Entity entity, string pointName)
    {
        // Deactivating the attach point hides every effect under it. Effects added while it is
        // inactive stay hidden until ShowBuffEffect runs.
        GameObject buffObj = CommonTools.FindChildGameObject(entity.gameObject, pointName);
        if (buffObj)
        {
            buffObj.SetActive(false);
        }
    }

    private void ShowEntityBuffEffect(Entity entity, string pointName)
    {
        GameObject buffObj = CommonTools.FindChildGameObject(entity.gameObject, pointName);
        if (buffObj)
        {
            buffObj.SetActive(true);
        }
    }

    /// <summary>
    /// Hides the seven fixed attach points without destroying anything or changing the active buff
    /// set.
    /// </summary>
    public void HideBuffEffect()
    {
        if (m_entity)
        {
            HideEntityBuffEffect(m_entity, "WeaponPoint");
            HideEntityBuffEffect(m_entity, "WeaponPointSecondary");
            HideEntityBuffEffect(m_entity, "RFootEffectPoint");
            HideEntityBuffEffect(m_entity, "LFootEffectPoint");
            HideEntityBuffEffect(m_entity, "BEffectPoint");
            HideEntityBuffEffect(m_entity, "MEffectPoint");
            HideEntityBuffEffect(m_entity, "TEffectPoint");
        }
    }

    /// <summary>
    /// Reactivates the same seven attach points that HideBuffEffect turns off.
    /// </summary>
    public void ShowBuffEffect()
    {
        if (m_entity)
        {
            ShowEntityBuffEffect(m_entity, "WeaponPoint");
            ShowEntityBuffEffect(m_entity, "WeaponPointSecondary");
            ShowEntityBuffEffect(m_entity, "RFootEffectPoint");
            ShowEntityBuffEffect(m_entity, "LFootEffectPoint");
            ShowEntityBuffEffect(m_entity, "BEffectPoint");
            ShowEntityBuffEffect(m_entity, "MEffectPoint");
            ShowEntityBuffEffect(m_entity, "TEffectPoint");
        }
    }

    /// <summary>
    /// Clears the buff effect.
    /// </summary>
    public void ClearBuffEffect()
    {
        // Destroys all children of the seven attach points but leaves m_data untouched. IsBuffOn
        // still reports those buffs, and SetBuff will not start them again while they stay in the
        // list.
        if (m_entity)
        {
            CommonTools.RemoveAllChildren(CommonTools.FindChildGameObject(m_entity.gameObject, "WeaponPoint"));
            CommonTools.RemoveAllChildren(CommonTools.FindChildGameObject(m_entity.gameObject, "WeaponPointSecondary"));
            CommonTools.RemoveAllChildren(CommonTools.FindChildGameObject(m_entity.gameObject, "RFootEffectPoint"));
            CommonTools.RemoveAllChildren(CommonTools.FindChildGameObject(m_entity.gameObject, "LFootEffectPoint"));
            CommonTools.RemoveAllChildren(CommonTools.FindChildGameObject(m_entity.gameObject, "BEffectPoint"));
            CommonTools.RemoveAllChildren(CommonTools.FindChildGameObject(m_entity.gameObject, "MEffectPoint"));
            CommonTools.RemoveAllChildren(CommonTools.FindChildGameObject(m_entity.gameObject, "TEffectPoint"));
        }
    }

    void DelayChangeModel()
    {
        // A 0 here means no change is pending or it has already been done, so an extra Invoke does
        // nothing.
        if (m_changeModelId > 0)
        {
            ChangeModel(m_changeModelId);
            // Reset after the swap so the pending id is consumed once.
            m_changeModelId = 0;
        }
    }

    /// <summary>
    /// Replaces the hero with a new entity of id heroId, keeping the entity id, type, local-player
    /// flag and current position. It runs on this component, whose m_entity still refers to the
    /// previous entity.
    /// </summary>
    public void ChangeModel(int heroId)
    {
        //暗影男孩变身
        EntityData oldEntityData = m_entity.m_entityData;

        // The old hero is removed before the new entity is created with the same entity id.
        MonoSingleton<HeroManager>.instance.RemoveHero(oldEntityData.m_entityID);

        // The current world position is converted to a map grid cell for the new entity's starting
        // grid.
        Vector2 nowPosGridPos = MonoSingleton<MapManager>.instance.GetMapGridPos(m_root.position, MapDirection.Center);

        EntityData data = new EntityData();
        data.m_isMe = oldEntityData.m_isMe;
        data.m_entityID = oldEntityData.m_entityID;
        data.m_entityType = oldEntityData.m_entityType;
        data.SetInt("gridX", (int)nowPosGridPos.x);
        data.SetInt("gridY", (int)nowPosGridPos.y);
        data.SetInt("dir", 1);
        // Identity fields and grid data are set before InitDataByID loads the new id's data for
        // the same entity type.
        data.InitDataByID(data.m_entityType, heroId);
        GameObject hero = MonoSingleton<EntityManager>.instance.CreateEntityType(data);

        // The grid cell is coarser than the old position, so the new entity is placed exactly at
        // the old world position.
        hero.transform.position = m_root.position;
        // The old data object is reinitialized to the new id too, then used in CopyData with the
        // new data.
        oldEntityData.InitDataByID(data.m_entityType, heroId);

        data.CopyData(oldEntityData);
        // The new entity is looked up by the shared entity id; skill data is copied from the old
        // entity only if the lookup finds one.
        Entity changeEntity = MonoSingleton<EntityManager>.instance.GetEntity(data.m_entityID);
        if (changeEntity)
        {
            changeEntity.CopySkillData(m_entity);
        }

        Debuger.Log(MonoSingleton<HeroManager>.instance.m_heroWC);
    }
}
