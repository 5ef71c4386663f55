/*
 * Fills a rank summary panel from the achievement server data: current grade, rank, the next
 * reward grade, a score bar measured against the rank table row's "sore" value, and that row's
 * rewards. Awake has to run before SetData, because it finds the child widgets by path and adds
 * the AwardGroup that SetData fills. The claim button is interactable only while achieve_grade is
 * above reward_grade.
 */
using UnityEngine;
using UnityEngine.UI;

class RankWork : MonoBehaviour
{
    Text lvNumText;
    Text rankNumText;
    Text rewardLv;
    Button lookLvBtn;
    Button rankGetBtn;
    AwardGroup rewardList;
    Slider sliderSore;
    Text sliderText;


    void Awake()
    {
        lvNumText = transform.Find("LvNum").GetComponent<Text>();
        rankNumText = transform.Find("RankNum").GetComponent<Text>();
        rewardLv = transform.Find("RewardLv").GetComponent<Text>();

        // The AwardGroup is added here at start-up, and SetData later passes it the rank row's
        // reward string.
        rewardList = transform.Find("AwardGroup").gameObject.AddComponent<AwardGroup>();
        lookLvBtn = transform.Find("RankListBtn").GetComponent<Button>();
        rankGetBtn = transform.Find("RankGet").GetComponent<Button>();
        sliderSore= transform.Find("Slider").GetComponent<Slider>();
        sliderText = transform.Find("Slider/Text").GetComponent<Text>();
    }
    public void SetData()
    {
        WelvoVo.LOGIC_SC_ACHIEVE_DTA_PROTO data = AchievementData.instance.GetServerData();
        lvNumText.text = data.achieve_grade + string.Empty;
        rewardLv.text = string.Format(StringDefine.AchievementRankLv + StringDefine.Reward, data.reward_grade);

        rankNumText.text = data.rank + string.Empty;

        //设置领取按钮状态
        rankGetBtn.interactable = data.achieve_grade > data.reward_grade;

        //读取成就表
        CSVLine data_Rank = AchievementData.instance.GetRankData<CSVLine>(false);

        //设置进度条
        sliderSore.value = (float)AchievementData.instance.GetServerData().achieve_sore / (int)data_Rank["sore"];
        // With achieve_sore 150 and a row value of 300, the slider gets 0.5 and this text reads
        // 150/300.
        sliderText.text = AchievementData.instance.GetServerData().achieve_sore + "/" + data_Rank["sore"];

        //设置奖励列表
        rewardList.SetData(data_Rank["reward"].ToString());
    }
}
