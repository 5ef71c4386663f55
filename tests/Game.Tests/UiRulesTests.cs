using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The window and panel rules the screens rest on: WindowManager (SwitchUI, ShowWindow,
/// CloseCurrent), PanelManager, and UIBase passing pageArgs and routing button clicks to OnClick.
/// CreateRole and SettleAccountLayer serve as windows (neither touches the network on opening),
/// PanelTip as the panel.
/// </summary>
[Collection("Engine")]
public class UiRulesTests : System.IDisposable
{
    readonly List<string> exceptions = new List<string>();

    public UiRulesTests()
    {
        Application.logMessageReceived += OnLog;
        // Should anything here start the network, the game's server list points at this machine.
        PlayerPrefs.SetString("CUSTOM_NET_IP", "127.0.0.1:1#");
        // The layers live under "Canvas"; a scene load elsewhere may have destroyed an earlier one.
        if (GameObject.Find("Canvas") == null)
        {
            bool hadLayers = GameObject.Find(typeof(LayerManager).FullName) != null;
            new GameObject("Canvas").AddComponent<Canvas>();
            if (hadLayers) MonoSingleton<LayerManager>.instance.Reset();
        }
        MonoSingleton<LayerManager>.instance.GetLayer(LayerType.NormalLayer);
    }

    public void Dispose()
    {
        MonoSingleton<WindowManager>.instance.Reset();
        foreach (PanelType type in new List<PanelType>(MonoSingleton<PanelManager>.instance.panels.Keys))
            MonoSingleton<PanelManager>.instance.DestroyPanel(type);
        Frames(2);
        Application.logMessageReceived -= OnLog;
    }

    void OnLog(string condition, string stackTrace, LogType type)
    {
        if (type == LogType.Exception) exceptions.Add(condition + "\n" + stackTrace);
    }

    static void Frames(int n)
    {
        for (int i = 0; i < n; i++) Engine.Tick();
    }

    static GameObject Current => MonoSingleton<WindowManager>.instance.GetCurrentScene();

    static Transform FindDeep(Transform root, string name)
    {
        foreach (Transform t in root.GetComponentsInChildren<Transform>(true))
            if (t.name == name) return t;
        return null;
    }

    [Fact]
    public void SwitchUI_replaces_the_current_window()
    {
        MonoSingleton<WindowManager>.instance.SwitchUI(WindowType.CreateRole);
        Frames(3);
        GameObject first = Current;
        Assert.Equal("CreateRole", first.name);
        // OnInitSkinDown put the window on the normal layer, with its skin under it.
        Assert.Equal("NormalLayer", first.transform.parent.name);
        Assert.NotNull(FindDeep(first.transform, "InputField"));

        MonoSingleton<WindowManager>.instance.SwitchUI(WindowType.SettleAccountLayer);
        Frames(2);
        Assert.Equal("SettleAccountLayer", Current.name);
        Assert.True(first == null);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void ShowWindow_stacks_and_CloseCurrent_brings_back_the_one_below()
    {
        MonoSingleton<WindowManager>.instance.SwitchUI(WindowType.CreateRole);
        Frames(3);
        GameObject below = Current;

        MonoSingleton<WindowManager>.instance.ShowWindow(WindowType.SettleAccountLayer);
        Frames(2);
        GameObject top = Current;
        Assert.Equal("SettleAccountLayer", top.name);
        Assert.False(below == null);
        Assert.False(below.activeSelf);

        MonoSingleton<WindowManager>.instance.CloseCurrent();
        Frames(2);
        Assert.True(top == null);
        Assert.Same(below, Current);
        Assert.True(below.activeSelf);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void PageArgs_reach_the_window_and_the_panel()
    {
        MonoSingleton<WindowManager>.instance.SwitchUI(WindowType.CreateRole, 7, "seven");
        Frames(3);
        FieldInfo pageArgs = typeof(UIBase).GetField("pageArgs", BindingFlags.Instance | BindingFlags.NonPublic);
        Assert.Equal(new object[] { 7, "seven" }, (object[])pageArgs.GetValue(Current.GetComponent<CreateRole>()));

        // PanelTip shows pageArgs[0] and hides Cancel when pageArgs[1] is true.
        MonoSingleton<PanelManager>.instance.ShowPanel(PanelType.PanelTip, "hello", true);
        Frames(3);
        PanelBase panel = MonoSingleton<PanelManager>.instance.GetCurrent();
        Assert.Equal("PanelTip", panel.name);
        Assert.Equal("InfoLayer", panel.transform.parent.name);
        Assert.Equal("hello", FindDeep(panel.transform, "Text").GetComponent<Text>().text);
        Assert.False(FindDeep(panel.transform, "Cancel").gameObject.activeSelf);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void A_panel_shown_twice_is_one_panel_and_its_buttons_reach_OnClick()
    {
        int sure = 0;
        MonoSingleton<PanelManager>.instance.ShowPanel(PanelType.PanelTip, "first", false, new BackFunc(o => sure++));
        Frames(3);
        PanelBase panel = MonoSingleton<PanelManager>.instance.GetCurrent();

        MonoSingleton<PanelManager>.instance.ShowPanel(PanelType.PanelTip, "second", false);
        Frames(3);
        Assert.Same(panel, MonoSingleton<PanelManager>.instance.GetCurrent());
        Assert.Single(MonoSingleton<PanelManager>.instance.panels);
        // The open panel keeps its data; the second args are not applied.
        Assert.Equal("first", FindDeep(panel.transform, "Text").GetComponent<Text>().text);

        // Sure is routed by UIBase to PanelTip.OnClick, which destroys the panel and calls back.
        FindDeep(panel.transform, "Sure").GetComponent<Button>().onClick.Invoke();
        Frames(2);
        Assert.Equal(1, sure);
        Assert.True(panel == null);
        Assert.Null(MonoSingleton<PanelManager>.instance.GetCurrent());
        Assert.Empty(MonoSingleton<PanelManager>.instance.panels);
        Assert.Empty(exceptions);
    }
}
