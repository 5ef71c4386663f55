/*
 * Keeps the client's bag as a list of BagCellData built from server item records, with display
 * fields looked up in the RewardItem table. BagData is a lazily created singleton whose
 * constructor registers NetBackcall for messages 6202 and 6203. Message 6202 adds, changes or
 * removes one item, broadcasts Bag_UpData and refreshes an attached BagPanel; 6203 shows a tip
 * listing the items a box gave. SetData replaces the whole bag and broadcasts Bag_Init, while the
 * getters return sorted copies that put the newest items first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using WelvoVo;

public class BagCellData {
	public int kind;
	public int id;
	public int num;
	public int time;
	public string name;
	public string desc;
	public int quality;
	public int iconID;
	public int effectType;
	public int effectID;
    public int type;
	/// <summary>
	/// isNull marks an empty slot; the three-argument constructor and IllustrationsData clear it.
	/// </summary>
	public bool isNull = true;

	public BagCellData() {
		isNull = true;
	}

	public BagCellData(int _id, int _num, int _time) {
		id = _id;
		num = _num;
		time = _time;
		isNull = false;
		CSVLine data = MonoSingleton<CSVHelper>.instance.Get_ID_Data("RewardItem", id);
		// kind 0 marks a bag item, and IllustrationsData sets 2.
		this.kind = 0;
		this.name = (string)data["name"];
		this.desc = (string)data["desc"];
		this.quality = (int)data["quality"];
		this.iconID = (int)data["iconID"];
		this.effectType = (int)data["effect_type"];
		this.effectID = (int)data["effect_id"];
		this.type = (int)data["type"];
	}

	public string frame {
		get {
			// Sprite names come from quality, so quality 3 gives quality_3 here and label_3 below.
			return "quality_" + quality;
		}
	}

	public string label {
		get {
			return "label_" + quality;
		}
	}

	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (obj is BagCellData)
		{
			// Two cells are equal when their ids match, whatever their count or time.
			return this.id.Equals(((BagCellData)obj).id);
		}
		return base.Equals(obj);
	}

	public override int GetHashCode()
	{
		if (this.id == 0)
		{
			return this.id.GetHashCode();
		}
		return base.GetHashCode();
	}
}

public class IllustrationsData : BagCellData {
	public IllustrationsData(int _id) {
		id = _id;
		CSVLine data = MonoSingleton<CSVHelper>.instance.Get_ID_Data("skill", id);
		isNull = false;

		// Illustration entries come from the skill table, and protoID serves as the icon id.
		kind = 2;
		this.name = (string)data["name"];
		this.desc = (string)data["desc"];
		this.iconID = (int)data["protoID"];
	}
}


public class BagData {
	private static BagData _instance;

	private List<BagCellData> data;
	private List<IllustrationsData> illData;

	public BagPanel bagPanel;

	public BagData() {
		data = new List<BagCellData>();
		illData = new List<IllustrationsData>();
		int[] msg = { 6202, 6203 };
		MonoSingleton<NetworkManager>.instance.RegisterMsgHandler(msg, NetBackcall);
	}

	public static BagData instance {
		get {
			// The first access builds the instance, and building it registers the message handler.
			if (_instance == null) {
				_instance = new BagData();
			}
			return _instance;
		}
	}

	private void NetBackcall(int nMessageID, byte[] pBuffer, int nSize) {
		if (nMessageID == 6202) {
			LOGIC_SC_UPDATE_ITEM_PROTO pInfo = ProtobufHelper.ToProtoBuf<LOGIC_SC_UPDATE_ITEM_PROTO>(pBuffer, nSize);

			int reNum = 0;

			// op_type 1 appends a new cell, 2 adds op_num to the first cell with the id, 3
			// subtracts op_num from it, and 4 removes it. reNum is the count broadcast afterward:
			// op_num for 1, the new total for 2 and 3 (for example 5 held plus 2 gives 7), and 0
			// for 4 or when no cell matches.
			if (pInfo.op_type == 1) {
				data.Add(new BagCellData(pInfo.item_id, pInfo.op_num, pInfo.update_time));
				reNum = pInfo.op_num;
			} else {
				for (int i = 0; i < data.Count; i++) {
					if (data[i].id == pInfo.item_id) {
						if (pInfo.op_type == 2) {
							data[i].num += pInfo.op_num;
							reNum = data[i].num;
							break;
						} else if (pInfo.op_type == 3) {
							data[i].num -= pInfo.op_num;
							reNum = data[i].num;
							break;
						} else if (pInfo.op_type == 4) {
							data.RemoveAt(i);
							break;
						}
					}
				}
			}

			MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Bag_UpData, pInfo.op_type, pInfo.item_id, reNum);

            if (bagPanel != null)
            {
                bagPanel.RefreshData();
            }
			
		} else if (nMessageID == 6203) {
			LOGIC_SC_OPEN_BOX_RET_PROTO pInfo = ProtobufHelper.ToProtoBuf<LOGIC_SC_OPEN_BOX_RET_PROTO>(pBuffer, nSize);
			
			string str = "获得：";
			for (int i = 0; i < pInfo.item_list.Count; i ++) {
				CSVLine data = MonoSingleton<CSVHelper>.instance.Get_ID_Data("RewardItem", pInfo.item_list[i].item_id);
				string name = (string)data["name"];
				// Each item appends its table name, an x, and its count.
				str = str + name + "x" + pInfo.item_list[i].item_num;
			}
			
			Tips.instance.Show(new TipsInfo(TipsType.normal, str));
		}
	}

	public void SetData(LOGIC_SC_GET_ALL_ITEM_RET_PROTO listData) {
		data.Clear();
		for (int i = 0; i < listData.item_list.Count; i ++) {
			BagCellData item = new BagCellData(listData.item_list[i].item_id, listData.item_list[i].item_num, listData.item_list[i].update_time);
			data.Add(item);
		}
		MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.Bag_Init);
	}
	
	public int GetNum(int _id) {
		for (int i = 0; i < data.Count; i ++) {
			if (data[i].id == _id) {
				return data[i].num;
			}
		}
		return 0;
	}

	private void AddTestData() {
		data.Add(new BagCellData(6000, 3, 60));
		data.Add(new BagCellData(702, 3, 60));
	}
	
	public List<BagCellData> GetData() {
		List<BagCellData> getItemList = new List<BagCellData> (data);

		// Sorting a copy leaves the stored order untouched.
		getItemList.Sort(SortFun); //时间排序

		return getItemList;
	}

	public List<BagCellData> GetPropData(){
		List<BagCellData> PropData = new List<BagCellData>();
		for(int i = 0; i < data.Count; i ++){
			// Only cells whose type column is 3 are kept.
			if(data[i].type == 3){
				PropData.Add(data[i]);
			}
		}
		PropData.Sort(SortFun); //时间排序
		return PropData;
	}

	public List<IllustrationsData> GetIllustrationsData()
    {
		List<IllustrationsData> illdatalist = new List<IllustrationsData>();

		foreach (CSVLine csvdata in MonoSingleton<CSVHelper>.instance.SelectFrom("skill").ToList())
        {
            // Skill rows whose illustrations column is 1 become entries. The null check skips rows
            // without that column, and each call builds new objects.
            if (csvdata["illustrations"] != null && (int)csvdata["illustrations"] == 1 )
            {
                int id = (int)csvdata["id"];
                IllustrationsData illdata = new IllustrationsData(id);
                illdatalist.Add(illdata);
            }
        }

        return illdatalist;
    }

	/// <summary>
	/// Larger time comes first, then smaller id. Times 50 and 60 put 60 first, and at equal times
	/// id 702 comes before 6000.
	/// </summary>
	private int SortFun(BagCellData a, BagCellData b) {
		if (a.time < b.time) {
			return 1;
		} else if (a.time > b.time){
			return -1;
		}
		if (a.id < b.id) {
			return -1;
		} else if (a.id > b.id){
			return 1;
		}
		return 0;
	}
}
