/*
 * Shows a panel with a friend's hero model and plays one of three tweened effects on it, chosen by
 * a 1-based index. OnInitSkinDown reads its arguments from pageArgs in a fixed order: friend data,
 * effect index and a completion callback. The panel closes after four seconds. After a one-second
 * delay, a click on the model or the panel also closes it. CloseImmediate runs the callback at
 * most once.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;

public class DSSelect : PanelBase
{
    UnityEngine.UI.Text nameText;
    protected Transform roleNode;
    StructFriendItemData friendData;
    Action overCall;


    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/Panel/DSSelect");
        yield return base.OnInitSkin();
        _showStyle = PanelManager.PanelShowStyle.CentreScaleBigNomal;
        _type = PanelType.DSSelect;
        openDuration = 0.3f;
    }
    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        nameText = SkinTransform.Find("Seat/NameText").GetComponent<UnityEngine.UI.Text>();

        roleNode = SkinTransform.Find("RoleNode");
        // pageArgs needs at least three entries of exactly these types at 0, 1 and 2; any other
        // type makes a cast throw InvalidCastException.
        friendData = (StructFriendItemData)pageArgs[0];
        int index = (int)pageArgs[1];
        overCall = (Action)pageArgs[2];

        nameText.text = friendData.name;

        GameObject roleObj = EntityManager.Instance.CreateModel(EntityType.HERO, friendData.model_id);
        roleObj.transform.SetParent(roleNode);
        roleObj.transform.localPosition = Vector3.zero;
        roleObj.transform.localRotation = Quaternion.Euler(0, 180, 0);
        roleObj.transform.localScale = new Vector3(700, 700, 700);

        #region 特效
        string[] paths = new string[]
        {
            "Prefabs/Effect/Entity/DsFire",
            "Prefabs/Effect/Entity/DsStick",
            "Prefabs/Effect/Entity/DsShit"
        };
        // index must be 1, 2 or 3 because it maps to paths[index - 1]; any other value throws
        // IndexOutOfRangeException here.
        if (!String.IsNullOrEmpty(paths[index - 1]))
        {
            switch (index)
            {
                case 1:
                    GameObject[] effects = new GameObject[4];
                    // Spawns four copies. With loop 0..3 they start at x = -400, 0, 400, 800 and y
                    // = 800, then move in 0.3 s to x = -80, 0, 80, 160 at y 0 while scaling to 5
                    // over 0.5 s.
                    for (int loop = 0; loop < effects.Length; loop++)
                    {
                        effects[loop] = EffectManager.instance.PlayEffect(paths[index - 1], Vector3.zero);
                        // Sorting order 1 draws these renderers above order-0 renderers in the
                        // same sorting layer.
                        effects[loop].GetComponent<Renderer>().sortingOrder = 1;
                        effects[loop].transform.SetParent(roleNode);
                        effects[loop].transform.localPosition = new Vector3((loop - 1) * 400, 800, -130);
                        effects[loop].transform.localScale = Vector3.one;
                        effects[loop].transform.DOLocalMove(new Vector3((loop - 1) * 80, 0, -132), 0.3f).SetEase(Ease.InOutQuad);
                        effects[loop].transform.DOScale(5, 0.5f);
                    }
                    break;
                case 2:
                    GameObject eff = EffectManager.instance.PlayEffect(paths[index - 1], Vector3.zero);
                    // The effect stays hidden until the tween starts after its 0.5 s delay.
                    // OnStart then shows it and makes the model jump once, 1500 units high, back
                    // to its own origin over 2 s, while the effect's Z scale grows from 0.1 to 4
                    // in 0.2 s.
                    eff.SetActive(false);
                    eff.transform.SetParent(roleNode);
                    eff.transform.localPosition = new Vector3(0, 0, -130);
                    eff.transform.localScale = new Vector3(2, 1, 0.1f);
                    eff.transform.DOScaleZ(4, 0.2f).SetDelay(0.5f).OnStart(() =>
                    {
                        eff.SetActive(true);
                        roleObj.transform.DOLocalJump(Vector3.zero, 1500, 1, 2f);
                    }).SetEase(Ease.InOutQuad);
                    break;
                case 3:
                    eff = EffectManager.instance.PlayEffect(paths[index - 1], Vector3.zero);
                    eff.SetActive(false);
                    eff.transform.SetParent(roleNode);
                    eff.transform.localPosition = new Vector3(0, 500, -130);
                    eff.transform.localScale = Vector3.one;
                    ParticleSystem ps = eff.transform.Find("Dabian").GetComponent<ParticleSystem>();
                    // main is a module handle into the particle system, so setting startSize on it
                    // changes the live system. The original size is saved here and restored when
                    // the drop tween completes.
                    var main = ps.main;
                    var oldSize = main.startSize;
                    main.startSize = 8;

                    // After a 0.2 s delay the hidden effect is shown and falls from y 500 to 0 in
                    // 0.2 s at start size 8.
                    eff.transform.DOLocalMoveY(0, 0.2f).SetDelay(0.2f).OnStart(() =>
                    {
                        eff.SetActive(true);
                    }).OnComplete(() =>
                    {
                        main.startSize = oldSize;
                    }).SetEase(Ease.InOutQuad);
                    break;
            }
        }
        #endregion
        // Closes the panel four seconds after setup, whether or not the player clicked.
        TimeManager.instance.DeleyFun(() =>
        {
            CloseImmediate();
        }, 4f);

        //点击任意区域关闭
        TimeManager.Instance.DeleyFun(() =>
        {
            //创建角时禁用点击事件
            EventListener.Get(roleObj).onClick += delegate (GameObject go)
            {
                CloseImmediate();
            };
            // A click on the panel's own object also closes it; both click handlers are added only
            // once the one-second delay has passed.
            EventListener.Get(gameObject).onClick += delegate (GameObject obj)
            {
                CloseImmediate();
            };
        }, 1f);
    }

    protected override void CloseImmediate()
    {
        base.CloseImmediate();
        // The callback is cleared after it runs. A timed close that follows a click close, or the
        // reverse, therefore invokes it only once.
        if (overCall != null)
            overCall();
        overCall = null;
    }
}
