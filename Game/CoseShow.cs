/*
 * Shows incoming chat messages in a small, non-scrolling preview, and opens the full chat layer
 * when the preview is clicked. Awake finds the content transforms and makes sure a CoseInfoData
 * component exists. Start then configures that component and registers this instance on
 * CoseMessageData, so that UpdateCoseShow can be fed messages.
 */
using UnityEngine;
using UnityEngine.UI;


public class CoseShow : MonoBehaviour
{

    private Transform m_emojiText;
    private Transform m_CoseContent;
    private float m_ViewHight;
    private Vector2 m_CoseContentBaseSize;
    private CoseInfoData m_CoseInfoData;

    private  void Awake()
    {
        m_CoseContent = transform.Find("Scroll View/Viewport/Content");
        m_emojiText = transform.Find("Scroll View/Viewport/Content/InlineText");
        m_CoseContentBaseSize = new Vector2(340, 30);
        m_CoseInfoData = GetComponent<CoseInfoData>();
        // The component is added only when absent, so Awake works whether or not the prefab
        // already carries one.
        if(null == m_CoseInfoData)
        {
            m_CoseInfoData = gameObject.AddComponent<CoseInfoData>();
        }
    }
    private void Start()
    {
        transform.Find("Scroll View").GetComponent<ScrollRect>().vertical = false;
        m_ViewHight = 0;

        m_CoseInfoData.Init(m_CoseContent, m_emojiText, "Prefabs/UI/Cose/CoseContent1" ,5, 1);

        transform.GetComponent<Button>().onClick.AddListener(() =>
        {
            // The layer is looked up on every click, and if it is not found the click does
            // nothing.
            GameObject gameObject = GameObject.Find("Canvas/BackgroudLayer/CoseLayer");
            if (gameObject != null)
                gameObject.GetComponent<CoseLayer>().Open();
        });

        CoseMessageData.instance._coseShow = this;
    }

    private void DealWithLink(string s)
    {
        Debug.Log("点点点点点点点点点点点点点  1   " + s);
    }

    public void UpdateCoseShow(params object[] args)
    {
        if (args == null)
            return;
        if (args.Length == 0)
            return;
        // The first argument must be a StructCoseMessage, or this cast throws.
        StructCoseMessage messge = (StructCoseMessage)args[0];

        if (messge.chatType == 1)
            return;

        // The height is passed by reference, so ShowCose1 can carry the accumulated height over to
        // the next message.
        m_CoseInfoData.ShowCose1(ref m_ViewHight, messge, m_CoseContent, m_emojiText, m_CoseContentBaseSize);
    }

}
