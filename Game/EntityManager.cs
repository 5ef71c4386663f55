/*
 * Keeps the client's scene entities in step with server messages. One handler decodes messages for
 * entities entering, leaving, moving and changing properties, and for skills, damage, death and
 * rooms, then either acts on live heroes, monsters and items at once or queues work. Creation,
 * destruction and deferred skill updates go into a first-in first-out work list, which a repeating
 * timer drains one entry per tick. Monsters and items that are not the player's own first go into
 * a local-view store keyed by entity ID. They are queued for creation only when their grid cell
 * enters a rectangle around the hero or the camera target, and queued for destruction when it
 * leaves. Pooled objects are taken and returned under a resource path derived from the entity
 * data, so both sides must compute the same path.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.AI;
using WelvoVo;
using DG.Tweening;

/// <summary>
/// A singleton component. Awake builds its containers, registers the network handler and starts the
/// work-list timer, so handling begins only once Awake has run.
/// </summary>
public class EntityManager : MonoSingleton<EntityManager>
{
    /// <summary>
    /// Seconds between WorkListCheck calls. Each call handles at most one queued entry, so 0.02
    /// allows at most 50 creations, destructions or skill updates per second, and a burst of 100
    /// enter messages takes about two seconds to build.
    /// </summary>
    private float m_workCheckTime = 0.02f;
   
    //实体初始化信息列表,客户端创建模型
    private List<WorkAgent> m_workList;

    //局域网同步模块，存储当前场景已实例化的实体数据
    private Dictionary<uint, EntityData> m_entityDataDic;

    public bool onJupiState = false;

    private void Awake()
    {
        // The work list and the local-view dictionary are created before the network handler is
        // registered and before the timer starts, because both callbacks read these containers.
        m_workList = new List<WorkAgent>();

        LocalViewInit();
        InitNetMsg();
        // With a zero delay, InvokeRepeating runs the first check at once and then every
        // m_workCheckTime seconds. It finds the method by its name string, so renaming
        // WorkListCheck stops the queue from being drained.
        InvokeRepeating("WorkListCheck", 0, m_workCheckTime);
    }

    /// <summary>
    /// 局域网实体显示模块初始化
    /// </summary>
    private void LocalViewInit()
    {
        // Holds every monster and item record that is not the player's own, by entity ID, whether
        // or not it is visible. The m_isView flag on each record says whether a creation has been
        // queued for it.
        m_entityDataDic = new Dictionary<uint, EntityData>();
    }

    /// <summary>
    /// 可视模块获取实体数据
    /// </summary>
    /// <param name="entityId"></param>
    private EntityData LocalViewGetData(uint entityId)
    {
        // Returns null when the ID has no local-view record. The property and move handlers treat
        // that as having nowhere to store the update.
        EntityData entityData = null;
        if(m_entityDataDic.ContainsKey(entityId))
        {
            entityData = m_entityDataDic[entityId];
        }
        return entityData;
    }

    /// <summary>
    /// 可视模块增加实体数据
    /// </summary>
    /// <param name="entityData"></param>
    private void LocalViewAddData(EntityData entityData)
    {
        // The player's own entity is never stored here, so it is never culled. Any earlier record
        // under the same ID is removed first because Dictionary.Add throws on a duplicate key, and
        // that removal also sends the minimap removal broadcast for the old record.
        if (!entityData.m_isMe)
        {
            LocalViewRemoveData(entityData.m_entityID);
            m_entityDataDic.Add(entityData.m_entityID, entityData);
        }

        // The minimap add broadcast for these two item IDs is sent even when the record was not
        // stored above. It carries the EntityData with true, which pairs with the false sent from
        // LocalViewRemoveData.
        if(entityData.m_entityType == EntityType.ITEM)
        {
            if(entityData.GetInt("itemID").Equals(100) 
                || entityData.GetInt("itemID").Equals(128))
            {
                BrodcastManager.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_buff, entityData, true);
            }
        }
    }

    /// <summary>
    /// 可视模块移除实体数据
    /// </summary>
    /// <param name="entityId"></param>
    private void LocalViewRemoveData(uint entityId)
    {
        // IDs without a record do nothing here, so exit messages for entities the local view never
        // held, or has already dropped, leave the store unchanged.
        if (m_entityDataDic.ContainsKey(entityId))
        {
            EntityData entityData = m_entityDataDic[entityId];

            // Minimap notifications go out before the record is dropped. Buff-map items send their
            // EntityData, while the other two cases send the entity ID with 0.
            if (entityData.m_entityType == EntityType.ITEM)
            {
                if (entityData.GetInt("itemID").Equals(100)
                || entityData.GetInt("itemID").Equals(128))
                {
                    BrodcastManager.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_buff, entityData, false);
                }
                else if (entityData.GetInt("itemID").Equals(129))
                {
                    //boss
                    BrodcastManager.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_boss, entityId, 0);
                }
            }
            else if (entityData.m_entityType == EntityType.MONSTER
                && entityData.GetInt("id") == 5004)
            {
                BrodcastManager.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_boss, entityId, 0);
            }
            m_entityDataDic.Remove(entityId);
        }
    }
    /// <summary>
    /// 可视模块校验范围内待创建的实体数据
    /// </summary>
    public void LocalViewCheckAll()
    {
        // Nothing is checked until the controlled hero and its root exist. The view centre is the
        // hero's grid cell, or the camera target's cell when the camera follows something other
        // than the hero root.
        if (null != HeroManager.instance.m_heroWC && null != HeroManager.instance.m_heroWC.m_root)
        {
            Vector2 myPos = MapManager.instance.GetMapGridPos(HeroManager.instance.m_heroWC.m_root.position, MapDirection.Center);
            if (HeroManager.instance.m_heroWC.m_cameraControl.m_target != HeroManager.instance.m_heroWC.m_root)
            {
                myPos = MapManager.instance.GetMapGridPos(HeroManager.instance.m_heroWC.m_cameraControl.m_target.position, MapDirection.Center);
            }

            // Enumerating the dictionary while checking works because LocalViewCheck only flips
            // m_isView on the stored object and appends to the work list. It never adds or removes
            // dictionary entries.
            foreach (KeyValuePair<uint, EntityData> entityDataPair in m_entityDataDic)
            {
                LocalViewCheck(entityDataPair.Key, myPos);
            }
        }
    }

    /// <summary>
    /// 可视模块校验范围内待创建的实体数据
    /// </summary>
    public void LocalViewCheck(uint entityId) 
    {
        // Works out the same centre as LocalViewCheckAll, but checks a single record. The enter
        // and move handlers use it right after storing or moving one entity.
        if (null != HeroManager.instance.m_heroWC && null != HeroManager.instance.m_heroWC.m_root)
        {
            Vector2 myPos = MapManager.instance.GetMapGridPos(HeroManager.instance.m_heroWC.m_root.position, MapDirection.Center);
            if (HeroManager.instance.m_heroWC.m_cameraControl.m_target != HeroManager.instance.m_heroWC.m_root)
            {
                myPos = MapManager.instance.GetMapGridPos(HeroManager.instance.m_heroWC.m_cameraControl.m_target.position, MapDirection.Center);
            }
            LocalViewCheck(entityId, myPos);
        }
    }

    /// <summary>
    /// Takes a Vector3, but callers pass Vector2 grid positions and it hands the value on to the
    /// Vector2 overload of IsInLocalView. Unity's implicit conversions add a zero z and then drop
    /// it, so only x and y matter.
    /// </summary>
    public void LocalViewCheck(uint entityId, Vector3 myPos)
    {
        if (m_entityDataDic.ContainsKey(entityId))
        {
            EntityData entityData = m_entityDataDic[entityId];

            if (IsInLocalView(myPos, entityData))
            {
                // m_isView remembers the last result. A CREATE is queued only when a record goes
                // from outside to inside, and a DESTROY only from inside to outside, so repeated
                // checks in the same state queue nothing.
                if(!entityData.m_isView)
                {
                    LocalViewEnter(entityData);
                }
                entityData.m_isView = true;
            }
            else
            {
                if (entityData.m_isView)
                {
                    LocalViewOut(entityData.m_entityID);
                }
                entityData.m_isView = false;
            }
        }
    }

    /// <summary>
    /// Only monsters and items go through local-view culling. The enter handlers queue heroes and
    /// the player's own entity for creation directly.
    /// </summary>
    private bool IsLocalViewType(EntityType entityType)
    {
        if (entityType == EntityType.MONSTER || entityType == EntityType.ITEM)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 可视模块检查是否在视野内
    /// </summary>
    /// <param name="gridX"></param>
    /// <param name="gridY"></param>
    /// <returns></returns>
    public bool IsInLocalView(int gridX, int gridY)
    {
        // Returns false while there is no controlled hero, so the release-skill handler skips
        // scene effects until the hero exists.
        if (null != HeroManager.instance.m_heroWC)
        {
            Vector2 myPos = MapManager.instance.GetMapGridPos(HeroManager.instance.m_heroWC.m_root.position, MapDirection.Center);
            if (HeroManager.instance.m_heroWC.m_cameraControl.m_target != HeroManager.instance.m_heroWC.m_root)
            {
                myPos = MapManager.instance.GetMapGridPos(HeroManager.instance.m_heroWC.m_cameraControl.m_target.position, MapDirection.Center);
            }

            // Both axis distances must be strictly below their limits, so a grid difference
            // exactly equal to LocalViewX counts as outside. For whole-number cells the visible
            // area is 2*LocalViewX-1 cells wide, centred on the viewer.
            if (Mathf.Abs(myPos.x - gridX) < EntityDefine.LocalViewX
                && Mathf.Abs(myPos.y - gridY) < EntityDefine.LocalViewY)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Same rectangle test, using the gridX and gridY stored on the entity data, which the move
    /// handlers keep current for live, pending and stored entities.
    /// </summary>
    public bool IsInLocalView(EntityData entityData)
    {
        if (null != HeroManager.instance.m_heroWC)
        {
            Vector2 myPos = MapManager.instance.GetMapGridPos(HeroManager.instance.m_heroWC.m_root.position, MapDirection.Center);
            if (HeroManager.instance.m_heroWC.m_cameraControl.m_target != HeroManager.instance.m_heroWC.m_root)
            {
                myPos = MapManager.instance.GetMapGridPos(HeroManager.instance.m_heroWC.m_cameraControl.m_target.position, MapDirection.Center);
            }

            if (Mathf.Abs(myPos.x - entityData.GetInt("gridX")) < EntityDefine.LocalViewX
                && Mathf.Abs(myPos.y - entityData.GetInt("gridY")) < EntityDefine.LocalViewY)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// A plain test with a centre supplied by the caller, which lets LocalViewCheckAll compute the
    /// centre once for the whole loop instead of once per record.
    /// </summary>
    public bool IsInLocalView(Vector2 myPos, EntityData entityData)
    {
        if (Mathf.Abs(myPos.x - entityData.GetInt("gridX")) < EntityDefine.LocalViewX
            && Mathf.Abs(myPos.y - entityData.GetInt("gridY")) < EntityDefine.LocalViewY)
        {
            return true;
        }

        return false;
    }

    private void LocalViewEnter(EntityData entityData)
    {
        // The work entry holds the EntityData by reference. Property and move updates written to
        // that object while it waits in the queue are therefore seen when WorkCreate finally
        // builds it.
        WorkListAdd(entityData, 0, null, EntityWork.CREATE);
    }

    private void LocalViewOut(uint entityID)
    {
        // The exit entry carries only the ID. WorkDestroy looks the live object up again when the
        // entry reaches the head of the queue.
        WorkListAdd(null, entityID, null, EntityWork.DESTROY);
    }

    /// <summary>
    /// 存储需要处理的类型化任务
    /// </summary>
    /// <param name="entityData">需要创建的实体数据（可为 null）</param>
    /// <param name="entityID">目标实体 ID（used for DESTROY）</param>
    /// <param name="skillAgent">技能更新消息（used for SKILL_UPDATE）</param>
    /// <param name="workType">任务类型</param>
    private void WorkListAdd(EntityData entityData, uint entityID, SkillAgent skillAgent, EntityWork workType)
    {
        // Each call appends one entry. Unused fields stay null or zero, and WorkListCheck reads
        // only the field that matches the work type.
        WorkAgent workAgent = new WorkAgent();
        workAgent.m_entityData = entityData;
        workAgent.m_entityID = entityID;
        workAgent.m_skillAgent = skillAgent;
        workAgent.m_workType = workType;

        m_workList.Add(workAgent);
    }

    public WorkAgent WorkListGet(uint entityID)
    {
        // A linear search in queue order that returns the first entry with data for the ID.
        // DESTROY and SKILL_UPDATE entries carry no EntityData and never match, so only pending
        // creations are found.
        for (int i = 0; i < m_workList.Count; i++)
        {
            if (m_workList[i].m_entityData != null && m_workList[i].m_entityData.m_entityID == entityID)
            {
                return m_workList[i];
            }
        }

        return null;
    }

    private void WorkListCheck()
    {
        // Handles at most the head entry per tick, so work runs strictly in arrival order. A
        // CREATE queued before a DESTROY for the same ID is built before it is torn down.
        if (m_workList.Count > 0)
        {
            switch (m_workList[0].m_workType)
            {
                case EntityWork.CREATE:
                    WorkCreate(m_workList[0].m_entityData);
                    break;
                case EntityWork.DESTROY:
                    WorkDestroy(m_workList[0].m_entityID);
                    break;
                case EntityWork.SKILL_UPDATE:
                    WorkUpdateSkill(m_workList[0].m_skillAgent);
                    break;
                default:
                    break;
            }

            // The head entry is removed only after its handler has returned.
            m_workList.RemoveAt(0);
        }
    }


    private void WorkCreate(EntityData entityData)
    {
        // The object is built first and the data handlers are run on it afterwards. The minimap
        // and window flags are then updated for the new entity.
        CreateEntityType(entityData);
        entityData.HandlerAllData();

        if (entityData.m_entityType == EntityType.HERO)
        {
            //迷你地图
            BrodcastManager.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_hero);
        }

        // Monsters reach the minimap only when isMapShow is 1. WorkDestroy applies the same test,
        // so the add and remove broadcasts stay paired.
        if (entityData.m_entityType == EntityType.MONSTER && entityData.GetInt("isMapShow") == 1)
        {
            BrodcastManager.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_mouster);
        }

        if(entityData.m_isMe)
        {
            WindowManager.instance.isEntity = true;
        }
    }

    public void WorkDestroy(uint entityID)
    {
        //先找entity
        Entity entity = GetEntity(entityID);
        // Heroes and monsters are looked up first, and the ID is then tried as an item. An ID that
        // no manager knows does nothing, as happens when the entity stayed outside the local view
        // and was never built.
        if (entity != null)
        {
            // The data's handlers are cleared before the owning manager removes the object.
            entity.m_entityData.ClearHandler();

            if (entity.m_entityData.m_entityType == EntityType.MONSTER)
            {
                MonsterManager.instance.RemoveMonster(entityID);

                //迷你地图
                if (entity.m_entityData.GetInt("isMapShow") == 1)
                {
                    BrodcastManager.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_mouster);
                }
            }
            else if (entity.m_entityData.m_entityType == EntityType.HERO)
            {
                HeroManager.instance.RemoveHero(entityID);
                BrodcastManager.instance.Brosat(BroadCastIDEnum.MiniMapUpdate_hero);
            }
        }
        else//找item
        {
            Item item = GetItem(entityID);
            if (null != item)
            {
                // Items are removed without a minimap broadcast here. Their minimap updates come
                // from LocalViewAddData and LocalViewRemoveData instead.
                ItemManager.instance.RemoveItem(entityID);
            }
        }
    }

    /// <summary>
    /// 处理技能更新任务
    /// </summary>
    /// <param name="skillAgent">技能更新消息</param>
    public void WorkUpdateSkill(SkillAgent skillAgent)
    {
        // A queued skill update is applied only if the controlled hero exists when the entry
        // reaches the head of the queue. Otherwise the entry is dropped and not retried.
        if (null != HeroManager.instance.m_heroWC && null != skillAgent)
        {
            HeroManager.instance.m_heroWC.UpdateSkillData(
                skillAgent.m_skillID,
                skillAgent.m_level,
                skillAgent.m_index,
                skillAgent.m_coolDown,
                skillAgent.m_count,
                skillAgent.m_soltLevel);
        }
    }

    /// <summary>
    /// 根据实体数据创建Entity
    /// </summary>
    /// <param name="entityData"></param>
    /// <returns></returns>
    public GameObject CreateEntityType(EntityData entityData)
    {
        GameObject obj = null;

        // Only the HERO, MONSTER and ITEM types produce an object; any other type returns null.
        if (entityData.m_entityType == EntityType.HERO)
        {
            if (entityData.m_isMe)
            {
                // For the player's own hero, the controlled-hero reference is set before the
                // camera is initialised and before Skill_InitEnd is broadcast, so m_heroWC is
                // already assigned when those steps run.
                HeroManager.instance.m_heroWC = HeroManager.instance.AddHero(entityData) as HeroWithControl;                
                HeroManager.instance.m_heroWC.InitCameraControl();
                BrodcastManager.instance.Brosat(BroadCastIDEnum.Skill_InitEnd);
                obj = HeroManager.instance.m_heroWC.gameObject;
            }
            else
            {
                obj = HeroManager.instance.AddHero(entityData).gameObject;
            }
        }
        else if (entityData.m_entityType == EntityType.MONSTER)
        {
            obj = MonsterManager.instance.AddMonster(entityData).gameObject;
        }
        else if (entityData.m_entityType == EntityType.ITEM)
        {
            obj = ItemManager.instance.AddItem(entityData).gameObject;
        }

        return obj;
    }

    /// <summary>
    /// 创建Entity
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="entityData"></param>
    /// <returns></returns>
    public T CreateEntity<T>(EntityData entityData) where T : Entity
    {
        // The resource path doubles as the pool key. DeactiveEntityToPool frees entity objects
        // under the same GetResPath result, which returns them to this slot.
        string path = GetResPath(entityData);
        Debuger.DLog(path);
        bool isSync = false;

        // A pooled object is reactivated. If none is available, the prefab is loaded, instantiated
        // and registered with the pool under the path.
        GameObject obj = ObjectPoolManager.instance.PoolGet(path) as GameObject;
        if (obj == null)
        {
            GameObject loadObj = ResourceManager.instance.Load<GameObject>(path, isSync);
            obj = GameObject.Instantiate(loadObj);
            ObjectPoolManager.instance.PoolAdd(path, obj);
        }
        else
        {
            obj.SetActive(true);
        }

        //位置统一父节点
        Transform parent = GameManager.instance.GetNodeBYType(entityData.m_entityType);
        // Parenting is skipped when GameManager has no node for the type, which leaves the object
        // wherever it already is.
        if (parent)
            obj.transform.SetParent(parent);

        // A new component is added on every call, pooled objects included. DeactiveEntityToPool
        // destroys the previous Entity component when it returns an object to the pool.
        T t = obj.AddComponent<T>();
        t.InitData(entityData);

        return t;
    }

    /// <summary>
    /// 创建Entity
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="path"></param>
    /// <param name="pos"></param>
    /// <param name="dir"></param>
    /// <returns></returns>
    public T CreateEntity<T>(string path, Vector3 pos, Vector3 dir) where T : Entity
    {
        // Unlike the data-driven overload, this one bypasses the pool and always instantiates a
        // fresh copy. It reuses a T already on the prefab and adds one only when none is there.
        GameObject loadObj = ResourceManager.instance.Load<GameObject>(path, false);
        GameObject obj = GameObject.Instantiate(loadObj);

        T t = obj.GetComponent<T>();
        if (t == null)
        {
            t = obj.AddComponent<T>();
        }
        t.EntityInit(pos, dir);

        return t;
    }

    /// <summary>
    /// 创建Entity
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="loadObj"></param>
    /// <param name="pos"></param>
    /// <param name="dir"></param>
    /// <returns></returns>
    public T CreateEntity<T>(GameObject loadObj, Vector3 pos, Vector3 dir) where T : Entity
    {
        // Same as the path overload, except the caller supplies an already loaded prefab and no
        // resource load happens here.
        GameObject obj = GameObject.Instantiate(loadObj);

        T t = obj.GetComponent<T>();
        if (t == null)
        {
            t = obj.AddComponent<T>();
        }
        t.EntityInit(pos, dir);

        return t;
    }

    /// <summary>
    /// 获得资源路径
    /// </summary>
    /// <param name="entityData"></param>
    public string GetResPath(EntityData entityData)
    {
        string path = string.Empty;
        if (entityData.m_entityType == EntityType.MONSTER)
        {
            // Worked example: modelDir "Orc" with model 3 gives Prefabs/Model/Monster/Orc/3/Orc3.
            // Heroes follow the same pattern under Prefabs/Model/Hero.
            path = "Prefabs/Model/Monster/" + entityData.GetString("modelDir") + "/" + entityData.GetInt("model") + "/" + entityData.GetString("modelDir") + entityData.GetInt("model");
        }
        else if (entityData.m_entityType == EntityType.HERO)
        {
            path = "Prefabs/Model/Hero/" + entityData.GetString("modelDir") + "/" + entityData.GetInt("model") + "/" + entityData.GetString("modelDir") + entityData.GetInt("model");
        }
        else if (entityData.m_entityType == EntityType.ITEM)
        {
            // Items use their effectName alone as the path. Types other than these three get an
            // empty path.
            path += entityData.GetString("effectName");
        }

        return path;
    }

    /// <summary>
    /// 通过EntityID，获得实体
    /// </summary>
    /// <param name="entityId"></param>
    /// <returns></returns>
    public Entity GetEntity(uint entityId)
    {
        // Heroes are checked before monsters and items are not searched at all. Callers that may
        // meet an item ID use GetItem or ItemManager separately.
        Hero hero = HeroManager.instance.GetHero(entityId);
        if (null != hero)
        {
            return hero;
        }

        Monster monster = MonsterManager.instance.GetMonster(entityId);
        if (null != monster)
        {
            return monster;
        }

        return null;
    }

    /// <summary>
    /// 对象设置Inactive，存入对象池
    /// </summary>
    /// <param name="entity"></param>
    public void DeactiveEntityToPool(Entity entity)
    {
        if (null == entity)
        {
            Debuger.Log("entity is null!!!!");
            return;
        }

        // Computed the same way as at creation, so the object goes back under the key that
        // CreateEntity<T> takes pooled objects from.
        string path = MonoSingleton<EntityManager>.instance.GetResPath(entity.m_entityData);

        var skills = entity.gameObject.GetComponents<Skill>();
        // Skill timers are reset to zero only for objects that are not the player's own; the own
        // entity's skills keep their time.
        if (!entity.m_entityData.m_isMe)
        {
            foreach (var item in skills)
            {
                item.SetTime(0);
            }
        }

        // The object is deactivated before the pool takes it. The network control, AI, buff and
        // Entity components are then destroyed, so the next CreateEntity<T> reuses the object
        // without these per-use components and adds a new Entity component.
        entity.gameObject.SetActive(false);
        MonoSingleton<ObjectPoolManager>.instance.PoolFree(path, entity.gameObject);

        var heroNetCtrl = entity.GetComponent<HeroNetControl>();
        if (heroNetCtrl)
        {
            GameObject.Destroy(heroNetCtrl);
        }

        var heroAi = entity.GetComponent<HeroAi>();
        if (heroAi)
        {
            GameObject.Destroy(heroAi);
        }

        var entityBuff = entity.GetComponent<EntityBuff>();
        if (entityBuff)
        {
            GameObject.Destroy(entityBuff);
        }


        GameObject.Destroy(entity);
    }

    /// <summary>
    /// 对象设置Inactive，存入对象池
    /// </summary>
    /// <param name="item"></param>
    public void DeactiveEntityToPool(Item item)
    {
        if (null == item)
        {
            Debuger.Log("entity is null!!!!");
            return;
        }

        string path = MonoSingleton<EntityManager>.instance.GetResPath(item.m_entityData) + item.m_entityData.GetString("effectName");

        // Items are only deactivated and handed to the pool; no components are removed from them.
        item.gameObject.SetActive(false);
        MonoSingleton<ObjectPoolManager>.instance.PoolFree(path, item.gameObject);
    }

    /// <summary>
    /// 通过EntityID，获得实体
    /// </summary>
    /// <param name="entityId"></param>
    /// <returns></returns>
    private Item GetItem(uint entityId)
    {
        // Items live only in ItemManager, which is why GetEntity never returns them and the
        // destroy and bullet code ask for items separately.
        return ItemManager.instance.GetItem(entityId);
    }

    /// <summary>
    /// 创建模型，根据模型id创建，不加车
    /// </summary>
    /// <param name="entityType"></param>
    /// <param name="id"></param>
    /// <returns></returns>
    public GameObject CreateModel(EntityType entityType, int id, int skillId = 0)
    {
        // Builds a display model from table data by ID. No network entity ID is set, and creation
        // goes through the same pooled CreateEntity<T> as networked entities.
        EntityData entityData = new EntityData();
        entityData.InitDataByID(entityType, id);

        Entity entity = null;

        if (entityData.m_entityType == EntityType.HERO)
        {
            entity = EntityManager.instance.CreateEntity<Hero>(entityData);
            // The hero's skill group property is set from skillId, and the default of 0 is written
            // as well.
            entity.EntityDataHandler((int)EntityProp.ROLE_USE_SKILL_GROUP_INDEX + "", skillId);           
        }
        else if (entityData.m_entityType == EntityType.MONSTER)
        {
            entity = EntityManager.instance.CreateEntity<Monster>(entityData);
        }

        if (null != entity)
        {
            // The navigation and physics components are destroyed so the model takes no part in
            // navigation or physics. A child named Points is hidden when present.
            NavMeshAgent nav = entity.gameObject.GetComponent<NavMeshAgent>();
            GameObject.Destroy(nav);

            Rigidbody rigidbody = entity.gameObject.GetComponent<Rigidbody>();
            GameObject.Destroy(rigidbody);

            

            GameObject points = CommonTools.FindChildGameObject(entity.gameObject, "Points");
            if (null != points)
            {
                points.active = false;
            }

            // Types other than HERO and MONSTER produce no entity and return null.
            return entity.gameObject;
        }
        return null;
    }

    /// <summary>
    /// 初始化网络信息
    /// </summary>
    void InitNetMsg()
    {
        // One handler receives every ID in this array. An ID left off the list never reaches
        // NetMsgHandler, even if a case exists for it.
        int[] MsgIds = new int[]
        {
            (int)Net_Event.FIGHT_SC_ENTITY_ENTER,
            (int)Net_Event.FIGHT_SC_PROP_UPDATE,
            (int)Net_Event.FIGHT2_SC_MOVE,
            (int)Net_Event.FIGHT_SC_USE_SKILL, 
            (int)Net_Event.FIGHT_SC_RELEASE_SKILL, 
            (int)Net_Event.FIGHT_SC_DESTORY_BULLET,
            (int)Net_Event.FIGHT_SC_SKILL_EFFECT, 
            (int)Net_Event.FIGHT_SC_ENTITY_EXIT,
            (int)Net_Event.FIGHT_SC_RELIVE, 
            (int)Net_Event.FIGHT_SC_SKILL_UPDATE,
            (int)Net_Event.FIGHT_SC_CANCEL_SKILL,
            (int)Net_Event.FIGHT_SC_DEAD,
            (int)Net_Event.FIGHT_SC_BUFF_EFFECT_TRIGGER,

            (int)Net_Event.LOGIC_SC_ENTITY_ENTER,
            (int)Net_Event.LOGIC_SC_ENTITY_EXIT,
            (int)Net_Event.LOGIC_SC_MOVE2,
            (int)Net_Event.LOGIC_SC_ENTITY_PROP_UPDATE,

            (int)Net_Event.FIGHT_SC_ROOM_INFO,
            (int)Net_Event.FIGHT_SC_BLOW_PI_PROTO,
            (int)Net_Event.FIGHT_SC_CANCEL_SKILL,
            (int)Net_Event.FIGHT_SC_FIGHT_CONST
        };

        Debuger.Log("InitNetMsg");
        // Registration happens once, from Awake.
        MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(MsgIds, NetMsgHandler);
    }

    /// <summary>
    /// 设置起始速度协程
    /// </summary>
    /// <param name="entityID"></param>
    /// <param name="speed"></param>
    /// <returns></returns>
    IEnumerator SetStartSpeed(uint entityID, float speed)
    {
        // After a 0.1 second wait the entity is looked up again by ID rather than held, so an
        // entity destroyed during the wait is skipped.
        yield return new WaitForSeconds(0.1f);
        Entity entity = GetEntity(entityID);
        if (null != entity)
        {
            entity.SetSpeed(speed);
        }
    }

    /// <summary>
    /// 网络消息回调
    /// </summary>
    /// <param name="nMessageID"></param>
    /// <param name="pBuffer"></param>
    /// <param name="nSize"></param>
    private void NetMsgHandler(int nMessageID, byte[] pBuffer, int nSize)
    {
        // Each case decodes its protobuf message from pBuffer and nSize, then either updates live
        // objects directly or records the change for later work.
        switch ((Net_Event)(nMessageID))
        {
            case Net_Event.LOGIC_SC_ENTITY_ENTER:
                // Entity entries from this message are accepted only while the Hall scene is
                // active; in any other scene the message is ignored.
                if (SceneManager.GetActiveScene().name.Equals(SceneType.Hall.ToString()))
                {
                    LOGIC_SC_ENTITY_ENTER_PROTO protoInfo = ProtobufHelper.ToProtoBuf<LOGIC_SC_ENTITY_ENTER_PROTO>(pBuffer, nSize);
                    Debuger.DLog("<color=yellow>LOGIC_SC_ENTITY_ENTER_PROTO:" + CommonTools.ObjectToJson(protoInfo) + "</color>");
                    
                    EntityData entityData = new EntityData();
                    entityData.m_isMe = protoInfo.isMe;
                    entityData.m_entityID = protoInfo.entityID;
                    entityData.m_entityType = (EntityType)protoInfo.type;

                    entityData.SetInt("gridX", protoInfo.x);
                    entityData.SetInt("gridY", protoInfo.y);
                    // Every entering entity starts with direction 1. Its position comes from the
                    // message's grid x and y.
                    entityData.SetInt("dir", 1);

                    entityData.SetInt(((int)EntityProp.ROLE_MODEL).ToString(), protoInfo.modelID);
                    entityData.SetInt(((int)EntityProp.PLAYER_PET_ID).ToString(), protoInfo.petID);
                    entityData.SetInt(((int)EntityProp.ROLE_LEVEL).ToString(), protoInfo.level);
                    entityData.SetString(((int)EntityProp.ROLE_NAME).ToString(), protoInfo.name);
                    entityData.SetInt(((int)EntityProp.ROLE_MOVE_SPEED).ToString(), protoInfo.speed);

                    // Table data is loaded by the model ID written just above, so ROLE_MODEL must
                    // be set before this call.
                    entityData.InitDataByID(entityData.m_entityType, entityData.GetInt(((int)EntityProp.ROLE_MODEL).ToString()));
                    entityData.SetString("PLAYER_ID", protoInfo.player_id.ToString());
           
                    if (protoInfo.isMe)
                    {
                        UserData.instance.SetName(protoInfo.name);
                    }

                    // Monsters and items that are not the player's own go to the local-view store
                    // and are checked at once, which queues a CREATE only if they are already in
                    // view. Everything else is queued for creation directly.
                    if (!entityData.m_isMe && IsLocalViewType(entityData.m_entityType))
                    {
                        LocalViewAddData(entityData);
                        LocalViewCheck(entityData.m_entityID);
                    }
                    else
                    {
                        WorkListAdd(entityData, 0, null, EntityWork.CREATE);
                    }

                    // Written after queueing. The queue and the store hold this same EntityData
                    // object, so the flag is present by the time WorkCreate runs on a later tick.
                    entityData.SetInt(((int)EntityPropLogic.PLAYER_FIGHT_FLAG).ToString(), protoInfo.fightFlag);
                }
                break;
            case Net_Event.FIGHT_SC_ENTITY_ENTER:
                FIGHT_SC_ENTITY_ENTER_PROTO fightSCEntityEnter = ProtobufHelper.ToProtoBuf<FIGHT_SC_ENTITY_ENTER_PROTO>(pBuffer, nSize);
                Debuger.DLog("<color=yellow>FIGHT_SC_ENTITY_ENTER:" + CommonTools.ObjectToJson(fightSCEntityEnter) + "</color>");

                EntityData entityData1 = new EntityData();
                entityData1.m_isMe = fightSCEntityEnter.isMe;
                entityData1.m_entityID = fightSCEntityEnter.entityID;
                entityData1.m_entityType = (EntityType)fightSCEntityEnter.type;

                entityData1.SetInt("gridX", fightSCEntityEnter.x);
                entityData1.SetInt("gridY", fightSCEntityEnter.y);
                entityData1.SetInt("dir", 1);

                if(entityData1.m_isMe)
                {
                    Debuger.DLog("<color=yellow>FIGHT_SC_ENTITY_ENTER:" + CommonTools.ObjectToJson(fightSCEntityEnter) + "</color>");
                    // The player's own entity ID becomes the voice SDK user ID.
                    VoiceSDKMgr.instance.SetUserId(entityData1.m_entityID.ToString());
                }

                for (int i = 0; i < fightSCEntityEnter.props.Count; i++)
                {
                    // A property with an empty string is stored as an int under its numeric ID
                    // text, and otherwise as a string. Each property therefore sets one value or
                    // the other, never both.
                    if (fightSCEntityEnter.props[i].propString.Equals(string.Empty))
                    {
                        entityData1.SetInt(fightSCEntityEnter.props[i].propId + "", fightSCEntityEnter.props[i].propInt);
                    }
                    else
                    {
                        entityData1.SetString(fightSCEntityEnter.props[i].propId + "", fightSCEntityEnter.props[i].propString);
                    }
                }

                // ROLE_MODEL arrives among the props, so table data can only be loaded after the
                // prop loop.
                entityData1.InitDataByID(entityData1.m_entityType, entityData1.GetInt(((int)EntityProp.ROLE_MODEL).ToString()));

                if (!entityData1.m_isMe && IsLocalViewType(entityData1.m_entityType))
                {
                    LocalViewAddData(entityData1);
                    LocalViewCheck(entityData1.m_entityID);
                }
                else
                {
                    WorkListAdd(entityData1, 0, null, EntityWork.CREATE);
                }
                break;
            case Net_Event.LOGIC_SC_ENTITY_PROP_UPDATE:
                LOGIC_SC_ENTITY_PROP_UPDATE_PROTO entityUpdate = ProtobufHelper.ToProtoBuf<LOGIC_SC_ENTITY_PROP_UPDATE_PROTO>(pBuffer, nSize);
                Debuger.DLog("<color=yellow>LOGIC_SC_ENTITY_PROP_UPDATE_PROTO:" + CommonTools.ObjectToJson(entityUpdate) + "</color>");

                // The record to update is searched in three places in turn: the live entity, a
                // pending CREATE in the work list, and, when local view is on, the local-view
                // store. An ID found in none of them is dropped.
                Entity entity = GetEntity(entityUpdate.entityID);
                EntityData updateEntityData = null;
                if (entity != null)
                {
                    updateEntityData = entity.m_entityData;
                }
                else
                {
                    WorkAgent workAgent = WorkListGet(entityUpdate.entityID);
                    if (workAgent != null)
                    {
                        updateEntityData = workAgent.m_entityData;
                    }
                }

                if (updateEntityData == null && EntityDefine.isUseLocalView)
                {
                    updateEntityData = LocalViewGetData(entityUpdate.entityID);
                }

                if (null != updateEntityData)
                {
                    updateEntityData.SetInt(((int)EntityPropLogic.PLAYER_FIGHT_FLAG).ToString(), entityUpdate.fightFlag);
                    updateEntityData.SetInt(((int)EntityPropLogic.ROLE_MODEL).ToString(), entityUpdate.modelID);

                    // An empty buff string is replaced by "0" before it is stored.
                    if (entityUpdate.buff.Equals(string.Empty))
                    {
                        entityUpdate.buff = "0";
                    }
                    updateEntityData.SetString(((int)EntityProp.ROLE_BUFF).ToString(), entityUpdate.buff);
                }
                break;

            case Net_Event.FIGHT_SC_PROP_UPDATE:
                FIGHT_SC_PROP_UPDATE_PROTO entityUpdate2 = ProtobufHelper.ToProtoBuf<FIGHT_SC_PROP_UPDATE_PROTO>(pBuffer, nSize);
                Debuger.DLog("<color=yellow>FIGHT_SC_PROP_UPDATE:" + CommonTools.ObjectToJson(entityUpdate2) + "</color>");

                Entity entity2 = GetEntity(entityUpdate2.entityID);
                EntityData entityData2 = null;
                if (entity2 != null)
                {
                    entityData2 = entity2.m_entityData;
                }
                else
                {
                    WorkAgent workAgent = WorkListGet(entityUpdate2.entityID);
                    if (workAgent != null)
                    {
                        entityData2 = workAgent.m_entityData;
                    }
                }

                
                if(entityData2 == null && EntityDefine.isUseLocalView)
                {
                    entityData2 = LocalViewGetData(entityUpdate2.entityID);
                }

                if (null != entityData2)
                {
                    for (int i = 0; i < entityUpdate2.props.Count; i++)
                    {
                        // Same int-or-string rule as in the fight enter message.
                        if (entityUpdate2.props[i].propString.Equals(string.Empty))
                        {   
                            entityData2.SetInt(entityUpdate2.props[i].propId + "", entityUpdate2.props[i].propInt);
                        }
                        else
                        {
                            entityData2.SetString(entityUpdate2.props[i].propId + "", entityUpdate2.props[i].propString);
                        }
                    }
                }
                break;
            case Net_Event.LOGIC_SC_MOVE2:
                LOGIC_SC_MOVE2_PROTO movoeMsg = ProtobufHelper.ToProtoBuf<LOGIC_SC_MOVE2_PROTO>(pBuffer, nSize);
                Debuger.DLog("<color=green>LOGIC_SC_MOVE2_PROTO:" + CommonTools.ObjectToJson(movoeMsg) + "</color>");

                if (SceneManager.GetActiveScene().name.Equals(SceneType.Game.ToString()))
                {
                    Debug.Log("LOGIC_SC_MOVE2 in game");
                }

                // Coordinates are in hundredths of a world unit, so x 1250 and y 430 become the
                // world point (12.5, defaultY, 4.3).
                Vector3 pos = new Vector3(movoeMsg.x / 100.0f, MapDefine.defaultY, movoeMsg.y / 100.0f);
                Vector2 gridPos = MapManager.instance.GetMapGridPos(pos, MapDirection.Center);

                // Other entities are moved here. The own hero only has its grid cell updated
                // further down.
                if (null != HeroManager.instance.m_heroWC && movoeMsg.entityID != HeroManager.instance.m_heroWC.m_entityData.m_entityID)
                {
                    Entity moveEntity = GetEntity(movoeMsg.entityID);
                    EntityData entityData5 = null;
                    if (null != moveEntity)
                    {
                        // A live entity more than 0.2 × entityPosErrorNum units from the reported
                        // position is snapped to it first. Smaller gaps are not snapped.
                        if (Vector3.Distance(moveEntity.m_root.position, pos) > 0.2f * EntityDefine.entityPosErrorNum)
                        {
                            moveEntity.m_root.position = pos;
                        }
                        // A non-negative next point means the entity is heading there: inside the
                        // local view it turns and moves toward it, and outside it is placed
                        // directly. A negative next point moves it to the reported position and
                        // clears a hero's move input.
                        if (movoeMsg.nextX >= 0 && movoeMsg.nextY >= 0)
                        {
                            Vector3 nextPos = new Vector3(movoeMsg.nextX / 100.0f, MapDefine.defaultY, movoeMsg.nextY / 100.0f);
                            
                            if (IsInLocalView(moveEntity.m_entityData))
                            {
                                moveEntity.m_action.RotateTo(nextPos - pos);
                                moveEntity.MoveTo(nextPos);
                                if (moveEntity.m_entityData.m_entityType == EntityType.HERO)
                                {
                                    (moveEntity as Hero).m_directionMoveInput = nextPos - moveEntity.m_root.position;
                                }
                            }
                            else
                            {
                                moveEntity.SetTo(nextPos);
                            }
                        }
                        else
                        {
                            if (moveEntity.m_entityData.m_entityType == EntityType.HERO)
                            {
                                (moveEntity as Hero).m_directionMoveInput = Vector3.zero;
                            }
                            moveEntity.MoveTo(pos);
                        }

                        if (moveEntity.m_entityData.m_entityType == EntityType.HERO)
                        {
                            // The shooting direction is also in hundredths. HeroDefine.NoAngle in
                            // either component ends the shoot state and clears the last weapon
                            // direction.
                            if (movoeMsg.dirX != HeroDefine.NoAngle && movoeMsg.dirY != HeroDefine.NoAngle)
                            {
                                Vector2 mDir = new Vector2(movoeMsg.dirX / 100.0f, movoeMsg.dirY / 100.0f);
                                (moveEntity as Hero).UpdateShootAngle(mDir);
                                (moveEntity as Hero).EnterShootState();
                            }
                            else
                            {
                                (moveEntity as Hero).m_lastMainWeaponDirection = Vector3.zero;
                                (moveEntity as Hero).ExitShootState();
                            }
                        }

                        // The stored grid cell is refreshed so that later IsInLocalView and
                        // LocalViewCheck calls use the new location.
                        moveEntity.m_entityData.SetInt("gridX", (int)gridPos.x);
                        moveEntity.m_entityData.SetInt("gridY", (int)gridPos.y);
                    }
                    else
                    {
                        // With no live object, the grid cell is written to a pending CREATE or to
                        // the local-view record, so the entity appears in the right cell once it
                        // is built or comes into view.
                        WorkAgent workAgent = WorkListGet(movoeMsg.entityID);
                        if (workAgent != null)
                        {
                            entityData5 = workAgent.m_entityData;
                        }

                        if (entityData5 == null && EntityDefine.isUseLocalView)
                        {
                            entityData5 = LocalViewGetData(movoeMsg.entityID);
                        }

                        if (null != entityData5)
                        {
                            entityData5.SetInt("gridX", (int)gridPos.x);
                            entityData5.SetInt("gridY", (int)gridPos.y);
                        }
                    }
                }

                if (null != HeroManager.instance.m_heroWC && movoeMsg.entityID == HeroManager.instance.m_heroWC.m_entityData.m_entityID)
                {
                    HeroManager.instance.m_heroWC.m_entityData.SetInt("gridX", (int)gridPos.x);
                    HeroManager.instance.m_heroWC.m_entityData.SetInt("gridY", (int)gridPos.y);
                }

                // A move of another entity rechecks only that entity. A move of the own hero, or
                // any move while no hero exists, rechecks every record because the view centre may
                // have moved; without a hero, LocalViewCheckAll does nothing.
                if (EntityDefine.isUseLocalView)
                {
                    if (null != HeroManager.instance.m_heroWC && movoeMsg.entityID != HeroManager.instance.m_heroWC.m_entityData.m_entityID)
                    {
                        LocalViewCheck(movoeMsg.entityID);
                    }
                    else
                    {
                        LocalViewCheckAll();
                    }

                    // When the camera follows something other than the hero root, the centre can
                    // move with any message, so every record is rechecked as well.
                    if(HeroManager.instance.m_heroWC != null && HeroManager.instance.m_heroWC.m_cameraControl != null 
                        && HeroManager.instance.m_heroWC.m_cameraControl.m_target != HeroManager.instance.m_heroWC.m_root)
                    {
                        LocalViewCheckAll();
                    }
                }
                break;
            case Net_Event.FIGHT2_SC_MOVE:
                FIGHT2_SC_MOVE_PROTO movoeMsg2 = ProtobufHelper.ToProtoBuf<FIGHT2_SC_MOVE_PROTO>(pBuffer, nSize);
                Debuger.DLog("<color=yellow>FIGHT2_SC_MOVE_PROTO:" + CommonTools.ObjectToJson(movoeMsg2) + "</color>");
   
                Vector3 pos2 = new Vector3(movoeMsg2.x / 100.0f, MapDefine.defaultY, movoeMsg2.y / 100.0f);
                Vector2 gridPos2 = MapManager.instance.GetMapGridPos(pos2, MapDirection.Center);


                if (null != HeroManager.instance.m_heroWC && movoeMsg2.entityID != HeroManager.instance.m_heroWC.m_entityData.m_entityID)
                {
                    Entity moveEntity2 = GetEntity(movoeMsg2.entityID);
                    EntityData entityData9 = null;
                    if (null != moveEntity2)
                    {
                        if (Vector3.Distance(moveEntity2.m_root.position, pos2) > 0.2f * EntityDefine.entityPosErrorNum)
                        {
                            moveEntity2.m_root.position = pos2;
                        }

                        // Same next-point rules as LOGIC_SC_MOVE2, with one more case. A next
                        // point of (-1, -1) places the entity directly at the reported position,
                        // while other negative pairs such as (5, -3) move it there.
                        if (movoeMsg2.nextX >= 0 && movoeMsg2.nextY >= 0)
                        {
                            Vector3 nextPos2 = new Vector3(movoeMsg2.nextX / 100.0f, MapDefine.defaultY, movoeMsg2.nextY / 100.0f);

                            if (IsInLocalView(moveEntity2.m_entityData))
                            {
                                moveEntity2.m_action.RotateTo(nextPos2 - pos2);
                                moveEntity2.MoveTo(nextPos2);
                                if (moveEntity2.m_entityData.m_entityType == EntityType.HERO)
                                {
                                    (moveEntity2 as Hero).m_directionMoveInput = nextPos2 - moveEntity2.m_root.position;
                                }
                            }
                            else
                            {
                                moveEntity2.SetTo(nextPos2);
                            }
                        }
                        else if (movoeMsg2.nextX == -1 && movoeMsg2.nextY == -1)
                        {
                            moveEntity2.SetTo(pos2);
                        }
                        else
                        {
                            moveEntity2.MoveTo(pos2);
                        }

                        if (moveEntity2.m_entityData.m_entityType == EntityType.HERO)
                        {
                            if(movoeMsg2.dirX != HeroDefine.NoAngle && movoeMsg2.dirY != HeroDefine.NoAngle)
                            {
                                Vector2 mDir = new Vector2(movoeMsg2.dirX / 100.0f, movoeMsg2.dirY / 100.0f);
                                (moveEntity2 as Hero).UpdateShootAngle(mDir);
                                (moveEntity2 as Hero).EnterShootState();
                            }
                            else
                            {
                                (moveEntity2 as Hero).m_lastMainWeaponDirection = Vector3.zero;                             
                                (moveEntity2 as Hero).ExitShootState();
                            }
                        }

                        moveEntity2.m_entityData.SetInt("gridX", (int)gridPos2.x);
                        moveEntity2.m_entityData.SetInt("gridY", (int)gridPos2.y);
                    }
                    else
                    {
                        WorkAgent workAgent = WorkListGet(movoeMsg2.entityID);
                        if (workAgent != null)
                        {
                            entityData9 = workAgent.m_entityData;
                        }

                        if (entityData9 == null && EntityDefine.isUseLocalView)
                        {
                            entityData9 = LocalViewGetData(movoeMsg2.entityID);
                        }

                        if (null != entityData9)
                        {
                            entityData9.SetInt("gridX", (int)gridPos2.x);
                            entityData9.SetInt("gridY", (int)gridPos2.y);
                        }
                    }
                }
                if (null != HeroManager.instance.m_heroWC && movoeMsg2.entityID == HeroManager.instance.m_heroWC.m_entityData.m_entityID)
                {
                    HeroManager.instance.m_heroWC.m_entityData.SetInt("gridX", (int)gridPos2.x);
                    HeroManager.instance.m_heroWC.m_entityData.SetInt("gridY", (int)gridPos2.y);

                    // For the own hero, only the (-1, -1) case changes the position, placing it
                    // directly. Other moves update only its grid cell.
                    if(movoeMsg2.nextX == -1 && movoeMsg2.nextY == -1)
                    {
                        HeroManager.instance.m_heroWC.SetTo(pos2);
                    }
                }

                // Unlike LOGIC_SC_MOVE2, no extra full recheck is made here for a camera target
                // other than the hero root.
                if (EntityDefine.isUseLocalView)
                {
                    if (null != HeroManager.instance.m_heroWC && movoeMsg2.entityID != HeroManager.instance.m_heroWC.m_entityData.m_entityID)
                    {
                        LocalViewCheck(movoeMsg2.entityID);
                    }
                    else
                    {
                        LocalViewCheckAll();
                    }
                }


                break;
            case Net_Event.FIGHT_SC_USE_SKILL:
                FIGHT_SC_USE_SKILL_PROTO releaseSkill1 = ProtobufHelper.ToProtoBuf<FIGHT_SC_USE_SKILL_PROTO>(pBuffer, nSize);
                Debuger.DLog("<color=yellow>FIGHT_SC_USE_SKILL:" + CommonTools.ObjectToJson(releaseSkill1) + "</color>");

                // Results other than SUCCESS are ignored entirely.
                if (releaseSkill1.result == (int)UseSkillResult.SUCCESS)
                {
                    // Scene skills, meaning caster ID 0 or isScene = 1 in the skill table, become
                    // map effects. A live target replaces the message position with its own in
                    // hundredths, so a target at x 3.456 gives 346.
                    if (releaseSkill1.entityID == 0 || (int)DataManager.instance.GetTableValueByKey("skill", "protoID", releaseSkill1.skillID, "isScene") == 1)
                    {
                        if (null != HeroManager.instance.m_heroWC)
                        {
                            if(releaseSkill1.target != 0)
                            {
                                Entity tE = GetEntity(releaseSkill1.target);
                                if(null != tE)
                                {
                                    releaseSkill1.x = Mathf.RoundToInt(tE.m_root.position.x * 100);
                                    releaseSkill1.y = Mathf.RoundToInt(tE.m_root.position.z * 100);
                                }
                            }
                            Vector2 sceneGridPos = MapManager.instance.GetMapGridPos(new Vector3(releaseSkill1.x / 100.0f, MapDefine.defaultY, releaseSkill1.y / 100.0f), MapDirection.Center);
                            MapManager.instance.AddSceneEffect(releaseSkill1.skillID, (int)sceneGridPos.x, (int)sceneGridPos.y);
                        }  
                    }
                    else
                    {
                        Entity entity3 = GetEntity(releaseSkill1.entityID);
                        Entity target3 = GetEntity(releaseSkill1.target);

                        if (null != entity3)
                        {
                            if (null != target3)
                            {
                                entity3.m_target = target3;
                            }

                            // Client parameters arrive in hundredths and are turned into floats,
                            // so 250 becomes 2.5. The level is passed through unchanged.
                            RangeBackData rangeBackData3 = new RangeBackData();
                            rangeBackData3.pos = new Vector3(releaseSkill1.x / 100.0f, MapDefine.defaultY, releaseSkill1.y / 100.0f);

                            rangeBackData3.clientParam1 = releaseSkill1.clientParam1 / 100.0f;
                            rangeBackData3.clientParam2 = releaseSkill1.clientParam2 / 100.0f;
                            rangeBackData3.clientParam3 = releaseSkill1.clientParam3 / 100.0f;
                            rangeBackData3.clientParam4 = releaseSkill1.clientParam4 / 100.0f;
                            rangeBackData3.level = releaseSkill1.level;

                            // A skill the caster has no slot for is loaded into the last slot,
                            // maxSkillCount - 1, and used from there. The slot is then cleared
                            // with zeros unless the skill ID is one of the listed values, which
                            // stay in that slot.
                            int sindex = entity3.GetSkillIndex(releaseSkill1.skillID);
                            if (sindex >= 0)
                            {
                                entity3.UseSkill(sindex, rangeBackData3);
                            }
                            else
                            {
                                entity3.UpdateSkillData(releaseSkill1.skillID, releaseSkill1.level, EntityDefine.maxSkillCount - 1);
                                entity3.UseSkill(EntityDefine.maxSkillCount - 1, rangeBackData3);

                                if(releaseSkill1.skillID != 25
                                && releaseSkill1.skillID != 30
                                && releaseSkill1.skillID != 39
                                && releaseSkill1.skillID != 38
                                && releaseSkill1.skillID != 71
                                    && releaseSkill1.skillID != 78
                                    && releaseSkill1.skillID != 79)
                                {
                                    entity3.UpdateSkillData(0, 0, EntityDefine.maxSkillCount - 1, 0, 0);
                                }
                                
                            }
                        }
                    }

                }
                break;
            case Net_Event.FIGHT_SC_RELEASE_SKILL:
                FIGHT_SC_RELEASE_SKILL_PROTO releaseSkill = ProtobufHelper.ToProtoBuf<FIGHT_SC_RELEASE_SKILL_PROTO>(pBuffer, nSize);
                Debuger.DLog("<color=yellow>FIGHT_SC_RELEASE_SKILL:" + CommonTools.ObjectToJson(releaseSkill) + "</color>");

                if (releaseSkill.entityID == 0 || (int)DataManager.instance.GetTableValueByKey("skill", "protoID", releaseSkill.skillID, "isScene") == 1)
                {
                    if (null != HeroManager.instance.m_heroWC)
                    {
                        if (releaseSkill.target != 0)
                        {
                            Entity tE = GetEntity(releaseSkill.target);
                            if (null != tE)
                            {
                                releaseSkill.x = Mathf.RoundToInt(tE.m_root.position.x * 100);
                                releaseSkill.y = Mathf.RoundToInt(tE.m_root.position.z * 100);
                            }
                        }
                        Vector2 gridpos = MapManager.instance.GetMapGridPos(new Vector3(releaseSkill.x / 100.0f, MapDefine.defaultY, releaseSkill.y / 100.0f), MapDirection.Center);
                        // Unlike the use-skill case, scene effects here are added only when their
                        // grid cell lies inside the local view.
                        if (IsInLocalView((int)gridpos.x, (int)gridpos.y))
                        {
                            MapManager.instance.AddSceneEffect(releaseSkill.skillID, (int)gridpos.x, (int)gridpos.y);
                        }
                        
 
                    }
                }
                else
                {
                    Entity releaseEntity = GetEntity(releaseSkill.entityID);
                    Entity target2 = GetEntity(releaseSkill.target);

                    if (null != releaseEntity)
                    {
                        if (null != target2)
                        {
                            releaseEntity.m_target = target2;
                        }

                        RangeBackData rangeBackData = new RangeBackData();
                        rangeBackData.pos = new Vector3(releaseSkill.x / 100.0f, MapDefine.defaultY, releaseSkill.y / 100.0f);

                        rangeBackData.clientParam1 = releaseSkill.clientParam1 / 100.0f;
                        rangeBackData.clientParam2 = releaseSkill.clientParam2 / 100.0f;
                        rangeBackData.clientParam3 = releaseSkill.clientParam3 / 100.0f;
                        rangeBackData.clientParam4 = releaseSkill.clientParam4 / 100.0f;
                        rangeBackData.level = releaseSkill.level;

                        int sindex = releaseEntity.GetSkillIndex(releaseSkill.skillID);
                        if (sindex >= 0)
                        {
                            // Release calls ReleaseSkill where the use case calls UseSkill; the
                            // temporary-slot handling is otherwise the same.
                            releaseEntity.ReleaseSkill(sindex, rangeBackData);
                        }
                        else
                        {
                            releaseEntity.UpdateSkillData(releaseSkill.skillID, releaseSkill.level, EntityDefine.maxSkillCount - 1);
                            releaseEntity.ReleaseSkill(EntityDefine.maxSkillCount - 1, rangeBackData);

                            if (releaseSkill.skillID != 25
                            && releaseSkill.skillID != 30
                            && releaseSkill.skillID != 39
                            && releaseSkill.skillID != 38
                            && releaseSkill.skillID != 71
                            && releaseSkill.skillID != 78
                            && releaseSkill.skillID != 79)
                            {
                                releaseEntity.UpdateSkillData(0, 0, EntityDefine.maxSkillCount - 1, 0, 0);
                            }
                        }
                    }
                }

                // Bullets are spawned after the skill itself. The caster may be an entity or an
                // item, and each is looked up separately.
                Entity selfEntity = MonoSingleton<EntityManager>.instance.GetEntity(releaseSkill.entityID);
                Item selfItem = MonoSingleton<ItemManager>.instance.GetItem(releaseSkill.entityID);

                int sID = releaseSkill.skillID;
                // The skill data ID combines ID and level when the level is positive: skill 12 at
                // level 3 becomes 1203, while level 0 keeps 12.
                if (releaseSkill.level > 0)
                {
                    sID = sID * 100 + releaseSkill.level;
                }

                SkillData skillData = new SkillData();
                skillData.InitDataByID(sID);

                float posX = releaseSkill.x / 100.0f;
                float posY = releaseSkill.y / 100.0f;

                for (int i = 0; i < releaseSkill.bullets.Count; i++)
                {
                    // Bullets with a target become MagicBall flies starting from the caster's
                    // current cell, with an entity caster taking precedence over an item. Nothing
                    // is spawned if the target is missing or there is no caster.
                    if (releaseSkill.bullets[i].targetID != 0)
                    {
                        Entity target = MonoSingleton<EntityManager>.instance.GetEntity(releaseSkill.bullets[i].targetID);
                        if (null != selfEntity && null != target)
                        {
                            FlyData flyData = new FlyData();
                            flyData.m_flyID = releaseSkill.bullets[i].bulletID;
                            flyData.m_targetID = releaseSkill.bullets[i].targetID;

                            flyData.SetInt("gridX", (int)MonoSingleton<MapManager>.instance.GetMapGridPos(selfEntity.m_root.position, MapDirection.Center).x);
                            flyData.SetInt("gridY", (int)MonoSingleton<MapManager>.instance.GetMapGridPos(selfEntity.m_root.position, MapDirection.Center).y);

                            // weaponY is in hundredths: the root height plus 0.1 units, so a root
                            // at 0.5 becomes 60.
                            flyData.SetInt("weaponY", (int)((selfEntity.m_root.position.y + 0.1f) * 100));

                            flyData.SetInt("clientParam1", releaseSkill.clientParam1);
                            flyData.SetInt("clientParam2", releaseSkill.clientParam2);
                            flyData.SetInt("clientParam3", releaseSkill.clientParam3);
                            flyData.SetInt("clientParam4", releaseSkill.clientParam4);

                            MonoSingleton<FlyManager>.instance.AddFly<MagicBall>(flyData, skillData);
                        }
                        else if (null != selfItem && null != target)
                        {
                            FlyData flyData = new FlyData();
                            flyData.m_flyID = releaseSkill.bullets[i].bulletID;
                            flyData.m_targetID = releaseSkill.bullets[i].targetID;

                            flyData.SetInt("gridX", (int)MonoSingleton<MapManager>.instance.GetMapGridPos(selfItem.m_root.position, MapDirection.Center).x);
                            flyData.SetInt("gridY", (int)MonoSingleton<MapManager>.instance.GetMapGridPos(selfItem.m_root.position, MapDirection.Center).y);

                            flyData.SetInt("weaponY", (int)((selfItem.m_root.position.y + 0.1f) * 100));

                            flyData.SetInt("clientParam1", releaseSkill.clientParam1);
                            flyData.SetInt("clientParam2", releaseSkill.clientParam2);
                            flyData.SetInt("clientParam3", releaseSkill.clientParam3);
                            flyData.SetInt("clientParam4", releaseSkill.clientParam4);

                            MonoSingleton<FlyManager>.instance.AddFly<MagicBall>(flyData, skillData);
                        }
                    }
                    else
                    {
                        // Bullets without a target fly toward the message position. They are
                        // spawned only for an entity caster and keep the raw hundredths x and y
                        // alongside the target grid cell.
                        Vector3 mousePos = new Vector3(posX, MapDefine.defaultY, posY);

                        if (null != selfEntity)
                        {
                            FlyData flyData = new FlyData();
                            flyData.m_flyID = releaseSkill.bullets[i].bulletID;
                            flyData.m_entity = selfEntity;

                            flyData.SetInt("gridX", (int)MonoSingleton<MapManager>.instance.GetMapGridPos(selfEntity.m_root.position, MapDirection.Center).x);
                            flyData.SetInt("gridY", (int)MonoSingleton<MapManager>.instance.GetMapGridPos(selfEntity.m_root.position, MapDirection.Center).y);

                            flyData.SetInt("targetGridX", (int)MonoSingleton<MapManager>.instance.GetMapGridPos(mousePos, MapDirection.Center).x);
                            flyData.SetInt("targetGridY", (int)MonoSingleton<MapManager>.instance.GetMapGridPos(mousePos, MapDirection.Center).y);

                            flyData.SetInt("weaponY", (int)((selfEntity.m_root.position.y + 0.1f) * 100));


                            flyData.SetInt("clientParam1", releaseSkill.clientParam1);
                            flyData.SetInt("clientParam2", releaseSkill.clientParam2);
                            flyData.SetInt("clientParam3", releaseSkill.clientParam3);
                            flyData.SetInt("clientParam4", releaseSkill.clientParam4);

                            flyData.SetInt("x", releaseSkill.x);
                            flyData.SetInt("y", releaseSkill.y);

                            MonoSingleton<FlyManager>.instance.AddFly<Bullet>(flyData, skillData);
                        }
                    }
                }
                break;
            case Net_Event.FIGHT_SC_DESTORY_BULLET:
                FIGHT_SC_DESTORY_BULLET_PROTO recvMsg = ProtobufHelper.ToProtoBuf<FIGHT_SC_DESTORY_BULLET_PROTO>(pBuffer, nSize);
                Debuger.Log("FIGHT_SC_DESTORY_BULLET:" + CommonTools.ObjectToJson(recvMsg));

                // Removes the fly by the bullet ID it was given when spawned.
                MonoSingleton<FlyManager>.instance.RemoveFly(recvMsg.bulletID);
                break;
            case Net_Event.FIGHT_SC_SKILL_EFFECT:
                FIGHT_SC_SKILL_EFFECT_PROTO damageInfo = ProtobufHelper.ToProtoBuf<FIGHT_SC_SKILL_EFFECT_PROTO>(pBuffer, nSize);
                Debuger.Log("<color=yellow>FIGHT_SC_SKILL_EFFECT:" + CommonTools.ObjectToJson(damageInfo) + "</color>");

                Entity damageToEntity = GetEntity(damageInfo.entityID);
                if (null != damageToEntity)
                {
                    // Box monsters only play a hurt effect, and only when inside the local view.
                    if (damageToEntity.IsBox())
                    {
                        
                        if(IsInLocalView(damageToEntity.m_entityData))
                        {
                            (damageToEntity as Monster).ShowHurtEffectForBox();
                        }
                    }
                    else
                    {
                        
                        if (IsInLocalView(damageToEntity.m_entityData))
                        {
                            // Numbers are hidden while the entity is in the cannot-be-hurt state,
                            // except for the player's own entity, which always shows them. Damage
                            // and heal each show only when non-zero, so one message can produce
                            // both.
                            if (!damageToEntity.m_status.IsStatusOn((int)EntityStatusType.SPECIAL_STATE_TYPE_CANNOT_BE_HURT)  
                                || damageToEntity.m_entityData.m_isMe)
                            {
                                if (damageInfo.damage != 0)
                                {
                                    MonoSingleton<EffectManager>.instance.AddSkillEffectNum(damageToEntity, Color.red, "-" + damageInfo.damage, damageInfo.isCrit, 1);
                                }

                                if (damageInfo.heal != 0)
                                {
                                    MonoSingleton<EffectManager>.instance.AddSkillEffectNum(damageToEntity, Color.green, "+" + damageInfo.heal, damageInfo.isCrit, 1);
                                }
                            }
                        }
                    }
                }
                break;
            case Net_Event.LOGIC_SC_ENTITY_EXIT:
                LOGIC_SC_ENTITY_EXIT_PROTO exitInfo = ProtobufHelper.ToProtoBuf<LOGIC_SC_ENTITY_EXIT_PROTO>(pBuffer, nSize);

                // The destroy is queued, but the local-view record is removed now, so later
                // messages for this ID find no record. The queued DESTROY does nothing if the
                // entity was never built.
                WorkListAdd(null, exitInfo.entityID, null, EntityWork.DESTROY);

                if (EntityDefine.isUseLocalView)
                {
                    LocalViewRemoveData(exitInfo.entityID);
                }
                break;
            case Net_Event.FIGHT_SC_ENTITY_EXIT:
                FIGHT_SC_ENTITY_EXIT_PROTO exitInfo2 = ProtobufHelper.ToProtoBuf<FIGHT_SC_ENTITY_EXIT_PROTO>(pBuffer, nSize);
                Debuger.DLog("<color=yellow>FIGHT_SC_ENTITY_EXIT:" + CommonTools.ObjectToJson(exitInfo2) + "</color>");

                // Same queue-then-remove order as the logic exit message.
                WorkListAdd(null, exitInfo2.entityID, null, EntityWork.DESTROY);
                
                if (EntityDefine.isUseLocalView)
                {
                    LocalViewRemoveData(exitInfo2.entityID);
                }
                break;
            case Net_Event.FIGHT_SC_RELIVE:
                FIGHT_SC_RELIVE_PROTO reliveInfo = ProtobufHelper.ToProtoBuf<FIGHT_SC_RELIVE_PROTO>(pBuffer, nSize);
                Debuger.Log("<color=yellow>FIGHT_SC_RELIVE:" + CommonTools.ObjectToJson(reliveInfo) + "</color>");

                Entity reliveEntity = GetEntity(reliveInfo.entityID);
                // Only heroes are revived. The position is set first, and HP is written before
                // Revive runs.
                if (null != reliveEntity && reliveEntity.m_entityData.m_entityType == EntityType.HERO)
                {
                    reliveEntity.SetTo(MapManager.instance.GridToPos(reliveInfo.x, reliveInfo.y));

                    reliveEntity.m_entityData.SetInt(((int)EntityProp.ROLE_HP).ToString(), reliveInfo.hp);

                    reliveEntity.Revive();
                }
                break;
            case Net_Event.FIGHT_SC_SKILL_UPDATE:
                FIGHT_SC_SKILL_UPDATE_PROTO skillUpdate = ProtobufHelper.ToProtoBuf<FIGHT_SC_SKILL_UPDATE_PROTO>(pBuffer, nSize);
                Debuger.DLog("<color=yellow>FIGHT_SC_SKILL_UPDATE:" + CommonTools.ObjectToJson(skillUpdate) + "</color>");

                // Applied at once when the controlled hero exists; otherwise the update is queued
                // as SKILL_UPDATE work.
                if (null != HeroManager.instance.m_heroWC)
                {
                    HeroManager.instance.m_heroWC.UpdateSkillData(skillUpdate.skillID, skillUpdate.level, skillUpdate.index, skillUpdate.coolDown, skillUpdate.count, skillUpdate.soltLevel);
                }
                else
                {
                    // The six values are copied into a SkillAgent so WorkUpdateSkill can apply
                    // them when the entry reaches the head of the queue.
                    SkillAgent skillAgent = new SkillAgent();
                    skillAgent.m_skillID = skillUpdate.skillID;
                    skillAgent.m_level = skillUpdate.level;
                    skillAgent.m_index = skillUpdate.index;
                    skillAgent.m_coolDown = skillUpdate.coolDown;
                    skillAgent.m_count = skillUpdate.count;
                    skillAgent.m_soltLevel = skillUpdate.soltLevel;

                    //缓存起来 本次进入场景时，当前玩家尚未创建
                    WorkListAdd(null, 0, skillAgent, EntityWork.SKILL_UPDATE);
                }
                break;
            case Net_Event.FIGHT_SC_DEAD:
                FIGHT_SC_DEAD_PROTO deadInfo = ProtobufHelper.ToProtoBuf<FIGHT_SC_DEAD_PROTO>(pBuffer, nSize);
                Debuger.DLog("<color=yellow>FIGHT_SC_DEAD:" + CommonTools.ObjectToJson(deadInfo) + "</color>");

                Entity deadEntity = GetEntity(deadInfo.entityID);
                if (null != deadEntity)
                {
                    // The killer ID and relive time are passed to the entity; unknown IDs are
                    // ignored.
                    deadEntity.Die(deadInfo.killerID, deadInfo.reliveTime);
                }
                break;
            case Net_Event.FIGHT_SC_BUFF_EFFECT_TRIGGER:
                FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO buffEffectTrigger = ProtobufHelper.ToProtoBuf<FIGHT_SC_BUFF_EFFECT_TRIGGER_PROTO>(pBuffer, nSize);
                Debuger.DLog("<color=yellow>FIGHT_SC_BUFF_EFFECT_TRIGGER:" + CommonTools.ObjectToJson(buffEffectTrigger) + "</color>");
                Entity buffEffectEntity = GetEntity(buffEffectTrigger.entityID);
                if (null != buffEffectEntity)
                {
                    buffEffectEntity.m_buffEffect.AddBuffEffect(buffEffectTrigger.buffID, buffEffectTrigger.param1, buffEffectTrigger.param2, buffEffectTrigger.param3, buffEffectTrigger.param4);
                }
                break;
            case Net_Event.FIGHT_SC_ROOM_INFO:
                FIGHT_SC_ROOM_INFO_PROTO roomInfo = ProtobufHelper.ToProtoBuf<FIGHT_SC_ROOM_INFO_PROTO>(pBuffer, nSize);
                // The room ID is set before joining the voice channel, and the battle type becomes
                // the current team mode.
                VoiceSDKMgr.instance.SetRoomId(roomInfo.room_id.ToString());
                VoiceSDKMgr.instance.JoinChannel();
                MainManager.curTeamMode = roomInfo.battle_type;
                break;
            case Net_Event.FIGHT_SC_BLOW_PI_PROTO:

                FIGHT_SC_BLOW_PI_PROTO blowPi = ProtobufHelper.ToProtoBuf<FIGHT_SC_BLOW_PI_PROTO>(pBuffer, nSize);

                Item blowPiCoin = ItemManager.instance.GetItem(blowPi.entity_id);
                if(null != blowPiCoin)
                {
                    //爆炸动画
                    Transform piPing = blowPiCoin.transform.Find("PiPing(Clone)");
                    if(null != piPing)
                    {
                        Animator ator = piPing.GetComponent<Animator>();
                        if(null != ator)
                        {
                            ator.Play("Fight");
                        }
                    }

                    Vector3 sPos = blowPiCoin.transform.position;
                    // The effect starts at the item's position and jumps to the world position of
                    // the new grid cell.
                    Vector3 ePos = MapManager.instance.GridToPos(blowPi.new_x, blowPi.new_y);
                    GameObject effectPrefab = ResourceManager.instance.Load<GameObject>("Prefabs/Effect/Item/PiPingEffect", false);
                    if (null != effectPrefab)
                    {
                        GameObject effObj = GameObject.Instantiate(effectPrefab);
                        effObj.transform.position = sPos;
                        // DOTween jump with power 0.8, one jump, a duration of half a second and
                        // no snapping.
                        ShortcutExtensions.DOJump(effObj.transform, ePos, 0.8f, 1, 0.5f, false);

                    }

                    
                }
                break;
            case Net_Event.FIGHT_SC_CANCEL_SKILL:
                FIGHT_SC_CANCEL_SKILL_PROTO cancelSkill = ProtobufHelper.ToProtoBuf<FIGHT_SC_CANCEL_SKILL_PROTO>(pBuffer, nSize);
                Entity cancelEntity = MonoSingleton<EntityManager>.instance.GetEntity(cancelSkill.entityID);
                if (null != cancelEntity)
                {
                    // A cancel for a skill the entity has no slot for does nothing.
                    int sindex = cancelEntity.GetSkillIndex(cancelSkill.skillID);
                    if (sindex >= 0)
                    {
                        cancelEntity.BreakSkill(sindex);
                    }
                }
                break;
            case Net_Event.FIGHT_SC_FIGHT_CONST:
                FIGHT_SC_FIGHT_CONST_PROTO fightConst = ProtobufHelper.ToProtoBuf<FIGHT_SC_FIGHT_CONST_PROTO>(pBuffer, nSize);
                // Only logged; nothing else changes.
                Debuger.DLog("<color=yellow>FIGHT_SC_FIGHT_CONST:" + CommonTools.ObjectToJson(fightConst) + "</color>");
                break;

            default:
                break;
        }
    }
}
