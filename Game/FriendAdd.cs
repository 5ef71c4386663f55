/*
 * Drives the add-friend page: two tab buttons switch between the nearby and game player lists, a
 * search field sends a friend request for the typed text, and a refresh button asks again for the
 * nearby list. Every child Button is routed to OnClick, which reads the number after the
 * underscore in the button's name to choose the action. currType remembers the selected tab so
 * that SetActive can highlight it again through CommonTools.SetGroupButton.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using System.Collections.Generic;

public class FriendAdd : MonoBehaviour
{
    private Dictionary<string, Button> topBtns;
    InputField findInput;
    Button findBtn;
    Button[] btns = new Button[3];
    Material grayMaterial;

    void Awake()
    {
        grayMaterial = new Material(Shader.Find("UI/Mask Gray"));
        // Buttons come back in hierarchy order, so index 2 below must be the search button. Each
        // button name must hold an integer after '_', or int.Parse in OnClick throws.
        btns = transform.GetComponentsInChildren<Button>();
        for (int i = 0; i < btns.Length; i++)
        {
            // A copy is taken on each pass so that each listener reports its own button rather
            // than the loop's last value.
            Button btnItem = btns[i];
            btns[i].onClick.AddListener(() =>
            {
                OnClick(btnItem.gameObject);
            });
        }
        findInput = transform.Find("InputField").GetComponent<InputField>();
        findBtn = btns[2];

        topBtns = new Dictionary<string, Button>();
        topBtns.Add("AddBtn_0", transform.Find("AddBtn_0").GetComponent<Button>());
        topBtns.Add("AddBtn_1", transform.Find("AddBtn_1").GetComponent<Button>());
        currType = (int)AddType.Nearby;
    }

    public void SetActive(bool _b)
    {
        this.gameObject.SetActive(_b);
        if (_b)
        {
            // Highlights the remembered tab again each time the page is shown, with TypeCall as
            // the styling callback.
            CommonTools.SetGroupButton(topBtns, "AddBtn_" + currType, TypeCall);
        }
    }

    void TypeCall(Transform _tf, bool _b)
    {
        // When _b is true, the tab's Image is hidden and its label turns dark blue; otherwise the
        // image shows and the label is white.
        _tf.Find("Image").gameObject.SetActive(!_b);
        _tf.Find("Text").GetComponent<Text>().color = _b ? new Color(0.141176474f, 0.243137255f, 0.4f) : new Color(1f, 1f, 1f, 1f);
    }

    private void OnClick(GameObject click)
    {
        // For example, "AddBtn_1" gives num 1, which is the Game tab.
        string[] strArr = click.name.Split('_');
        int num = int.Parse(strArr[1]);
        switch (num)
        {
            case (int)AddType.Nearby:
            case (int)AddType.Game:
                currType = (int)num;
                FriendData.instance.RequestData((int)currType);
                CommonTools.SetGroupButton(topBtns, "AddBtn_" + currType, null);
                btns[3].gameObject.SetActive(currType == 0);
                break;
            case (int)AddType.Find:
                FriendData.instance.Add_Friend(findInput.text);
                // Grays out and locks the search button, then restores the default material and
                // interactivity after 3 seconds; taps are ignored while it is locked.
                findBtn.GetComponent<Image>().material = grayMaterial;
                findBtn.interactable = false;
                MonoSingleton<TimeManager>.instance.DeleyFun(() =>
                {
                    findBtn.interactable = true;
                    findBtn.GetComponent<Image>().material = null;
                }, 3f);
                break;
            case 3://换一批
                // Refresh asks again for type 0, the nearby list, whichever tab is selected.
                FriendData.instance.RequestData(0);
                break;
        }
    }

    public int currType
    {
        get;
        set;
    }

    public enum AddType
    {
        Nearby = 0,
        Game,
        Find
    }
}
