// What the four scene files would hold: the root objects and scene components the code finds by name (Main, Loading, Hall, Game).
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
    public static class Scenes
    {
        public static void Register()
        {
            Engine.RegisterScene("Main", BuildMain);
            Engine.RegisterScene("Loading", BuildCommon);
            Engine.RegisterScene("Hall", BuildHall);
            Engine.RegisterScene("Game", BuildGame);
        }

        static void BuildMain()
        {
            BuildCommon();
            Root("Main", typeof(Main));
        }

        // Every scene: the main camera, the UI camera, the UI canvas and the event system.
        static void BuildCommon()
        {
            Root("Main Camera", typeof(Camera)).tag = "MainCamera";
            Camera uiCamera = Root("CanvasCamera", typeof(Camera)).GetComponent<Camera>();
            Canvas canvas = Root("Canvas", typeof(Canvas), typeof(CanvasScaler), typeof(GraphicRaycaster)).GetComponent<Canvas>();
            canvas.renderMode = RenderMode.ScreenSpaceCamera;
            canvas.worldCamera = uiCamera;
            Root("EventSystem", typeof(EventSystem));
        }

        // The 3D scenes: a following camera with its shadow plane, the ground, the HUD canvas and GameManager.
        static GameObject BuildWorld()
        {
            BuildCommon();
            GameObject camera = GameObject.Find("Main Camera");
            camera.AddComponent<CameraControl>();
            Node(camera, "ShadowPlane");
            Root("Plane");
            GameObject hud = Root("ControlCanvas", typeof(Canvas), typeof(GraphicRaycaster), typeof(TouchControl));
            Node(hud, "Joystick area");
            Node(hud, "TopLeftBg/PosText", typeof(Text));
            Node(hud, "TopLeftBg/PosText/PosTextEx", typeof(Text));
            Root("GameManager", typeof(GameManager));
            return hud;
        }

        static void BuildHall() => BuildWorld();

        static void BuildGame()
        {
            GameObject hud = BuildWorld();
            Root("Assistant");

            // MiniMap: its marker layers copy the head image, whose parent is the map image.
            Node(hud, "TopLeftBg/map", typeof(Image));
            MiniMap miniMap = hud.transform.Find("TopLeftBg").gameObject.AddComponent<MiniMap>();
            miniMap.m_headImg = Node(hud, "TopLeftBg/map/headImg", typeof(Image)).GetComponent<Image>();
            foreach (string button in new[] { "hideBtn", "setBtn", "heroInfo" })
                Node(hud, "TopLeftBg/" + button, typeof(Image), typeof(Button));

            // TouchControl: voice toggles, skill buttons (button i holds skill i, i+8 from the third on), cancel and pick-up.
            Node(hud, "ToggleMic", typeof(Toggle));
            Node(hud, "ToggleSpkr", typeof(Toggle));
            TouchControl touch = hud.GetComponent<TouchControl>();
            for (int i = 0; i < 6; i++)
            {
                ETCSkillJoystick stick = Node(hud, "ActiveSkillIcons/SkillButton" + i, typeof(Image), typeof(ETCSkillJoystick)).GetComponent<ETCSkillJoystick>();
                stick.SkillId = i < 2 ? i : i + 8;
                stick.onTouchStart = touch.OnSkillStickTouchDown;
                stick.onTouchUp = touch.OnSkillStickTouchUp;
            }
            Node(hud, "CancelSKillBtn", typeof(Image), typeof(Button));
            Node(hud, "PickUpBtn", typeof(Image), typeof(Button));
            Node(hud, "PassiveSkillBtns", typeof(PassiveSkillIcons));
            Node(hud, "ShowAttribute/AttributeFloor/TempText", typeof(Text));
            hud.transform.Find("ShowAttribute").gameObject.AddComponent<MyAttribute>();
            hud.transform.Find("ShowAttribute").gameObject.AddComponent<ShowMyAttribute>();

            // The last of TopRightBack, TimeLeftText and PanelScoreRank to register takes 15105 and 15106.
            Node(hud, "TopRight", typeof(TopRight));
            foreach (string text in new[] { "currentTime", "kilNumText1", "kilNumText2", "leftTime", "score" })
                Node(hud, "TopRightBack/" + text, typeof(Text));
            foreach (string image in new[] { "powerBar", "signalIcon" })
                Node(hud, "TopRightBack/" + image, typeof(Image));
            hud.transform.Find("TopRightBack").gameObject.AddComponent<TopRightBack>();

            // The last phase's label, hidden until TimeLeftText swaps it in for the points bar.
            GameObject lastPhase = Node(hud, "TimeLeftText/LiveBg/Text", typeof(Text));
            lastPhase.GetComponent<Text>().text = "猎杀模式";
            lastPhase.SetActive(false);
            foreach (string text in new[] { "Text", "Des" })
                Node(hud, "TimeLeftText/LiveBg/SliderBg/" + text, typeof(Text));
            Node(hud, "TimeLeftText/LiveBg/SliderBg/Slider", typeof(Image));
            Node(hud, "TimeLeftText/LiveBg/SliderBg/Button", typeof(Image), typeof(Button));
            hud.transform.Find("TimeLeftText").gameObject.AddComponent<Text>();
            hud.transform.Find("TimeLeftText").gameObject.AddComponent<TimeLeftText>();

            Node(hud, "PanelScoreRank/rank3/mytitle/myRank", typeof(Text));
            const string row = "PanelScoreRank/rank2/ScrollView/Viewport/Content/scoreGroup";
            Node(hud, row + "/name", typeof(Text));
            Node(hud, row + "/name/Icon", typeof(Image));
            Node(hud, row + "/regBg", typeof(Image));
            Node(hud, row + "/buleBg", typeof(Image));
            Node(hud, row + "/rankNum", typeof(Text));
            Node(hud, row + "/scoreNum", typeof(Text));
            hud.transform.Find("PanelScoreRank").gameObject.AddComponent<PanelScoreRank>();
        }

        static GameObject Root(string name, params Type[] components) => new GameObject(name, components);

        // The object at a path under parent, creating the missing parts; the components go on the last part.
        static GameObject Node(GameObject parent, string path, params Type[] components)
        {
            Transform t = parent.transform;
            foreach (string part in path.Split('/'))
            {
                Transform next = t.Find(part);
                if (next == null)
                {
                    next = new GameObject(part).transform;
                    next.SetParent(t);
                }
                t = next;
            }
            foreach (Type type in components)
                if (t.GetComponent(type) == null) t.gameObject.AddComponent(type);
            return t.gameObject;
        }
    }
}
