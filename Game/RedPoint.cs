/*
 * Attaches a red-dot badge prefab to a transform and keeps its visibility and optional count in
 * step with RedManager. The condition is evaluated once when the badge is built, the count is
 * shown only when a key is given, and Show refreshes both on later changes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class RedPoint
{
    private Text numText;
    private Image img;
    public Transform parentNode;
    public Func<bool> conditonFun;

    private bool isShow;
    private string key;
    public RedPoint(Transform _tf,Func<bool> _conditionFun ,string _key)
    {
        key = _key;
        conditonFun = _conditionFun;
        isShow = conditonFun();
        parentNode = _tf;
        img = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/Parts/RedPoint", false, _tf).GetComponent<Image>();
        numText = img.transform.Find("Text").GetComponent<Text>();
        numText.gameObject.SetActive(!string.IsNullOrEmpty(key));
        
        if (!string.IsNullOrEmpty(key))
        {
            numText.text = string.Empty + MonoSingleton<RedManager>.instance.GetRedNum(key);
        }

        img.StartCoroutine(SetPos());
    }

    /// <summary>
    /// Waits one frame, then puts the badge near the parent's top-right corner using the parent's
    /// size and pivot: a size of 100 by 50 with pivot 0.5 gives local position (40, 13).
    /// </summary>
    IEnumerator SetPos()
    {
        yield return null;
        Vector2 size = ((RectTransform)parentNode).sizeDelta;
        Vector2 pivot = ((RectTransform)parentNode).pivot;
        img.transform.localPosition = new Vector3(size.x * (1 - pivot.x) - 10, size.y * (1 - pivot.y) - 12, 0);
        img.gameObject.SetActive(isShow);
    }

    public void Show(bool _b)
    {
        if (numText != null)
        {
            // The count text refreshes on every call, even when the visibility stays the same.
            numText.text = MonoSingleton<RedManager>.instance.GetRedNum(key);
        }

        if (isShow == _b)
        {
            return;
        }
        
        isShow = _b;

        if (img != null)
        {
            img.gameObject.SetActive(isShow);
        }
    }

}
