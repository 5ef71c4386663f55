/*
 * Spawns the ScoreCount prefab under ControlCanvas, 316 units left of its anchor, and zeroes its
 * kill, death and point labels. It then registers one handler for the matching three broadcasts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class TopRight:MonoBehaviour
{
	private Text killText;
	private Text deathText;
    private Text piText;

	private Transform fpsText;

	void Awake()
	{
		Transform mCanvasTf = GameObject.Find("ControlCanvas").transform;
		GameObject go = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/Parts/ScoreCount",false,mCanvasTf);
		((RectTransform)go.transform).anchoredPosition3D = new Vector3(-316,0,0);

		killText = go.transform.Find("Kill_Text").GetComponent<Text>();
		deathText = go.transform.Find("Death_Text").GetComponent<Text>();
        piText = go.transform.Find("Pi_Text").GetComponent<Text>();

		killText.text = "0";
		deathText.text = "0";
        piText.text = "0";

		BroadCastIDEnum[] eventIDList = new BroadCastIDEnum[]{
			BroadCastIDEnum.Hero_KillNum,
			BroadCastIDEnum.Hero_DieNum,
            BroadCastIDEnum.PlayerPoint
		};
		MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(eventIDList,EventMsgHandler);
	}

	/// <summary>
	/// Each event writes its first argument's text into its label; args must hold at least one
	/// value, and other event ids change nothing.
	/// </summary>
	public void EventMsgHandler(BroadCastIDEnum eventID,params object[] args)
	{
		switch(eventID){
		case BroadCastIDEnum.Hero_KillNum:
			killText.text = args[0].ToString();
			break;
		case BroadCastIDEnum.Hero_DieNum:
			deathText.text = args[0].ToString();
			break;
        case BroadCastIDEnum.PlayerPoint:
            piText.text = args[0].ToString();
            break;
		}
	}
}
