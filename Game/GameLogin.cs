/*
 * Drives the login screen, whose three panels (login, register, player info) ChangeScene shows one
 * at a time. OnClick dispatches on the clicked object's name. A valid login saves the name and
 * password in PlayerPrefs and, when MainManager.isNetworking is set, sends sign-in message 1000
 * with flag 1. Registration checks its fields and moves to the player-info panel, where CreateBtn
 * copies the registered name into the login field before sending the same sign-in. On skin load
 * the LoginBg object is hidden, and if the SDK manager has finished initializing, its Login is
 * started.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

using WelvoVo;

enum SceneChange
{
	ToRegister,
	ToPlayerInfoBg,
	BackToLogin,
	PlayerInfoBg,
}

public class GameLogin : SceneBase
{
	private Transform loginBg;
	private Transform registerBg;
	private Transform playerInfoBg;
	
	private InputField nameLogin;
	private InputField passwordLogin;
	
	private InputField nameRegister;
	private InputField passwordRegister;
	private InputField passwordAgain;
	
	private InputField playerName;
	
	/// <summary>
	/// Dice builds a name from one entry of each of these eleven-character arrays, so
	/// random.Next(11) must keep matching their lengths.
	/// </summary>
	char[] constantFirstName = new char[] { '曹', '张', '李', '叶', '王', '朱', '洪', '丘', '杨' ,'陈','谢' };
	
	char[] constantLastName = new char[] { '明', '斌', '强', '宁', '国', '亮', '志', '杰', '浩' , '富', '龙'};
	
	static Dictionary<string,int> m_DbDicRefCount;

	void PlayMusic()
	{
		MonoSingleton<SoundManager>.instance.RemoveAllObjSound();
		MonoSingleton<SoundManager>.instance.m_bgSound.PlaySound("Sounds/BGM/login",true);
	}

	protected override IEnumerator OnInitSkin()
	{
		SetMainSkinPath(c_skinPrefabPath + "Login/GameLogin");
		yield return base.OnInitSkin();
	}

	protected override void OnInitSkinDown()
	{
		base.OnInitSkinDown();

		SkinTransform.Find("Bg/LoginBg").gameObject.SetActive(false);

		if(MonoSingleton<SDKManager>.instance.alreadyInit)
		{
			MonoSingleton<SDKManager>.instance.Login();
		}
	}

	/// <summary>
	/// Sends sign-in message 1000 with the login field as userID and flag 1; the argument is
	/// ignored.
	/// </summary>
	void SendEnterGamg(object obj)
	{
		Debuger.Log("SendEnterGamg");

		LOGIN_CS_SIGN_IN_PROTO proto = new LOGIN_CS_SIGN_IN_PROTO();
		proto.userID = nameLogin.text;
		proto.flag = 1;
		MonoSingleton<NetworkManager>.instance.SendMsg(1000, proto);
	}
	
	/// <summary>
	/// Same request as SendEnterGamg but with flag 2.
	/// </summary>
	void SendEnterGamgEx(object obj)
	{
		Debuger.Log("SendEnterGamg");
		
		LOGIN_CS_SIGN_IN_PROTO proto = new LOGIN_CS_SIGN_IN_PROTO();
		proto.userID = nameLogin.text;
		proto.flag = 2;
		MonoSingleton<NetworkManager>.instance.SendMsg(1000, proto);
	}

	protected override IEnumerator Start()
	{
		yield return base.Start();
	}
	
	/// <summary>
	/// Returns a two-character name: the first character from constantFirstName, the second from
	/// constantLastName. Next(11) yields 0 to 10, one index per entry, and the builder capacity of
	/// 11 is only an initial size.
	/// </summary>
	string GenerateRandomNumber()
	{
		StringBuilder builderFirstName = new StringBuilder(11);
		
		System.Random random = new System.Random();
		
		builderFirstName.Append(constantFirstName[random.Next(11)]);
		builderFirstName.Append(constantLastName[random.Next(11)]);
		
		return builderFirstName.ToString();
	}
	
	
	protected override void OnClick(GameObject click)
	{
		base.OnClick(click);
		
		switch(click.name)
		{
		case "LoginBtn":
			SoundDefine.PlayEffectOfButton(true);
			// Only an exactly empty field is rejected here; unlike the create-role screen, spaces
			// are not trimmed.
			if(nameLogin.text.Equals(string.Empty))
			{
				Tips.instance.Show(new TipsInfo(TipsType.normal,StringDefine.GameLogin_tips1));
			}
			else if(passwordLogin.text.Equals(string.Empty))
			{
				Tips.instance.Show(new TipsInfo(TipsType.normal,StringDefine.GameLogin_tips2));
			}
			else
			{
				PlayerPrefs.SetString("playerName",nameLogin.text);
				PlayerPrefs.SetString("playerPassword",passwordLogin.text);
				if(MainManager.isNetworking)
				{
					SendEnterGamg(null);
				}
			}
			break;
		case "ToRegisterBtn":
			SoundDefine.PlayEffectOfButton(true);
			ChangeScene(SceneChange.ToRegister);
			break;
		case "CloseBtn":
			SoundDefine.PlayEffectOfButton(false);

			Tips.instance.Show(new TipsInfo(TipsType.normal,"退出！"));

			Application.Quit();

			break;
		case "RegisterBtn":
			SoundDefine.PlayEffectOfButton(true);
			// Checks run in order and stop at the first failure: missing name, then either
			// password missing, then the two passwords differing.
			if(nameRegister.text.Equals(string.Empty))
			{
				Tips.instance.Show(new TipsInfo(TipsType.normal,StringDefine.GameLogin_tips3));
			}
			else if(passwordRegister.text.Equals(string.Empty) || passwordAgain.text.Equals(string.Empty))
			{
				Tips.instance.Show(new TipsInfo(TipsType.normal,StringDefine.GameLogin_tips2));
			}
			else if(!passwordRegister.text.Equals(passwordAgain.text))
			{
				Tips.instance.Show(new TipsInfo(TipsType.normal,StringDefine.GameLogin_tips4));
			}
			else
			{
				ChangeScene(SceneChange.ToPlayerInfoBg);
			}
			break;
		case "CloseBtn1":
			SoundDefine.PlayEffectOfButton(false);
			ChangeScene(SceneChange.BackToLogin);
			break;
		case "Dice":
			SoundDefine.PlayEffectOfButton(true);
			playerName.text = GenerateRandomNumber();
			break;
		case "CreateBtn":
			SoundDefine.PlayEffectOfButton(true);
			if(playerName.text.Equals(string.Empty))
				Tips.instance.Show(new TipsInfo(TipsType.normal,StringDefine.GameLogin_tips5));
			else
			{
				// The sign-in reads nameLogin.text, so the registered name must be copied there
				// before SendEnterGamg runs.
				nameLogin.text = nameRegister.text;
				PlayerPrefs.SetString("playerName",nameLogin.text);
				PlayerPrefs.SetString("playerPassword",passwordRegister.text);
				SendEnterGamg(null);
			}
			break;
		case "UnregisterBtn":
			SoundDefine.PlayEffectOfButton(false);
			playerName.text = string.Empty;
			nameRegister.text = string.Empty;
			passwordRegister.text = string.Empty;
			passwordAgain.text = string.Empty;
			
			ChangeScene(SceneChange.BackToLogin);
			break;
		}
	}
	
	/// <summary>
	/// Each handled case sets all three panels so exactly one stays visible; PlayerInfoBg has no
	/// case and leaves the panels unchanged.
	/// </summary>
	private void ChangeScene(SceneChange _type)
	{
		switch(_type)
		{
		case SceneChange.ToRegister:
			loginBg.gameObject.SetActive(false);
			registerBg.gameObject.SetActive(true);
			playerInfoBg.gameObject.SetActive(false);
			break;
		case SceneChange.ToPlayerInfoBg:
			loginBg.gameObject.SetActive(false);
			registerBg.gameObject.SetActive(false);
			playerInfoBg.gameObject.SetActive(true);
			break;
		case SceneChange.BackToLogin:
			loginBg.gameObject.SetActive(true);
			registerBg.gameObject.SetActive(false);
			playerInfoBg.gameObject.SetActive(false);
			break;
		}
	}
	
	protected override void OnDestroyFront()
	{
		base.OnDestroyFront();
	}
	
	protected override void OnDestroyEnd()
	{
		base.OnDestroyEnd();
		
	}
	
}
