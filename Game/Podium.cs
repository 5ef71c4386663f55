/*
 * Shows a reward popup on the tip layer, built once on first access to instance and then hidden.
 * Callers pass rewards as protocol entries or as a string for AwardGroup, along with a confirm
 * callback and a style: bule shows Style1 with close and confirm buttons, and the other style
 * shows Style2 with only a confirm button. Confirming runs the callback. Both closing and
 * confirming broadcast OutsideClick, so an open AwardDesc tooltip hides, and then they hide the
 * popup.
 */
using System;
using System.Collections.Generic;
using WelvoVo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class Podium
{
    private static Podium _instance;
    private GameObject podiumObj;

    private Action confirmCall;
    private AwardGroup rewardList;

    public enum Style
    {
        bule, yellow
    }

    public Podium()
    {
        Transform root = MonoSingleton<LayerManager>.instance.GetLayer(LayerType.TipLayer, true).transform;

        podiumObj = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/Parts/Podium", false, root);
        //背景
        var bg = new GameObject("Podium");
        // A transparent image behind the popup content catches clicks that hit no other control
        // and turns them into an OutsideClick broadcast.
        var bgImg = bg.AddComponent<Image>();
        bgImg.color = new Color(0, 0, 0, 0);
        MonoSingleton<LayerManager>.Instance.SetLayer(bg, LayerType.TipLayer, true);
        bg.transform.SetParent(podiumObj.transform);
        bg.transform.SetAsFirstSibling();
        EventListener.Get(bg).onClick += (GameObject go) =>
        {
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.OutsideClick);
        };
        // Any press on the popup hides the reward tooltip on press rather than on click.
        EventListener.Get(podiumObj.gameObject).onDown += (GameObject go) =>
        {
            AwardDesc.instance.gameObject.SetActive(false);
        };

        // AwardGroup is added at run time to the prefab's AwardGroup child, and both Show
        // overloads pass the reward data to it.
        rewardList = podiumObj.transform.Find("AwardGroup").gameObject.AddComponent<AwardGroup>();
        Style1();
        Style2();
        podiumObj.gameObject.SetActive(false);
    }

    public static Podium instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new Podium();
            }
            return _instance;
        }
    }

    public GameObject gameObject
    {
        get { return podiumObj.gameObject; }
    }

    private GameObject style1;
    private GameObject style2;

    private void Style2()
    {
        style2 = podiumObj.transform.Find("Style2").gameObject;

        Button confirmBtn = style2.transform.Find("Bg/ConfirmBtn").gameObject.GetComponent<Button>();
        confirmBtn.onClick.AddListener(() =>
        {
            ConfirmFun();
        });
        style2.SetActive(false);
    }

    private void Style1()
    {
        style1 = podiumObj.transform.Find("Style1").gameObject;
        style1.SetActive(false);
        Button closeBtn = style1.transform.Find("CloseBtn").gameObject.GetComponent<Button>();
        closeBtn.onClick.AddListener(() =>
        {
            CloseFun();
        });

        Button confirmBtn = style1.transform.Find("ConfirmBtn").gameObject.GetComponent<Button>();
        confirmBtn.onClick.AddListener(() =>
        {
            ConfirmFun();
        });
    }

    private void CloseFun()
    {
        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.OutsideClick);
        podiumObj.gameObject.SetActive(false);
    }

    private void ConfirmFun()
    {
        // The callback runs before the popup hides; a null callback is skipped.
        if (confirmCall != null)
        {
            confirmCall();
        }
        MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.OutsideClick);
        podiumObj.gameObject.SetActive(false);
    }

    /// <summary>
    /// The bule style makes the AwardGroup background opaque white, and the other style makes it
    /// fully transparent. confirmCall is replaced on every call, so a Show without an action clears
    /// an earlier callback.
    /// </summary>
    private void ShowReady(Action action = null, Style _style = Style.bule)
    {
        podiumObj.gameObject.SetActive(true);
        podiumObj.transform.SetAsLastSibling();
        if (_style == Style.bule)
        {
            rewardList.GetComponent<Image>().color = new Color(1, 1, 1, 1);
            style1.SetActive(true);
            style2.SetActive(false);
        }
        else
        {
            rewardList.GetComponent<Image>().color = new Color(0, 0, 0, 0);
            style1.SetActive(false);
            style2.SetActive(true);
        }
        this.confirmCall = action;
    }

    public void Show(List<REWARD_INFO_PROTO> idList, Action action = null, Style _style = Style.bule,bool _isShowName = false)
    {
        ShowReady(action, _style);
        List<AwardData> idList1 = new List<AwardData>();
        for (int i = 0; i < idList.Count ; i++)
        {
            // Each entry's id selects a row of the RewardItem table, whose desc, iconID and name
            // fill a new AwardData. The count comes from the entry itself, and the numeric iconID
            // is turned into a string for the icon field. An empty list shows the popup with no
            // rewards.
            CSVLine line = MonoSingleton<CSVHelper>.instance.Get_ID_Data("RewardItem", idList[i].id);
            idList1.Add(new AwardData());
            idList1[i].desc = (string)line["desc"];
            idList1[i].num = idList[i].num;
            idList1[i].icon =  (int)line["iconID"]+string.Empty;
            idList1[i].name = (string)line["name"];
        }
        rewardList.SetData(idList1, _isShowName);
    }

    public void Show(string ids, Action action = null, Style _style = Style.bule,bool _isShowName = false)
    {
        ShowReady(action, _style);
        rewardList.SetData(ids, _isShowName);
    }
}
