/*
 * Shows a chanting progress bar driven by broadcasts. Awake stretches this object over its parent,
 * creates the bar 140 units below the centre, hides it, and registers for StartChanting and
 * StopChanting. On start, the bar resets to 0, appears, and tweens linearly to 1 over the number
 * of seconds parsed from args[0]; it hides when the tween completes. On stop, it resets and hides.
 */
using UnityEngine;
using DG.Tweening;

public class PropProgress : MonoBehaviour
{
    private UnityEngine.UI.Slider ChantingBar;

    void Awake()
    {
        gameObject.name = "PropProgress";

        transform.localEulerAngles = Vector3.zero;
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
        // Zero offsets with anchors 0 to 1 make the rect fill its parent exactly.
        RectTransform rt = gameObject.AddComponent<RectTransform>();
        rt.offsetMin = Vector2.zero;
        rt.offsetMax = Vector2.zero;
        rt.anchorMin = Vector2.zero;
        rt.anchorMax = Vector2.one;

        GameObject chantingbarObj = ResourceManager.instance.CreateGameObject("Prefabs/Parts/ChantingBar", false, transform);
        (chantingbarObj.transform as RectTransform).anchoredPosition3D = new Vector3(0, -140, 0);

        ChantingBar = chantingbarObj.GetComponent<UnityEngine.UI.Slider>();
        ChantingBar.gameObject.SetActive(false);
        ChantingBar.value = 0;

        BroadCastIDEnum[] ids =
      {
          BroadCastIDEnum.StartChanting,
          BroadCastIDEnum.StopChanting
      };
        BrodcastManager.instance.RegedistEventCallBack(ids, BroadCastEventCallBack);
    }

    public void BroadCastEventCallBack(BroadCastIDEnum eventID, params object[] args)
    {
        if (eventID == BroadCastIDEnum.StartChanting || eventID == BroadCastIDEnum.StopChanting)
        {
            ChantingBar.value = 0;
            ChantingBar.gameObject.SetActive(eventID == BroadCastIDEnum.StartChanting);
            if (eventID == BroadCastIDEnum.StartChanting)
            {
                ChantingBar.DORestart();
                // args[0] is read through ToString and float.Parse, so any value whose text parses
                // as a float works; for example 2.5 fills the bar in 2.5 s.
                ChantingBar.DOValue(1, float.Parse(args[0].ToString())).SetEase(Ease.Linear).OnComplete(() =>
                {
                    ChantingBar.gameObject.SetActive(false);
                });
            }
        }
    }
}
