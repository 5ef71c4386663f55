/*
 * Loads the money prefab under this object and shows the coin count from UserData. The count is
 * refreshed on each Player_Update broadcast. The diamond text is fixed at 0, and the two add
 * buttons are only looked up.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoneyNode : MonoBehaviour {

    private Text coinText;
    private Text diamondText;
	private Button addCoid;
	private Button addDiamond;
    void Awake()
    {
        GameObject moneyNode = ResourceManager.instance.CreateGameObject("Prefabs/Parts/MoneyNode",false, transform);
        coinText = moneyNode.transform.Find("CoinFloor/Text").gameObject.GetComponent<Text>();
        diamondText = moneyNode.transform.Find("DiamondFloor/Text").gameObject.GetComponent<Text>();
        BrodcastManager.instance.RegedistEventCallBack(BroadCastIDEnum.Player_Update, EventHandleCallBack);
        addCoid = moneyNode.transform.Find("CoinFloor/AddBtn").GetComponent<Button> ();
        addDiamond = moneyNode.transform.Find("DiamondFloor/AddBtn").GetComponent<Button> ();

        coinText.text = UserData.instance.money.ToString();
        diamondText.text = "0";
    }

    private void EventHandleCallBack(BroadCastIDEnum eventID, params object[] args)
    {
        // Only Player_Update refreshes the coin text, and other event IDs are ignored.
        if(eventID == BroadCastIDEnum.Player_Update)
        {
            coinText.text = UserData.instance.money.ToString();
        }
    }
}
