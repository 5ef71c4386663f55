/*
 * Monster extends Entity: it forwards Unity's Awake, Start and Update to the Entity hooks and adds
 * three extras. Monsters whose data has type 3 are boxes; on EntityInit they lose their skeleton
 * root, health bar and animator, and they get their own hurt sound and effect. After InitData, a
 * simple shadow is found or created under m_root and shown or hidden by the quality setting. Move
 * and position lines are buffered in m_log and appended to a log file in batches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using WelvoVo;
public class Monster : Entity
{
    /// <summary>
    /// Shared test-log buffer: AddMoveToFile and GetNowPos add lines, and only PrintInFile empties
    /// it, after writing it out.
    /// </summary>
    List<string> m_log = new List<string>();

    void Awake()
    {
        EntityAwake();
    }

    void Start()
    {
        EntityStart();
    }

    void Update()
    {
        EntityUpdate();
    }

    public override void InitData(EntityData entityData)
    {
        base.InitData(entityData);

        // Invoke calls the method by its name string, so renaming InitShadowSimple breaks these
        // two calls. The first call creates or finds the shadow. The second finds it already in
        // m_shadowSimple, so it only resets the position and reapplies the quality setting.
        Invoke("InitShadowSimple", 0.5f);
        Invoke("InitShadowSimple", 1f);
    }
    public override void EntityInit(Vector3 pos, Vector3 dir)
    {
        base.EntityInit(pos, dir);
    }


    public override void EntityAwake()
    {
        base.EntityAwake();
    }

    public override void EntityInit(Vector3 pos, float angleByY)
    {
        base.EntityInit(pos, angleByY);

        if (IsBox())
        {
            AddBox();
        }
    }

    #region box
    GameObject m_box;

    public bool IsBox()
    {
        int type = m_entityData.GetInt("type");
        // Only a type value of exactly 3 marks a box.
        return type == 3;
    }
    void AddBox()
    {
        OptimizeForBox();
    }
    void CheckEffectForBox()
    {
        // Instantiate adds a "(Clone)" suffix to the copy's name, so this Find sees an effect left
        // by an earlier call and keeps at most one under m_bottomPoint.
        if (!m_bottomPoint.Find("ItemBottom(Clone)"))
        {
            GameObject focusEffect = UnityEngine.Object.Instantiate(MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Effect/Item/ItemBottom") as GameObject);
            if (focusEffect)
            {
                focusEffect.transform.SetParent(m_bottomPoint);
                focusEffect.transform.localPosition = new Vector3(0, -0, 0);
            }

        }
    }
    /// <summary>
    /// 播放箱子受击特效
    /// </summary>
    public void ShowHurtEffectForBox()
    {
        MonoSingleton<HeroManager>.instance.m_heroWC.audioManager.PlaySound(8, "Sounds/Effects/Other/box");

        // Model 1 gets the blue hit effect and every other model value gets the red one; both play
        // at m_middlePoint's world position.
        if (m_entityData.GetInt("model") == 1)
        {
            MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Item/BoxHurtBlue", m_middlePoint.position);
        }
        else
        {
            MonoSingleton<EffectManager>.instance.PlayEffect("Prefabs/Effect/Item/BoxHurtRed", m_middlePoint.position);
        }
    }

    /// <summary>
    /// Each part is tested first because a missing or destroyed Unity object tests false; absent
    /// parts are just skipped.
    /// </summary>
    void OptimizeForBox()
    {
        if (m_mainBip)
        {
            m_mainBip.gameObject.SetActive(false);
        }
        if (m_bloodSlider)
        {
            m_bloodSlider.gameObject.SetActive(false);
        }
        if (m_anim)
        {
            m_anim.enabled = false;
        }
    }
    #endregion

    public override void EntityUpdate()
    {
        base.EntityUpdate();
    }

    public override void Die(uint killerID = 0, int reliveTime = 0)
    {
        base.Die(killerID, reliveTime);
    }
    void AddAI()
    {
        // Adds MonsterAI only when none is attached, so calling again never stacks a second state
        // machine.
        if (gameObject.GetComponent<MonsterAI>() == null)
        {
            gameObject.AddComponent<MonsterAI>();
        }
    }

    public void AddMoveToFile(int x, int y, int nextX, int nextY)
    {
        // Time of day only. For x=3, y=4, nextX=4, nextY=4 the line reads "hh:mm:ss :(Net)monster
        // move from: 3,4  to  4,4".
        string str = DateTime.Now.ToString("HH:mm:ss");
        str += " :(Net)monster move from: " + x.ToString() + "," + y.ToString();
        str += "  to  ";
        str += nextX.ToString() + "," + nextY.ToString();

        // Only buffers the line. It reaches disk when PrintInFile runs from GetNowPos with more
        // than five lines waiting.
        AddToFile(str);
    }
    ////////////////////////////
    GameObject m_shadowSimple;

    public void InitShadowSimple()
    {
        //阴影位置
        if (m_shadowSimple == null)
        {
            // Lookup order is the cached field, then a direct child named ShadowSimple, then a
            // fresh copy of the prefab.
            Transform go = gameObject.transform.Find("ShadowSimple");
            if (go)
            {
                m_shadowSimple = go.gameObject;
            }

            if (m_shadowSimple == null)
            {
                GameObject shadowSimple = MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Help/ShadowSimple") as GameObject;
                if (shadowSimple)
                {
                    m_shadowSimple = UnityEngine.Object.Instantiate(shadowSimple) as GameObject;
                }
                if (m_shadowSimple)
                {
                    // The rename drops the "(Clone)" suffix, so the object carries the same name
                    // that the Find above looks for.
                    m_shadowSimple.name = "ShadowSimple";
                    m_shadowSimple.transform.SetParent(m_root);
                    m_shadowSimple.transform.localPosition = new Vector3(0f, 0.03f, 0f);
                    m_shadowSimple.transform.localEulerAngles = Vector3.zero;
                }
            }
        }
        else
        {
            m_shadowSimple.transform.localPosition = new Vector3(0f, 0.03f, 0f);
        }

        // With no settings loaded, the active state is left as it is. Quality level 2 hides the
        // shadow; any other level shows it.
        if (MonoSingleton<DataManager>.instance.m_settingdata != null)
        {
            if (MonoSingleton<DataManager>.instance.m_settingdata.GetVal(SettingProp.QUALITY_LEVEL) == 2)
            {
                m_shadowSimple.SetActive(false);
            }
            else
            {
                m_shadowSimple.SetActive(true);
            }
        }
    }

    public void ShowShadowSimple(bool isShow = true)
    {
        // Does nothing until a shadow exists. Showing re-runs InitShadowSimple, which hides the
        // shadow again at quality level 2.
        if (m_shadowSimple)
        {
            m_shadowSimple.SetActive(isShow);
            if (isShow)
            {
                InitShadowSimple();
            }
        }
    }

    #region test Log
    /// <summary>
    /// The last grid cell written to the log. It starts at (0,0), so a monster first found in cell
    /// 0,0 is not logged until it moves.
    /// </summary>
    Vector2 m_lastPos;

    void GetNowPos()
    {
        Vector2 nowPos = MonoSingleton<MapManager>.instance.GetMapGridPos(m_root.position, MapDirection.Center);

        if (m_lastPos != nowPos)
        {
            m_lastPos = nowPos;
            string str = DateTime.Now.ToString("HH:mm:ss");
            str += " :(Local)monster pos is: " + nowPos.x + "," + nowPos.y;

            AddToFile(str);
            PrintInFile();
        }
    }
    void AddToFile(string str)
    {
        m_log.Add(str);
    }
    void PrintInFile()
    {
        // Flushes once six or more lines are waiting; with five or fewer the buffer just grows.
        if(m_log.Count >5)
        {
        string path = Application.dataPath + "/Monster.log";

        // AppendText creates the file if needed and otherwise appends, so lines from earlier runs
        // are kept.
        System.IO.StreamWriter sw = System.IO.File.AppendText(path);
        for (int i = 0; i < m_log.Count; i++)
        {
            sw.WriteLine(m_log[i]);
        }
        sw.Close();

        m_log.Clear();
        }
    }
    #endregion
}
