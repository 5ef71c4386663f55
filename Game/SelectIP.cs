/*
 * Lets the user pick or type a server address and connect to it. The address list is saved in
 * PlayerPrefs under CUSTOM_NET_IP as one '#'-joined string, and the last address used is moved to
 * the front of it. Awake wires three buttons: connect, list toggle and reset. ClickDownBtn toggles
 * the dropdown and rebuilds one button per entry returned by NetworkManager.GetIPs each time it
 * opens. Choosing an entry puts it into the placeholder, which connect uses when the input field
 * is empty.
 */
using System;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 通过选择IP登入服务器
/// </summary>
public class SelectIP : MonoBehaviour
{
    private Text ipAddress = null;
    private Text inputIPText = null;
    private Button showBtn = null;
    private Text showText = null;
    private bool iShow = false;
    private Transform listPanel = null;
    private Transform itemNode = null;
    private Scrollbar scrollbar = null;
    private Button resetBtn = null;

    private void Awake()
    {
        ipAddress = transform.Find("InputIP/Placeholder").GetComponent<Text>();
        inputIPText = transform.Find("InputIP/Text").GetComponent<Text>();

        string[] IPS = MonoSingleton<NetworkManager>.instance.GetIPs();

        // The placeholder starts as the first address, and it is the fallback when nothing is
        // typed.
        ipAddress.text = IPS[0];

        showBtn = transform.Find("ShowListBtn").GetComponent<Button>();
        showText = showBtn.transform.Find("Text").GetComponent<Text>();
        iShow = false;

        showBtn.onClick.AddListener(ClickDownBtn);

        listPanel = transform.Find("ListPanel");
        listPanel.gameObject.SetActive(iShow);

        itemNode = listPanel.Find("ListContent/ItemScrollRect").transform;

        scrollbar = listPanel.Find("ListContent/Scrollbar").GetComponent<Scrollbar>();

        Button connectBtn = transform.Find("ConnectNet").GetComponent<Button>();
        connectBtn.onClick.AddListener(() =>
        {
            string inputStr = inputIPText.text;

            // Typed text is added to the saved list if new and used as is. Otherwise the
            // placeholder is used, trimmed.
            if(!inputStr.Equals(string.Empty))
            {
                CheckIP(inputStr);
            }
            else
            {
                inputStr = ipAddress.text.Trim();
            }

            string[] arr = inputStr.Split(' ');

            MonoSingleton<NetworkManager>.instance.ConnectNet(arr[0]); //显示的都是 IP + 端口形式，需要将前半部分链接

            if (iShow)
            {
                ClickDownBtn();
            }

            // SortIP calls CheckIP again. For typed text that was new, the first CheckIP has
            // already saved it, so the second finds it and the entry is moved to the front.
            SortIP(inputStr);
        });

        // The default list is seeded only once, when the version marker key is still empty; the
        // marker is then set so later starts keep the saved list.
        if (PlayerPrefs.GetString("IP_Version_0.1").Equals(string.Empty))
        {
            PlayerPrefs.SetString("IP_Version_0.1", "ok");
            PlayerPrefs.SetString("CUSTOM_NET_IP", string.Join("#", IP_Config.IPS));
        }

        resetBtn = transform.Find("ListPanel/ResetBtn").GetComponent<Button>();
        // Reset restores the defaults and clears the input. The button sits inside ListPanel, so
        // the list is open when it is clicked, and ClickDownBtn closes it.
        resetBtn.onClick.AddListener(() =>
        {
            PlayerPrefs.SetString("CUSTOM_NET_IP", string.Join("#", IP_Config.IPS));

            ipAddress.text = IP_Config.IPS[0];
            inputIPText.text = string.Empty;
            ClickDownBtn();
        });
    }

    private void SortIP(string _ip)
    {
        // If the address was not in the saved string, CheckIP has just added it at the front and
        // the reordering is skipped.
        if (!CheckIP(_ip)) return;

        string[] arr = MonoSingleton<NetworkManager>.instance.GetIPs();

        // Matching entries are skipped, so unused trailing slots stay null and join as empty
        // segments. For example, {a, b, c} with b gives {a, c, null} and saves "b#a#c#".
        string[] newArr = new string[arr.Length];

        int index = 0;
        for (int i = 0; i < arr.Length; i++)
        {
            if (arr[i].Equals(_ip))
                continue;

            newArr[index] = arr[i];
            index++;
        }

        PlayerPrefs.SetString("CUSTOM_NET_IP", _ip + "#" + string.Join("#", newArr));
    }

    private bool CheckIP(string str)
    {
        string ipStr = PlayerPrefs.GetString("CUSTOM_NET_IP");

        // The test is a substring search over the whole joined string, not a comparison with each
        // entry.
        int index = ipStr.IndexOf(str);
        bool isExist = index > -1;

        if(!isExist)
        {
            PlayerPrefs.SetString("CUSTOM_NET_IP", str + "#" + ipStr);
        }

        return isExist;
    }

    private void ClearItems()
    {
        // Every existing entry is destroyed before the list is rebuilt, so entries are not
        // duplicated when the list is reopened.
        foreach (Transform t in itemNode)
        {
            Destroy(t.gameObject);
        }
    }

    private void ClickDownBtn()
    {
        iShow = !iShow;

        listPanel.gameObject.SetActive(iShow);

        showText.text = iShow ? "▲" : "▼";

        // Closing only hides the panel; the items are rebuilt only when opening.
        if (!iShow) return;

        // 清除原先的列表
        ClearItems();

        string[] arr = MonoSingleton<NetworkManager>.instance.GetIPs();

        for (int i = 0; i < arr.Length; i++)
        {
            GameObject itemGo = new GameObject("IPAddress" + i);
            itemGo.transform.SetParent(itemNode);
            itemGo.transform.localPosition = Vector3.zero;
            itemGo.transform.localScale = Vector3.one;
            Image itemImg = itemGo.AddComponent<Image>();
            itemImg.color = new Color(1f, 1f, 1f, 0.3f);

            GameObject textGo = new GameObject("ipStr");
            Text ipText = textGo.AddComponent<Text>();
            textGo.transform.SetParent(itemGo.transform);
            textGo.transform.localScale = Vector3.one;
            textGo.transform.localPosition = Vector3.zero;
            RectTransform rectTransform = textGo.gameObject.GetComponent<RectTransform>();
            rectTransform.sizeDelta = new Vector2(170, 30);

            ipText.color = Color.black;
            ipText.fontSize = 14;
            ipText.font = Font.CreateDynamicFontFromOSFont("Arial", 26);
            ipText.alignment = TextAnchor.MiddleCenter;
            ipText.text = arr[i];

            Button itemBtn = itemGo.AddComponent<Button>();
            // Each lambda captures its own ipText. Clicking copies that text into the placeholder,
            // clears the input and closes the list.
            itemBtn.onClick.AddListener(() =>
            {
                ipAddress.text = ipText.text;
                inputIPText.text = string.Empty;

                ClickDownBtn();
            });
        }

        // Scrolling resets to 1 after each rebuild.
        scrollbar.value = 1f;
    }

}
