/*
 * Plain data record for one item, whose constructor copies each argument into the public field of
 * the same name.
 */
using UnityEngine;

/// <summary>
/// 基地赠送快递我的物品项
/// </summary>
public class ExpressItem
{
	public ExpressItem(int _id, int _status, int _curNum, int _needNum, int _matId, string _name)
	{
		m_id = _id;
		m_status = _status;
		m_curNum = _curNum;
		m_needNum = _needNum;
		m_matId = _matId;
		m_name = _name;
	}

	public int m_id;
	public int m_status;
	public int m_curNum;
	public int m_needNum;
	public int m_matId;
	public string m_name;
}
