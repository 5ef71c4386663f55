/*
 * Finds an image and a button under Canvas in Awake, builds a paused side-to-side tween of the
 * image in Start, and replays it on each click.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SevenSubTest : MonoBehaviour {
  private Transform tr;
  private Button btnTest;
  private Tweener tweener;

  private void Awake() {
    Debug.Log("Sub Awake");
    tr = GameObject.Find("Canvas/Image").transform;
    btnTest = GameObject.Find("Canvas/Button").GetComponent<Button>();
    btnTest.onClick.AddListener(() => tweener.Restart(true));
    Debug.Log(tr.GetComponent<Image>().overrideSprite.name);
  }

  private void Start() {
    Debug.Log("Sub Start");
    // Six yoyo loops move the image out to x 60 and back three times, 0.3 seconds per leg;
    // auto-kill is off so the click's Restart can reuse this tween, which the handler needs Start
    // to have assigned.
    tweener = tr.DOLocalMoveX(60, 0.3f).SetLoops(6, LoopType.Yoyo).SetAutoKill(false).Pause();
  }
}
