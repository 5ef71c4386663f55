/*
 * Builds the UI layer tree under the scene's Canvas: one stretched child per LayerType value, plus
 * a cloned overlay canvas whose matching children serve as span layers. SetLayer parents a window
 * into a layer, stretches it and records it by GameObject name, so CheckWindow and ClearWindown
 * can find or destroy it later. A transparent full-screen panel in the scene layer broadcasts
 * OutsideClick when pressed. Awake builds everything, and Reset rebuilds the layer and window
 * records while keeping the span canvas.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LayerManager : MonoSingleton<LayerManager>
{
    private Dictionary<LayerType, GameObject> mLayerDic;
    private Dictionary<LayerType, GameObject> mSpanDic;
    /// <summary>
    /// Keyed by GameObject name, so for two windows with the same name only the first is recorded.
    /// </summary>
    private Dictionary<string, GameObject> windowList;
    /// <summary>
    /// Static so that OutSideActive can reach it. Each InitLayer call that finds a Canvas replaces
    /// it with a new panel.
    /// </summary>
    private static GameObject outPanel;
    private Transform parentObj;
    private Camera UICamera;

    public static bool OutSideActive
    {
        get { return outPanel.activeSelf; }
        set { if (outPanel)outPanel.SetActive(value); }
    }

    private void OutSideTouchPanel()
    {
        outPanel = CreateOutSide();
        SetLayer(outPanel, LayerType.SceneLayer);
    }

    public GameObject CreateOutSide(Transform parentTf = null)
    {
        GameObject outSideObj = new GameObject("OutSideTouchPanel");
        if (parentTf != null)
        {
            outSideObj.transform.SetParent(parentTf);
            // As the first sibling it sits behind the parent's other children, so it receives
            // presses that land outside them.
            outSideObj.transform.SetAsFirstSibling();
            if (outSideObj.GetComponent<RectTransform>() == null)
            {
                outSideObj.AddComponent<RectTransform>();
            }
            outSideObj.GetComponent<RectTransform>().offsetMin = Vector2.zero;
            outSideObj.GetComponent<RectTransform>().offsetMax = Vector2.zero;
            outSideObj.GetComponent<RectTransform>().anchorMin = Vector2.zero;
            outSideObj.GetComponent<RectTransform>().anchorMax = Vector2.one;
            outSideObj.transform.localPosition = Vector3.zero;
            outSideObj.transform.localScale = Vector3.one;
        }
        Image image = outSideObj.AddComponent<Image>();
        image.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.width, Screen.height);
        // The Image is fully transparent but still acts as a raycast target, so a press anywhere
        // on it raises the broadcast.
        image.color = new Color(0, 0, 0, 0);
        EventListener.Get(outSideObj).onDown += delegate (GameObject o) {
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.OutsideClick);
        };
        return outSideObj;
    }

    private void Awake()
    {
        mLayerDic = new Dictionary<LayerType, GameObject>();
        mSpanDic = new Dictionary<LayerType, GameObject>();
        windowList = new Dictionary<string, GameObject>();
        InitLayer();
    }

    public void Reset()
    {
        // mSpanDic is left intact, so InitLayer does not build a second span canvas.
        mLayerDic.Clear();
        windowList.Clear();
        InitLayer();
    }

    void OnDestroy()
    {
        if (mLayerDic != null)
        {
            mLayerDic.Clear();
        }
        mLayerDic = null;
    }

    private void InitLayer()
    {
        GameObject uiRoot = GameObject.Find("Canvas");
        // Without a Canvas nothing is built, not even the outside panel, and later GetLayer or
        // SetLayer calls throw on the absent keys.
        if (uiRoot == null)
            return;
        parentObj = uiRoot.transform;
        parentObj.GetComponent<Canvas>().planeDistance = 10;
        // Layers are built only while there are fewer entries than LayerType names.
        if (mLayerDic.Count < Enum.GetNames(typeof(LayerType)).Length)
        {
            int n = Enum.GetNames(typeof(LayerType)).Length;
            for (int i = 0; i < n; i++)
            {
                object obj = Enum.GetValues(typeof(LayerType)).GetValue(i);
                mLayerDic.Add((LayerType)obj, CreateLayerGameObje(obj.ToString(), (LayerType)obj, parentObj));
            }

            if (mSpanDic.Count == 0)
            {
                // The clone is taken after the layers are added, so it already has children named
                // after each LayerType, and Find picks them up. The clone renders as an overlay
                // and survives scene loads.
                Canvas span = Instantiate(parentObj.gameObject).GetComponent<Canvas>();
                span.name = "SpanCanvas";
                span.renderMode = RenderMode.ScreenSpaceOverlay;
                DontDestroyOnLoad(span);
                for (int i = 0; i < n; i++)
                {
                    object obj = Enum.GetValues(typeof(LayerType)).GetValue(i);
                    mSpanDic.Add((LayerType)obj, span.transform.Find(obj.ToString()).gameObject);
                }
            }
        }

        OutSideTouchPanel();
    }

    public GameObject GetLayer(LayerType type, bool isSpan = false)
    {
        return isSpan ? mSpanDic[type] : mLayerDic[type];
    }

    public Camera GetCamera()
    {
        if (UICamera == null)
        {
            UICamera = GameObject.Find("CanvasCamera").GetComponent<Camera>();
        }
        return UICamera;
    }

    public GameObject CheckWindow(string name)
    {
        GameObject value;
        // Returns null when no window has that name.
        windowList.TryGetValue(name, out value);
        return value;
    }

    /// <summary>
    /// Given a name, destroys that window and removes its record. Given null, destroys every
    /// recorded window and clears the records.
    /// </summary>
    public void ClearWindown(string name = null)
    {
        if (name != null)
        {
            GameObject value;
            windowList.TryGetValue(name, out value);
            Destroy(value);

            if (windowList.ContainsKey(name))
            {
                windowList.Remove(name);
            }
        }
        else
        {
            foreach (var item in windowList)
            {
                Destroy(item.Value);
            }
            windowList.Clear();
        }
    }

    public void SetLayer(GameObject current, LayerType _type, bool isSpan = false)
    {
        // The indexer throws KeyNotFoundException for a type that is not in the chosen dictionary,
        // so the null check only catches a destroyed layer object.
        GameObject parentGO = isSpan ? mSpanDic[_type] : mLayerDic[_type];
        if (parentGO != null)
        {
            current.transform.SetParent(parentGO.transform);
            if (!windowList.ContainsKey(current.name))
            {
                windowList.Add(current.name, current);
            }
            if (current.GetComponent<RectTransform>() == null)
            {
                current.AddComponent<RectTransform>();
            }
            // Anchors from 0 to 1 with zero offsets make the window fill its layer exactly.
            current.GetComponent<RectTransform>().offsetMin = Vector2.zero;
            current.GetComponent<RectTransform>().offsetMax = Vector2.zero;
            current.GetComponent<RectTransform>().anchorMin = Vector2.zero;
            current.GetComponent<RectTransform>().anchorMax = Vector2.one;
            current.transform.localPosition = Vector3.zero;
            current.transform.localScale = Vector3.one;
        }
    }

    private GameObject CreateLayerGameObje(string name, LayerType _type, Transform parentObj)
    {
        GameObject _obj = new GameObject(name);
        _obj.transform.SetParent(parentObj);
        _obj.AddComponent<RectTransform>();
        _obj.GetComponent<RectTransform>().offsetMin = Vector2.zero;
        _obj.GetComponent<RectTransform>().offsetMax = Vector2.zero;
        _obj.GetComponent<RectTransform>().anchorMin = Vector2.zero;
        _obj.GetComponent<RectTransform>().anchorMax = Vector2.one;
        _obj.transform.localEulerAngles = Vector3.zero;
        _obj.transform.localScale = Vector3.one;
        // Depth comes from the enum value: a value of 0 sits at z 1000 and a value of 3 at z 997,
        // so later values get smaller z.
        _obj.transform.localPosition = new Vector3(0, 0, (1000 - (int)_type));
        return _obj;
    }
}
