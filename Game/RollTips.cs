/*
 * Plays the scrolling banner for messages queued in Tips.instance.rollData, one at a time. Each
 * message slides left until it clears the background, then RunAction takes the next one. When the
 * queue is empty, the repeat stops and the object hides. isRun stops Show from starting a second
 * repeating UpdatePos while one is active.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// 滚动公告
/// </summary>
public class RollTips : MonoBehaviour
{
    Image bgImg;
    Text msgText;
    Text msgTextCopy;
    float bgWidth;

    Vector2 beginPos;

    bool isRun;

    float width;
    float tagX;
    float time;

    Vector3 tempPos;

    void Awake()
    {
        // Repeat interval in seconds for UpdatePos; each call moves the text 2 units left.
        time = 0.01f;
        isRun = false;

        bgImg = transform.Find("bgImage").GetComponent<Image>();

        bgWidth = bgImg.rectTransform.sizeDelta.x;

        msgText = transform.Find("bgImage/msgText").GetComponent<Text>();

        beginPos = msgText.transform.GetComponent<RectTransform>().anchoredPosition;

        gameObject.SetActive(false);

        // Runs right after hiding: if messages are already queued, RunAction shows the banner
        // again and starts scrolling.
        RunAction();
    }

    // 展示内容
    public void Show()
    {
        if (isRun == false)
        {
            RunAction();
        }
    }

    void RunAction()
    {
        isRun = true;
        // 如果有内容则继续
        if (Tips.instance.rollData.Count > 0)
        {
            gameObject.SetActive(true);
            msgText.text = Tips.instance.rollData.Dequeue();

            msgText.transform.localPosition = beginPos;

            width = msgText.preferredWidth;
            // Scrolling ends once x < -(text width + half the background). A 300-wide text on a
            // 600-wide background stops below -600.
            tagX = width + bgWidth / 2;

            InvokeRepeating("UpdatePos", 0, time);
        }
        else
        {
            //停止循环
            CancelInvoke("UpdatePos");
            isRun = false;
            gameObject.SetActive(false);
        }
    }

    void UpdatePos()
    {
        if (isRun)
        {
            tempPos = msgText.transform.localPosition;
            tempPos.x -= 2;

            msgText.transform.localPosition = tempPos;

            if (tempPos.x < -tagX)
            {
                // The current repeat is cancelled before RunAction, so only one UpdatePos schedule
                // runs at a time.
                CancelInvoke("UpdatePos");
                RunAction();
            }
        }
    }
}
