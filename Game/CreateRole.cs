/*
 * Character-creation screen: after the skin prefab loads it caches the name input. A click on the
 * object named Button either warns about an empty name, or reports entry to the SDK manager and
 * sends create-player message 1003 with the typed name and a model id derived from m_CurSel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WelvoVo;

public class CreateRole : SceneBase {
	private int m_CurSel;
	private InputField m_InputTxt;
	protected override IEnumerator OnInitSkin()
	{
		SetMainSkinPath(c_skinPrefabPath + "Login/CreateRole");
		yield return base.OnInitSkin();
	}

	protected override void OnInitSkinDown()
	{
		base.OnInitSkinDown();
		// m_CurSel is fixed at 4 here and nothing in this class changes it, so the model id sent
		// is 10 * 4 - 9 = 31.
		m_CurSel = 4;
		OnUIInit();
	}
	
	void OnUIInit()
	{
		m_InputTxt = SkinTransform.Find("PanelBg/InputField").GetComponent<InputField>();
	}
	
	protected override void OnClick(GameObject obj)
	{
		if(obj.name == "Button")
		{
			// Trim makes a name of only spaces count as empty, though proto.name below still
			// receives the untrimmed text.
			if(string.Equals(m_InputTxt.text.Trim(),string.Empty))
			{
				Tips.instance.Show(new TipsInfo(TipsType.normal,StringDefine.GameLogin_tips1));				
			}
			else
			{
				MonoSingleton<SDKManager>.instance.OnEnterGame(UserData.instance.dbid,UserData.instance.serverid, UserData.instance.level,
				                                               UserData.instance.servername, UserData.instance.roleName, UserData.instance.createTick.ToString(),UserData.instance.viplevel.ToString(),
				                                               UserData.instance.factionName, 2, UserData.instance.money.ToString());

                LOGIN_CS_CREATE_PLAYER_PROTO proto = new LOGIN_CS_CREATE_PLAYER_PROTO();
                proto.name = m_InputTxt.text;
                proto.modelID = 10 * m_CurSel - 9;    // 10:1 , 20 :11 , 30:21 , 40:31

                proto.skinID = 0;
                MonoSingleton<NetworkManager>.instance.SendMsg(1003, proto);
			}
		}
		else if(obj.name == "Close")
		{
			MonoSingleton<WindowManager>.instance.SwitchUI(WindowType.GameLogin);
		}
	}
	
}
