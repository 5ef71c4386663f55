/*
 * Spawns short-lived visual feedback for battle: floating numbers that follow an entity, prefab
 * effects at a world position, and full-screen overlays under the ControlCanvas object. Floating
 * numbers come from the object pool and are either played at once or queued per entity id in
 * m_flyTextList, where only the first queued number is started here. The white flash freezes the
 * current camera image into a texture and fades it out with DOTween. The close-eye and poison
 * overlays are plain instantiated prefabs, and the poison overlay is kept to one active instance
 * by looking it up by name.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;

public class EffectManager : MonoSingleton<EffectManager>
{
    //漂浮数字列表
    public Dictionary<uint, List<FlyText>> m_flyTextList = new Dictionary<uint, List<FlyText>>();
    //两组漂浮数字之间的间隔时间
    private float m_time = 0.1f;
    /// <summary>
    /// 添加浮动伤害数字
    /// </summary>
    /// <param name="entity">需要这个的实体</param>
    /// <param name="text">需要显示的值</param>
    /// <param name="showWay">显示的方式（默认瞬间显示 1，依次显示 2）</param>
    /// <param name="isNeedImage">文字是显示哪些类型字符（默认只显示数字，后面其他参数都是是下一个参数显示是否生效）</param>
    /// <param name="isAltas">是否需要使用多图集文字</param>
    /// <param name="imagePath">图文组合第一个图片路径</param>
    /// <param name="imagePath1">图文组合第二个图片路径</param>
    /// <param name="color">文字显示除了+-0 9以外的颜色</param>
    /// <param name="isCritical">是否需要用暴击表现动画</param>
    public void AddSkillEffectNum(Entity entity, Color color, string text, bool isCritical = false, int showWay = 1, bool isNeedImage = false, bool isAltas = false, string imagePath = "", string imagePath1 = "")
    {
        GameObject flyObj = null;
        string strpath = "Prefabs/UI/Entity/FlyText";
        // A pooled instance is reused when available, and only that branch sets the position and
        // activates it; a fresh instance is registered with the pool for later reuse.
        flyObj = ObjectPoolManager.instance.PoolGet(strpath) as GameObject;
        if (flyObj)
        {
            flyObj.transform.position = entity.m_middlePoint.position;
            flyObj.SetActive(true);
        }
        else
        {
            GameObject tmp = ResourceManager.instance.Load<GameObject>(strpath, true);
            flyObj = GameObject.Instantiate(tmp) as GameObject;
            ObjectPoolManager.instance.PoolAdd(strpath, flyObj, true);
        }
        FlyText flyText = flyObj.GetComponent<FlyText>();
        Follow fly = flyObj.GetComponent<Follow>();
        // Follow keeps the text tracking the entity's middle point after it spawns.
        fly.SetFollowObject(entity.m_middlePoint.gameObject);
        flyText.SetEffect(color, text, isCritical, showWay, isNeedImage, isAltas, imagePath, imagePath1);
        // Case 1 plays at once. Case 2 hides the text and queues it under the entity id, so
        // several numbers on one entity play one after another instead of together. Any other
        // value leaves the text set up but not played.
        switch (showWay)
        {
            case 1:
                flyText.DoPlay();
                break;
            case 2:
                flyText.gameObject.SetActive(false);
                uint rootId = entity.m_entityData.m_entityID;
                if (!m_flyTextList.ContainsKey(rootId))
                {
                    m_flyTextList.Add(rootId, new List<FlyText>());
                }
                m_flyTextList[rootId].Add(flyText);
                // Only a queue that was empty before this add starts playing here. Example: three
                // hits on entity 12 queue three texts; only the first is activated and played, and
                // the others stay inactive in the list.
                if (m_flyTextList[rootId].Count == 1)
                {
                    m_flyTextList[rootId][0].gameObject.SetActive(true);
                    m_flyTextList[rootId][0].SetCurEntityId(rootId);
                    m_flyTextList[rootId][0].DoPlay();
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 播放特效
    /// </summary>
    public GameObject PlayEffect(string path, Vector3 pos)
    {
        // Returns the new instance, which nothing here destroys; returns null with a logged error
        // when the prefab fails to load.
        GameObject go = ResourceManager.instance.Load<GameObject>(path);
        if (go)
        {
            GameObject obj = GameObject.Instantiate(go) as GameObject;
            obj.transform.position = pos;
            return obj;
        }
        else
        {
            Debuger.DLog("<color=red>load path " + path + " error!!!</color>");
        }
        return null;
    }

    public void PlayWhiteFlash(float delayTime = 2.0f, float durationTime = 3.0f)
    {
        Transform parant = GameObject.Find("ControlCanvas").transform;
        GameObject whiteFlashGo = GameObject.Instantiate(ResourceManager.instance.Load<GameObject>("Prefabs/Effect/2D/WhiteFlash")) as GameObject;
        RawImage whiteFlash = whiteFlashGo.GetComponent<RawImage>();
        // The main camera renders once into an off-screen target at the current screen resolution.
        // ReadPixels copies from RenderTexture.active, so rt must be made active before the read;
        // Apply uploads the copied pixels to the GPU.
        RenderTexture rt = new RenderTexture((int)MainManager.currentScreenResolution.x, (int)MainManager.currentScreenResolution.y, 3);
        Camera.main.targetTexture = rt;
        Camera.main.Render();
        RenderTexture.active = rt;
        Texture2D t = new Texture2D((int)MainManager.currentScreenResolution.x, (int)MainManager.currentScreenResolution.y, TextureFormat.RGB24, false);
        t.ReadPixels(new Rect(0, 0, MainManager.currentScreenResolution.x, MainManager.currentScreenResolution.y), 0, 0);
        t.Apply();

        whiteFlash.texture = t;
        whiteFlash.color = new Color(1f, 1f, 1f, 0.8f);
        // Clearing the camera target and the active render texture lets normal screen rendering
        // resume; rt can be destroyed because its pixels were already copied into t.
        Camera.main.targetTexture = null;
        RenderTexture.active = null;
        GameObject.Destroy(rt);

        Image shadow = whiteFlashGo.transform.Find("shadow").GetComponent<Image>();
        whiteFlashGo.transform.SetParent(parant);
        whiteFlash.transform.localPosition = Vector3.zero;
        // As first sibling the overlay is drawn before, and so beneath, the canvas's other
        // children; the zero offsets pin the rect edges to its anchors.
        whiteFlash.transform.SetAsFirstSibling();
        whiteFlashGo.transform.localScale = Vector3.one;
        RectTransform selfRect = whiteFlashGo.transform.GetComponent<RectTransform>();
        selfRect.offsetMin = Vector2.zero;
        selfRect.offsetMax = Vector2.zero;

        Sequence mySequence = DOTween.Sequence();
        // Join starts both fades together. The shadow waits delayTime and then fades for
        // durationTime, while the captured image fades over their sum. With the defaults 2 and 3,
        // both end at 5 seconds, and the callback then destroys the object and the texture t.
        mySequence.Append(shadow.DOFade(0f, durationTime).SetDelay(delayTime).SetEase(Ease.OutSine))
            .Join(whiteFlash.DOFade(0f, durationTime + delayTime).SetEase(Ease.OutSine)).AppendCallback(() =>
            {
                whiteFlash.gameObject.SetActive(false);
                GameObject.DestroyImmediate(whiteFlash.gameObject);
                GameObject.Destroy(t);
            });
    }

    /// <summary>
    /// 画面闭眼
    /// </summary>
    public void PlayBlackCLoseEye(float durationTime = 3.0f)
    {
        Transform parant = GameObject.Find("ControlCanvas").transform;
        GameObject CloseEyeGo = GameObject.Instantiate(ResourceManager.instance.Load<GameObject>("Prefabs/Effect/2D/BlackCloseEye")) as GameObject;
        CloseEyeGo.transform.SetParent(parant);
        CloseEyeGo.transform.localPosition = Vector3.zero;
        CloseEyeGo.transform.SetAsFirstSibling();
        CloseEyeGo.transform.localScale = new Vector3(28f, 28f, 28f);
        RectTransform selfRect = CloseEyeGo.transform.GetComponent<RectTransform>();
        selfRect.offsetMin = Vector2.zero;
        selfRect.offsetMax = Vector2.zero;
        selfRect.sizeDelta = new Vector2(128f, 128f);
        // Unity destroys the overlay durationTime seconds later; nothing here keeps a reference to
        // it.
        GameObject.Destroy(CloseEyeGo, durationTime);
    }

    public void PlayPoision()
    {
        // GameObject.Find only sees active objects by name, so the fixed name set below is what
        // stops a second overlay from being added while one is active.
        if(GameObject.Find("GreenPoision") == null)
        {
            Transform parant = GameObject.Find("ControlCanvas").transform;
            GameObject PoisionGo = GameObject.Instantiate(ResourceManager.instance.Load<GameObject>("Prefabs/Effect/2D/GreenPoision")) as GameObject;
            PoisionGo.name = "GreenPoision";
            PoisionGo.transform.SetParent(parant);
            PoisionGo.transform.localPosition = Vector3.zero;
            PoisionGo.transform.SetAsFirstSibling();
            PoisionGo.transform.localScale = new Vector3(775f, 775f, 775f);
        }
    }

    public void RemovePoision()
    {
        // Removes the overlay found by that same name; does nothing when none is active.
        GameObject poision = GameObject.Find("GreenPoision");
        if (poision != null)
        {
            GameObject.Destroy(poision);
        }
    }
}
