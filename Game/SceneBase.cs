/*
 * Base for full scenes: when titleName is set, OnInitSkin adds a shared SceneBase skin with the
 * title, a money node and one frame object per FrameType, and SetFrame then shows the chosen
 * frame. Once the skin is built, the scene moves to the normal layer and any click on it
 * broadcasts OutsideClick, which AwardDesc listens for to hide its tooltip.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class SceneBase : UIBase
{
    protected string titleName = string.Empty;
    protected bool isShowMoney = false;
    protected GameObject bgSkin;
    protected enum FrameType
    {
        Normal,
        LeftHalf
    }

    protected FrameType frameType;
    Transform bottleFlag;
    GameObject[] frameImg;
    MoneyNode moneyNode;

    protected override IEnumerator OnInitSkin()
    {
        if (!string.IsNullOrEmpty(titleName))
        {
            bgSkin = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/Parts/SceneBase", false, transform);
            bgSkin.name = "SceneBase";

            bgSkin.transform.Find("Bg/TitleFlag/Text").GetComponent<Text>().text = titleName;
            moneyNode = bgSkin.transform.Find("MoneyNode").gameObject.AddComponent<MoneyNode>();
            moneyNode.gameObject.SetActive(isShowMoney);

            // Frames are looked up by enum name, so each FrameType needs a matching Bg/Frame_
            // child, such as Bg/Frame_LeftHalf.
            frameImg = new GameObject[System.Enum.GetNames(typeof(FrameType)).Length];
            for (int i = 0; i < frameImg.Length; i++)
            {
                frameImg[i] = bgSkin.transform.Find("Bg/Frame_" + System.Enum.GetName(typeof(FrameType), i)).gameObject;
                frameImg[i].SetActive(false);
            }
            bottleFlag = bgSkin.transform.Find("Bg/BottleFlag");
            SetFrame(frameType, isShowMoney);
        }

        return base.OnInitSkin();
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();

        MonoSingleton<LayerManager>.instance.SetLayer(this.gameObject, LayerType.NormalLayer, false);
        
        EventListener.Get(gameObject).onClick +=
        (obj) =>
        {
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.OutsideClick);
        };
    }

    /// <summary>
    /// Needs the skin built by OnInitSkin, since moneyNode, frameImg and bottleFlag are set only
    /// there. The frame for the current frameType is hidden before the new one is shown.
    /// </summary>
    protected void SetFrame(FrameType _type, bool _isShowMoney = true)
    {
        isShowMoney = _isShowMoney;
        moneyNode.gameObject.SetActive(isShowMoney);
        frameImg[(int)frameType].SetActive(false);
        frameType = _type;
        frameImg[(int)frameType].SetActive(true);
        if (frameType == FrameType.Normal)
        {
            bottleFlag.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(51, 4, 0);
        }
        else if (frameType == FrameType.LeftHalf)
        {
            // Without the money node the left-half frame is 45 taller (713 against 668), and its
            // anchored position moves up 22.5 (29 against 6.5).
            if (isShowMoney)
            {
                frameImg[(int)frameType].transform.GetComponent<RectTransform>().sizeDelta = new Vector2(822, 668);
                frameImg[(int)frameType].transform.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(-185, 6.5f, 0);
            }
            else
            {
                frameImg[(int)frameType].transform.GetComponent<RectTransform>().sizeDelta = new Vector2(822, 713);
                frameImg[(int)frameType].transform.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(-185, 29, 0);

            }
            bottleFlag.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(-365, 4, 0);
        }
    }
}
