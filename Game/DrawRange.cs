/*
 * Follows the current hero and hosts a skill-range indicator. Each drawRange call adds the
 * RangeBase subclass matching RangeData.type and seeds it with a start target from
 * RangeCheckPointOld, chosen by the auto-aim setting. Joystick input is then forwarded to that
 * indicator, and rangeMoveEnd turns its result into a world position. DrawEnd stops the following
 * and ends the indicator.
 */
using UnityEngine;

public class DrawRange : MonoBehaviour
{
    HeroWithControl player;
    RangeBase inf;
    /// <summary>
    /// Once DrawEnd sets this, Update stops moving the object, and nothing here clears it again.
    /// </summary>
    bool isEnd;
    RangeCheckPointOld rcp;
    // Use this for initialization
    void Awake()
    {
        inf = null;
        player = null;
        rcp = null;
        isEnd = false;
    }

    void Start()
    {
       

    }

    // Update is called once per frame
    void Update()
    {
        HeroWithControl currPlayer = MonoSingleton<HeroManager>.instance.m_heroWC;
        if(currPlayer && !isEnd)
        {
            // Keeps the indicator 0.1 units above the hero's position every frame.
            gameObject.transform.position = currPlayer.transform.position + new Vector3(0,0.1f,0f);
        }
    }

    //绘制技能范围 
    public void drawRange(RangeData data)
    {
        // A type not listed here adds nothing and leaves inf as it was.
        if(data.type == rangeTypeEnum.CircularRangeType)
        {
            DrawRangeByType<CircularRange>(data);
        }else if(data.type == rangeTypeEnum.RangeSelectType)
        {
            DrawRangeByType<RangeSelect>(data);
        }else if(data.type == rangeTypeEnum.LineRangeType)
        {
            DrawRangeByType<LineRange>(data);
        }
        else if(data.type == rangeTypeEnum.SectorRangType)
        {
            DrawRangeByType<SectorRang>(data);
        }       
    }
    private void DrawRangeByType<T>(RangeData data) where T : RangeBase
    {
        //技能范围
        var temp = gameObject.AddComponent<T>();
        inf = temp;
        inf.setData(data);
        //targetable range
        if(rcp == null)
        {
            GameObject AssistUI = GameObject.Find("Assistant");
            GameObject objT = CommonTools.FindChildGameObject(AssistUI, "Arrow1(Clone)");
            rcp = objT.GetComponent<RangeCheckPointOld>();
        }

        //自动瞄准类型 0:自动瞄准怪物  1:自动瞄准玩家 2:释放技能
        int autoShootType = MonoSingleton<DataManager>.instance.m_settingdata.GetVal(SettingProp.AUTO_AIM_TYPE);
        // For setting 0 or any unlisted value, both targets stay at Vector3.zero.
        Vector3 target = Vector3.zero;
        Vector3 monsterTarget = Vector3.zero;
        if (autoShootType == 1)//自动瞄准玩家
        {
            target = rcp.NearestTargetPos;
            monsterTarget = rcp.MonsterNearestTargetPos;
        }
        else if (autoShootType == 2)//释放技能
        {
            // Half the skill radius is used as the search distance before the lowest-health
            // targets are read.
            rcp.SetSkillDis(data.radius/2);
            rcp.CheckTarget(false);
            target = rcp.LeastBloodTargetPos;
            monsterTarget = rcp.MonsterLeastBloodTargetPos;
        }
        inf.InitPos(target, monsterTarget);//映射位置必须小于技能最大的范围
        inf.Init();
    }

    public void rangeMoveByControl(Vector2 direction)
    {
        if (inf != null)
        {
            inf.MoveByControl(direction);
        }
    }

    public RangeBackData rangeMoveEnd()
    {
        if(inf != null)
        {
            RangeBackData rd =  inf.MoveEndCallBack();
            //range pos
            if(rd.type == rangeTypeEnum.RangeSelectType || rd.type == rangeTypeEnum.LineRangeType
                || rd.type == rangeTypeEnum.SectorRangType || rd.type == rangeTypeEnum.CircularRangeType)
            {
                rd.pos = rd.pos + gameObject.transform.position;
            }
            
            Debuger.Log(rd.ToString());
            return rd;
        }
        // With no indicator drawn, a default RangeBackData is returned.
        return new RangeBackData();
    }

    public void DrawEnd()
    {
        isEnd = true;
        if(inf!= null)inf.RangeEnd();
    }
}
