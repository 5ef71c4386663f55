/*
 * Shows a scrolling list of achievement rank levels, one row per CSV line from
 * AchievementData.GetRankData, each with its reward and whether the level is claimed, claimable or
 * unfinished. OnInitSkinDown binds the list renderer to the row class, subscribes Refresh to the
 * AchievementChange broadcast and fills the list once. Refresh reloads the rows so that every
 * visible row runs SetData again against the current server grades. A row's claim button calls
 * AchievementData.GetGrade with that row's id, and a CloseBtn click closes the panel at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class AchieveRewardList : PanelBase {

    private class AchieveLvItem : DynamicInfinityItem
    {
        private Text lvText;

        private Text nameText;
        private Button getBtn;

        private Text getBtnText;

        private CSVLine data;

        private Text stateText;

        private AwardGroup rewardNode;

        private void Awake() {
            this.lvText = this.Find<Text>("Lv");
            this.nameText = this.Find<Text>("Name");
            this.getBtn = this.Find<Button>("GetBtn");
            this.getBtnText = this.Find<Text>("GetBtn/Text");
            // The listener reads the data field at click time, so it claims the level the row was
            // last given by SetData, even after the renderer reuses the row for another line.
            this.getBtn.onClick.AddListener(delegate {
                AchievementData.instance.GetGrade((int)data["id"]);
            });
            this.stateText = this.Find<Text>("StateText");
            this.rewardNode = this.Find<Transform>("Reward").gameObject.AddComponent<AwardGroup>();
        }

        private T Find<T>(string _path) {
            return base.transform.Find(_path).GetComponent<T>();
        }

        public override void SetData(object _data) {
            base.SetData(_data);
            this.data = (CSVLine)_data;
            this.lvText.text = this.data["id"] + string.Empty;
            this.nameText.text = string.Format(StringDefine.AchievementRankLv, this.data["id"]);
            // An empty reward column hides the reward group; otherwise the column is parsed as an
            // int reward id, so a non-numeric value throws here.
            if (string.IsNullOrEmpty(this.data["reward"].ToString())) {
                this.rewardNode.gameObject.SetActive(false);
            } else {
                this.rewardNode.gameObject.SetActive(true);
                this.rewardNode.SetData(int.Parse(this.data["reward"].ToString()), false);
            }
            var serverData = AchievementData.instance.GetServerData();
            int state = 0;
            string text = string.Empty;
            // Three states come from the two server grades. A level at or below achieve_grade and
            // below reward_grade is already claimed (0). One at or below achieve_grade but not
            // below reward_grade is claimable (1). Anything above achieve_grade is unfinished (2).
            // For example, with achieve_grade 5 and reward_grade 3, level 2 is claimed, levels 3
            // to 5 are claimable and level 6 is unfinished.
            if (serverData.achieve_grade >= (int)this.data["id"]) {
                if ((int)this.data["id"] < serverData.reward_grade) {
                    state = 0;
                    text = "<color=#62E958FF>" + StringDefine.OverGet + "</color>";
                } else {
                    state = 1;
                }
            } else {
                state = 2;
                text = "<color=#FD6793FF>" + StringDefine.Task_Unfinished + "</color>";
            }
            // Only claimable rows show the button, and their state text stays empty.
            this.getBtn.gameObject.SetActive(state == 1);
            this.stateText.text = text;
        }
    }

   

    private DynamicInfinityListRenderer DI;

    private List<CSVLine> data;

    protected override IEnumerator OnInitSkin() {
        this.SetMainSkinPath("Prefabs/Panel/AchieveRewardList");
        yield return base.OnInitSkin();
        this._type = PanelType.AchieveRewardList;
        this.openDuration = 0.3f;
    }

    protected override void OnInitSkinDown() {
        base.OnInitSkinDown();
        this.DI = this.SkinTransform.Find("ScrollBg/ListContainer/List").GetComponent<DynamicInfinityListRenderer>();
        this.DI.InitRendererList<AchieveRewardList.AchieveLvItem>(null, null, string.Empty, false, null);
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.AchievementChange, delegate (BroadCastIDEnum EventID, object[] callBack) {
            this.Refresh();
        });
        // Any press on the panel's root object broadcasts OutsideClick.
        EventListener.Get(base.gameObject).onDown += delegate (GameObject go) {
            MonoSingleton<BrodcastManager>.instance.Brosat(BroadCastIDEnum.OutsideClick);
        };
        this.Refresh();
    }

    protected override void OnDestroyEnd() {
        base.OnDestroyEnd();
    }

    public void Refresh() {
        this.data = AchievementData.instance.GetRankData<List<CSVLine>>(true);
        this.DI.SetData(this.data);
        this.DI.RefreshData();
    }

    protected override void OnClick(GameObject click) {
        base.OnClick(click);
        string[] array = click.name.Split(new char[]
        {
            '_'
        });
        string text = array[0];
        if (text != null) {
            if (text == "CloseBtn") {
                base.CloseImmediate();
                return;
            }
        }
    }
}
