/*
 * Match-found dialog with a five-second accept countdown. Start runs Timer once the skin is
 * loaded; Timer ticks once per second, updating the countdown and the accept button's label, and
 * accepts by itself when time runs out. Accepting, by button or timeout, hides both buttons and
 * reuses the countdown text to show confirmed/total players, which SetDataOfConfirm updates from
 * server messages. Refusing sends a refuse message when networked and closes the panel at once.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class PanelMatching : PanelBase
{
	private Text titleText;
	private Text ReadyMsg;
	private Text CountDownTime;
	private int CountDownTimeInt = 5;
	private int CoundDownToAccept = 5;
	private Button m_agreeBtn;
	private Button m_refuseBtn;
	private int m_ModeHumanNum;
	private int hadReadyNum;
	private bool isPressAgree;

	protected override IEnumerator Start ()
	{
		yield return base.Start ();
		yield return Timer ();
	}

	protected override IEnumerator OnInitSkin ()
	{
		SetMainSkinPath ("Prefabs/UI/ReadyTeam/PanelMatching");
		yield return base.OnInitSkin ();
		_showStyle = PanelManager.PanelShowStyle.CentreScaleBigNomal;
		_type = PanelType.PanelMatching;
		openDuration = 0.3f;
	}

	protected override void OnInitSkinDown ()
	{
		base.OnInitSkinDown ();
		bgNode = SkinTransform.Find ("MaskingOut");
		titleText = SkinTransform.Find ("MaskingOut/Bg/Title").GetComponent<Text> ();
		CountDownTime = SkinTransform.Find ("MaskingOut/Bg/Floor/Describe").GetComponent<Text> ();
		m_agreeBtn = SkinTransform.Find ("MaskingOut/Bg/AgreeBtn").GetComponent<Button> ();
		m_refuseBtn = SkinTransform.Find ("MaskingOut/Bg/RefuseBtn").GetComponent<Button> ();
		CountDownTime.text = CountDownTimeInt.ToString ();
	}

	// 匹配结果：本局需确认的玩家人数
	public void SetData (WelvoVo.MATCHING_SC_MATCHING_RESULT_PROTO proto)
	{
		hadReadyNum = 0;
		m_ModeHumanNum = proto.playerInfo.Count;
	}
	// 点击进入确认
	public void SetDataOfConfirm (WelvoVo.MATCHING_SC_CONFIRM_PROTO proto)
	{
		hadReadyNum = proto.confirm;
		m_ModeHumanNum = proto.total;
		// The ready count replaces the countdown only after this client has accepted; before that
		// the seconds stay visible.
		if (isPressAgree) {
			CountDownTime.text = hadReadyNum + "/" + m_ModeHumanNum;
		}
	}


	protected override void OnClick (GameObject click)
	{
		base.OnClick (click);
		ClickButton (click);
	}

	private void RefuseMatch ()
	{
		MainManager.currentMode = ReadTeamMode.Null;
		//TCP
		if (MainManager.isNetworking) {
			WelvoVo.MATCHING_CS_REFUSE_PROTO proto = new WelvoVo.MATCHING_CS_REFUSE_PROTO ();
			MonoSingleton<NetworkManager>.instance.SendMsg ((int)Net_Event.MATCHING_CS_REFUSE, proto);
		}
		CloseImmediate ();
	}

	private void AgreeFun ()
	{
		isPressAgree = true;
		m_agreeBtn.gameObject.SetActive (false);
		m_refuseBtn.gameObject.SetActive (false);
		titleText.text = "等待其他玩家";
		// Moves the countdown text, which from here on shows confirmed/total instead of seconds.
		CountDownTime.transform.localPosition = new Vector3 (0, -10, 0);
		if (MainManager.isNetworking) {
			WelvoVo.MATCHING_CS_CONFIRM_PROTO proto = new WelvoVo.MATCHING_CS_CONFIRM_PROTO ();
			MonoSingleton<NetworkManager>.instance.SendMsg ((int)Net_Event.MATCHING_CS_CONFIRM, proto);
		}
	}

	void ClickButton (GameObject click)
	{
		// Buttons are told apart by GameObject name; other clicks only reach the base handler.
		if (click.name.Equals ("AgreeBtn")) {
			SoundDefine.PlayEffectOfButton ();
			AgreeFun ();
		} else if (click.name.Equals ("RefuseBtn")) {
			SoundDefine.PlayEffectOfButton (false);
			RefuseMatch ();
		}
	}

	private IEnumerator Timer ()
	{
		// Trace: starting at 5, the text shows 4, 3, 2, 1, 0 over five seconds; on the sixth tick
		// the value is -1, AgreeFun accepts and sets isPressAgree, which ends the loop.
		while (!isPressAgree) {
			yield return new WaitForSeconds (1f);
			CountDownTimeInt -= 1;
			CoundDownToAccept -= 1;
			if (CountDownTimeInt >= 0) {
				CountDownTime.text = CountDownTimeInt.ToString ();
				string acceptStr = StringDefine.friendAccept;
				if (CoundDownToAccept >= 0) {
					acceptStr = StringDefine.friendAccept + " (" + CoundDownToAccept + ")";
				}
				m_agreeBtn.transform.Find ("Text").GetComponent<Text> ().text = acceptStr;
				// A click between ticks sets isPressAgree, so this pass shows the ready count
				// before the loop exits.
				if (isPressAgree) {
					CountDownTime.text = hadReadyNum + "/" + m_ModeHumanNum;
				}
			} else {
				AgreeFun ();
			}
		}
	}
}
