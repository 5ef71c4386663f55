/*
 * Animates one pooled floating-text object with an optional icon. Awake caches the Text, the Image
 * and the text's starting position and scale. SetEffect restores those and stores the colour, text
 * and play mode. DoPlay then runs a DOTween sequence that ends by deactivating the object and
 * returning it to the pool. In mode 2 the end callback also advances a per-entity queue in
 * EffectManager, so texts for the same entity play one after another.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening.Core;
using DG.Tweening.Core.Easing;
using DG.Tweening.Plugins.Options;

public class FlyText : MonoBehaviour
{
    private Text m_text;
    private Image m_image;

    private Transform m_root;
    private Vector3 m_originalPos;
    private Vector3 m_originalScale;
    /// <summary>
    /// Entity whose queue this text advances in mode 2; 0 means none.
    /// </summary>
    private uint m_curEntityId;
    private int m_showWay;
    private bool m_isCritical;
    private float nomalScaleRate = 1.5f;
    private float criticalScaleRate = 5f;
    private float randX = 0.1f;

    private void Awake()
    {
        m_image = gameObject.transform.Find("Text/Image").GetComponent<Image>();
        m_text = gameObject.transform.Find("Text").GetComponent<Text>();

        m_root = m_text.transform;
        m_curEntityId = 0;
        m_originalPos = m_text.rectTransform.localPosition;
        m_originalScale = m_text.transform.localScale;
    }

    public void ResetPos()
    {
        // Pooled objects keep the offset and scale left by their last tween, and mode 1 sets scale
        // 1.3, so this restores the values saved in Awake.
        m_root.localPosition = m_originalPos;
        m_root.localScale = m_originalScale;
    }

    public void SetEffect(Color color, string text, bool isCritical, int showWay = 1, params object[] args)
    {
        ResetPos();

        // Setting the color also replaces the alpha that the previous fade left at 0.
        m_text.color = color;
        m_text.text = text;

        // args[0] is always read, so args needs at least one bool; when it is true, args[1]
        // chooses an atlas sprite named by args[2] and args[3] or a sprite loaded from path
        // args[2].
        m_image.gameObject.SetActive((bool)args[0]);
        if ((bool) args[0])
        {
            if ((bool)args[1])
            {
                m_image.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite((string)args[2],(string)args[3]);
            }
            else
            {
                m_image.overrideSprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>((string)args[2]);
            }
            
            m_image.SetNativeSize();                                    
        }

        m_showWay = showWay;
        m_isCritical = isCritical;
    }

    public void SetCurEntityId(uint entityId)
    {
        m_curEntityId = entityId;
    }

    public void DoPlay()
    {
        float oriScale = m_root.localScale.x;
        float curScale = nomalScaleRate;
        if (m_isCritical)
        {
            curScale = criticalScaleRate;
        }

        Sequence seq = DOTween.Sequence();

        switch (m_showWay)
        {
            case 1://基础攻击
                // Basic mode: scale 1.3, rise 110 units linearly over 0.6 s, fade over 0.4 s, then
                // return to the pool, 1 s in all.
                m_root.localScale = new Vector3(1.3f, 1.3f, 1.3f) ;
                seq.Append(m_root.DOLocalMoveY(m_root.localPosition.y + 110.0f, 0.6f).SetEase(Ease.Linear));
                seq.Append(m_text.DOFade(0.0f, 0.4f));
                seq.AppendCallback(new TweenCallback(DestroySelf));
                break;
            case 2://技能攻击
                // Skill mode: rise 30 units with an elastic ease over 0.6 s, hold 0.4 s, fade over
                // 0.2 s, then hand over to the next queued text.
                seq.Append(m_root.DOLocalMoveY(m_root.localPosition.y + 30f, 0.6f).SetEase(Ease.OutElastic))
                   .AppendInterval(0.4f)
                   .Append(m_text.DOFade(0.0f, 0.2f));
                seq.AppendCallback(new TweenCallback(DestroySelfEx));
                break;
        }
    }

    private void DestroySelf()
    {
        gameObject.SetActive(false);
        MonoSingleton<ObjectPoolManager>.instance.PoolFree("Prefabs/UI/Entity/FlyText", gameObject);
    }

    private void DestroySelfEx()
    {
        gameObject.SetActive(false);
        MonoSingleton<ObjectPoolManager>.instance.PoolFree("Prefabs/UI/Entity/FlyText", gameObject);
        var dict = MonoSingleton<EffectManager>.instance.m_flyTextList;
        // The entity's list works as a queue whose head is the text now finishing; removing it and
        // playing the new head chains the texts one at a time.
        if (m_curEntityId != 0
            && dict.ContainsKey(m_curEntityId))
        {
            dict[m_curEntityId].RemoveAt(0);
            if (dict[m_curEntityId].Count > 0
                && dict[m_curEntityId][0] != null)
            {
                dict[m_curEntityId][0].gameObject.SetActive(true);
                // Passes the id on, so that text can in turn advance the same queue when it ends.
                dict[m_curEntityId][0].SetCurEntityId(m_curEntityId);
                dict[m_curEntityId][0].DoPlay();
            }
        }
    }
}
