/*
 * Runs the death screen shown after the local player is killed. It shows who did the kill, builds
 * that hero's 3D model under the killer label, and can start a countdown that closes the page when
 * it reaches zero. When a killer is known and a positive count is available, the page also offers
 * a revenge button. In game state 3 the countdown and revenge button are hidden, and buttons
 * appear for spectating allies or leaving for the Hall.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

//死亡场景
public class PlayerDeadPage : SceneBase
{

    /// <summary>
    /// Seconds left before the page closes. It is set only when a second page argument is given.
    /// </summary>
    private int m_CountDownTimeInt;
    private Text m_AliveTime;

    private Transform m_KillTxt;

    public PlayerDeadPage()
    {
    }

    /// <summary>
    /// Waits one second per tick and counts down while the value is positive. For example, a start
    /// of 3 shows 2, then 1, then 0, and closes the page at 0 after three seconds. The loop keeps
    /// running afterwards but does nothing more.
    /// </summary>
    IEnumerator Timer()
    {
        while (true)
        {
            yield return new WaitForSeconds(1.0f);

            if (m_CountDownTimeInt > 0)
            {
                --m_CountDownTimeInt;
                m_AliveTime.text = m_CountDownTimeInt + string.Empty;
                if (m_CountDownTimeInt <= 0)
                {
                    CloseThis();
                }
            }
        }
    }

    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/UI/GameUI/DeadPage");
        yield return base.OnInitSkin();
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        // Zero offsets make the skin's edges match its anchors.
        var rect = SkinTransform.rectTransform();
        rect.offsetMax = new Vector2(0, 0);
        rect.offsetMin = new Vector2(0, 0);

        string heroName = string.Empty;
        string modelId = string.Empty;
        // Game state 3 switches the page to the button-group layout used further below.
        bool bDS = GameManager.instance.m_gameState == 3;

        m_AliveTime = SkinTransform.Find("DeadFloor/AliveTime").GetComponent<Text>();

        Button dsBtn = SkinTransform.Find("DsBtn").GetComponent<Button>();
        EntityData enemyData = null;
        if (pageArgs.Length > 0)
        {
            // pageArgs[0] must be a boxed uint. If no hero has that ID, the name and model stay
            // empty.
            Hero killer = GameManager.instance.heroM.GetHero((uint)pageArgs[0]);
            if (null != killer)
            {
                enemyData = killer.m_entityData;
                heroName = killer.m_entityData.GetString(2 + string.Empty);
                modelId = killer.m_entityData.GetString("modelDir");
            }
            // The countdown starts only when a duration is passed and the game is not in state 3.
            if (pageArgs.Length > 1 && !bDS)
            {
                m_AliveTime.text = (int)pageArgs[1] + string.Empty;
                m_CountDownTimeInt = (int)pageArgs[1];
                StartCoroutine(Timer());
            }
        }

        m_KillTxt = SkinTransform.Find("DeadFloor/Killer");

        // When no killer name is available, killTxt1 replaces the formatted text.
        string strShow = string.Format(StringDefine.killTxt, heroName);
        if (heroName.Equals(string.Empty))
        {
            strShow = StringDefine.killTxt1;
        }
        m_KillTxt.GetComponent<Text>().text = strShow;
        this.CreateHero(modelId);

        // The revenge button first needs a known killer and a positive DSData.GetNum(2) count. The
        // checks that follow can hide it again but never show it.
        int dsNum = DSData.instance.GetNum(2);
        dsBtn.gameObject.SetActive(enemyData != null && dsNum > 0);

        dsBtn.onClick.AddListener(() =>
        {
            if (enemyData != null)
            {
                Debuger.ALog("-----------------点击复仇1-----------------", null);
                // Next(1, 4) yields 1, 2 or 3, using a generator seeded from a new Guid's hash.
                // The button hides after sending, so it sends at most once per page.
                int ranSex = (int)(new System.Random(System.Guid.NewGuid().GetHashCode()).Next(1, 4));
                DSData.instance.SendFightDS(enemyData.m_entityID, ranSex);
                dsBtn.gameObject.SetActive(false);
            }
        }
        );
        if (DSData.instance.dsData.fight_ds_times == 0)
        {
            dsBtn.gameObject.SetActive(false);
        }
        if (bDS)
        {
            dsBtn.gameObject.SetActive(false);
            m_AliveTime.gameObject.SetActive(false);
            Transform tsf = SkinTransform.Find("BtnGroup");
            tsf.gameObject.SetActive(true);
            tsf.Find("ChangeView").GetComponent<Button>().onClick.AddListener(() =>
            {
                // Changes the camera target, broadcasts GameView_WatchBattle, then closes the
                // page.
                MonoSingleton<HeroManager>.instance.m_heroWC.m_cameraControl.ChangeTargetWithAlly(false);
                BrodcastManager.Instance.Brosat(BroadCastIDEnum.GameView_WatchBattle);
                CloseThis();
            });
            tsf.Find("ReturnHall").GetComponent<Button>().onClick.AddListener(() =>
            {
                // Sends leave message 15112 and leaves the voice channel before closing. HallUI is
                // added to the Canvas in the callback that runs once the Hall scene switch
                // completes.
                WelvoVo.FIGHT_CS_LEAVE_FIGHT_PROTO leavePB = new WelvoVo.FIGHT_CS_LEAVE_FIGHT_PROTO();
                MonoSingleton<NetworkManager>.instance.SendMsg(15112, leavePB);
                VoiceSDKMgr.instance.LeaveChannel();
                CloseThis();
                WindowManager.instance.SwitchScene(SceneType.Hall, () =>
                {
                    GameObject.Find("Canvas").AddComponent<HallUI>();
                });
            });
        }
    }

    /// <summary>
    /// Shared by the countdown and both state-3 buttons; it closes whichever window WindowManager
    /// treats as current.
    /// </summary>
    private void CloseThis()
    {
        WindowManager.instance.CloseCurrent();
    }

    //创建角色的3D模型
    private void CreateHero(string modelId)
    {
        // An empty modelId, meaning no killer was found, skips model creation.
        if (!modelId.Equals(string.Empty))
        {
            GameObject obj = null;
            // For modelId "h01" the prefab path is "Prefabs/Model/Hero/h01/1/h011".
            obj = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/Model/Hero/" + modelId + "/1/" + modelId + "1", false, null);

            obj.transform.parent = m_KillTxt;
            obj.transform.localEulerAngles = Vector3.zero;
            // The vertical offset depends on how far the screen is from an aspect of 1.775. At
            // 1920x1080 the aspect term is about -0.003, giving dy ≈ 99. At 4:3 it is about 0.44,
            // giving dy ≈ 215.
            float aspect = 1.775f - MainManager.currentScreenResolution.x / MainManager.currentScreenResolution.y;
            float dy = 100 + aspect * 260;
            obj.transform.localPosition = new Vector3(-20, dy, -360);
            obj.transform.localScale = new Vector3(700, 700, 700);
            // This overrides the zero euler angles set above. cos(-150°)·-6 ≈ 5.2 and
            // sin(-150°)·-6 = 3, so the result is Euler(5.2, -150, 3).
            obj.transform.localRotation = Quaternion.Euler(new Vector3(Mathf.Cos(-150 * Mathf.PI / 180) * -6, -150, Mathf.Sin(-150 * Mathf.PI / 180) * -6));

            // GetComponentsInChildren includes the root, so the whole model hierarchy is moved to
            // layer 5.
            Transform[] trans = obj.GetComponentsInChildren<Transform>();
            foreach (var item in trans)
            {
                item.gameObject.layer = 5;
            }
        }
    }

}
