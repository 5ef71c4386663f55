/*
 * Lazily created singleton that routes each TipsInfo by style. Roll messages go into rollData,
 * which the RollTips banner drains. Normal and bloom tips create a prefab on the tip layer,
 * animate it with a DOTween sequence and destroy it when the sequence ends.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;

public class Tips
{
    /// <summary>
    /// Shared queue of scrolling messages that RollTips dequeues from.
    /// </summary>
    public Queue<string> rollData = new Queue<string>();
    RollTips rollTips;

    public Tips() { }
    static Tips _instance;
    public static Tips instance
    {
        get
        {
            // _instance is assigned before CreateRoll, so RollTips.Awake, which reads
            // Tips.instance during AddComponent, gets this same object.
            if (_instance == null)
            {
                _instance = new Tips();
                _instance.CreateRoll();
            }
            return _instance;
        }
    }

    /// <summary>
    /// 创建滚动提示
    /// </summary>
    public void CreateRoll()
    {
        // The banner is built only when the tip layer has no child named "RollTips"; otherwise
        // rollTips keeps the reference it already had.
        if (MonoSingleton<LayerManager>.instance.GetLayer(LayerType.TipLayer).transform.Find("RollTips") == null)
        {
            GameObject rollObj = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/UI/TIPS/TIPS_Roll");
            rollObj.name = "RollTips";
            MonoSingleton<LayerManager>.instance.SetLayer(rollObj.gameObject, LayerType.TipLayer, false);
            rollTips = rollObj.AddComponent<RollTips>();
        }
    }

    /// <summary>
    /// 提示信息
    /// </summary>
    /// <param name="info">提示信息</param>
    public void Show(TipsInfo _tipsInfo)
    {
        if (_tipsInfo.style == TipsType.roll)
        {
            // The message is queued. If a scroll is already running, it plays after the messages
            // ahead of it. Each scene has its own tip layer, so the banner of this one is found or built.
            rollData.Enqueue(_tipsInfo.msg);
            CreateRoll();
            rollTips.Show();
        }
        else
        {
            Sequence sequence = DOTween.Sequence();

            GameObject tipsObj = MonoSingleton<ResourceManager>.instance.CreateGameObject(_tipsInfo.GetSkinPath());
            MonoSingleton<LayerManager>.instance.SetLayer(tipsObj.gameObject, LayerType.TipLayer, false);

            UnityEngine.UI.Text text = tipsObj.transform.Find("msgText").GetComponent<UnityEngine.UI.Text>();
            text.text = _tipsInfo.msg;

            Image bgObj = tipsObj.transform.Find("bgImage").GetComponent<Image>();
            Vector2 size = bgObj.rectTransform.sizeDelta;

            // Widens the background to the text width plus 20 only when it is too narrow; it never
            // shrinks.
            if (size.x < text.preferredWidth)
            {
                bgObj.rectTransform.sizeDelta = new Vector2(text.preferredWidth + 20, size.y);
            }

            switch (_tipsInfo.style)
            {
                case TipsType.normal:
                    tipsObj.transform.localScale = Vector3.one;
                    // Normal: slides to local y 180 over 1.3 s, waits 0.5 s, then is destroyed,
                    // about 1.8 s in all.
                    sequence.Append(tipsObj.transform.DOLocalMoveY(180, 1.3f)).SetEase(Ease.Linear).AppendInterval(0.5f).AppendCallback(() =>
                    {
                        this.DestoryTipObject(tipsObj);
                    });
                    break;

                case TipsType.bloom:
                    // Bloom: placed at (0, 200), grows from 0.1 to full scale in 0.3 s, holds for
                    // 4 s, then is destroyed.
                    tipsObj.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 200);
                    tipsObj.transform.localScale = new Vector3(0.1f, 0.1f);
                    sequence.Append(tipsObj.transform.DOScale(1, 0.3f)).SetEase(Ease.Linear).AppendInterval(4f).AppendCallback(() =>
                    {
                        this.DestoryTipObject(tipsObj);
                    });
                    break;

                // Roll tips are handled in the branch above and never reach here.
                case TipsType.roll:
                    break;
                default:
                    break;
            }
        }
    }

    void checkTipsList(bool isFromTipsList)
    {
    }

    void DestoryTipObject(GameObject obj)
    {
        GameObject.Destroy(obj);
    }
}
