/*
 * A pop-up action menu shared by friend rows. SetData rebuilds its buttons for a tab, names each
 * one by action (shield, del, chat) and clones the More_1 template as needed. Show toggles the
 * menu, places it beside a given transform and wires every button to pass its GameObject to the
 * caller's callback, which switches on that name. SetData should run before Show so that names and
 * labels match the actions.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using System.Collections.Generic;
public class MoreBtn : MonoBehaviour
{
    public const string FriendShield = "shield";
    public const string FriendDel = "del";
    public const string FriendChat = "chat";

    private List<Button> btns;
    public bool isShow = false;

    void Awake()
    {
        btns = new List<Button>();
        btns.Add(transform.Find("More_1").GetComponent<Button>());
        // Starts hidden; isShow stays false until Show is called.
        gameObject.SetActive(false);
    }

    private string GetText(string _str)
    {
        string text = string.Empty;

        switch (_str)
        {
            case FriendDel:
                text = StringDefine.friendDel;
                break;
            case FriendChat:
                text = StringDefine.friendChat;
                break;
            case FriendShield:
                text = StringDefine.friendShield;
                break;
        }

        return text;
    }

    public void SetData(FriendType _type)
    {
        string[] strArr = null;

        // Only the Friend tab has actions; any other type leaves every button hidden.
        switch (_type)
        {
            case FriendType.Friend:
                strArr = new string[] { FriendShield, FriendDel, FriendChat };
                break;
            default:
                strArr = new string[] { };
                break;
        }

        // Everything is hidden first so that buttons left over from a longer earlier list don't
        // stay visible.
        for (int i = 0; i < btns.Count; i++)
        {
            btns[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < strArr.Length; i++)
        {
            // Clones go under the template's parent with zeroed position and unit scale.
            if (i >= btns.Count)
            {
                btns.Add(GameObject.Instantiate(btns[0].gameObject).GetComponent<Button>());
                btns[i].transform.SetParent(btns[i - 1].transform.parent);
                ( btns[i].transform as RectTransform).anchoredPosition3D = Vector3.zero;
                btns[i].transform.localScale = Vector3.one;
            }
            btns[i].gameObject.SetActive(true);
            btns[i].name = strArr[i];
            btns[i].transform.Find("Text").GetComponent<Text>().text = GetText(strArr[i]);
        }
    }

    public void Show(bool _b, Transform _tf = null, Action<GameObject> _clickFun = null)
    {
        isShow = _b;
        this.gameObject.SetActive(_b);
        if (!_b)
        {
            return;
        }
        if (_tf)
        {
            // Moves to the anchor's world position, then shifts 30 to the right and 13 down in
            // local units.
            transform.position = _tf.position;
            Vector3 pos = transform.localPosition;
            pos.x += 30f;
            pos.y -= 13f;
             transform.localPosition = pos; 
        }

        for (int i = 0; i < btns.Count; i++)
        {
            Button temp = btns[i];
            // Listeners are cleared first so each Show keeps only the latest callback; hidden
            // buttons are rewired too.
            temp.onClick.RemoveAllListeners();
            temp.onClick.AddListener(() =>
            {
                _clickFun(temp.gameObject);
            });
        }
    }
}
