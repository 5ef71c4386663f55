/*
 * Sends the input field's text as a GM command. In the Game scene it goes as the fight protocol
 * with message 15401, elsewhere as the logic protocol with 5301. Empty text sends nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// GM命令
/// </summary>
public class GM : MonoBehaviour
{
    InputField cmdText;
    Button sendBtn;

    void Awake()
    {
        // Needs children named InputField and SendBtn; if either is missing, Awake throws.
        cmdText = transform.Find("InputField").GetComponent<InputField>();
        sendBtn = transform.Find("SendBtn").GetComponent<Button>();
        sendBtn.onClick.AddListener(SendFun);
    }

    private void SendFun()
    {
        if (!string.IsNullOrEmpty(cmdText.text))
        {
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Equals(SceneType.Game.ToString()))
            {
                WelvoVo.FIGHT_CS_GM_COMMAND_PROTO info = new WelvoVo.FIGHT_CS_GM_COMMAND_PROTO() { param = cmdText.text };
                MonoSingleton<NetworkManager>.instance.SendMsg(15401, info);
            }
            else
            {
                Debug.Log(cmdText.text);
                WelvoVo.LOGIC_CS_GM_COMMAND_PROTO info = new WelvoVo.LOGIC_CS_GM_COMMAND_PROTO() { param = cmdText.text };
                MonoSingleton<NetworkManager>.instance.SendMsg(5301, info);
            }
        }
    }
}
