/*
 * Switches the game HUD to a spectator layout when the GameView_WatchBattle broadcast arrives. It
 * records the mode, hides every direct child of ControlCanvas, re-enables a short list of paths,
 * and adds a WatchBattle prefab stretched over the canvas. The prefab's switch button moves the
 * camera to another ally. Its home button sends a leave-fight message, leaves voice chat and
 * switches to the Hall scene.
 */
using WelvoVo;
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using UnityEngine.Events;

public class GameViewManager : MonoSingleton<GameViewManager>
{
    public enum ViewModel
    { 
        WatchBattle,
    }

    public ViewModel currentMode { get; private set; }

    void Awake()
    {
        BroadCastIDEnum[] msgList = new BroadCastIDEnum[] { BroadCastIDEnum.GameView_WatchBattle };
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(msgList, new EventHandleCallBack(UpdateMiniMap));
    }

    /// <summary>
    /// Handles only the watch-battle event registered in Awake. args are passed to WatchBattle,
    /// which does not read them.
    /// </summary>
    void UpdateMiniMap(BroadCastIDEnum EventID, params object[] args)
    {
        if (EventID.Equals(BroadCastIDEnum.GameView_WatchBattle))
        {
            this.currentMode = ViewModel.WatchBattle;

            WatchBattle(args);
        }
    }

    void WatchBattle(params object[] args)
    { 
        List<string> visibleNodes = new List<string>();

        visibleNodes.Add("ControlCanvas");
        visibleNodes.Add("TopLeftBg/map");
        visibleNodes.Add("ToggleMic");
        visibleNodes.Add("ToggleSpkr");
        visibleNodes.Add("PropProgress");

        GameObject controlCanvas = GameObject.Find("ControlCanvas");
        var canvasChilds = controlCanvas.GetComponentsInChildren<Transform>();
        // Only objects whose parent is ControlCanvas are hidden. Deeper descendants keep their own
        // active flags but disappear with their hidden parent.
        for (int i = 0; i < canvasChilds.Length; i++)
        {
            if (canvasChilds[i].transform.parent != null && canvasChilds[i].transform.parent.name.Equals("ControlCanvas"))
                canvasChilds[i].gameObject.SetActive(false);
        }

        // Each path is enabled segment by segment, so "TopLeftBg/map" activates TopLeftBg and then
        // TopLeftBg/map. The "ControlCanvas" entry is skipped because the canvas itself is never
        // hidden.
        for (int i = 0; i < visibleNodes.Count; i++)
        {
            if (visibleNodes[i].Equals("ControlCanvas"))
                continue;
            string[] pathItems = visibleNodes[i].Split('/');
            string traceName = string.Empty;
            for (int j = 0; j < pathItems.Length; j++)
            {
                traceName += pathItems[j];
                // Transform.Find also returns inactive children, which is needed because the loop
                // above has just hidden them.
                controlCanvas.transform.Find(traceName).gameObject.SetActive(true);
                traceName += "/";
            }
        }
        
        // The prefab is created under this manager and then moved under ControlCanvas. Anchors
        // from (0,0) to (1,1) with zero offsets make it fill the canvas.
        GameObject watchBattleModel = ResourceManager.instance.CreateGameObject("Prefabs/Parts/WatchBattle", false, transform);
        watchBattleModel.name = "WatchBattleModel";
        watchBattleModel.transform.SetParent(controlCanvas.transform);
        watchBattleModel.transform.localScale = Vector3.one;
        watchBattleModel.transform.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
        watchBattleModel.GetComponent<RectTransform>().offsetMin = Vector2.zero;
        watchBattleModel.GetComponent<RectTransform>().offsetMax = Vector2.zero;
        watchBattleModel.GetComponent<RectTransform>().anchorMin = Vector2.zero;
        watchBattleModel.GetComponent<RectTransform>().anchorMax = Vector2.one;

        Button switchBtn = watchBattleModel.transform.Find("SwitchBtn").GetComponent<Button>();
        switchBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(() =>
            {
                HeroManager.instance.m_heroWC.m_cameraControl.ChangeTargetWithAlly(false);
            })
        );

        Button homeBtn = watchBattleModel.transform.Find("HomeBtn").GetComponent<Button>();
        homeBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(() =>
            {
                FIGHT_CS_LEAVE_FIGHT_PROTO param = new FIGHT_CS_LEAVE_FIGHT_PROTO();
                MonoSingleton<NetworkManager>.instance.SendMsg(15112, param);
                VoiceSDKMgr.instance.LeaveChannel();
                // SwitchScene is given a callback that adds HallUI to the object named Canvas.
                WindowManager.instance.SwitchScene(SceneType.Hall, new Action(delegate()
                {
                    GameObject.Find("Canvas").AddComponent<HallUI>();
                })
                );
            })
        );
    }
}
