/*
 * Drives scene changes and a stack of full-screen UI windows. SwitchScene plays the scene's music,
 * shows the SceneLoading window, sets isBusy and starts BeginLoad. BeginLoad waits for the async
 * load and for the isEntity and isRes flags, then resets MainManager, opens the requested window
 * and runs the finish callback. The window calls share current: SwitchUI replaces it, ShowWindow
 * hides it and pushes it onto panelList, and CloseCurrent destroys it and pops the previous one.
 * While isBusy is set, SwitchScene and SwitchUI return at once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;

public class WindowManager : MonoSingleton<WindowManager>
{
    /// <summary>
    /// 实体未加载完
    /// </summary>
    public bool isEntity = false;
    /// <summary>
    /// 资源封包未加载完
    /// </summary>
    public bool isRes = false;
    /// <summary>
    /// 场景编号值
    /// </summary>
    public SceneType sceneName;
    /// <summary>
    /// 场景异步加载
    /// </summary>
    public AsyncOperation sceneAsync;
    /// <summary>
    /// 场景跳转需要提示
    /// </summary>
    public bool needShowAim = false;

    /// <summary>
    /// Set only for the span of the SwitchScene(SceneType, Action) call and then cleared, so a
    /// later load without a callback does not reuse it. If that call returns early because of
    /// isBusy or because the scene is already active, the callback is dropped without running.
    /// </summary>
    private Action finishFunc;

    private GameObject current;     // 当前窗口显示对象

    /// <summary>
    /// Cached by SetControl and cleared on every scene switch, so the next scene's ControlCanvas is
    /// looked up again.
    /// </summary>
    private CanvasGroup canvasGroup;    //当前主界面的 CanvasGroup 控制开关

    // 存储窗口的Stack
    private Stack panelList;

    // 防止跳转时产生录入
    private bool isBusy = false;

    /// <summary>
    /// 是否为跳转场景
    /// </summary>
    private bool isLoadScene = false;


    void Awake()
    {
        if (canvasGroup != null) canvasGroup = null;
        panelList = new Stack();
    }
    /// <summary>
    /// 重置所有容器数据
    /// </summary>
    public void Reset()
    {
        // 删除视窗管理器中保存的东西
        while (panelList.Count > 0)
        {
            // Destroys every hidden window that ShowWindow pushed.
            Destroy((GameObject)panelList.Pop());
        }
        panelList.Clear();
        // 删除当前视窗
        if (current != null && !isLoadScene)
        {
            // Skipped while isLoadScene is set; SwitchScene only holds that flag between picking
            // the Loading scene and clearing it again.
            Destroy(current);
            current = null;
        }
    }

    /// <summary>场景跳转</summary>
    public void SwitchScene(SceneType _scene, Action _finishFunc=null)
    {
        finishFunc = _finishFunc;
        SwitchScene(_scene, WindowType.Null);
        finishFunc = null;
    }

    /// <summary>
    /// 场景跳转
    /// </summary>
    /// <param name="_scene">场景名字</param>
    /// <param name="_type">场景跳转结束后直接加载的ui</param>
    /// <param name="args">场景间传值，通过ScenceBase的PageArgs打印值</param>
    public void SwitchScene(SceneType _scene, WindowType _type, params object[] args)
    {
        // Returns before any state changes while a load is running. If the target scene is already
        // active, only the window is switched, so the current scene with WindowType.Null does
        // nothing.
        if (isBusy) return;
        //如果场景早已经载入，就不在载入网格根节点
        if (SceneManager.GetActiveScene().name.Equals(_scene.ToString()))
        {
            if (_type != WindowType.Null)
            {
                SwitchUI(_type, args);
            }
            return;
        }
        MonoSingleton<SoundManager>.instance.RemoveAllObjSound();

        // Main and Loading preset both flags to true. For Hall and Game they start false, and
        // BeginLoad waits until other code sets both, so isBusy stays set until then.
        isEntity = false;
        isRes = false;

        switch (_scene)
        {
            case SceneType.Main:
                MonoSingleton<SoundManager>.instance.m_envSound.PlaySound("Sounds/BGM/login");
                isEntity = true;
                isRes = true;
                break;
            case SceneType.Hall:
                MonoSingleton<SoundManager>.instance.m_envSound.PlaySound("Sounds/BGM/hall");
                break;
            case SceneType.Game:
                MonoSingleton<SoundManager>.instance.m_envSound.PlaySound("Sounds/BGM/battle");
                break;
            case SceneType.Loading:
                isEntity = true;
                isRes = true;
                isLoadScene = true;
                break;
        }

        // Chat data is kept only when moving into Hall.
        if(!_scene.Equals(SceneType.Hall))
            CoseMessageData.instance.DestroyChatData();

        sceneName = _scene;
        // 显示LOADING界面（如果直接进入main界面则无需打开loading
        if (!isLoadScene)
            SwitchUI(WindowType.SceneLoading, _scene);
        isLoadScene = false;
        isBusy = true;
        // Forgets the cached CanvasGroup, so SetControl looks up ControlCanvas again in the new
        // scene.
        canvasGroup = null;
        StartCoroutine(BeginLoad(sceneName, _type, args));
    }

    private IEnumerator BeginLoad(SceneType _scene, WindowType _type, params object[] args)
    {
        // Taken before the first frame, so only the load it was given to calls it.
        Action _finishFunc = finishFunc;
        // Waits one frame before starting the load, so the SceneLoading window created just before
        // gets a frame to appear.
        yield return null;

        sceneAsync = SceneManager.LoadSceneAsync(_scene.ToString());
        // 满足一定条件会进入下一条语句执行
        yield return new WaitUntil(() =>
        {
            return sceneAsync.isDone && sceneAsync.progress >= 1f && isEntity && isRes;
        });
        // sceneAsync is only non-null while a load is in progress.
        sceneAsync = null;
        isBusy = false;

        MainManager.Instance.Reset();

        // 场景加载完成以后，如果输入参数里包含界面的话，直接显示ui
        if (_type != WindowType.Null)
            SwitchUI(_type, args);

        if (_finishFunc != null)
            _finishFunc();

        //场景跳转提示框
        if(_scene == SceneType.Game && needShowAim)
        {
            // needShowAim is used once, so only the next Game load shows the prompt. Timeline: BG
            // scales to full size over 1 s, the prompt stays for 3 s, then the root shrinks to 0.1
            // and rises 300 units over 0.6 s before it is hidden.
            needShowAim = false;
            GameObject go = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/UI/Weapon/GameTarget", false, GameObject.Find("Canvas").transform);
            go.GetComponent<RectTransform>().offsetMax = Vector2.zero;
            go.GetComponent<RectTransform>().offsetMin = Vector2.zero;
            go.transform.Find("BG").DOScale(Vector3.one, 1.0f).SetEase(Ease.OutQuad);
            yield return new WaitForSeconds(3.0f);
            go.GetComponent<Image>().enabled = false;
            go.transform.DOScale(new Vector3(0.1f, 0.1f, 1.0f), 0.6f).SetEase(Ease.InQuad);
            go.transform.DOLocalMoveY(300f, 0.6f).SetEase(Ease.InQuad).OnComplete(() =>
            {
                go.Hide();
            });
        }
    }

    // 设置canvasGroup
    private void SetControl(bool _b)
    {
        // Finds ControlCanvas once per scene and adds a CanvasGroup if it has none. If the object
        // is missing, the call does nothing.
        if (canvasGroup == null)
        {
            GameObject go = GameObject.Find("ControlCanvas");

            if (go != null)
            {
                canvasGroup = go.GetComponent<CanvasGroup>();

                if (canvasGroup == null)
                {
                    canvasGroup = go.AddComponent<CanvasGroup>();
                }
            }
        }

        if (canvasGroup != null)
        {
            // false stops the ControlCanvas UI from receiving clicks. CreatePanel sets false and
            // CloseCurrent sets true.
            canvasGroup.blocksRaycasts = _b;
        }
    }

    /// <summary>
    /// 弹出UI并销毁原UI
    /// </summary>
    /// <param name="_name"></param>
    /// <param name="_sceneArgs"></param>
    public void SwitchUI(WindowType _name, params object[] _sceneArgs)
    {
        if (isBusy) return;

        // 删除当前视窗
        if (current && current.gameObject.activeSelf)
        {
            // Only an active current is unregistered from LayerManager and destroyed. An inactive
            // one is just replaced as current.
            MonoSingleton<LayerManager>.instance.ClearWindown(current.name);
            Destroy(current);
        }

        //创建当前视窗
        CreatePanel(_name.ToString(), _sceneArgs);
    }

    private void CreatePanel(string _name, params object[] _sceneArgs)
    {
        SetControl(false);

        // Reuses a window that LayerManager still holds, reactivating it with its old state
        // instead of creating a new one. The passed args are not applied in that case.
        GameObject go = MonoSingleton<LayerManager>.instance.CheckWindow(_name);

        //如果栈中已经存在，直接让这个UI active（为了UI内数据的保存）
        if (go != null)
        {
            go.gameObject.SetActive(true);
            current = go;
            return;
        }
        
        current = new GameObject(_name);
        // The window name must match a SceneBase subclass that Type.GetType can resolve from the
        // bare name. The GameObject gets the same name, which is what IsScene compares.
        SceneBase scene = current.AddComponent(System.Type.GetType(_name)) as SceneBase;
        scene.SetPageArgs(_sceneArgs);
    }

    //获取当前场景
    public GameObject GetCurrentScene()
    {
        return current;
    }

    //判断当前场景是否为该场景
    public bool IsScene(string sceneName)
    {
        // Returns false when no window is open.
        bool b = false;

        if (current != null)
        {
            b = current.name.Equals(sceneName);
        }

        return b;
    }

    /// <summary>
    /// 关闭当前供上一个使用
    /// </summary>
    public void CloseCurrent()
    {
        // Re-enables clicks on ControlCanvas and broadcasts OutsideClick. It then destroys current
        // and runs CommonTools.GCAndUnload before reactivating the window ShowWindow pushed last.
        SetControl(true);

        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.OutsideClick);

        if (current != null)
        {
            Destroy(current);
        }

        CommonTools.GCAndUnload();

        if (panelList.Count > 0)
        {
            current = (GameObject)panelList.Pop();
            current.SetActive(true);
        }
    }

    /// <summary>
    /// 弹出其他UI，不销毁原UI（其他UI界面关闭时调用CloseCurrent事件）
    /// </summary>
    /// <param name="_name"></param>
    /// <param name="_sceneArgs"></param>
    public void ShowWindow(WindowType _name, params object[] _sceneArgs)
    {
        // Only an active current is pushed. If current is already hidden, the new window replaces
        // it without stacking it, so CloseCurrent will not return to it.
        if (current && current.gameObject.activeSelf)
        {
            current.SetActive(false);
            panelList.Push(current);
        }
        CreatePanel(_name.ToString(), _sceneArgs);
    }

    /// <summary>
    /// Puts targetTransform on a full-screen overlay of FloorColor at the given layer. Clicking the
    /// overlay calls backFunc with null, moves the target back under currentParent at its old local
    /// position, hides it and destroys the overlay.
    /// </summary>
    public GameObject OutSideTouchPanel(LayerType layerType, Transform currentParent, Transform targetTransform, Color FloorColor, BackFunc backFunc)
    {
        GameObject OutSidePanelObj = Instantiate(MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Help/OutSideTouchPanel"));

        MonoSingleton<LayerManager>.instance.SetLayer(OutSidePanelObj, layerType);
        OutSidePanelObj.transform.localScale = Vector3.one;
        OutSidePanelObj.transform.localPosition = Vector3.zero;
        OutSidePanelObj.transform.GetComponent<Image>().rectTransform.sizeDelta = MainManager.currentScreenResolution;
        OutSidePanelObj.transform.SetAsLastSibling();
        OutSidePanelObj.transform.GetComponent<Image>().color = FloorColor;
        // Both positions are captured before reparenting: the world position keeps the target in
        // place on the overlay, and the local one restores it on close.
        Vector3 targetPos = targetTransform.position;
        Vector3 localPos = targetTransform.localPosition;
        OutSidePanelObj.transform.GetComponent<Button>().onClick.AddListener(() =>
        {
            if (backFunc != null)
            {
                backFunc(null);
            }
            targetTransform.SetParent(currentParent);
            targetTransform.localScale = Vector3.one;
            targetTransform.localPosition = localPos;
            targetTransform.gameObject.SetActive(false);
            Destroy(OutSidePanelObj);
        });

        targetTransform.SetParent(OutSidePanelObj.transform);
        targetTransform.localScale = Vector3.one;
        targetTransform.position = targetPos;
        Vector3 localPos2 = targetTransform.localPosition;
        // Sets local z to 0 so the target sits in the overlay's plane.
        targetTransform.localPosition = new Vector3(localPos2.x, localPos2.y, 0);
        targetTransform.gameObject.SetActive(true);
        if (OutSidePanelObj != null)
        {
            return OutSidePanelObj;
        }
        return null;


    }
}
