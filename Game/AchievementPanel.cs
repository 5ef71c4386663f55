/*
 * Builds the achievement screen from two parts that Refresh redraws together: a filtered list of
 * achievement rows and a rank summary node. OnInitSkinDown takes the starting tab from the first
 * page argument and registers the panel with AchievementData. It then collects the TypeBtn_n tab
 * buttons, subscribes Refresh to AchievementChange and calls ClickTypeBtn, which highlights the
 * tab before refreshing. Refresh fetches config rows from AchievementData, passing true for the
 * NoGet tab, updates the rank node and hands the rows to the list renderer. Row buttons send a
 * reward request for one achievement to the network. The rank node's buttons open the rank list
 * panel or call AchievementData.GetGrade.
 */
using WelvoVo;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class AchievementPanel : SceneBase {
    private class AchievementItem : DynamicInfinityItem {

        /// <summary>
        /// States derived in SetData: NO means not done, YES means done with the reward not yet
        /// taken, and Over means done and rewarded.
        /// </summary>
        public enum ItemState {
            NO,
            YES,
            Over,
        }

        private Image iconImg;

        private Text nameText;

        private Text descText;

        private Text progressText;

        private Text getText;

        private Slider progressBar;

        private Button getBtn;

        private Color getTextColor;

        private CSVLine data;

        private AwardCell awardCell;

        private Text overText;

        protected virtual void Awake() {
            this.iconImg = base.transform.Find("Icon").GetComponent<Image>();
            this.awardCell = base.transform.Find("AwardCell").gameObject.AddComponent<AwardCell>();
            this.nameText = base.transform.Find("Name").GetComponent<Text>();
            this.descText = base.transform.Find("Desc").GetComponent<Text>();
            this.overText = base.transform.Find("OverText").GetComponent<Text>();
            this.overText.gameObject.SetActive(false);
            this.progressBar = base.transform.Find("Slider").GetComponent<Slider>();
            this.progressText = base.transform.Find("Slider/Text").GetComponent<Text>();
            this.getBtn = base.transform.Find("GetBtn").GetComponent<Button>();
            // The click goes through OnClick, whose name check decides the action, so a request is
            // sent only if the button object is named GetBtn.
            this.getBtn.onClick.AddListener(delegate {
                this.OnClick(this.getBtn.gameObject);
            });
            this.getText = base.transform.Find("GetBtn/Text").GetComponent<Text>();
        }

        protected virtual void OnClick(GameObject click) {
            string name = click.name;
            if (name != null) {
                if (name == "GetBtn") {
                    // Sends message 5700 carrying the row's achievement id. The row is left as it
                    // is here and is redrawn the next time Refresh runs.
                    LOGIC_CS_GET_ACHIEVE_RWD_PROTO getAchieveRwdProto = new LOGIC_CS_GET_ACHIEVE_RWD_PROTO();
                    getAchieveRwdProto.achieve_id = (int)this.data["id"];
                    MonoSingleton<NetworkManager>.instance.SendMsg(5700, (object)getAchieveRwdProto);
                }
            }
        }

        public override void SetData(object _data) {
            base.SetData(_data);
            this.data = (CSVLine)_data;
            List<AwardData> awardDataList = CommonTools.GetAwardItem((string)(this.data["reward"] + string.Empty));
            this.iconImg.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.Load(AtlasType.Icon_Achievement, this.data["icon"].ToString());
            this.nameText.text = (string)(this.data["name"] + string.Empty);
            this.descText.text = (string)(this.data["desc"] + string.Empty);
            ACHIEVE_INFO_PROTO achieveData = AchievementData.instance.GetAchieveData((int)this.data["id"]);
            AchievementItem.ItemState itemState = AchievementItem.ItemState.NO;
            // A missing server record counts as not started: the state stays NO and progress shows
            // 0 over the target.
            if (achieveData != null) {
                if (achieveData.is_done == 1) {
                    if (achieveData.is_rwd == 1) {
                        itemState = AchievementItem.ItemState.Over;
                    } else {
                        itemState = AchievementItem.ItemState.YES;
                    }
                } else {
                    itemState = AchievementItem.ItemState.NO;
                }
                // The condition_type column is used as the progress target. For example,
                // degree_cnt 3 and condition_type 10 give the text 3/10 and a slider value of 0.3.
                this.progressText.text = achieveData.degree_cnt.ToString() + "/" + this.data["condition_type"];
                this.progressBar.value = (float)achieveData.degree_cnt / (float)int.Parse((string)(this.data["condition_type"] + string.Empty));
            } else {
                this.progressText.text = "0/" + this.data["condition_type"];
                this.progressBar.value = 0f;
            }
            // The button appears only in the YES state. Every other state shows the over text
            // instead: the unfinished text for NO and the claimed text for Over.
            this.getBtn.gameObject.SetActive(itemState == AchievementItem.ItemState.YES);
            this.overText.gameObject.SetActive(itemState != AchievementItem.ItemState.YES);
            if (itemState == AchievementItem.ItemState.NO) {
                this.overText.text = "<color=#FD6793FF>" + StringDefine.Task_Unfinished + "</color>";
            } else {
                this.overText.text = "<color=#62E958FF>" + StringDefine.OverGet + "</color>";
            }
            // Only the first award parsed from the reward column is shown; an empty award list
            // throws on index 0.
            List<AwardData> awardDataList2 = CommonTools.GetAwardItem(this.data["reward"].ToString());
            this.awardCell.SetData(awardDataList2[0]);
        }
    }

    /// <summary>
    /// Rank summary: current achievement grade, rank, the next reward level, score progress toward
    /// the current rank row's score, and that row's rewards.
    /// </summary>
    private class RightNode : MonoBehaviour {

        private Text lvNumText;

        private Text rankNumText;

        private Text rewardLv;

        private Button lookLvBtn;

        private Button rankGetBtn;

        private Text rankGetText;

        private Color rankGetTextColor;

        private AwardGroup rewardList;

        private Slider sliderSore;

        private Text sliderText;

        private void Awake() {
            this.lvNumText = base.transform.Find("LvNum").GetComponent<Text>();
            this.rankNumText = base.transform.Find("RankNum").GetComponent<Text>();
            this.rewardLv = base.transform.Find("RewardLv").GetComponent<Text>();
            this.rewardList = base.transform.Find("AwardGroup").gameObject.AddComponent<AwardGroup>();
            this.lookLvBtn = base.transform.Find("RankListBtn").GetComponent<Button>();
            this.rankGetBtn = base.transform.Find("RankGet").GetComponent<Button>();
            this.rankGetText = this.rankGetBtn.transform.Find("Text").GetComponent<Text>();
            this.rankGetTextColor = this.rankGetText.color;
            this.sliderSore = base.transform.Find("Slider").GetComponent<Slider>();
            this.sliderText = base.transform.Find("Slider/Text").GetComponent<Text>();
        }

        public void SetData() {
            LOGIC_SC_ACHIEVE_DTA_PROTO serverData = AchievementData.instance.GetServerData();
            this.lvNumText.text = serverData.achieve_grade + string.Empty;
            // reward_grade is the level whose reward comes next. The format string joins the
            // rank-level text and the reward suffix and fills in that level.
            this.rewardLv.text = string.Format(StringDefine.AchievementRankLv + StringDefine.Reward, serverData.reward_grade);
            this.rankNumText.text = serverData.rank + string.Empty;
            CSVLine rankData = AchievementData.instance.GetRankData<CSVLine>(false);
            // Score progress is achieve_sore divided by the sore column of the rank row from
            // GetRankData(false). For example, 150 against 200 gives 0.75 and the text 150/200.
            this.sliderSore.value = (float)AchievementData.instance.GetServerData().achieve_sore / (float)((int)rankData["sore"]);
            this.sliderText.text = AchievementData.instance.GetServerData().achieve_sore + "/" + rankData["sore"];
            this.rewardList.SetData(rankData["reward"].ToString(), false);
            // The claim button shows once achieve_grade has reached reward_grade. The rank-list
            // button then moves to x -122 beside it; otherwise it sits at x 0.
            this.rankGetBtn.gameObject.SetActive(serverData.achieve_grade >= serverData.reward_grade);
            if (serverData.achieve_grade >= serverData.reward_grade) {
                ((RectTransform)this.lookLvBtn.transform).anchoredPosition3D = new Vector3(-122f, 18f, 0f);
            } else {
                ((RectTransform)this.lookLvBtn.transform).anchoredPosition3D = new Vector3(0f, 18f, 0f);
            }
        }
    }

    public enum AchievementType {
        All,

        NoGet
    }

    private Dictionary<string, Button> typeBtns;

    private DynamicInfinityListRenderer DI;

    /// <summary>
    /// Current tab filter; its integer value is the n in the TypeBtn_n button names.
    /// </summary>
    public AchievementPanel.AchievementType typeIdx;

    private List<CSVLine> data;

    private AchievementPanel.RightNode rightNode;

    protected override IEnumerator OnInitSkin() {
        this.titleName = StringDefine.Title_Achievement;
        this.SetMainSkinPath("Prefabs/Panel/AchievementPanel");
        yield return base.OnInitSkin();
    }

    protected override void OnInitSkinDown() {
        base.OnInitSkinDown();
        // pageArgs[0] is unboxed by cast, so it must hold an AchievementType or int. With no
        // arguments the All tab is used.
        if (pageArgs.Length > 0) {
            this.typeIdx = (AchievementPanel.AchievementType)pageArgs[0];
        } else {
            this.typeIdx = AchievementPanel.AchievementType.All;
        }
        AchievementData.instance.panel = this;
        this.rightNode = this.SkinTransform.Find("Rank").gameObject.AddComponent<AchievementPanel.RightNode>();
        this.DI = this.SkinTransform.Find("ScrollBg/Scroll View/List").GetComponent<DynamicInfinityListRenderer>();
        this.DI.InitRendererList<AchievementPanel.AchievementItem>(null, null, string.Empty, false, null);
        this.typeBtns = new Dictionary<string, Button>();
        // One button is looked up per enum member, named TypeBtn_0 and TypeBtn_1. If a name is
        // missing, Find returns null and the GetComponent call throws.
        int length = Enum.GetNames(typeof(AchievementPanel.AchievementType)).Length;
        for (int i = 0; i < length; i++) {
            Button component = this.SkinTransform.Find("TypeBtn_" + i).GetComponent<Button>();
            this.typeBtns.Add("TypeBtn_" + i, component);
        }
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.AchievementChange, delegate (BroadCastIDEnum EventID, object[] callBack) {
            this.Refresh();
        });
        this.ClickTypeBtn(this.typeIdx);
    }

    public void ClickTypeBtn(AchievementPanel.AchievementType _idx) {
        this.typeIdx = _idx;
        // The flag passed for each button toggles its useFlag marker, which is shown when the flag
        // is false, and picks one of the two label colours.
        CommonTools.SetGroupButton(this.typeBtns, "TypeBtn_" + (int)this.typeIdx, delegate (Transform _tf, bool _b) {
            _tf.Find("useFlag").gameObject.SetActive(!_b);
            _tf.Find("Text").GetComponent<Text>().color = ((!_b) ? new Color(0.54509807f, 0.23529412f, 0.101960786f) : new Color(0.14117648f, 0.24313726f, 0.4f));
        });
        this.Refresh();
    }

    public void Refresh() {
        // The NoGet tab passes true to GetConfigData and the All tab passes false.
        this.data = AchievementData.instance.GetConfigData(this.typeIdx == AchievementPanel.AchievementType.NoGet);
        this.rightNode.SetData();
        this.DI.SetData(this.data);
        this.DI.RefreshData();
    }

    protected override void OnClick(GameObject click) {
        base.OnClick(click);
        // Button names are split on underscores. The first part picks the action, and for
        // TypeBtn_n the second part is the tab index, so TypeBtn_1 selects NoGet.
        string[] array = click.name.Split(new char[]
        {
            '_'
        });
        string text = array[0];
        if (text != null) {
            if (text == "TypeBtn") {
                this.ClickTypeBtn((AchievementPanel.AchievementType)int.Parse(array[1]));
                return;
            }
            if (text == "RankListBtn") {
                MonoSingleton<PanelManager>.instance.ShowPanel(PanelType.AchieveRewardList, new object[0]);
                return;
            }
            if (text == "RankGet") {
                // Passes -1 to GetGrade, whereas rows of the rank list panel pass their own level
                // id.
                AchievementData.instance.GetGrade(-1);
                return;
            }
            if (text == "CloseBtn") {
                // Closes the current window through WindowManager rather than the panel's own
                // CloseImmediate.
                MonoSingleton<WindowManager>.instance.CloseCurrent();
                return;
            }
        }
    }
}
