/*
 * On wake, creates a child holding a Canvas and an Image showing an atlas sprite, centred on this
 * object.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class EffectHandler : MonoBehaviour {
    private Image img;

    void Awake() {
        GameObject go = new GameObject("EffectImage");
        img = go.AddComponent<Image>();
        go.AddComponent<Canvas>();
        go.transform.parent = transform;
        img.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Textures/Home", "direction02-1");
        img.SetNativeSize();
        img.transform.localPosition = new Vector3(0,0,0);
        // Shrinks the native-size sprite to a tenth, then the X tilt lays it flat.
        img.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
        go.transform.localEulerAngles = new Vector3(90,0,0);
    }
}
