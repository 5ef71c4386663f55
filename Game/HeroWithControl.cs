/*
 * Drives the player-controlled hero. Mouse and WASD input are read on every entity update, a timed
 * loop handles speed and movement, and each resulting position is handed to the HeroNetControl
 * component added in EntityStart. IniPhysicsEngine loads the tuning values and schedules
 * UpdateEngine, which first adjusts m_speed and then steps the hero 0.2 units along the input
 * direction. Keyboard movement is forwarded to the TouchControl on ControlCanvas as joystick
 * input. Clicks on entities, chests and buttons are resolved by raycasts. Stopping, whether from
 * deceleration or a blocked path, goes through MoveStop, which reports the stop position.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class HeroWithControl : Hero
{
    public Camera m_mainCamera;
    public CameraControl m_cameraControl;

    private float m_fightRadius;
    private float m_chaseRadius;
    private bool m_isAutoFight;

    public HeroNetControl m_heroNetControl;

    private TouchControl m_touchControl;

    private float m_addSpeed;
    private float m_speedMax;
    private float m_addSpeedNow;
    private float m_addSpeedMax;
    private float m_minusSpeed;
    private float m_minusSpeedNow;
    private float m_minusSpeedMax;

    private Vector3 m_directionCar;
    private float m_sameDirectionAngle;

    private float m_playSpeedUpTime;
    private float m_playSpeedUpProtectTime;
    private float m_playSpeedDownTime;
    private float m_playSpeedDownProtectTime;

    private GameObject m_weather;

    private EventSystem eventSystem;
    private GraphicRaycaster raycastInCanvas;
    private GraphicRaycaster spanRaycast;

    public override void EntityInit(Vector3 pos, Vector3 dir)
    {
        base.EntityInit(pos, dir);
    }

    public override void EntityAwake()
    {
        base.EntityAwake();
    }

    // Use this for initialization
    public override void EntityStart()
    {
        base.EntityStart();

        // Turning by the navigation component is switched off; m_action carries the angle speed
        // set in InitEngine. The net component added here is what MoveStop and UpdateMove send
        // through.
        m_nav.angularSpeed = 0;
        m_heroNetControl = gameObject.AddComponent<HeroNetControl>();
    }

    // Update is called once per frame
    public override void EntityUpdate()
    {
        base.EntityUpdate();

        CheckInput();
    }

    public override void InitData(EntityData entityData)
    {
        base.InitData(entityData);
        // Delays the local-view refresh by one second after the data is set.
        Invoke("DelayCheckView", 1);
    }

    public void InitCameraControl()
    {
        m_mainCamera = Camera.main;
        // Passes this transform to the camera's CameraControl, which the F and Space keys later
        // use to switch targets.
        m_mainCamera.GetComponent<CameraControl>().InitCamera(transform);
        m_cameraControl = m_mainCamera.GetComponent<CameraControl>();
    }

    public void InitWeather()
    {
        GameObject go = ResourceManager.instance.Load<GameObject>("Prefabs/Environment/Weather", false);
        m_weather = (GameObject)GameObject.Instantiate(go);
        m_weather.transform.SetParent(transform);
        // The weather effect is parented to the hero 3 units above it, so it follows the hero.
        m_weather.transform.localPosition = new Vector3(0, 3, 0);
    }

    private void DelayCheckView()
    {
        if (EntityDefine.isUseLocalView)
        {
            EntityManager.instance.LocalViewCheckAll();
        }
    }

    public void ClearTarget()
    {
        m_target = null;
    }

    private void CheckInput()
    {
        if (Input.GetMouseButtonDown(0))
        {//touch	
            CheckPress(Input.mousePosition);
        }
        CheckMovePress();
    }

    private void CheckMovePress()
    {
        // S wins over W, and A wins over D, when both keys of a pair are held. F and Space are
        // only checked in the else branches, so they are ignored while A or D is held.
        Vector2 v;

        v = new Vector2();
        v.x = 0;
        v.y = 0;
        if (Input.GetKey(KeyCode.S))
        {
            Debuger.Log("press S");
            v.y = -1;
        }
        else if (Input.GetKey(KeyCode.W))
        {
            v.y = 1;
        }
        if (Input.GetKey(KeyCode.A))
        {
            v.x = -1;
        }
        else if (Input.GetKey(KeyCode.D))
        {
            v.x = 1;
        }
        else if (Input.GetKeyDown(KeyCode.F))
        {
            m_cameraControl.ChangeTarget(false);
        }
        else if (Input.GetKeyDown(KeyCode.Space))
        {
            m_cameraControl.ChangeTarget(true);
        }

        // Key directions go through the same TouchControl joystick path as on-screen input, and
        // the canvas is looked up by name on each frame a key is held.
        if (v.x != 0 || v.y != 0)
        {
            //joyStick
            GameObject go = GameObject.Find("ControlCanvas");
            if (go != null)
            {
                go.GetComponent<TouchControl>().OnJoyStickControlMove(v);
            }
        }
        // Releasing any one of the four keys sends a joystick release, even if another movement
        // key is still held.
        if (Input.GetKeyUp(KeyCode.W) || Input.GetKeyUp(KeyCode.A) || Input.GetKeyUp(KeyCode.S) || Input.GetKeyUp(KeyCode.D))
        {
            GameObject go = GameObject.Find("ControlCanvas");
            if (go != null)
            {
                go.GetComponent<TouchControl>().OnJoyStickControlUp();
            }
        }
    }

    public override void Die(uint killerID = 0, int reliveTime = 0)
    {
        base.Die(killerID, reliveTime);
    }

    public override void MoveStop()
    {
        base.MoveStop();
        if (m_heroNetControl && IsCanMove())
        {
            // Sends the current position with MapDefine.noPoint as the next point, and only while
            // the hero may move. A repeat at the same spot is filtered by HeroNetControl.
            m_heroNetControl.SendPosEx(m_root.position, MapDefine.noPoint,0, m_shootVectorX, m_shootVectorY, m_speed);
        }
    }

    public override void Revive()
    {
        base.Revive();
        GameObject go = GameObject.Find("ControlCanvas/ArrowPointNearest");
        if (go)
        {
            RangeCheckPoint range = go.GetComponent<RangeCheckPoint>();
            if (range)
            {
                range.Relive();
            }
        }
        audioManager.PlaySound((int)AudioType.Relive, "Sounds/Character/" + m_entityData.GetString("modelDir") + "/relive");
        if (EntityDefine.isUseLocalView)
        {
            EntityManager.instance.LocalViewCheckAll();
        }
    }

    private void CheckPress(Vector3 point)
    {
        if (IsDeath())
        {
            return;
        }

        // The first raycast, limited to 200 units, can open the friend menu. This happens only for
        // another player's entity in the Hall scene, when no window scene is open and no UI
        // element is under the pointer.
        Ray ray = Camera.main.ScreenPointToRay(point);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 200))
        {
            Entity entity = hit.collider.GetComponentInParent<Entity>();
            if (entity != null)
            {
                if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Equals(SceneType.Hall.ToString()) && !UserData.instance.dbid.Equals(entity.m_entityData.GetString("PLAYER_ID")) && WindowManager.instance.GetCurrentScene() == null)
                {

                    StructFriendItemData itemData = new StructFriendItemData();

                    // PLAYER_ID and the user's dbid are parsed as long; the name and level come
                    // from entity data keys "2" and "166".
                    itemData.player_id = long.Parse(entity.m_entityData.GetString("PLAYER_ID"));
                    itemData.target_id = long.Parse(UserData.instance.dbid);
                    itemData.name = entity.m_entityData.GetString("2");
                    itemData.level = entity.m_entityData.GetInt("166");
  
                    if (!CheckGuiRaycastObjects())
                    {
                        PanelManager.instance.ShowPanel(PanelType.FriendMeun,itemData);
                    }
                }
            }
        }

        RaycastHit[] hits;
        // Runs whether or not the entity check hit anything, and has no distance limit. A collider
        // whose name contains Chest expects the Item on its parent; one whose name contains Button
        // expects it on its grandparent.
        hits = Physics.RaycastAll(ray);
        for(int i = 0; i< hits.Length; i++)
        {
            //热点检测
            if (hits[i].collider.name.Contains("Chest"))
            {
                Item item = hits[i].collider.gameObject.transform.parent.GetComponent<Item>();
                if (item && item.IsChest())
                {
                    item.OpenChest();
                }
            }
            else if (hits[i].collider.name.Contains("Button")) {
                Item item = hits[i].collider.gameObject.transform.parent.parent.GetComponent<Item>();
                if (item && item.IsTrigger())
                {
                    item.Trigger();
                }
            }
        }
    }

    /// <summary>
    /// Finds EventSystem, Canvas and SpanCanvas by name on first use and caches them. Both
    /// raycasters add into one list, so a hit on either canvas counts.
    /// </summary>
    private bool CheckGuiRaycastObjects()
    {
        if (eventSystem == null)
        {
            eventSystem = GameObject.Find("EventSystem").GetComponent<EventSystem>();
        }
        if(raycastInCanvas == null)
        {
            raycastInCanvas = GameObject.Find("Canvas").GetComponent<GraphicRaycaster>();
        }
        if (spanRaycast == null)  //这个必须有，范围限制不需要射线给此物体交互触碰的
        {
            spanRaycast = GameObject.Find("SpanCanvas").GetComponent<GraphicRaycaster>();
        }
        PointerEventData eventData = new PointerEventData(eventSystem);
        eventData.pressPosition = Input.mousePosition;
        eventData.position = Input.mousePosition;
        List<RaycastResult> list = new List<RaycastResult>();

        raycastInCanvas.Raycast(eventData, list);
        spanRaycast.Raycast(eventData, list);
        return list.Count > 0;

    }


    //New System
    protected override void IniPhysicsEngine()
    {
        base.IniPhysicsEngine();
        InitEngine();
        StartEngine();

    }

    private void StartEngine()
    {
        InvokeRepeating("UpdateEngine", 0.5f, 0.05f);
        //this udpate speed is 20 frame / S,和defultspeed重合的话会引起速度更新有时imput传到engine处理不过来的问题

    }

    private void UpdateEngine()
    {
        // Speed is updated before the move, so the step in UpdateMove uses this tick's m_speed.
        UpdateSpeed();
        UpdateMove();
    }

     void InitEngine()
    {
        Dictionary<int, CSVLine> rows = DataManager.instance.GetTableLineByKey("car", "id", 1);
        m_speed = 0;
        // Tuning values are stored as integers and divided by 1000 (the angle speed by 10); for
        // example, addSpeed 100 becomes 0.1 per tick.
        m_addSpeed = m_entityData.GetInt("addSpeed") / 1000.0f;
        m_addSpeedNow = 0;
        m_addSpeedMax = m_entityData.GetInt("addSpeedMax") / 1000.0f;
        m_minusSpeed = m_entityData.GetInt("minusSpeed") / 1000.0f;
        m_minusSpeedNow = 0;
        m_minusSpeedMax = m_entityData.GetInt("minusSpeedMax") / 1000.0f;
        m_speedMax = m_entityData.GetInt("speedMax") / 1000.0f;
        m_directionMoveInput = new Vector3(0, 0, 0);
        m_sameDirectionAngle = 90;
        m_action.m_speed = m_entityData.GetInt("angleSpeed") / 10.0f;
        // These times only gate when m_playSpeedUpTime and m_playSpeedDownTime are refreshed in
        // SpeedUp and SpeedDown.
        m_playSpeedUpProtectTime = 0.38f;
        m_playSpeedDownProtectTime = 1.8f;

    }

    private void UpdateSpeed()
    {
        // Accelerates while the speed-keep buff is on or any direction is input, and otherwise
        // decelerates. The result is copied to the navigation speed on every tick.
        if (IsSpeedKeep() || IsSameDirection())
        {
            SpeedUp();
        }
        else
        {
            SpeedDown();
        }
        m_nav.speed = m_speed;

    }
    //空格加速时方向键移动不生效，所以方向跟随改变
    public bool IsSpeedKeep()
    {
        // While buff 38 is active, the stored keep direction replaces the input direction, so this
        // check also changes m_directionMoveInput as a side effect.
        if (m_buff.IsBuffOn(38))
        {
            m_directionMoveInput = m_directionMoveInputKeep;
            return true;
        }
        return false;

    }

    private void SpeedUp()
    {
        // The timestamp is refreshed only once more than 0.38 seconds have passed since the last
        // refresh.
        if (Time.time - m_playSpeedUpTime > m_playSpeedUpProtectTime)
        {
            m_playSpeedUpTime = Time.time;
        }
        //decelerat cancel
        m_minusSpeedNow = 0;
        // The increment grows by m_addSpeed each tick up to m_addSpeedMax. For example, with 0.1,
        // 0.3 and speedMax 1, speed goes 0.1, 0.3, 0.6, 0.9, then 1.2 clipped to 1.
        if (m_speed < m_speedMax)
        {
            if (m_addSpeedNow < m_addSpeedMax)//calculate the cur max speed,固定加速度时应该越来越大
            {
                m_addSpeedNow += m_addSpeed;
                if (m_addSpeedNow >= m_addSpeedMax)
                {
                    m_addSpeedNow = m_addSpeedMax;
                }
            }

            m_speed += m_addSpeedNow;
            if (m_speed > m_speedMax)
            {
                m_speed = m_speedMax;
            }
        }

    }

    private void SpeedDown()
    {
        //addspeed cancel
        m_addSpeedNow = 0;
        if (m_speed > 0)//decrease the cur speed
        {
            if (m_minusSpeedNow < m_minusSpeedMax)//calculate the cur max speed,固定减速度时应该越来越大
            {
                m_minusSpeedNow += m_minusSpeed;
                if (m_minusSpeedNow >= m_minusSpeedMax)
                {
                    m_minusSpeedNow = m_minusSpeedMax;
                }
            }
            m_speed -= m_minusSpeedNow;//decrease the cur speed
            if (m_speed < 0)
            {
                m_speed = 0;
            }
            if (Time.time - m_playSpeedDownTime > m_playSpeedDownProtectTime)
            {
                m_playSpeedDownTime = Time.time;
            }
        }
        else
        {
            // At zero speed with no input, this runs on every engine tick.
            SpeedStop();
        }

    }

    private void SpeedStop()
    {
        m_addSpeedNow = 0;
        m_minusSpeedNow = 0;
        m_speed = 0;
        m_action.StopRotate();
        MoveStop();

    }

    //判断当前操作的方向和车的方向是否是同一方向

    private bool IsSameDirection()
    {
        // True when the input direction has an x or z component above 0.1 in magnitude; the car's
        // own facing is not compared.
        return Mathf.Abs(m_directionMoveInput.x) > 0.1f || Mathf.Abs(m_directionMoveInput.z) > 0.1f;

    }

    public void UpdateMove()
    {
        // With the speed-keep buff active the step proceeds even when IsCanMove is false, but the
        // later IsCanMove check then stops the hero.
        if (!IsSpeedKeep() && !IsCanMove())
        {
            return;
        }

        if (m_speed > 0)
        {
            // With no input the normalized vector is zero, so the target is the current position
            // while the hero slows to a stop.
            Vector3 toPos = m_root.position + m_directionMoveInput.normalized * 0.2f;

            if (MapManager.instance.IsBlock(toPos))
            {
                MapDirection dir = MapManager.instance.GetDirection(m_root.position, toPos);
                Vector3 nearPoint;
                // With num at 1, only the two directions next to the blocked one are tried, the +1
                // side first.
                int num = 1;
                for (int j = 1; j <= num; j++)
                {
                    nearPoint = MapManager.instance.GetMapPos(m_root.position, MapManager.instance.GetNearDirection(dir, j));
                    if (!MapManager.instance.IsBlock(nearPoint))
                    {
                        toPos = nearPoint;
                        break;
                    }
                    nearPoint = MapManager.instance.GetMapPos(m_root.position, MapManager.instance.GetNearDirection(dir, -j));
                    if (!MapManager.instance.IsBlock(nearPoint))
                    {
                        toPos = nearPoint;
                        break;
                    }
                }
            }
            if (IsCanMove() && !MapManager.instance.IsBlock(toPos))
            {
                Debuger.DLog("test 3!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
                MoveTo(toPos);
                // The position is sent only when the hero's spot after MoveTo is not blocked.
                if (!MapManager.instance.IsBlock(m_root.position))
                {
                    m_heroNetControl.SendPosEx(m_root.position, toPos,0, m_shootVectorX, m_shootVectorY, m_speed);
                }
            }
            else
            {
                SpeedStop();
            }
        }

    }

    public override void SetSpeed(float speed)
    {
        base.SetSpeed(speed);
        // Any speed set from outside becomes the cap that SpeedUp accelerates toward.
        SetMaxSpeed(speed);
    }

    //max speed
    public void SetMaxSpeed(float maxSpeed)
    {
        Debuger.DLog("SetMaxSpeed = " + maxSpeed);
        m_speedMax = maxSpeed;
    }
    #region
    public void SendShootDir()
    {
    }
    #endregion
}
