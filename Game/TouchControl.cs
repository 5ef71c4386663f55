/*
 * Turns on-screen input into actions for the local hero, taken from HeroManager.instance.m_heroWC.
 * The left joystick's input is rotated by the camera's yaw and becomes the hero's move vector.
 * Each skill button runs a press, drag and release cycle: press checks the skill, picks an
 * auto-aim target and draws a range indicator; drag aims it; release or cancel casts or clears it.
 * That cycle shares m_skillIndex (-1 when idle), the aim positions, heroRangeObj and a long-press
 * timer. Broadcast events rebuild skill icons and show the weapon pick-up button, and Awake binds
 * the voice toggles in the Game scene.
 */
using DG.Tweening;
using WelvoVo;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TouchControl : MonoBehaviour
{
    /// <summary>
    /// Range indicator made on touch down for skills whose range type is non-zero. It is owned here
    /// and destroyed only through clearHeroRange.
    /// </summary>
    private GameObject heroRangeObj;
    /// <summary>
    /// Dead zone used by GetDirByDirection: an axis whose absolute value is 0.1 or less counts as
    /// zero.
    /// </summary>
    private float m_minDirection = 0.1f;
    /// <summary>
    /// Found on the first touch down under the "Assistant" object and kept for later presses.
    /// </summary>
    private RangeCheckPointOld rcp;
    /// <summary>
    /// Auto-aim positions taken on touch down. Vector3.zero means no target, and both are reset to
    /// zero after every release or cancel.
    /// </summary>
    private Vector3 targetPos;
    private Vector3 monsterTargetPos;
    /// <summary>
    /// True while the finger is over the cancel area. It is read on release to abort instead of
    /// cast.
    /// </summary>
    private bool m_cancelStatus = false;
    /// <summary>
    /// Skill id of the skill being aimed, or -1 when none. It is set only at the end of a
    /// successful touch down, so any earlier return leaves the move and release handlers with
    /// nothing to do.
    /// </summary>
    private int m_skillIndex = -1;
    /// <summary>
    /// Slot count for the regular buttons. Children are looked up by name as SkillButton0..5 and
    /// SkillIcon0..5.
    /// </summary>
    private int SkillBtnNum = 6;
    private bool isTipShow = false;
    private string SkillTagName1 = "SkillButton";//技能按钮
    private string SkillTagName2 = "SkillIcon";//ui显示 图标
    int m_specSkillID = 1006;//空技能
    /// <summary>
    /// Long-press timer. m_touchSkillIndex holds the pressed skill id as a float, and -1 disables
    /// the timer.
    /// </summary>
    private float m_skillTouchTime = 0f;
    private float m_touchSkillIndex = -1;
    private bool m_isTabWeaponBtnShow = false;//是否显示切换武器技能，切换技能显示时对应按钮不允许显示


    private float m_autoSkillRatio = 0.6f;

    /// <summary>
    /// Binds the voice toggles only when the active scene is the Game scene. In any other scene
    /// both toggle fields stay null.
    /// </summary>
    void Awake()
    {
        if (SceneManager.GetActiveScene().name.Equals(SceneType.Game.ToString()))
        {
            microToggle = transform.Find("ToggleMic").GetComponent<Toggle>();
            spekrToggle = transform.Find("ToggleSpkr").GetComponent<Toggle>();
            microToggle.onValueChanged.AddListener(
                delegate (bool isOn)
                {
                    // The toggle state is used directly as the mute flag, so a checked toggle
                    // mutes the microphone.
                    if (isOn)
                    {
                        YouMe.YouMeVoiceAPI.GetInstance().SetMicrophoneMute(true);
                    }
                    else
                    {
                        YouMe.YouMeVoiceAPI.GetInstance().SetMicrophoneMute(false);
                    }
                });
            spekrToggle.onValueChanged.AddListener(
                delegate (bool isOn)
                {
                    // The speaker toggle works the same way: checked mutes the speaker.
                    if (isOn)
                    {
                        YouMe.YouMeVoiceAPI.GetInstance().SetSpeakerMute(true);
                    }
                    else
                    {
                        YouMe.YouMeVoiceAPI.GetInstance().SetSpeakerMute(false);
                    }

                }
            );


        }

    }
    // Use this for initialization
    void Start()
    {
        // These broadcast ids are routed to SkillEventMsgHandle.
        BroadCastIDEnum[] idList = new BroadCastIDEnum[] {
        BroadCastIDEnum.Skill_InitEnd,
        BroadCastIDEnum.SKill_SpecSkillchange,
        BroadCastIDEnum.HeroCloseOneWeapon,
        BroadCastIDEnum.Skill_AllSkillGray,
        BroadCastIDEnum.Hero_MyHeroDie,
        BroadCastIDEnum.SKill_OneSkillGray
        };

        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(idList, SkillEventMsgHandle);

        // The cancel button starts hidden and appears only while a skill is being aimed.
        SetCancelSkillBtn(false);

        FixedInitSkillState();
        // Called with no arguments, this takes the args.Length < 1 branch and hides the pick-up
        // button.
        PickUpBtnVisiable(false);
    }
    // Update is called once per frame
    void Update()
    {
        // A press that neither moves nor releases keeps adding frame time here. Past 2 seconds the
        // tip is shown once and the timer disarms; a drag or release calls NotLongTouch first and
        // resets it.
        if (m_touchSkillIndex != -1)
        {
            m_skillTouchTime += Time.deltaTime;
            if (m_skillTouchTime > 2)
            {
                ShowSkillTips((int)m_touchSkillIndex);
                m_touchSkillIndex = -1;
                m_skillTouchTime = 0;
            }
        }
    }
    //===============================================================================================

    //转换为世界坐标
    Vector2 ChangeAngleWithCamera(Vector2 v)
    {
        // Rotates the stick vector by the camera's yaw, so pushing the stick up moves toward where
        // the camera faces on the ground plane.
        return RotationMatrix(v, Camera.main.transform.localEulerAngles.y);
    }

    //旋转矩阵
    Vector2 RotationMatrix(Vector2 v, float angle)
    {
        double vx = v.x;
        double vy = v.y;
        // "sign" holds the sine of the angle in radians.
        double sign = System.Math.Sin((System.Math.PI * angle) / 180);
        double cosn = System.Math.Cos((System.Math.PI * angle) / 180);
        double mx = vx * cosn + vy * sign;
        double my = vx * -sign + vy * cosn;
        return new Vector2((float)mx, (float)my);
    }

    /// <summary>
    /// 根据方向判断
    /// </summary>
    /// <param name="direction"></param>
    /// <returns></returns>
    MapDirection GetDirByDirection(Vector2 direction)
    {
        // Each axis is first sorted as negative, inside the dead zone or positive, and the pair
        // picks one of eight directions. Example: (0.5, 0.05) gives Right, and (0.05, 0.05) stays
        // Center.
        MapDirection dir = MapDirection.Center;
        if (Mathf.Abs(direction.x) > m_minDirection || Mathf.Abs(direction.y) > m_minDirection)
        {
            if (Mathf.Abs(direction.x) <= m_minDirection && direction.y > m_minDirection)
            {
                dir = MapDirection.Up;
            }
            else if (direction.x > m_minDirection && direction.y > m_minDirection)
            {
                dir = MapDirection.RightUp;
            }
            else if (direction.x > m_minDirection && Mathf.Abs(direction.y) <= m_minDirection)
            {
                dir = MapDirection.Right;
            }
            else if (direction.x > m_minDirection && direction.y < -m_minDirection)
            {
                dir = MapDirection.RightDown;
            }
            else if (Mathf.Abs(direction.x) <= m_minDirection && direction.y < -m_minDirection)
            {
                dir = MapDirection.Down;
            }
            else if (direction.x < -m_minDirection && direction.y < -m_minDirection)
            {
                dir = MapDirection.LeftDown;
            }
            else if (direction.x < -m_minDirection && Mathf.Abs(direction.y) <= m_minDirection)
            {
                dir = MapDirection.Left;
            }
            else if (direction.x < -m_minDirection && direction.y > m_minDirection)
            {
                dir = MapDirection.LeftUp;
            }
        }
        return dir;
    }
    /// <summary>
    /// 左侧摇杆移动方法
    /// </summary>
    public void OnJoyStickControlMove(Vector2 direction)
    {
        // Rotation happens before the buff check, so the buff inverts the camera-relative
        // direction.
        direction = ChangeAngleWithCamera(direction);

        HeroWithControl player = HeroManager.instance.m_heroWC;
        if (player == null)
        {
            return;
        }
        // While buff 47 is on, the input is negated on both axes.
        if (player.m_buff.IsBuffOn(47))
        {
            direction.x = -direction.x;
            direction.y = -direction.y;
        }
        if (player.IsCanMove())
        {
            // The stick's y becomes world z, because the hero moves on the XZ plane.
            player.m_directionMoveInput = new Vector3(direction.x, 0, direction.y);
            if (player.IsCanRotate())
            {
                player.m_action.RotateTo(player.m_directionMoveInput);
            }
            else
            {
                Debuger.DLog("can not Rotate");
            }
        }
        else
        {
            // A hero that cannot move gets the stop vector, so input is dropped rather than
            // queued.
            player.m_directionMoveInput = player.m_directionMoveInputStop;
        }
    }

    /// <summary>
    /// 左侧摇杆松开处理方法
    /// </summary>
    public void OnJoyStickControlUp()
    {
        Debuger.DLog("<color=red>OnJoyStickControlUp !!!!!!!!!!!!!!!!!</color>");
        HeroWithControl player = HeroManager.instance.m_heroWC;
        if (player == null)
        {
            return;
        }
        // CheckDestination runs before the move input is cleared to the stop vector.
        player.CheckDestination();
        player.m_directionMoveInput = player.m_directionMoveInputStop;
    }

    /// <summary>
    /// 长按显示使用的技能
    /// </summary>
    /// <param name="isShow"></param>
    /// <param name="skillId"></param>
    void ShowUseSkillAlone(bool isShow, int skillId)
    {
        // The canvas is looked up by name on every call.
        GameObject controlCanvas = GameObject.Find("ActiveSkillIcons");
        // Returns on -1 before any button is touched, so callers must pass the skill id before
        // resetting m_skillIndex.
        if (skillId == -1)
        {
            return;
        }
        int btnIdx = SkillIdxToBtnIdx(skillId);
        if (isShow)
        {
            for (int i = 0; i < SkillBtnNum; i++)
            {
                if (btnIdx != i)
                {
                    CommonTools.FindChildGameObject(controlCanvas, SkillTagName2 + i).SetActive(false);
                    CommonTools.FindChildGameObject(controlCanvas, SkillTagName1 + i).SetActive(false);
                }
            }
        }
        else
        {
            for (int i = 0; i < SkillBtnNum; i++)
            {
                // Slot 1 is the weapon-swap button. When no swap skill exists it must stay hidden
                // even while the others are restored.
                if (!m_isTabWeaponBtnShow && i == 1)//是否显示切换武器技能，切换技能显示时对应按钮不允许显示
                {
                    continue;
                }
                CommonTools.FindChildGameObject(controlCanvas, SkillTagName2 + i).SetActive(true);
                CommonTools.FindChildGameObject(controlCanvas, SkillTagName1 + i).SetActive(true);
            }
        }
    }
    /// <summary>
    /// Restores button 0 to 130x130 after touch down enlarged it to 200x200. It maps m_skillIndex,
    /// so it must run before m_skillIndex is reset; -1 maps to -1 and matches no button.
    /// </summary>
    void FindSkill0SetTouchArea()
    {
        int btnIdx = SkillIdxToBtnIdx(m_skillIndex);
        if (btnIdx == 0)
        {
            GameObject touchObj = CommonTools.FindChildGameObject(gameObject, SkillTagName1 + btnIdx);
            if (touchObj)
            {
                SetSkillTouchArea(touchObj, new Vector2(130, 130));
            }
        }
    }

    /// <summary>
    /// Sets both the initial and the touch size, then resizes the button background to match.
    /// </summary>
    void SetSkillTouchArea(GameObject skillBtn, Vector2 v)
    {
        ETCSkillJoystick skillPad = skillBtn.GetComponent<ETCSkillJoystick>();
        skillPad.InitSize = v;
        skillPad.touchSize = v;
        skillPad.ChangeBgSize(true);
    }
    public void OnSkillStickTouchDown(int skillId)
    {
        Debuger.DLog("<color=red>!OnSkillStickTouchDown !</color>" + skillId);

        HeroWithControl player = HeroManager.instance.m_heroWC;
        if (player == null)
        {
            return;
        }
        SkillData skillData = player.GetSkillData(skillId);
        if (skillData == null)
        {
            return;
        }
        // Built before the early checks because auto-aim mode 2 needs its radius.
        RangeData rangeData = new RangeData(skillData);
        if (rcp == null)
        {
            GameObject assistant = GameObject.Find("Assistant");
            GameObject arrow = CommonTools.FindChildGameObject(assistant, "Arrow1(Clone)");
            rcp = arrow.GetComponent<RangeCheckPointOld>();
        }
        Vector3 target = Vector3.zero;
        Vector3 monsterTarget = Vector3.zero;
        // Auto-aim setting 1 takes the nearest targets. Setting 2 rescans at half the skill radius
        // and takes the lowest-health targets. Any other value leaves both positions at zero,
        // which disables aiming on release.
        if (MonoSingleton<DataManager>.instance.m_settingdata.GetVal(SettingProp.AUTO_AIM_TYPE) == 1)
        {
            target = rcp.NearestTargetPos;
            monsterTarget = rcp.MonsterNearestTargetPos;
        }
        else if (MonoSingleton<DataManager>.instance.m_settingdata.GetVal(SettingProp.AUTO_AIM_TYPE) == 2)
        {
            rcp.SetSkillDis(rangeData.radius / 2);
            rcp.CheckTarget(false);
            target = rcp.LeastBloodTargetPos;
            monsterTarget = rcp.MonsterLeastBloodTargetPos;
        }

        targetPos = target;
        monsterTargetPos = monsterTarget;

        isTipShow = false;
        // The long-press timer starts here, before the skill is validated.
        m_touchSkillIndex = skillId;
        m_skillTouchTime = 0f;

        Skill skill = player.GetSkill(skillId);
        // A missing skill, a skill still on cooldown or a dead hero aborts the press and disarms
        // the long-press timer.
        if (skill == null || !skill.IsCDOk() || player.IsDeath())
        {
            targetPos = Vector3.zero;
            monsterTargetPos = Vector3.zero;
            m_skillIndex = -1;
            NotLongTouch();
            return;
        }
        bool bpowerOk = skill.IsPowerEnough();
        if (!bpowerOk)
        {
            Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.PowerNotEnough));
            m_skillIndex = -1;
            targetPos = Vector3.zero;
            monsterTargetPos = Vector3.zero;
            NotLongTouch();
            return;
        }

        int btnSkillIdx = SkillIdxToBtnIdx(skillId);
        BaseSkillIcon skillIcon = CommonTools.FindChildGameObject(gameObject, SkillTagName2 + btnSkillIdx).GetComponent<BaseSkillIcon>();
        // A grayed icon aborts without calling NotLongTouch, so the long-press tip can still
        // appear for it.
        if (skillIcon.IsGray)
        {
            targetPos = Vector3.zero;
            monsterTargetPos = Vector3.zero;
            m_skillIndex = -1;
            return;
        }

        if (rangeData.type != 0)
        {
            // Any previous indicator is cleared first, so only one exists at a time.
            clearHeroRange();
            heroRangeObj = AddSkillRange(player.transform.position);
            heroRangeObj.GetComponent<DrawRange>().drawRange(rangeData);
        }
        GameObject buttonObject = CommonTools.FindChildGameObject(gameObject, SkillTagName1 + btnSkillIdx);
        if (buttonObject)
        {
            ETCSkillJoystick joystick = buttonObject.GetComponent<ETCSkillJoystick>();

            // The thumb is hidden when the range has no thumb type, and thumb control follows
            // isUseThumb.
            joystick.SetThumbHide(!rangeData.isHaveThumbType());
            joystick.SetThumbCtr(rangeData.isUseThumb());
            if (btnSkillIdx == 0)
            {
                SetSkillTouchArea(buttonObject, new Vector2(200, 200));
            }
        }
        // Other buttons are hidden only when the range has a thumb, so the player aims this skill
        // alone.
        ShowUseSkillAlone(rangeData.isHaveThumbType(), skillId);
        // Skills of skillType 1 never show the cancel button.
        if (skillData.GetInt("skillType") != 1)
        {
            SetCancelSkillBtn(true);
        }
        if (skillData.GetInt("cameraDistance") != 0)
        {
            // The value is stored in tenths. Example: 25 gives a camera factor of 2.5, which is
            // reset on release.
            float distance = skillData.GetInt("cameraDistance") / (10.0f);
            player.m_cameraControl.SetFactor(distance, false);
        }
        m_skillIndex = skillId;
        m_cancelStatus = false;
        Debuger.DLog("<color=red>!OnSkillStickTouchDown End!</color>" + m_skillIndex);
    }

    /// <summary>
    /// Every drag ends the long-press path and may fire autoUse skills through OnUseSkill.
    /// </summary>
    public void OnSkillStickTouchMove(Vector2 direction)
    {
        direction = ChangeAngleWithCamera(direction);
        NotLongTouch();
        isTipShow = false;
        HeroWithControl player = HeroManager.instance.m_heroWC;
        if (player == null || m_skillIndex == -1)
        {
            return;
        }
        if (heroRangeObj)
        {
            // The indicator follows the drag, and its resolved end position becomes the hero's
            // last main weapon direction.
            heroRangeObj.GetComponent<DrawRange>().rangeMoveByControl(direction);
            RangeBackData backData = heroRangeObj.GetComponent<DrawRange>().rangeMoveEnd();
            player.m_lastMainWeaponDirection = backData.pos;//距离
            // Tint for an aim point that lands on a blocked map cell.
            Color blockColor = new Color(0.9764706f, 0.39215687f, 0.003921569f);//此区域不能释放技能
            for (int i = 0; i < heroRangeObj.transform.childCount; i++)
            {
                Transform child = heroRangeObj.transform.GetChild(i);
                if (child && child.GetComponent<UnityEngine.UI.Image>() != null)
                {
                    // Every Image child of the indicator gets the block tint or white, based on
                    // the same end position.
                    if (MapManager.instance.IsBlock(backData.pos))
                    {
                        child.GetComponent<UnityEngine.UI.Image>().color = blockColor;
                    }
                    else
                    {
                        child.GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, 1f);
                    }
                }
            }
        }
        Skill skill = player.GetSkill(m_skillIndex);//判断 cd 和 能量
        // Only power is checked here. OnUseSkill casts only autoUse skills, and a failed power
        // check cancels the whole gesture.
        if (skill != null && skill.IsPowerEnough())
        {
            OnUseSkill();
        }
        else
        {
            OnSkillStaticCancel();
            Tips.instance.Show(new TipsInfo(TipsType.normal, StringDefine.PowerNotEnough));
        }
    }
    /// <summary>
    /// For skills with autoUse 1, makes a final drag toward the aim target, or toward the hero's
    /// facing when there is no target in range.
    /// </summary>
    public void OnSkillStackTouchMoveEnd()
    {
        HeroWithControl player = HeroManager.instance.m_heroWC;
        if (m_skillIndex != -1 && player != null)
        {
            SkillData skillData = player.GetSkillData(m_skillIndex);
            if (skillData.GetInt("autoUse") == 1)//技能是否自动释放
            {
                Vector3 faceDir = player.transform.forward;
                RangeData rangeData = new RangeData(skillData);
                // The player target is tried first, then the monster target. Each must be within
                // half the skill radius of the hero's root.
                if (targetPos != Vector3.zero && MonoSingleton<DataManager>.instance.m_settingdata.GetVal(SettingProp.AUTO_AIM_TYPE) != 0)
                {
                    if (rangeData.radius / 2 >= (player.m_root.position - targetPos).magnitude)
                    {
                        faceDir = targetPos - player.m_root.position;
                    }
                    else if (rangeData.radius / 2 >= (player.m_root.position - monsterTargetPos).magnitude)
                    {
                        faceDir = monsterTargetPos - player.m_root.position;
                    }
                }
                Vector2 v2 = new Vector2(faceDir.x, faceDir.z);
                // Turns the world XZ direction back into stick space by rotating with the negative
                // camera yaw. OnSkillStickTouchMove then applies the yaw again. Example: yaw 90,
                // direction (1,0) becomes (0,1), which maps back to (1,0).
                Vector2 v3 = RotationMatrix(v2, -Camera.main.transform.localEulerAngles.y);
                OnSkillStickTouchMove(v3);
            }
        }
    }


    // 计算两向量的夹角，相对于法向(n)旋转为负
    public static float AngleSigned(Vector3 v1, Vector3 v2, Vector3 n)
    {
        // Signed angle in degrees between v1 and v2 around n, in the range -180 to 180. Example:
        // v1 forward, v2 right and n up gives 90.
        return Mathf.Atan2(Vector3.Dot(n, Vector3.Cross(v1, v2)), Vector3.Dot(v1, v2)) * Mathf.Rad2Deg;
    }

    /// <summary>
    /// 添加技能集指示器
    /// </summary>
    public static GameObject AddSkillRange(Vector3 pos)
    {

        // The caller owns the returned instance. It is raised 0.1 above pos so it draws above the
        // ground.
        GameObject rangObj = MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/UI/Entity/RangPrefObj", false);
        GameObject obj = UnityEngine.Object.Instantiate(rangObj) as GameObject;
        obj.transform.position = pos + new Vector3(0, 0.1f, 0);
        return obj;
    }
    public void OnSkillStickTouchUp()
    {
        // Releasing over the cancel area cancels first. That sets m_skillIndex to -1, so the later
        // check returns without casting.
        if (m_cancelStatus)
        {
            OnSkillStaticCancel();
        }
        NotLongTouch();
        HeroWithControl player = HeroManager.instance.m_heroWC;
        if (player == null)
        {
            return;
        }
        // The camera zoom set on touch down is undone on every release, even when nothing is cast.
        player.m_cameraControl.ResetFactor();
        RangeBackData rangeBack = null;
        if (heroRangeObj)//画线控制
        {
            // The aim result is read before the indicator is destroyed, because it is lost
            // afterwards.
            rangeBack = heroRangeObj.GetComponent<DrawRange>().rangeMoveEnd();
            clearHeroRange();
        }
        SetCancelSkillBtn(false);
        if (m_skillIndex == -1)
        {
            return;
        }
        FindSkill0SetTouchArea();
        ShowUseSkillAlone(false, m_skillIndex);
        // A release after the long-press tip appeared only closes the tip and never casts.
        if (isTipShow)
        {
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.longerTouchSkillTips, false);
            isTipShow = false;
            return;
        }

        Skill skill = player.GetSkill(m_skillIndex);
        // Button 0 with skillType 1 does nothing on release.
        if (m_skillIndex == 0 && skill.m_skillData.GetInt("skillType") == 1)
        {
        }
        else if (skill != null)
        {
            Entity target = skill.GetTarget();
            // The skill may replace the indicator's result with its own target data.
            RangeBackData tmpBack = skill.GetBackData(rangeBack);//目标对象
            if (tmpBack != null)
            {
                rangeBack = tmpBack;
            }
            if (skill.CheckBeforeSend(target, rangeBack))
            {
                player.WantToUseSkill(m_skillIndex, target, rangeBack);
            }
        }
        else
        {
            Debuger.Log(" <color=red> OnSkillStickTouchUp error:" + m_skillIndex + "</color>");
        }

        if (skill != null)
        {
            // delayEffect is in milliseconds. Example: 500 schedules DelayExitShootState after 0.5
            // s. The string must match that method's name.
            Invoke("DelayExitShootState", (float)skill.m_skillData.GetInt("delayEffect") / (1000.0f));
        }

        SetCancelSkillBtn(false);
        m_skillIndex = -1;
        targetPos = Vector3.zero;
        monsterTargetPos = Vector3.zero;
    }

    //停止射击动画
    public void DelayExitShootState()
    {
        HeroWithControl player = HeroManager.instance.m_heroWC;
        if (player == null)
        {
            return;
        }
        player.ExitShootState();
        player.SendShootDir();
    }

    /// <summary>
    /// Runs on each drag. It casts only skills with autoUse 1, and it also requires the cooldown to
    /// be ready, unlike the release path.
    /// </summary>
    public void OnUseSkill()
    {
        HeroWithControl player = HeroManager.instance.m_heroWC;
        if (player == null)
        {
            return;
        }
        RangeBackData rangeBack = null;
        if (heroRangeObj)
        {
            rangeBack = heroRangeObj.GetComponent<DrawRange>().rangeMoveEnd();
        }
        if (m_skillIndex == -1)
        {
            return;
        }
        Skill skill = player.GetSkill(m_skillIndex);
        if (skill && skill.m_skillData.GetInt("autoUse") == 1)
        {
            if (m_skillIndex == 0 && skill.m_skillData.GetInt("skillType") == 1)
            {
            }
            else if (skill != null)
            {
                Entity target = skill.GetTarget();
                RangeBackData back = skill.GetBackData(rangeBack);
                if (back != null)
                {
                    rangeBack = back;
                }

                if (skill.CheckBeforeSend(target, rangeBack) && skill.IsCDOk())
                {
                    player.WantToUseSkill(m_skillIndex, target, rangeBack);
                }
            }
            else
            {
                Debuger.Log(" <color=red> OnSkillStickTouchUp error:" + m_skillIndex + "</color>");
            }
        }
    }

    /// <summary>
    /// The stored flag is acted on only when the skill button is released.
    /// </summary>
    public void OnSkillCancelStatusChange(bool isIn)
    {
        m_cancelStatus = isIn;
    }
    /// <summary>
    /// Undoes everything touch down set up. ShowUseSkillAlone and FindSkill0SetTouchArea run before
    /// m_skillIndex becomes -1, because both need the active id.
    /// </summary>
    public void OnSkillStaticCancel()
    {
        Debuger.Log("OnSkillStaticCancel ............. called");
        GameObject buttonObject = CommonTools.FindChildGameObject(gameObject, SkillTagName1 + SkillIdxToBtnIdx(m_skillIndex));
        if (buttonObject)
        {
            buttonObject.GetComponent<ETCSkillJoystick>().SetThumbHide(true);
            if (m_skillIndex != -1)
            {
                FindSkill0SetTouchArea();
            }
        }
        ShowUseSkillAlone(false, m_skillIndex);
        NotLongTouch();
        isTipShow = false;
        m_cancelStatus = false;
        SetCancelSkillBtn(false);
        clearHeroRange();
        m_skillIndex = -1;
        targetPos = Vector3.zero;
        monsterTargetPos = Vector3.zero;
    }
    void SetCancelSkillBtn(bool isVisible)
    {
        // Looked up by name on each call. A missing button is ignored.
        GameObject go = CommonTools.FindChildGameObject(gameObject, "CancelSKillBtn");
        if (go)
        {
            go.SetActive(isVisible);
        }
    }

    //拾取武器
    public void PickUpWeapon(uint entityId)
    {
        // entityId is unsigned, so this rejects only 0.
        if (entityId <= 0)
        {
            Debuger.BLog("PickUpWeapon entityId error!!");
            return;
        }
        FIGHT_CS_PICKUP_EQUIP_PROTO msg = new FIGHT_CS_PICKUP_EQUIP_PROTO();
        msg.entityID = entityId;
        Debuger.BLog("PickUpWeapon .." + entityId);
        // Sends the pick-up request, then plays a sound keyed by the item's "id" field if the item
        // is known locally.
        MonoSingleton<NetworkManager>.instance.SendMsg(15400, msg);

        Item item = MonoSingleton<ItemManager>.instance.GetItem(entityId);
        if (item)
        {
            int weaponId = item.m_entityData.GetInt("id");
            MonoSingleton<HeroManager>.instance.m_heroWC.audioManager.PlaySound(0, weaponId);
        }

    }

    /// <summary>
    /// Disarms the long-press timer and broadcasts the close of any open skill tip.
    /// </summary>
    private void NotLongTouch()
    {
        m_touchSkillIndex = -1;
        m_skillTouchTime = 0;
        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.longerTouchSkillTips, false);
    }
    private void ShowSkillTips(int skillIndex)
    {
        HeroWithControl player = HeroManager.instance.m_heroWC;
        // Skill 20 never gets a tip.
        if (player == null || skillIndex == -1 || skillIndex == 20)
        {
            return;
        }
        SkillData skillData = player.GetSkillData(skillIndex);
        int btnIdx = SkillIdxToBtnIdx(skillIndex);
        GameObject buttonObject = CommonTools.FindChildGameObject(gameObject, SkillTagName1 + btnIdx);
        if (skillData != null && buttonObject != null)
        {
            GameObject tips = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/UI/TIPS/SkillLongTouchTips", false, GameObject.Find("ControlCanvas").transform);
            LongTouchSkillTips skillTips = tips.GetComponent<LongTouchSkillTips>();
            skillTips.setData(skillData);
            Vector3 pos = buttonObject.transform.position;
            tips.transform.position = pos;
            tips.transform.localScale = Vector3.one;
        }
        // Set even when no tip was created, so the next release of this press skips casting.
        isTipShow = true;
    }
    public void SkillEventMsgHandle(BroadCastIDEnum eventID, params object[] args)
    {
        // Events are ignored in the Hall scene and while no hero exists. The empty branches do
        // nothing.
        if (SceneManager.GetActiveScene().name.Equals(SceneType.Hall.ToString()))
        {
            return;
        }
        HeroWithControl player = HeroManager.instance.m_heroWC;
        if (player == null)
        {
            return;
        }
        if (eventID.Equals(BroadCastIDEnum.Skill_InitEnd))
        {
            NotLongTouch();
            // Skill_InitEnd rebuilds every button icon from the hero's current skills.
            InitNormalSkillIcon(player);
            
        }
        else if (eventID.Equals(BroadCastIDEnum.SKill_SpecSkillchange))
        {
        }
        else if (eventID.Equals(BroadCastIDEnum.Skill_AllSkillGray))
        {
        }
        else if (eventID.Equals(BroadCastIDEnum.Hero_MyHeroDie))
        {
            clearHeroRange();
        }
        else if (eventID.Equals(BroadCastIDEnum.Skill_OneSkillChange))
        {
            OneSkillChange(player, args);
        }
        else if (eventID.Equals(BroadCastIDEnum.SKill_OneSkillGray))
        {
        }
        else if (eventID.Equals(BroadCastIDEnum.HeroCloseOneWeapon))
        {
            // HeroCloseOneWeapon forwards its arguments: a show flag and the weapon's entity id.
            PickUpBtnVisiable(args);
        }
    }
    /// <summary>
    /// Maps a skill id to a button slot. Ids 20 and 30 keep their own number, ids below 2 are
    /// unchanged, and all others drop by 8. Example: 11 goes to slot 3, and -1 stays -1.
    /// </summary>
    public static int SkillIdxToBtnIdx(int skillIndex)
    {
        if (skillIndex == 20)
        {
            return 20;
        }
        else if (skillIndex == 30)
        {
            return 30;
        }
        else if (skillIndex < 2)
        {
            return skillIndex;
        }
        else
        {
            return skillIndex - 10 + 2;
        }
    }
    private void clearHeroRange()
    {
        if (heroRangeObj != null)
        {
            // DrawEnd runs before the object is destroyed, and the field is cleared so the next
            // touch makes a new one.
            heroRangeObj.GetComponent<DrawRange>().DrawEnd();
            Destroy(heroRangeObj);
            heroRangeObj = null;
        }
    }
    /// <summary>
    /// args[0] grays every slot. Slot 0 is grayed only if args[1] is also true. Example: (true,
    /// false) grays slots 1 to 5 and leaves 0 active.
    /// </summary>
    public void SetAllSkillGray(params object[] args)
    {
        bool bgray = false;
        if (args.Length > 0)
        {
            bgray = (bool)args[0];
        }
        bool fristGray = false;
        if (args.Length > 1)
        {
            if (bgray && (bool)args[1])
            {
                fristGray = true;
            }
        }
        for (int i = 0; i < SkillBtnNum; i++)
        {
            BaseSkillIcon skillIcon = CommonTools.FindChildGameObject(gameObject, SkillTagName2 + i).GetComponent<BaseSkillIcon>();
            if (i == 0)
            {
                skillIcon.SetIconGary(fristGray);
            }
            else
            {
                skillIcon.SetIconGary(bgray);
            }
        }
    }
    /// <summary>
    /// Expects two arguments: the gray flag and a skill id, which is mapped to its slot.
    /// </summary>
    public void SetSkillIconGary(params object[] args)
    {
        if (args.Length < 2)
        {
            return;
        }
        bool bgray = false;
        if (args.Length > 0)
        {
            bgray = (bool)args[0];
        }
        int skillIndex = (int)args[1];
        int btnSkillIdx = SkillIdxToBtnIdx(skillIndex);
        BaseSkillIcon skillIcon = CommonTools.FindChildGameObject(gameObject, SkillTagName2 + btnSkillIdx).GetComponent<BaseSkillIcon>();
        if (null != skillIcon)
        {
            skillIcon.SetIconGary(bgray);
        }
    }
    /// <summary>
    /// 初始技能按钮
    /// </summary>
    /// <param name="player"></param>
    private void InitNormalSkillIcon(HeroWithControl player)
    {
        // Stops at the first missing button. Each slot reads its skill id from its own joystick.
        for (int i = 0; i < SkillBtnNum; i++)
        {
            GameObject buttonObject = CommonTools.FindChildGameObject(gameObject, SkillTagName1 + i);
            if (buttonObject == null)
            {
                return;
            }
            int skillId = buttonObject.GetComponent<ETCSkillJoystick>().SkillId;
            SkillButtonIconInit(i, player.GetSkill(skillId));
        }
        // If skill 30 exists, stoneM.Evolution runs before its slot is filled.
        if(player.GetSkill(30) != null)
        {
            GameManager.instance.stoneM.Evolution();
            SkillButtonIconInit(30, player.GetSkill(30));
        }
    }
    /// <summary>
    /// args[0] is the changed skill id. Its slot is refreshed, or cleared if the hero no longer has
    /// the skill.
    /// </summary>
    private void OneSkillChange(HeroWithControl player, params object[] args)
    {
        if (args.Length < 1 || player == null)
        {
            return;
        }
        int skillIndex = (int)args[0];
        Skill skill = player.GetSkill(skillIndex);
        SkillButtonIconInit(SkillIdxToBtnIdx(skillIndex), skill);
    }
    /// <summary>
    /// 技能图标初始化
    /// </summary>
    /// <param name="btnSkillIdx"></param>
    /// <param name="skill"></param>
    private void SkillButtonIconInit( int btnSkillIdx, Skill skill)
    {
        BaseSkillIcon skillIcon = CommonTools.FindChildGameObject(gameObject, SkillTagName2 + btnSkillIdx).GetComponent<BaseSkillIcon>();
        GameObject joystickBtn= CommonTools.FindChildGameObject(gameObject, SkillTagName1 + btnSkillIdx);//技能按钮
        if (skillIcon == null)
        {
            return;
        }
        // Slot 1 is shown or hidden as a whole, and the flag read by ShowUseSkillAlone is updated
        // to match.
        if (btnSkillIdx == 1)//替代武器技能
        {
            if (skill == null)
            {
                m_isTabWeaponBtnShow = false;
                joystickBtn.SetActive(false);
                skillIcon.gameObject.SetActive(false);
                return;
            }
            else { m_isTabWeaponBtnShow = true; skillIcon.gameObject.SetActive(true); joystickBtn.SetActive(true); }//显示时打开图标和按钮
        }
        else
        {
            HeroWithControl player = HeroManager.instance.m_heroWC;
            if (player && (btnSkillIdx > 2 && btnSkillIdx != 20 && btnSkillIdx != 30))
            {
                // Adding 8 reverses SkillIdxToBtnIdx, so the level table is indexed by skill id.
                // Example: slot 3 reads entry 11.
                skillIcon.SetIconLevel( MonoSingleton<DataManager>.instance.m_skillIconLevel[btnSkillIdx+8]);//技能等级
            }
            // A missing skill clears the image and name and returns before any cooldown handler is
            // registered.
            if (skill == null)
            {
                skillIcon.ChangeIconImage(string.Empty);
                skillIcon.SetSkillName(string.Empty);
                return;
            }

            // The icon image is named by the skill id as a string.
            string skillImg = string.Empty + (skill.GetSkillID());
            skillIcon.ChangeIconImage(skillImg);
            // Slots above 2 use a 76x76 icon and show the skill's count.
            if (btnSkillIdx > 2)
            {
                skillIcon.ChangeIconSize(new Vector2(76, 76));
                int num = skill.GetCount();
                skillIcon.SetNums(num);
            }
            skillIcon.SetSkillName(skill.m_skillData.GetString("name"));
        }
        if (null != joystickBtn)
        {
            skillIcon.SetPosition(joystickBtn.transform.position);
        }
        // Ties the icon to the skill's cooldown. This runs for slot 1 too once its skill exists.
        skillIcon.RegedistCDHandle(skill, true);
    }
    
    /// <summary>
    /// Makes sure every button has an icon child. It places the icon on the button, hides the thumb
    /// and copies the button's skill id.
    /// </summary>
    private void FixedInitSkillState()
    {
        if (SceneManager.GetActiveScene().name.Equals(SceneType.Hall.ToString()))
        {
            return;
        }
        for (int i = 0; i < SkillBtnNum; i++)
        {
            GameObject skillIcon2 = CommonTools.FindChildGameObject(gameObject, SkillTagName2 + i);
            GameObject buttonObject = CommonTools.FindChildGameObject(gameObject, SkillTagName1 + i);
            if (null != buttonObject)
            {
                if (skillIcon2 == null)
                {
                    // Created as the button's first child so the button draws above it. It is
                    // renamed so later name lookups find it.
                    skillIcon2 = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/UI/GameUI/SkillIcon", false, buttonObject.transform);
                    skillIcon2.name = SkillTagName2 + i;
                    skillIcon2.transform.SetAsFirstSibling();
                }
                BaseSkillIcon skillIcon = skillIcon2.GetComponent<BaseSkillIcon>();
                if (skillIcon == null)
                {
                    continue;
                }
                skillIcon.SetPosition(buttonObject.transform.position);
                ETCSkillJoystick joystick = buttonObject.GetComponent<ETCSkillJoystick>();
                joystick.SetThumbHide(true);
                skillIcon.SKILLID = joystick.SkillId;
            }
        }
    }

    /// <summary>
    /// args are an optional show flag and an optional uint entity id. With no args the button is
    /// hidden.
    /// </summary>
    private void PickUpBtnVisiable(params object[] args)
    {
        GameObject pickUpBtnObject = CommonTools.FindChildGameObject(gameObject, "PickUpBtn");
        if (null == pickUpBtnObject)
        {
            return;
        }
        if (args.Length < 1)
        {
            pickUpBtnObject.SetActive(false);
            return;
        }
        bool bFlag = false;
        if (args.Length > 0)
        {
            bFlag = (bool)args[0];
        }
        pickUpBtnObject.SetActive(bFlag);
        uint entityID = 0;
        if (args.Length > 1)
        {
            entityID = (uint)args[1];
        }

        if (bFlag)
        {
            // Each show replaces any earlier listener, so only the latest entity is picked up.
            pickUpBtnObject.GetComponent<UnityEngine.UI.Button>().onClick.RemoveAllListeners();
            pickUpBtnObject.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(
                ()=> { PickUpWeapon(entityID); }
                );
        }
        else
        {
            // Hiding also drops the click listener, so a hidden button cannot pick up a stale
            // entity.
            pickUpBtnObject.GetComponent<UnityEngine.UI.Button>().onClick.RemoveAllListeners();
        }
    }
    /// <summary>
    /// Bound in Awake only in the Game scene, where toggling mutes or unmutes the voice service.
    /// </summary>
    private Toggle microToggle;
    private Toggle spekrToggle;
}
