/*
 * Holds the client's friend lists, grouped by FriendType, and the chat history for each
 * conversation, in a singleton that is created on first use. Creating it sends the relation-data
 * and dynamic-data requests. It then registers NetBackcall for two reply messages, and those
 * replies fill the Add list. Methods that change a list call friendPanel.Refresh when a panel is
 * attached, so FriendPanel sets this property when it opens and clears it when it closes. Lookups
 * by id return a placeholder whose player_id is -1 when nothing matches, and IsFriend and
 * RemoveData test for that value.
 */
using System;
using System.Collections.Generic;
using WelvoVo;
public class FriendData
{
	private static FriendData _instance;
	/// <summary>
	/// The instance is created on first access, so the constructor's network requests and handler
	/// registration also happen at that moment.
	/// </summary>
	public static FriendData instance
	{
		get {
			if (_instance == null)
			{
				_instance = new FriendData();
			}
			return _instance;}
	}

	public FriendPanel friendPanel{ get; set; }
	/// <summary>
	/// Holds one list per FriendType. The constructor creates all five, so data[_type] with any of
	/// these types always finds a key.
	/// </summary>
	private Dictionary<FriendType, List<StructFriendItemData>> data;
	/// <summary>
	/// Chat history keyed by the other party's id as a decimal string, with messages kept in
	/// arrival order.
	/// </summary>
	private Dictionary<string, List<CHAT_INFO_PROTO>> chatData;
	/// <summary>
	/// Player ids recorded by ClickAdd and tested by Clicked. ClickAdd(-1) empties it.
	/// </summary>
	private List<long> clickID = new List<long>();

	/// <summary>
	/// Set to false by GetFriendDynamic. FriendPanel.OnInitSkin waits until it becomes true before
	/// building the skin.
	/// </summary>
	public bool dynamicOver;

	public FriendData()
	{
		data = new Dictionary<FriendType, List<StructFriendItemData>>();
		data.Add(FriendType.Friend, new List<StructFriendItemData>());
		data.Add(FriendType.Add, new List<StructFriendItemData>());
		data.Add(FriendType.Apply, new List<StructFriendItemData>());
		data.Add(FriendType.Shield, new List<StructFriendItemData>());
		data.Add(FriendType.Chat, new List<StructFriendItemData>());

		chatData = new Dictionary<string, List<CHAT_INFO_PROTO>>();

		// One request object is reused and sent three times, with data_type 1, 2 and 3 in that
		// order.
		LOGIC_CS_GET_RELATION_DATA_PROTO _req1 = new LOGIC_CS_GET_RELATION_DATA_PROTO();
		_req1.data_type = 1;
		MonoSingleton<NetworkManager>.instance.SendMsg(5502, _req1);
		_req1.data_type = 2;
		MonoSingleton<NetworkManager>.instance.SendMsg(5502, _req1);
		_req1.data_type = 3;
		MonoSingleton<NetworkManager>.instance.SendMsg(5502, _req1);
		int[] _arr = new int[]{5511, 5513};
		GetFriendDynamic();
		// Replies with ids 5511 and 5513 are routed to NetBackcall, which fills the Add list.
		MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(_arr, NetBackcall);
	}

	public void GetFriendDynamic()
	{
		dynamicOver = false;
		WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_PROTO _req1 = new WelvoVo.LOGIC_CS_GET_RELATION_FRESH_DATA_PROTO();
		MonoSingleton<NetworkManager>.instance.SendMsg(5508, _req1);
	}

	public void GetLeavingMessage()
	{
		WelvoVo.LOGIC_CS_GET_RELATION_DATA_PROTO _req1 = new WelvoVo.LOGIC_CS_GET_RELATION_DATA_PROTO();
		_req1.data_type = 4;
		MonoSingleton<NetworkManager>.instance.SendMsg(5502, _req1);
	}

	/// <summary>
	/// Empties the list and then re-adds each entry through AddData. For Apply, each entry
	/// therefore adds one to the FriendApply red count, and the attached panel refreshes once per
	/// entry.
	/// </summary>
	public void InitData(FriendType _type, List<WelvoVo.PLAYER_INFO_PROTO> _list)
	{
		data[_type].Clear();
		for (int i = 0; i < _list.Count; i++)
		{
			AddData(_type, _list[i]);
		}
	}

	/// <summary>
	/// Copies the proto fields into a list item. addr is set to empty, grade comes from
	/// single_grade and gradeLv comes from single_star_num.
	/// </summary>
	private StructFriendItemData convertData(WelvoVo.PLAYER_INFO_PROTO _info)
	{
		StructFriendItemData _data = new StructFriendItemData()
		{
			player_id = _info.player_id,
			name = _info.name,
			negative_energy = _info.negative_energy,
			icon = _info.icon,
			level = _info.level,
			model_id = _info.model_id,
			addr = string.Empty,
			grade = _info.single_grade,
			gradeLv = _info.single_star_num,
			sign = _info.desc,

		};
		return _data;
	}

	/// <summary>
	/// Appends without checking for duplicates, unlike the StructFriendItemData overload. Apply
	/// entries raise the FriendApply red count by one each.
	/// </summary>
	public void AddData(FriendType _type, WelvoVo.PLAYER_INFO_PROTO _info)
	{
		if (_type == FriendType.Apply)
		{
			MonoSingleton<RedManager>.instance.AddRedNum(RedManager.RedType.FriendApply, string.Empty);
		}
		List<StructFriendItemData> _list;
		data.TryGetValue(_type, out _list);
		_list.Add(convertData(_info));

		if (friendPanel != null)
		{
			friendPanel.Refresh();
		}
	}

	//添加最近聊天好友的数据
	public void AddData(FriendType _type, WelvoVo.CHAT_INFO_PROTO _info)
	{
		// The conversation key depends on who sent the message. If player_id equals the local
		// dbid, the message is outgoing and is filed under target_id with no red dot. Otherwise it
		// is filed under the sender, which also gets a FriendChat red count and a Chat list entry.
		// For example, with local dbid "100", a message from 200 to 100 and a message from 100 to
		// 200 both land under "200".
		StructFriendItemData _itemData = new StructFriendItemData();
		_itemData.player_id = _info.player_id;
		_itemData.icon = _info.icon; 
		_itemData.level = _info.level;
		_itemData.name = _info.name;
		_itemData.target_id = _info.target_id;

		long _id = _info.player_id;
		if (_id.Equals(long.Parse(UserData.instance.dbid)))
		{
			_id = _info.target_id;
		}
		else
		{
			MonoSingleton<RedManager>.instance.AddRedNum(RedManager.RedType.FriendChat, _info.player_id + string.Empty);
			// Goes through the StructFriendItemData overload, which skips an item that IndexOf
			// already finds, so repeated messages from one sender normally keep a single Chat
			// entry.
			AddData(FriendType.Chat, _itemData);
		}
		List<CHAT_INFO_PROTO> _list;
		chatData.TryGetValue(_id + string.Empty, out _list);
		if (_list == null)
		{
			_list = new List<CHAT_INFO_PROTO>();
			// A missing key gets a new list, which is stored before the message is appended.
			chatData.Add(_id + string.Empty, _list);
		}
		_list.Add(_info);
		// The message is broadcast only while a panel is attached and its chat layer reports
		// isCoseReadOver.
		if (null != friendPanel && friendPanel.chatLayer.isCoseReadOver)
		{
			StructCoseMessage _data = new StructCoseMessage();
			_data.name = _info.name;
			_data.level = _info.level;
			_data.player_id = _info.player_id;
			_data.speakContent = _info.chat_contex;
			_data.chatTime = _info.chat_time;
			_data.icon = _info.icon;
			_data.target_id = _info.target_id;
			_data.chatType = _info.chat_type;
			MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Cose_Message, new object[]{  _data });
		}

	}

	/// <summary>
	/// Returns the chat_time of the last stored message for that key, which is the one added most
	/// recently. Returns 0 when the key is missing or its list is empty.
	/// </summary>
	public int GetLastPersonalChatTime(string useId)
	{
		List<CHAT_INFO_PROTO> _list;
		chatData.TryGetValue(useId, out _list);
		if (_list != null && _list.Count > 0)
		{
			int end = _list.Count;
			return _list[end - 1].chat_time;
		}
		return 0;
	}

	/// <summary>
	/// Returns null, not an empty list, when no history exists for the id.
	/// </summary>
	public List<CHAT_INFO_PROTO> GetChatData(string _player_id)
	{
		if (!chatData.ContainsKey(_player_id))
		{
			return null;
		}
		return chatData[_player_id];
	}


	/// <summary>
	/// Adds the item only if IndexOf does not find an equal item already, then refreshes the
	/// attached panel.
	/// </summary>
	public void AddData(FriendType _type, StructFriendItemData _info)
	{
		List<StructFriendItemData> _list;
		data.TryGetValue(_type, out _list);
		if (_list.IndexOf(_info) < 0)
		{
			_list.Add(_info);
		}
		if (friendPanel != null)
		{
			friendPanel.Refresh();
		}
	}

	public void DestroyChatData()
	{
		if (chatData != null && chatData.Count > 0)
		{
			chatData.Clear();
		}
	}

	/// <summary>
	/// The Friend list is sorted in place by ascending state on every call, so anyone holding this
	/// list sees the new order. Other types come back as stored.
	/// </summary>
	public List<StructFriendItemData> GetData(FriendType _type)
	{
		if (_type == FriendType.Friend)
		{
			data[_type].Sort((StructFriendItemData a, StructFriendItemData b)=>{
				return a.state > b.state ? 1 : a.state == b.state ? 0 : -1;
			});
		}
		return data[_type];
	}

	public void RemoveData(FriendType _type, StructFriendItemData _itemData)
	{
		List<StructFriendItemData> _list;
		data.TryGetValue(_type, out _list);
		_list.Remove(_itemData);
		if (friendPanel != null)
		{
			friendPanel.Refresh();
		}
	}

	/// <summary>
	/// Searches through GetData, so a Friend lookup also re-sorts that list. Returns a new item
	/// with player_id -1 when no id matches.
	/// </summary>
	public StructFriendItemData FindIDData(FriendType _type, long _id)
	{
		List<StructFriendItemData> _list = GetData(_type);
		for (int i = 0; i < _list.Count; i++)
		{
			if (_list[i].player_id == _id)
			{
				return _list[i];
			}
		}
		return new StructFriendItemData() { player_id = -1 };
	}

	public void RemoveData(FriendType _type, long _id)
	{
		// Ids not found produce the -1 placeholder, and the method returns without touching the
		// list.
		StructFriendItemData _data = FindIDData(_type, _id);
		if (_data.player_id == -1)
		{
			return;
		}
		RemoveData(_type, _data);
	}

	/// <summary>
	/// Replaces the first item whose player_id matches, by writing into the list slot, and reports
	/// whether a match was found.
	/// </summary>
	public bool UpItemData(FriendType _type, long _id, StructFriendItemData _itemData)
	{
		List<StructFriendItemData> _list = GetData(_type);
		for (int i = 0; i < _list.Count; i++)
		{
			if (_list[i].player_id == _id)
			{
				_list[i] = _itemData;
				return true;
			}
		}
		return false;
	}

	public bool IsFriend(long _id)
	{
		return FindIDData(FriendType.Friend, _id).player_id == -1 ? false : true;
	}

	//好友申请回应
	public void Deal_Send(long player_id, int deal_type, string _name = "")
	{
		LOGIC_CS_DEAL_RELATION_PROTO _req = new LOGIC_CS_DEAL_RELATION_PROTO();
		_req.player_id = player_id;
		_req.name = _name;
		_req.deal_type = deal_type;
		MonoSingleton<NetworkManager>.instance.SendMsg(5501, _req);
	}

	//添加好友
	public void Add_Friend(string id_name)
	{
		LOGIC_CS_APPLY_FRIEND_PROTO _req = new LOGIC_CS_APPLY_FRIEND_PROTO();
		_req.name_or_id = id_name;
		MonoSingleton<NetworkManager>.instance.SendMsg(5500, _req);
	}

	//获得数据
	public void RequestData(int addIdx)
	{
		// Empties the Add list before sending, so the entries that NetBackcall appends form a
		// fresh result. An addIdx of 0 sends 5510; any other value sends 5512.
		List<StructFriendItemData> _list;
		data.TryGetValue(FriendType.Add, out _list);
		if (_list != null)
		{
			_list.Clear();
		}
		if (addIdx == 0)
		{
			WelvoVo.LOGIC_CS_GET_NEAR_PLAYER_DATA_PROTO _req = new WelvoVo.LOGIC_CS_GET_NEAR_PLAYER_DATA_PROTO();
			MonoSingleton<NetworkManager>.instance.SendMsg(5510, _req);
		}
		else
		{
			WelvoVo.LOGIC_CS_GET_NEAR_MATCH_DATA_PROTO _req = new WelvoVo.LOGIC_CS_GET_NEAR_MATCH_DATA_PROTO();
			MonoSingleton<NetworkManager>.instance.SendMsg(5512, _req);
		}
	}

	/// <summary>
	/// Both replies copy the same four fields (id, name, level, sign) into Add entries. Each
	/// AddData call already refreshes the panel, and one more refresh follows the switch.
	/// </summary>
	private void NetBackcall(int nMessageID, byte[] pBuffer, int nSize)
	{
		switch(nMessageID)
		{
		case 5511:
			WelvoVo.LOGIC_SC_GET_NEAR_PLAYER_DATA_RET_PROTO data1 = ProtobufHelper.ToProtoBuf<WelvoVo.LOGIC_SC_GET_NEAR_PLAYER_DATA_RET_PROTO>(pBuffer, nSize);
			for (int i = 0; i < data1.player_list.Count; i++)
			{
				StructFriendItemData _data = new StructFriendItemData();
				_data.player_id = data1.player_list[i].player_id;
				_data.name = data1.player_list[i].player_name;
				_data.level = data1.player_list[i].level;
				_data.sign = data1.player_list[i].desc;
				AddData(FriendType.Add, _data);
			}
			break;
		case 5513:
			WelvoVo.LOGIC_SC_GET_NEAR_MATCH_DATA_RET_PROTO data2 = ProtobufHelper.ToProtoBuf<WelvoVo.LOGIC_SC_GET_NEAR_MATCH_DATA_RET_PROTO>(pBuffer, nSize);
			for (int i = 0; i < data2.player_list.Count; i++)
			{
				StructFriendItemData _data = new StructFriendItemData();
				_data.player_id = data2.player_list[i].player_id;
				_data.name = data2.player_list[i].player_name;
				_data.level = data2.player_list[i].level;
				_data.sign = data2.player_list[i].desc;
				AddData(FriendType.Add, _data);
			}
			break;
		}
		if (friendPanel != null)
		{
			friendPanel.Refresh();
		}
	}

	/// <summary>
	/// -1 acts as a signal to forget every recorded id. Any other id is stored once.
	/// </summary>
	public void ClickAdd(long _id)
	{
		if (_id == -1)
		{
			clickID.Clear();
			return;
		}
		if (clickID.IndexOf(_id) == -1)
		{
			clickID.Add(_id);
		}
	}

	public bool Clicked(long _id)
	{
		return clickID.IndexOf(_id) == -1 ? false : true;
	}

	/// <summary>
	/// Builds a new list of Friend entries whose state is OnLine. It reads the dictionary directly,
	/// so unlike GetData it does not re-sort.
	/// </summary>
	public List<StructFriendItemData> GetLineFriend()
	{
		FriendType _type = FriendType.Friend;
		List<StructFriendItemData> _list = new List<StructFriendItemData>();
		for (int i = 0; i < data[_type].Count; i++)
		{
			if (data[_type][i].state == StructFriendItemData.FriendState.OnLine)
			{
				_list.Add(data[_type][i]);
			}
		}
		return _list;
	}
}
