/*
 * Shows and clears the attack range indicator for the normal attack button. On press, it checks
 * skill 0 of the controlled hero from HeroManager. If the skill exists, its cooldown is done and
 * the hero is alive, it draws the skill's range at the hero's position. The indicator is removed
 * on release, or when the hero-death broadcast registered in Awake arrives. canUseNormalSkill
 * records whether the last press passed the checks.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class NormalSkillControlHandler : MonoBehaviour 
{
    private GameObject heroRangeObj;// 英雄范围物体
    private bool canUseNormalSkill = false; // 能否使用英雄普攻

    private void Awake()
    {
        canUseNormalSkill = true;   
        BroadCastIDEnum[] ids = {
                BroadCastIDEnum.Hero_MyHeroDie,
            };
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(ids, SkillEventMsgHandle);
    }
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
    }

    // 清除作用范围内容
    private void clearHeroRange()
    {
        if (heroRangeObj != null)
        {
            // Ends the drawing before destroying the object, then nulls the field so later calls
            // of this method do nothing.
            heroRangeObj.GetComponent<DrawRange>().DrawEnd();
            UnityEngine.Object.Destroy(heroRangeObj);
            heroRangeObj = null;
        }
    }
    //按下按钮显示英雄攻击范围
    public void OnPressDown()
    {
        Debuger.Log("OnPressDown !");
        HeroWithControl _hero = MonoSingleton<HeroManager>.instance.m_heroWC;
        // A missing skill in slot 0, an unfinished cooldown or a dead hero each clear the flag and
        // return without drawing.
        if (_hero.GetSkill(0) == null || !_hero.GetSkill(0).IsCDOk() || _hero.IsDeath()) // 技能CD未冷却完毕 无法发动技能
        {
            canUseNormalSkill = false;
            return;
        }
        //显示英雄的攻击范围
        SkillData _data = MonoSingleton<HeroManager>.instance.m_heroWC.GetSkillData(0);
        RangeData skillRangeData = new RangeData(_data);
        // Skills with NoneRangeType draw nothing but still set the flag; any earlier indicator is
        // removed first so only one exists at a time.
        if (skillRangeData.type != rangeTypeEnum.NoneRangeType)
        {
            clearHeroRange();
            heroRangeObj = TouchControl.AddSkillRange(MonoSingleton<HeroManager>.instance.m_heroWC.transform.position);
            heroRangeObj.GetComponent<DrawRange>().drawRange(skillRangeData);
        }
        canUseNormalSkill = true;
    }
    //抬起按钮
    public void OnPressUp()
    {
        Debuger.Log("OnPressUp !");
        // The indicator is removed on every release, whether or not the press passed its checks.
        clearHeroRange();
        if (!canUseNormalSkill) return;
    }
    /// <summary>
    /// 监听游戏消息队列
    /// </summary>
    /// <param name="EventID"></param>
    /// <param name="args"></param>
    public void SkillEventMsgHandle(BroadCastIDEnum EventID, params object[] args)
    {
        HeroWithControl hero = MonoSingleton<HeroManager>.instance.m_heroWC;

        // Events arriving before HeroManager has a controlled hero are logged and ignored.
        if (hero == null)
        {
            Debuger.Log("skillEventMsgHandle play not init!!!");
            return;
        }

        // Only the hero-death event is acted on, removing any indicator still shown.
        if (EventID.Equals(BroadCastIDEnum.Hero_MyHeroDie))
        {
            clearHeroRange();
        }
    } 
}
