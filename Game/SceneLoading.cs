/*
 * Loading screen that animates a progress bar while the scene held in WindowManager.sceneAsync
 * loads. StartLoading waits for that operation, keeps activation off, and steps the shown percent
 * up by one per frame toward the real progress, then on to 100, before SetReady lets the scene
 * activate. SliderUpdate draws each step and, at 100, starts a one-second repeating LoadOver that
 * cycles trailing dots on the waiting text.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class SceneLoading : SceneBase
{
	private Image m_SliderProgress;
	private Text m_SliderNum;
	private AsyncOperation m_Async;
	private GameObject m_GameObject;
	private Text m_Describe;
	private int m_progress = 0;
	private Image m_BarLight;
	private int timeCount=0;
	private string[] points ={
		".",
		"..",
		"..."
	};
	private bool isHaveHundredPercent=false;

	protected override IEnumerator OnInitSkin ()
	{
		SetMainSkinPath ("Prefabs/UI/ReadyTeam/SceneLoading");
		yield return base.OnInitSkin ();
	}

	protected override void OnInitSkinDown ()
	{
		MonoSingleton<LayerManager>.instance.SetLayer (gameObject, LayerType.TopLayer);
		m_SliderProgress = SkinTransform.Find ("SliderBg/Background/Bar").GetComponent<Image> ();
		m_SliderNum = SkinTransform.Find ("SliderBg/SliderNum").GetComponent<Text> ();
		m_Describe = SkinTransform.Find ("SliderBg/Describe").GetComponent<Text> ();
		m_BarLight = SkinTransform.Find ("SliderBg/BarLight").GetComponent<Image> ();
		bgNode = SkinTransform;
		
		//从CSV 中随机选取一条数据 展现给玩家
		var tabList = MonoSingleton<CSVHelper>.instance.SelectFrom("introduce").ToList();
		// Random.Range with ints excludes the top value, so 10 rows give 1 to 10, which is then
		// looked up in the id column.
		int randRange = Random.Range(1,tabList.Count+1);
		m_Describe.text = MonoSingleton<CSVHelper>.instance.GetTableValueByKey("introduce","id",randRange,"desc").ToString();
		m_Async = MonoSingleton<WindowManager>.instance.sceneAsync;
		StartCoroutine (StartLoading ());
	}

	private IEnumerator StartLoading ()
	{
		yield return new WaitUntil (() => {
			return m_Async != null;
		});

		int startProgress = (int)(m_Async.progress * 100);
		m_progress = startProgress;
		int toProgress = startProgress;
		// With activation off, Unity's AsyncOperation.progress stops at 0.9, which is what ends
		// the loop below.
		m_Async.allowSceneActivation = false;
		while (m_Async.progress < 0.9f) {
			// The target follows the current value, so it stays below 90 until the loop finishes.
			toProgress = (int)(m_Async.progress * 100);
			while (m_progress < toProgress) {
				++m_progress;
				SliderUpdate (m_progress);
				yield return null;
			}
			yield return null;
		}
		toProgress = 100;
		while (m_progress < toProgress) {
			++m_progress;
			SliderUpdate (m_progress);
			yield return null;
		}
		SetReady ();
	}
	private void LoadOver(){
		string s= points[timeCount];
		m_SliderNum.text =MonoSingleton<WindowManager>.instance.sceneName == SceneType.Game? StringDefine.WaitToScene1+s
			:StringDefine.WaitToScene+ s;
		// The index cycles 0, 1, 2, 0, so the text gets one, two, then three dots.
		timeCount = timeCount < 2 ? ++timeCount : 0;
	}

	private void SliderUpdate (int updateNum)
	{
		if (MonoSingleton<WindowManager>.instance.sceneName == SceneType.Loading) {
			m_SliderProgress.fillAmount = 0;
			m_SliderNum.text = "0%";
		} else {
			m_SliderProgress.fillAmount = updateNum / 100f;
			m_SliderNum.text = updateNum + "%";
		}
		// StartLoading passes only 1 to 100, so the else branch runs at 100. The light sits at the
		// fill edge, e.g. a bar 600 wide at 50% puts it at x 300.
		if(updateNum>0&&updateNum<=99){
			float barLength = this.SkinTransform.Find("SliderBg").rectTransform().sizeDelta.x;
			m_BarLight.gameObject.SetActive (true);
			float realLenth = barLength * (updateNum / 100f);
			m_BarLight.rectTransform.anchoredPosition = new Vector2(realLenth, 0);
		}else {
			InvokeRepeating ("LoadOver",0,1);
			m_BarLight.gameObject.SetActive (false);
		}
	}

	public void SetReady ()
	{
		m_Async.allowSceneActivation = true;
	}
}
