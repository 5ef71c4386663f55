using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Base of windows (SceneBase) and panels (PanelBase). Start loads the skin prefab named by
/// SetMainSkinPath under this object (OnInitSkin), then calls OnInitSkinDown. Buttons found under
/// the object after that report to OnClick; ids given to SetNetRec go to NetBackcall
/// until the object is destroyed; the OutsideClick broadcast calls OutsideClickFun.
/// </summary>
public abstract class UIBase : MonoBehaviour
{
    /// <summary>
    /// UI 预制体根目录
    /// </summary>
    protected const string c_skinPrefabPath = "Prefabs/UI/";

    /// <summary>
    /// 打开界面时传入的参数，SetPageArgs 设置；没有参数时是空数组
    /// </summary>
    protected object[] pageArgs = new object[0];

    /// <summary>
    /// 背景节点，由子类在 OnInitSkinDown 中指定
    /// </summary>
    protected Transform bgNode;

    private string mainSkinPath = string.Empty;
    private Transform skinTransform;
    private int[] netRecIds;
    private bool isOutsideRec = false;

    /// <summary>
    /// 主皮肤（SetMainSkinPath 指定的预制体实例），OnInitSkin 之前为 null
    /// </summary>
    protected Transform SkinTransform
    {
        get { return skinTransform; }
    }

    /// <summary>
    /// Called right after AddComponent, before Start, so OnInitSkin and OnInitSkinDown can read the
    /// args.
    /// </summary>
    public void SetPageArgs(params object[] args)
    {
        pageArgs = args;
    }

    /// <summary>
    /// 设置主皮肤路径，需在 base.OnInitSkin 之前调用
    /// </summary>
    protected void SetMainSkinPath(string path)
    {
        mainSkinPath = path;
    }

    /// <summary>
    /// Subclasses that override Start yield base.Start() first, so the skin is ready after it.
    /// </summary>
    protected virtual IEnumerator Start()
    {
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.OutsideClick, OnOutsideClick);
        isOutsideRec = true;
        yield return OnInitSkin();
        OnInitSkinDown();
        // Every Button under this object once the skin is set up (the SceneBase frame included)
        // reports its own GameObject to OnClick. Buttons made later are not routed.
        Button[] buttons = GetComponentsInChildren<Button>(true);
        for (int i = 0; i < buttons.Length; i++)
        {
            GameObject go = buttons[i].gameObject;
            buttons[i].onClick.AddListener(() => { OnClick(go); });
        }
    }

    /// <summary>
    /// 加载主皮肤；子类先 SetMainSkinPath 再 yield return base.OnInitSkin()
    /// </summary>
    protected virtual IEnumerator OnInitSkin()
    {
        if (!string.IsNullOrEmpty(mainSkinPath))
        {
            GameObject skin = MonoSingleton<ResourceManager>.instance.CreateGameObject(mainSkinPath, false, transform);
            if (skin != null)
            {
                skinTransform = skin.transform;
            }
        }
        yield break;
    }

    /// <summary>
    /// 皮肤加载完成
    /// </summary>
    protected virtual void OnInitSkinDown()
    {
    }

    /// <summary>
    /// 按钮点击，click 为被点击按钮的 GameObject
    /// </summary>
    protected virtual void OnClick(GameObject click)
    {
    }

    /// <summary>
    /// 注册网络消息，消息由 NetBackcall 处理，界面销毁时注销
    /// </summary>
    protected void SetNetRec(params int[] msgIds)
    {
        netRecIds = msgIds;
        MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(msgIds, NetBackcall);
    }

    /// <summary>
    /// 网络消息回调
    /// </summary>
    protected virtual void NetBackcall(int nMessageID, byte[] pBuffer, int nSize)
    {
    }

    /// <summary>
    /// 点击界面外部（OutsideClick 广播）
    /// </summary>
    protected virtual void OutsideClickFun()
    {
    }

    private void OnOutsideClick(BroadCastIDEnum eventID, params object[] args)
    {
        OutsideClickFun();
    }

    /// <summary>
    /// 销毁前
    /// </summary>
    protected virtual void OnDestroyFront()
    {
    }

    /// <summary>
    /// 销毁后
    /// </summary>
    protected virtual void OnDestroyEnd()
    {
    }

    /// <summary>
    /// OnDestroyFront runs first, then the SetNetRec ids and the OutsideClick callback are dropped,
    /// then OnDestroyEnd.
    /// </summary>
    void OnDestroy()
    {
        OnDestroyFront();
        if (netRecIds != null)
        {
            MonoSingleton<NetworkManager>.instance.UnRegisterMessageHandler(netRecIds);
        }
        if (isOutsideRec)
        {
            MonoSingleton<BrodcastManager>.instance.UnRegisterEventHandler(BroadCastIDEnum.OutsideClick, OnOutsideClick);
        }
        OnDestroyEnd();
    }
}
