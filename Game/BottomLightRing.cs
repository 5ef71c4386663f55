using UnityEngine;
public class BottomLightRing : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// 队友＝1；敌人＝2；
    /// </summary>
    /// <param name="lightRing"></param>
    public void SetBottomLight(int lightRing)
    {
        // Any value above 1 selects the enemy ring. 1, 0 and negatives select the team ring.
        string sprPath = lightRing > 1 ? "Image/MainUi/enemyLightRing" : "Image/MainUi/TeamLightRing";
        transform.GetComponent<UnityEngine.UI.Image>().overrideSprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>(sprPath);
    }
    public void isThisShow(bool _isShow)
    {
        gameObject.SetActive(_isShow);
    }
}
