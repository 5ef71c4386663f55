/*
 * Friends screen that shows one FriendType list at a time from FriendData in a recycled scroll
 * list, alongside a personal chat layer and a top bar for exchanging DS currency. Skin setup waits
 * for FriendData.dynamicOver. It then attaches this panel to FriendData, builds the child
 * components, registers red-dot nodes for the Apply and Chat tabs and opens the tab given in
 * pageArgs. Tab clicks and list changes in FriendData both end in Refresh, which re-reads the
 * current list, picks a scroll layout and rebinds the renderer. The panel detaches from FriendData
 * when it is destroyed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using WelvoVo;

public class FriendPanel : SceneBase
{
	/// <summary>
	/// Top bar added at runtime. It shows the current DS balance and exchange cost, and toggles an
	/// exchange popup.
	/// </summary>
	private class TopNode : MonoBehaviour
	{ 
		private GameObject dsExchangeNode;
		private Button exchangeBtn;
		private Button exchangeCloseBtn;
		private CSVLine data;

		private Text exchangeText;
		private Text dsMoney;

		void Awake()
		{
			data = DSData.instance.GetCostConfig();
			dsExchangeNode = transform.Find("DsExchange").gameObject;
			exchangeBtn = dsExchangeNode.transform.Find("ExchangeBtn").GetComponent<Button>();
			exchangeText = dsExchangeNode.transform.Find("ExchangeText").GetComponent<Text>();
			dsMoney = transform.Find("DsMoney/Text").GetComponent<Text>();
			exchangeCloseBtn = dsExchangeNode.transform.Find("CloseSelfBtn").GetComponent<Button>();
			Button dsShopBtn = transform.Find("DsShop").GetComponent<Button>();

			dsExchangeNode.SetActive(false);
			exchangeText.text = data["cost_neg"].ToString();

			// All three buttons go through ClickFun, which matches on the GameObject name, so
			// these object names must match the cases there.
			dsShopBtn.onClick.AddListener(()=>{ClickFun(dsShopBtn.gameObject);});
			exchangeCloseBtn.onClick.AddListener(()=>{ClickFun(exchangeCloseBtn.gameObject);});
			exchangeBtn.onClick.AddListener(()=>{ClickFun(exchangeBtn.gameObject);});


			dsMoney.text = DSData.instance.dsData.cur_neg_power.ToString();
		}

		void Start()
		{
			// On each DS_UPDATA broadcast, re-reads both the balance and the cost config so the
			// labels stay current.
			MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.DS_UPDATA, 
				(BroadCastIDEnum msgID, object[] args) =>
				{
					dsMoney.text = DSData.instance.dsData.cur_neg_power.ToString();
					data = DSData.instance.GetCostConfig();
					exchangeText.text = data["cost_neg"].ToString();

				}
			);
		}

		private void ClickFun(GameObject obj)
		{
			switch (obj.name)
			{
			case "DsShop":
				dsExchangeNode.SetActive(true);
				break;
			case "CloseSelfBtn":
				dsExchangeNode.SetActive(false);
				break;
			case "ExchangeBtn":
				// Sends the exchange and closes the popup. The balance label changes only when the
				// DS_UPDATA handler runs.
				DSData.instance.SendExchange();
				dsExchangeNode.SetActive(false);
				break;
			default:
				break;
			}
		}


	}

	private Dictionary<string, Button> typeBtns;
	public RectTransform scrollView;
	private FriendAdd friendAdd;
	public MoreBtn moerBtn;
	private DynamicInfinityListRenderer DI;

	/// <summary>
	/// Index of the current tab. It is cast to and from FriendType and matches the button names
	/// TypeBtn_&lt;index&gt;.
	/// </summary>
	public int typeIdx = 0;

	/// <summary>
	/// Chooses the scroll layout in SetScrollView. Its values are not FriendType values.
	/// </summary>
	public enum ScorllType
	{
		Normal, Nearby, Game, Chat
	}
	private GameObject[] scrollBg;

	/// <summary>
	/// The list object that FriendData.GetData returns for the current tab, not a copy.
	/// </summary>
	private List<StructFriendItemData> data;

	TopNode topNode;
	//聊天记录面板
	public CosePersonalLayer chatLayer;
	public long curChatID = 0;
	#region 
	protected override IEnumerator OnInitSkin()
	{
		titleName = StringDefine.Title_Friend;
		SetMainSkinPath("Prefabs/Panel/FriendPanel");
		//网络请求好友动态数据
		FriendData.instance.GetFriendDynamic();
		// Skin building pauses here until FriendData sets dynamicOver.
		yield return new WaitUntil(()=>{return FriendData.instance.dynamicOver;});
		yield return base.OnInitSkin();
	}

	protected override void OnInitSkinDown()
	{
		base.OnInitSkinDown();
		if (pageArgs.Length > 0)
		{
			// pageArgs[0] must hold a boxed int for this cast to succeed.
			typeIdx = (int)pageArgs[0];
		}
		else
		{
			typeIdx = 0;
		}
		// initView
		FriendData.instance.friendPanel = this;

		// Adding the component runs TopNode.Awake immediately, which reads the DS config and wires
		// the buttons.
		topNode = SkinTransform.Find("TopNode").gameObject.AddComponent<TopNode>();
		//mono初始化聊天面板
		Transform _tf = SkinTransform.Find("CosePanel");
		chatLayer = MonoSingleton<ResourceManager>.instance.CreateGameObject("Prefabs/UI/Cose/CoseShowLayer", true, _tf).AddComponent<CosePersonalLayer>();
		chatLayer.SetParentNode(_tf);
		DI =(DynamicInfinityListRenderer) SkinTransform.Find("ScrollBg/Scroll View/List").GetComponent<DynamicInfinityListRenderer>();
		DI.InitRendererList<FriendItem>(null, null);
		scrollBg = new GameObject[3];
		scrollBg[ 0] = SkinTransform.Find("ScrollBg/Bg_1").gameObject;
		scrollBg[ 1] = SkinTransform.Find("ScrollBg/Bg_2").gameObject;
		scrollBg[ 2] = SkinTransform.Find("ScrollBg/Bg_3").gameObject;

		scrollView = SkinTransform.Find("ScrollBg/Scroll View") as RectTransform;

		Transform _moreTf = SkinTransform.Find("More");
		moerBtn = _moreTf.gameObject.AddComponent<MoreBtn>();
		moerBtn.SetData(FriendType.Friend);


		typeBtns = new Dictionary<string, Button>();
		// One TypeBtn_<i> button is looked up for each FriendType name, so the prefab needs a
		// button for every index.
		int _len1 = ScorllType.GetNames(typeof(FriendType)).Length;
		for (int i = 0; i < _len1; i++)
		{
			Button _btn = SkinTransform.Find("LeftList/TypeBtn_" + i).GetComponent<Button>();
			typeBtns.Add("TypeBtn_" + i, _btn);
		}

		// The Apply tab shows a red dot while the FriendApply count is above zero and that tab is
		// not the current one. The Chat node below follows the same rule.
		MonoSingleton<RedManager>.instance.RegNode(RedManager.RedType.FriendApply + string.Empty,
			typeBtns["TypeBtn_" + (int)FriendType.Apply].transform,
			() =>
			{
				return MonoSingleton<RedManager>.instance.GetRedNum(RedManager.RedType.FriendApply, string.Empty) > 0 && typeIdx != (int)FriendType.Apply;
			}, false);
		MonoSingleton<RedManager>.instance.RegNode(RedManager.RedType.FriendChat + string.Empty,
			typeBtns["TypeBtn_" + (int)FriendType.Chat].transform,
			() =>
			{
				return MonoSingleton<RedManager>.instance.GetRedNum(RedManager.RedType.FriendChat, string.Empty) > 0 && typeIdx != (int)FriendType.Chat;
			}, false);
		friendAdd = SkinTransform.Find("FriendAdd").gameObject.AddComponent<FriendAdd>();
		// Opens the starting tab only after every component it touches exists.
		ClickTypeBtn(typeIdx);

	}

	protected override void OutsideClickFun()
	{
		base.OutsideClickFun();
		moerBtn.Show(false);
	}
	protected override void OnDestroyEnd()
	{
		base.OnDestroyEnd();
		FriendData.instance.friendPanel = null;
	}

	private void TypeCall(Transform _tf, bool _b)
	{
		_tf.Find("useFlag").gameObject.SetActive(!_b);
		// The flag shows the useFlag marker when it is false and picks one of two fixed text
		// colors.
		_tf.Find("Text").GetComponent<Text>().color = _b ? new Color(0.14117648f, 0.24313726f, 0.4f) : new Color(0.54509807f, 0.23529412f, 0.101960786f);
	}


	public void ClickTypeBtn(int _idx)
	{
		typeIdx = _idx;
		moerBtn.Show(false);
		CommonTools.SetGroupButton(typeBtns, "TypeBtn_" + typeIdx, TypeCall);
		chatLayer.SetTarget();
		// The Add tab skips this refresh: RequestData empties its list, and the reply handling
		// refreshes the panel once results arrive.
		if (typeIdx != (int)FriendType.Add)
		{
			Refresh();
		}
		switch (typeIdx)
		{
		case (int)FriendType.Add:
			FriendData.instance.RequestData(0);
			FriendData.instance.ClickAdd(-1);
			break;
		case (int)FriendType.Apply:
			MonoSingleton<RedManager>.instance.SetRedNum(RedManager.RedType.FriendApply, string.Empty, 0);
			break;
		case (int)FriendType.Chat:
			MonoSingleton<RedManager>.instance.SetRedNum(RedManager.RedType.FriendChat, string.Empty, 0);
			// Opens the first conversation, using the list that Refresh just loaded.
			if (data.Count > 0)
			{
				ItemClick(data[0]);
			}
			break;
		default:
			scrollView.gameObject.SetActive(true);
			break;
		}
	}

	private void SetScrollView(ScorllType _type)
	{
		scrollBg[0].SetActive(_type == ScorllType.Normal);
		// The empty-list hints appear only on tab index 0 and tab index 4.
		scrollBg[0].transform.Find("NoFriend").gameObject.SetActive(typeIdx == 0 && data.Count == 0);
		scrollBg[1].SetActive(_type == ScorllType.Nearby || _type == ScorllType.Game);
		scrollBg[2].SetActive(_type == ScorllType.Chat);
		scrollBg[2].transform.Find("NoFriend").gameObject.SetActive(typeIdx == 4 && data.Count == 0);
		// x is reset to 0 and y to 270 by default. Nearby and Game move y to 189, and Chat moves x
		// to -272 with a narrow width of 420.
		Vector3 _tPos = scrollView.localPosition;
		_tPos.x = 0;
		_tPos.y = 270f;
		switch (_type)
		{
		case ScorllType.Normal:
			scrollView.sizeDelta = new Vector2(973, 525);
			break;
		case ScorllType.Nearby:
			_tPos.y = 189f;
			scrollView.sizeDelta = new Vector2(973, 340);
			break;
		case ScorllType.Game:
			_tPos.y = 189f;
			scrollView.sizeDelta = new Vector2(973, 450);
			break;
		case ScorllType.Chat:
			_tPos.x = -272f;
			scrollView.sizeDelta = new Vector2(420, 533);
			break;
		}
		scrollView.localPosition = _tPos;
	}

	public void Refresh()
	{
		data = FriendData.instance.GetData((FriendType)typeIdx);
		if (typeIdx == (int)FriendType.Add)
		{
			friendAdd.SetActive(true);
			// A friendAdd.currType of 0 selects the Nearby layout; any other value selects Game.
			SetScrollView(friendAdd.currType == 0 ? ScorllType.Nearby : ScorllType.Game);
		}
		else
		{
			friendAdd.SetActive(false);
			SetScrollView(typeIdx == (int)FriendType.Chat ? ScorllType.Chat : ScorllType.Normal);
		}
		DI.SetData(data);
		DI.RefreshData();
	}


	protected override void OnClick(GameObject click)
	{
		base.OnClick(click);
		// Button names carry their data after an underscore. For example, "TypeBtn_3" splits into
		// "TypeBtn" and "3", which calls ClickTypeBtn(3).
		string[] _arr = click.name.Split('_');
		switch (_arr[0])
		{
		case "TypeBtn":
			ClickTypeBtn(int.Parse(_arr[1]));
			break;
		case "CloseBtn":
			MonoSingleton<WindowManager>.instance.CloseCurrent();
			break;
		}
	}

	public void ItemClick(StructFriendItemData _data)
	{
		// Clicking an item opens a chat only on the Chat tab.
		if (typeIdx != (int)FriendType.Chat)
		{
			return;
		}
		curChatID = _data.player_id;
		//清除红点请求
		WelvoVo.LOGIC_CS_READ_CHAT_MSG_PROTO _req  = new LOGIC_CS_READ_CHAT_MSG_PROTO();
		_req.player_id = _data.player_id;
		// Tells the server the messages are read, then zeroes the local red count stored under
		// that player's id.
		MonoSingleton<NetworkManager>.instance.SendMsg(5601, _req);
		MonoSingleton<RedManager>.instance.SetRedNum(RedManager.RedType.FriendChat, _data.player_id + string.Empty, 0);
		//刷新聊天面板
		DI.LocateRenderItemAtTarget(_data, 0.3f);
		chatLayer.SetTarget(_data);
	}
	#endregion


}
