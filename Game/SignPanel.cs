/*
 * Seven-slot sign-in calendar. RefreshData reads the sign count and today's flag from UserData,
 * loads the Sign table rows of the same group, and gives each Day_i slot a state relative to
 * today's row; the group's last reward is always shown in the Day_6 slot. Clicking today's
 * unsigned slot sends a sign request, whose reply shows the reward; other slots, or a long press,
 * show the reward's description. A Sign_Refresh broadcast runs RefreshData again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WelvoVo;

public class SignPanel : SceneBase
{
	private enum Day_State
	{
		Before,
		Now,
		NowOK,
		Future,
		NoShow,
	}

	private List<GameObject> dayList;
	private Material grayMaterial;
	private AwardDesc itemDesc;
	private Podium itemAward;
	private int signNum;//目前可签到日期
	private bool isSign;//今天是否签到
	private List<CSVLine> dataTab;
	private bool isPress;

	protected override void NetBackcall (int nMessageID, byte[] pBuffer, int nSize)
	{
		if ((Net_Event)nMessageID == Net_Event.LOGIC_SC_DO_SIGN_RETURN) {
			// signNum indexes today's row within the group, so the reward shown is the one just
			// signed for.
			itemAward.Show(dataTab[signNum]["rewardID"].ToString(),null,Podium.Style.bule);
		}
	}

	protected override IEnumerator OnInitSkin ()
	{
		SetMainSkinPath ("Prefabs/Panel/SignPanel");
		yield return base.OnInitSkin ();
	}

	protected override void OnInitSkinDown ()
	{
		base.OnInitSkinDown ();
		SetNetRec ((int)Net_Event.LOGIC_SC_DO_SIGN_RETURN);
		itemDesc =  AwardDesc.instance;
		itemAward = Podium.instance;
		grayMaterial = new Material (Shader.Find ("Color/Gray Colored"));

		EventListener.Get (this.SkinTransform.gameObject).onDown += (go) => {
			if(itemDesc != null)
				itemDesc.gameObject.SetActive (false);
		};

		RefreshData ();

		MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack (BroadCastIDEnum.Sign_Refresh, (eventID, args) => {
			 RefreshData ();
		});
	}

	public void RefreshData(){
		// This local is a row id, stepped back one when today is already signed so it names
		// today's row; the field gets that row's index in the group, e.g. stored 10 and signed
		// gives id 9, which is index 1 if the group's rows come back as ids 8 to 14.
		int signNum = UserData.instance.GetInt ("signNum");
		isSign = UserData.instance.GetBool ("isSign");
		if(isSign)
			signNum--;
		CSVLine item = MonoSingleton<CSVHelper>.instance.Get_ID_Data ("Sign", signNum);
		dataTab = MonoSingleton<CSVHelper>.instance.GetList ("Sign", "group", item ["group"]);
		this.signNum = dataTab.IndexOf (item);

		// Slots and their long-press triggers are created once; later refreshes only restyle them.
		if (dayList == null) {
			dayList = new List<GameObject> ();
			for (int i = 0; i < 7; i++) {
				dayList.Add(this.SkinTransform.Find ("dayList/Day_" + i).gameObject);
				AddLong (dayList [i]);
			}
		}
		for (int i = 0; i < dayList.Count; i++) {
			SetData (dayList [i], GetState (dayList [i], i), i);
		}

		// The last row moves to slot Day_6: with 5 rows, Day_4 is hidden, Day_5 is NoShow and
		// Day_6 shows row 4 with row 4's state.
		int day6Num = dataTab.Count - 1;
		SetData (dayList [day6Num], Day_State.NoShow, day6Num);
		SetData (dayList [6], GetState (dayList [day6Num], day6Num), day6Num);

	}

	private void SetData (GameObject _obj, Day_State state, int _idx)
	{
		// Gray is cleared first because slots are restyled on every refresh.
		SetGray (_obj, false);
		switch (state) {
		case Day_State.Before:
			_obj.transform.Find ("Over_flag").gameObject.SetActive (true);
			break;
		case Day_State.Now:
			Button btn = _obj.GetComponent<Button>();
			_obj.GetComponent<Image>().overrideSprite=btn.spriteState.pressedSprite;
			btn.transition = Selectable.Transition.ColorTint;
			break;
		case Day_State.NowOK:
			_obj.transform.Find ("Over_flag").gameObject.SetActive (true);
			Button btn2 = _obj.GetComponent<Button>();
			_obj.GetComponent<Image>().overrideSprite=btn2.spriteState.pressedSprite;
			btn2.transition = Selectable.Transition.ColorTint;
			break;
		case Day_State.Future:
			SetGray (_obj, true);
			break;
		case Day_State.NoShow:
			_obj.SetActive (false);
			break;
		}
		if (state != Day_State.NoShow) {
			_obj.SetActive (true);
			// Icon and count come from the first award entry of the row's rewardID.
			AwardData item = CommonTools.GetAwardItem (dataTab [_idx] ["rewardID"] + "")[0];
			Image icon = _obj.transform.Find ("Icon").GetComponent<Image> ();
			icon.overrideSprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/RewardIcon/"+ item.icon);
			_obj.transform.Find ("Num").GetComponent<Text> ().text = "X"+item.num;
		}
	}

	private Day_State GetState (GameObject _obj, int _idx=-1)
	{
		// Without an index it is parsed from the name, e.g. Day_3 gives 3.
		if (_idx == -1) {
			string[] arr = _obj.name.Split ('_');
			_idx = int.Parse(arr[1]);
		}
		if(_idx < dataTab.Count){
			if (_idx == signNum) {
				return isSign ? Day_State.NowOK : Day_State.Now;
			} else if (_idx < signNum) {
				return Day_State.Before;
			} else {
				return Day_State.Future;
			} 
		}else{
			return Day_State.NoShow;
		}
	}

	private void AddLong (GameObject obj)
	{
		LongPressOrClickEventTrigger btn = obj.AddComponent<LongPressOrClickEventTrigger> ();
		EventListener.Get (btn.gameObject).onUp += (go) => {
			if(itemDesc != null)
				itemDesc.gameObject.SetActive (false);
		};
		btn.onLongPress.AddListener (() => {
			isPress = true;
			ShowDesc (btn.gameObject);
		});
	}

	private void SetGray (GameObject obj, bool _b)
	{
		obj.GetComponent<Image> ().material = _b ? grayMaterial : null;
		obj.transform.Find ("Icon").GetComponent<Image> ().material = _b ? grayMaterial : null;
	}

	protected override void OnClick (GameObject click)
	{
		// A long press sets isPress, so the click that follows the release is swallowed instead of
		// also signing or opening a description.
		if (isPress) {
			isPress = false;
			return;
		}
		base.OnClick (click);
		string[] arr = click.name.Split ('_');
		switch (arr [0]) {
		case "CloseBtn":
			MonoSingleton<WindowManager>.instance.CloseCurrent ();
			break;
		case "Day":
			// Day_6 is mapped to the group's last row; only today's unsigned slot sends the sign
			// request, carrying that row's id.
			if (GetState (click, arr [1] == "6" ? dataTab.Count - 1 : -1) == Day_State.Now) {
				LOGIC_CS_DO_SIGN_PROTO proto = new LOGIC_CS_DO_SIGN_PROTO ();
				proto.signDays = (int)dataTab [signNum] ["id"];
				MonoSingleton<NetworkManager>.instance.SendMsg ((int)Net_Event.LOGIC_CS_DO_SIGN, proto);
			} else {
				ShowDesc (click.gameObject);
			}
			break;
		}
	}

	private void ShowDesc (GameObject _obj)
	{
		string[] arr = _obj.name.Split ('_');
		int i = int.Parse (arr [1]);
		if(i == 6){
			i = dataTab.Count-1;
		}
		AwardData data = CommonTools.GetAwardItem (dataTab [i] ["rewardID"] + "")[0];
		itemDesc.Show (data, _obj.transform);
	}
}
