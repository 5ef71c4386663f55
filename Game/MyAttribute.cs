/*
 * Displays the hero's attributes and active buffs as text rows under AttributeFloor. Awake maps
 * each attribute key to its label, clones one Text row per key from a template, and subscribes
 * RefreshData to two broadcast events. RefreshData either rewrites every row from the hero's
 * entity data, updates one row from a pushed property id and value, or creates and toggles one row
 * per buff id. GetValue builds each row's string: the label, then a white-coloured value whose
 * suffix depends on the key.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class MyAttribute : MonoBehaviour 
{
	/// <summary>
	/// Row Text per attribute key, using the same keys as attrData.
	/// </summary>
	private Dictionary<string, Text> texts;
	/// <summary>
	/// Key to label; property keys are EntityProp member names, which RefreshData recovers from
	/// numeric ids with Enum.GetName.
	/// </summary>
	private Dictionary<string, string> attrData;
	/// <summary>
	/// Keyed by buff id; a row is created on first start and afterwards only shown or hidden.
	/// </summary>
	private Dictionary<int, Text> buffTexts;       //buff值
	private int buffNum;
	void Awake () 
	{
		texts = new Dictionary<string, Text>();
		attrData = new Dictionary<string, string>();
		buffTexts = new Dictionary<int, Text>();
		buffNum = 0;
		attrData.Add("Name", StringDefine.ROLE_NAME);
		attrData.Add("School", StringDefine.ROLE_School);
		attrData.Add(EntityProp.ROLE_HP.ToString(), StringDefine.ROLE_HP);
		attrData.Add(EntityProp.ROLE_AT.ToString(), StringDefine.ROLE_AT);
		attrData.Add(EntityProp.ROLE_MT.ToString(), StringDefine.ROLE_MT);
		attrData.Add(EntityProp.ROLE_AT_DF.ToString(), StringDefine.ROLE_AT_DF);
		attrData.Add(EntityProp.ROLE_MT_DF.ToString(), StringDefine.ROLE_MT_DF);
		attrData.Add(EntityProp.ROLE_ATTACK_SPEED.ToString(), StringDefine.ROLE_ATTACK_SPEED);
		attrData.Add(EntityProp.ROLE_BOOLD_SPEED.ToString(), StringDefine.ROLE_BOOLD_SPEED);
		attrData.Add(EntityProp.ROLE_CRIT_RATE.ToString(), StringDefine.ROLE_CRIT_RATE);
		attrData.Add(EntityProp.ROLE_CRIT_COEFF.ToString(), StringDefine.ROLE_CRIT_COEFF);
		attrData.Add(EntityProp.ROLE_MOVE_SPEED.ToString(), StringDefine.ROLE_MOVE_SPEED);
		attrData.Add(EntityProp.ROLE_AT_DF_REDUCE.ToString(), StringDefine.ROLE_AT_DF_REDUCE);
		attrData.Add(EntityProp.ROLE_MT_DF_REDUCE.ToString(), StringDefine.ROLE_MT_DF_REDUCE);
		attrData.Add(EntityProp.ROLE_AT_DF_PERCENT_REDUCE.ToString(), StringDefine.ROLE_AT_DF_PERCENT_REDUCE);
		attrData.Add(EntityProp.ROLE_MT_DF_PERCENT_REDUCE.ToString(), StringDefine.ROLE_MT_DF_PERCENT_REDUCE);
		attrData.Add(EntityProp.ROLE_COOLDOWN_REDUCE.ToString(), StringDefine.ROLE_COOLDOWN_REDUCE);
		attrData.Add(EntityProp.ROLE_SKILL_SUCK_BLOOD.ToString(), StringDefine.ROLE_SKILL_SUCK_BLOOD);
		attrData.Add(EntityProp.ROLE_ATTACK_SUCK_BLOOD.ToString(), StringDefine.ROLE_ATTACK_SUCK_BLOOD);
		attrData.Add(EntityProp.ROLE_SHEILD_RECOVER.ToString(), StringDefine.ROLE_SHEILD_RECOVER);
		attrData.Add(EntityProp.ROLE_REDUCE_CRIT_RATE.ToString(), StringDefine.ROLE_REDUCE_CRIT_RATE);
		attrData.Add(EntityProp.ROLE_REDUCE_CRIT_HURT.ToString(), StringDefine.ROLE_REDUCE_CRIT_HURT);
		attrData.Add(EntityProp.ROLE_ENERGY.ToString(), StringDefine.ROLE_ENERGY);
		attrData.Add(EntityProp.ROLE_ENERGY_RECOVER.ToString(), StringDefine.ROLE_ENERGY_RECOVER);
		attrData.Add(EntityProp.ROLE_SHEILD.ToString(), StringDefine.ROLE_SHEILD);
		attrData.Add(EntityProp.ROLE_SELF_SHEILD.ToString(), StringDefine.ROLE_SELF_SHEILD);
		// Keys of one and two spaces are distinct entries that GetValue renders as a blank, giving
		// spacer rows.
		attrData.Add(" ", string.Empty);
		attrData.Add("  ", string.Empty);
		
		// The template Text itself serves as the Name row, cleared until the first refresh.
		Text txtTemp = transform.Find("AttributeFloor/TempText").GetComponent<Text>();
		txtTemp.text = string.Empty;
		texts.Add("Name", txtTemp);
		int num = 0;
		foreach (KeyValuePair<string, string> attr in attrData)
		{
			// The first enumerated entry is skipped because the template already holds the Name
			// row; each other key gets its own clone.
			if (num == 0)
			{
				num++;
				continue;
			}
			Text txt = Instantiate(txtTemp);
			txt.transform.SetParent(transform.Find("AttributeFloor"));
			txt.transform.localPosition = Vector3.zero;
			txt.transform.localScale = Vector3.one;
			
			texts.Add(attr.Key, txt);
		}

	    MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.MyBuffStartAndEnd, RefreshData);
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.Player_Attrib_Change, RefreshData);
	}

	void Start () 
	{
		// A single empty-string argument requests a full refresh of every row from entity data.
		RefreshData(0, string.Empty);
	}
	
	private string GetValue(string key,object net_value)
	{
		// Whitespace-only keys yield a single space, with no label or colour tags.
		if (key.Trim() == string.Empty)
		{
			return " ";
		}
		string value = string.Empty;
		// An unknown key leaves value null, which concatenation treats as empty.
		attrData.TryGetValue(key, out value);
		value += "：<color=white>";
		if (key.Equals("Name"))
		{
			value += MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetString("name");
			value += "  id:" + MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.m_entityID;
		}
		else if (key.Equals("School"))
		{
			string[] temps = {
				string.Empty,
				StringDefine.ROLE_School1,
				StringDefine.ROLE_School2, 
				StringDefine.ROLE_School3, 
				StringDefine.ROLE_School4, 
				StringDefine.ROLE_School5
			};
			// Index 0 of temps is blank, so schools 1 to 5 map to the five names; a pushed value
			// must be a boxed int to unbox here.
			if (net_value.Equals(string.Empty))
			{
				value += temps[MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt("school")];
			}
			else
			{
				value += temps[(System.Int32)net_value];
			}
		}
		else if (key.Equals("ROLE_ATTACK_SPEED") || key.Equals("ROLE_ATTACK_SUCK_BLOOD") || key.Equals("ROLE_CRIT_RATE")
		         || key.Equals("ROLE_SKILL_SUCK_BLOOD") || key.Equals("ROLE_MT_DF_PERCENT_REDUCE") || key.Equals("ROLE_AT_DF_PERCENT_REDUCE")
		         || key.Equals("ROLE_CRIT_COEFF") || key.Equals("ROLE_COOLDOWN_REDUCE")
		         || key.Equals("ROLE_REDUCE_CRIT_HURT") || key.Equals("ROLE_REDUCE_CRIT_RATE"))

		{
			if (net_value.Equals(string.Empty))
			{
				// With no pushed value, the property is read from entity data keyed by the enum
				// member's integer value written as a string.
				value += MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt((int)System.Enum.Parse(typeof(EntityProp),key) +string.Empty) + "%";
			}
			else
			{
				value += net_value + "%";
			}
		}
		else if(key.Equals("ROLE_BOOLD_SPEED"))
		{
			if (net_value.Equals(string.Empty))
			{
				value += MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt((int)System.Enum.Parse(typeof(EntityProp),key) +string.Empty) + "/5s";
			}
			else
			{
				value += net_value + "/5s";
			}
		}
		else if(key.Equals("ROLE_SELF_SHEILD"))
		{
			if (net_value.Equals(string.Empty))
			{
				value += MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt((int)System.Enum.Parse(typeof(EntityProp),key) +string.Empty) + "/";
			}
			else
			{
				value += net_value + "/";
			}
			// The part after the slash always comes from entity data, even when the first part was
			// pushed; ROLE_ENERGY and ROLE_HP below follow the same a/b form.
			value += MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt(34 + string.Empty);
		}
		else if(key.Equals("ROLE_ENERGY"))
		{
			if (net_value.Equals(string.Empty))
			{
				value += MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt((int)System.Enum.Parse(typeof(EntityProp),key) +string.Empty) + "/";
			}
			else
			{
				value += net_value + "/";
			}
			value += MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt(39 + string.Empty);
		}
		else if(key.Equals("ROLE_HP"))
		{
			if (net_value.Equals(string.Empty))
			{
				value += MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt((int)System.Enum.Parse(typeof(EntityProp),key) +string.Empty) + "/";
			}
			else
			{
				value += net_value + "/";
			}
			value += MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt(5 + string.Empty);
		}
		else
		{
			if (net_value.Equals(string.Empty))
			{
				value += MonoSingleton<HeroManager>.instance.m_heroWC.m_entityData.GetInt((int)System.Enum.Parse(typeof(EntityProp),key) +string.Empty) +string.Empty;
			}
			else
			{
				value += net_value.ToString();
			}
		}
		value += "</color>";
		return value;
	}

	public void RefreshData(BroadCastIDEnum eventID, params object[] args)
	{
		// A null or empty argument list, or any null argument, ends the call before the hero is
		// read.
		if (args == null)
		{
			return ;
		}
		if (args.Length == 0)
		{
			return ;
		}
		for (int i = 0; i < args.Length; i++) 
		{
			if (args[i]==null)
			{
				return;
			}
		}
			
		if (MonoSingleton<HeroManager>.instance.m_heroWC == null)
		{
			return ;
		}
		
		// The literal 0 passed by Start and ShowAttribute is matched through its string form, so
		// full refreshes and attribute-change events share this branch.
		if (texts!=null && (eventID.ToString().Equals("0") || eventID.Equals(BroadCastIDEnum.Player_Attrib_Change)) )
		{
			
			if (texts.Count > 0)
			{
				// An empty args[0] refreshes all rows; otherwise args[0] is a property id and
				// args[1] its new value.
				if (args[0].Equals(string.Empty))
				{
				    foreach (KeyValuePair<string, Text> t in texts)
				    {
				        Text txt;
				        texts.TryGetValue(t.Key, out txt);
                        if (txt != null)
				        {
				            txt.text = GetValue(t.Key, string.Empty);
				        }
				    }
				}
				else
				{                        
					// A non-numeric id makes int.Parse throw; an id with no EntityProp member ends
					// the call here.
					int net_id = int.Parse(args[0].ToString());
					string eName = System.Enum.GetName(typeof(EntityProp), net_id);
					if (eName == null || eName.Equals(string.Empty))
					{
						return;
					}
					Text txt;
					texts.TryGetValue(eName, out txt);
					if (txt != null)
					{
						txt.text = GetValue(eName, args[1]);
					}
				}
			}
		}
		else if (eventID.Equals(BroadCastIDEnum.MyBuffStartAndEnd))
		{
			// Buff events carry a name, an id and a start flag in args[0] to args[2]; id 0 or a
			// blank name is ignored.
			if ((int)args[1] == 0 || args[0].ToString().Trim().Equals(string.Empty))
			{
				return;
			}
			// The first start of an id clones a row showing the name in brackets; later starts
			// only reactivate that row.
			if ((bool)args[2])
			{
				if (!buffTexts.ContainsKey((int) args[1]))
				{
					Text  txtTemp = transform.Find("AttributeFloor/TempText").GetComponent<Text>();
					Text txt = Instantiate(txtTemp);
					txt.transform.SetParent(transform.Find("AttributeFloor"));
					txt.transform.localPosition = Vector3.zero;
					txt.transform.localScale = Vector3.one;
					txt.text = "【<color=white>"+args[0]+"</color>】";
					buffTexts.Add((int) args[1],txt);
					buffNum++;
				}
				else
				{
					foreach (KeyValuePair<int, Text> keyValuePair in buffTexts)
					{
						if (keyValuePair.Key.Equals((int) args[1]))
						{
							keyValuePair.Value.gameObject.SetActive(true);
							break;
						}
					}
				}
			}
			else if (!(bool)args[2] && buffTexts.ContainsKey((int) args[1]))
			{
				foreach (KeyValuePair<int, Text> keyValuePair in buffTexts)
				{
					if (keyValuePair.Key.Equals((int) args[1]))
					{
						keyValuePair.Value.gameObject.SetActive(false);
						break;
					}
				}
			}
			else
			{
				// Reached when an end arrives for an id that never started.
				Debug.Log("buff logic is not right!");
			}
		}
	}
}
