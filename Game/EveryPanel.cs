/*
 * Shows three daily tasks with a progress bar and an extra gift that unlocks once all three are
 * done, and lets the player claim rewards through server messages. After the skin loads,
 * OnInitSkinDown registers the two reply IDs, caches the UI nodes and requests the task data.
 * NetBackcall stores each reply in data, then RefreshData redraws every slot and RedCheck updates
 * the red dot. A click on a claimable slot sends a pick request. Its reply marks that reward
 * claimed in the local data, shows the award popup and redraws. Task state 0 counts as unfinished,
 * 1 as claimable and 2 as claimed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WelvoVo;

public class EveryPanel : SceneBase
{
    List<Transform> taskList;
    Slider sliderBar;
    Text sliderText;
    AwardDesc itemDesc;    
    Podium itemAward;
    Text taskExplain;
    /// <summary>
    /// Latest task data from the server, replaced on the get-data reply and edited in place when a
    /// claim reply arrives.
    /// </summary>
    LOGIC_SC_GET_TASK_DATA_RET_PROTO data;
    Transform extraAward;
    /// <summary>
    /// Count of tasks whose state is not 0, rebuilt by RefreshData; the extra-gift click compares
    /// it with 3.
    /// </summary>
    int compelteNum;

    protected override void NetBackcall(int nMessageID, byte[] pBuffer, int nSize)
    {
        switch(nMessageID)
        {
            case (int)Net_Event.LOGIC_SC_GET_TASK_DATA_RET:
                data = ProtobufHelper.ToProtoBuf<LOGIC_SC_GET_TASK_DATA_RET_PROTO>(pBuffer, nSize);
                RefreshData();
                RedCheck();
                break;

            case (int)Net_Event.LOGIC_SC_PICK_TASK_REWARD_RET:
                LOGIC_SC_PICK_TASK_REWARD_RET_PROTO _reward = ProtobufHelper.ToProtoBuf<LOGIC_SC_PICK_TASK_REWARD_RET_PROTO>(pBuffer, nSize);
                int _itemID = 0;

                //额外惊喜礼包
                if (_reward.reward_index == 4)
                {
                    // reward_index is 1-based: 1 to 3 name the task slots and 4 the extra gift,
                    // matching what OnClick sends.
                    _itemID = data.extra_reward;
                    data.extra_reward_pick = 1;                    
                }
                else
                {
                    // Marks the slot claimed in the local copy instead of waiting for a fresh task
                    // list; reward_index 2 maps back to task_list[1].
                    data.task_list[_reward.reward_index - 1].state = 2;

                    int _taskID = data.task_list[_reward.reward_index - 1].task_id;
                    // The popup shows the task's configured rewardID, the same column
                    // AwardShowHandler draws in the slot.
                    CSVLine _config = CSVHelper.instance.Get_ID_Data("task", _taskID);
                    _itemID = (int)_config["rewardID"];                 
                }

                // The item ID is passed as a string, with an empty callback.
                itemAward.Show(_itemID + string.Empty, () => {}, Podium.Style.bule, false);
                RefreshData();
                RedCheck();
                break;
        }
    }
    
    /// <summary>
    /// Only clears the Event_Task red dot when nothing is claimable; otherwise the red count is
    /// left as it is.
    /// </summary>
    void RedCheck ( ) {
        bool _hasReward = false;
        int _receiveNum = 0;
        for (int i = 0; i < data.task_list.Count; i++) {
            if (data.task_list[i].state == 1) {
                _hasReward = true;
            }
            // Any non-zero state counts as finished, whether claimed or not.
            if (data.task_list[i].state != 0) {
                _receiveNum++;
            }
        }
        // Example: states 2,2,2 with extra_reward_pick 0 give _receiveNum 3, so the unclaimed
        // extra gift still counts as a reward and the dot is kept.
        if (!_hasReward && _receiveNum == 3 && data.extra_reward_pick == 0 ) _hasReward = true;
        if (!_hasReward) RedManager.instance.SetRedNum(RedManager.RedType.Event_Task, string.Empty, 0);
    }

    /// <summary>
    /// 初始化皮肤
    /// </summary>
    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/Panel/EveryPanel");

        yield return base.OnInitSkin();
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        // Registers the two reply IDs handled in NetBackcall; this runs before the data request
        // sent at the end of this method.
        SetNetRec(new int[] { (int)Net_Event.LOGIC_SC_GET_TASK_DATA_RET, (int)Net_Event.LOGIC_SC_PICK_TASK_REWARD_RET });
        itemDesc = AwardDesc.instance;
        itemAward = Podium.instance;

        sliderBar = SkinTransform.Find("Slider").GetComponent<Slider>();
        sliderText = SkinTransform.Find("Slider/Text").GetComponent<Text>();
        taskExplain = SkinTransform.Find("TaskNum").GetComponent<Text>();

        taskList = new List<Transform>();
        // Slots are named Task_0 to Task_2, which OnClick splits on '_' to get the list index;
        // each AwardCell is added here so AwardShowHandler can fetch it later.
        for (int i = 0; i < 3; i++)
        {
            taskList.Add(SkinTransform.Find("taskList/Task_" + i));
            taskList[i].Find("AwardCell").gameObject.AddComponent<AwardCell>();
        }        
        extraAward = SkinTransform.Find("extraAward");
        extraAward.transform.Find("AwardCell").gameObject.AddComponent<AwardCell>();

        // Requests the task list; its reply fills data and triggers the first draw.
        NetworkManager.instance.SendMsg((int)Net_Event.LOGIC_CS_GET_TASK_DATA, new LOGIC_CS_GET_TASK_DATA_PROTO());
    }

    void RefreshData()
    {
        // Assumes at most three tasks, since taskList holds only three slot transforms.
        compelteNum = 0;
        for (int i = 0; i < data.task_list.Count; i++)
        {
            TASK_DATA_PROTO _data = data.task_list[i];
            CSVLine _config = CSVHelper.instance.Get_ID_Data("task", _data.task_id);

            AwardShowHandler(taskList[i].transform, _data.state, _config);
            if (_data.state != 0) compelteNum++;
        }
        // Example: 2 finished gives Task_Explain1 with 1 remaining, slider 0.667 and text "2/3";
        // at 3 the Task_Explain2 text is used.
        taskExplain.text = string.Format(compelteNum == 3 ? StringDefine.Task_Explain2 : StringDefine.Task_Explain1, 3 - compelteNum);
        sliderBar.value = compelteNum / 3.0f;
        sliderText.text = compelteNum + "/3";

        // The extra gift uses the same state scale: 2 once picked, 1 when all three tasks are
        // finished, otherwise 0.
        int _extraState = data.extra_reward_pick == 1 ? 2 : compelteNum == 3 ? 1 : 0;
        AwardShowHandler(extraAward, _extraState);

    }

    //处理列表中奖励的领取状态
    void AwardShowHandler(Transform _tf, int state, CSVLine config = null)
    {
        Image _mask = _tf.Find("Over_flag").GetComponent<Image>();
        // State 0 hides the Over_flag overlay; state 1 shows it with a gray shader material and
        // state 2 shows it with the default material.
        _mask.gameObject.SetActive(state == 0 ? false : true);
        _mask.material = state == 1 ? new Material(Shader.Find("Color/Gray Colored")) : null;
        AwardCell _item = _tf.Find("AwardCell").GetComponent<AwardCell>();

        // With a config the slot is a task, showing its text and the first award from rewardID;
        // without one it is the extra slot, drawn from data.extra_reward.
        if (config != null)
        {            
            _tf.Find("Desc").GetComponent<Text>().text = config["text"] + string.Empty;
            _item.SetData(CommonTools.GetAwardItem(config["rewardID"] + string.Empty)[0]);          
        }
        else
        {
            _item.SetData(CommonTools.GetAwardItem(data.extra_reward + string.Empty)[0]);
        }        
    }
    
    /// <summary>
    /// 点击时处理
    /// </summary>
    protected override void OnClick(GameObject click)
    {
        base.OnClick(click);

        // Names carry the action before '_' and, for tasks, the slot index after it, e.g. Task_1
        // gives index 1.
        string[] _gameObject = click.name.Split('_');
        switch (_gameObject[0])
        {
            case "CloseBtn":
                WindowManager.instance.CloseCurrent();
                break;
            
            case "extraAward":
            case "Task":

                LOGIC_CS_PICK_TASK_REWARD_PROTO info = new LOGIC_CS_PICK_TASK_REWARD_PROTO();

                if (_gameObject[0].Equals("extraAward"))
                {
                    // The extra gift is requested only when all three tasks are finished and it
                    // has not been picked; other clicks on it do nothing.
                    if (compelteNum == 3 && data.extra_reward_pick == 0)
                    {
                        info.reward_index = 4;
                        NetworkManager.instance.SendMsg((int)Net_Event.LOGIC_CS_PICK_TASK_REWARD, info);
                    }                    
                }
                else
                {
                    TASK_DATA_PROTO _data = data.task_list[int.Parse(_gameObject[1])];
                    if (_data.state == 1)
                    {
                        // Converts the slot index to the 1-based reward_index, e.g. Task_2 sends
                        // 3.
                        info.reward_index = int.Parse(_gameObject[1]) + 1;
                        NetworkManager.instance.SendMsg((int)Net_Event.LOGIC_CS_PICK_TASK_REWARD, info);
                    }
                }

                break;
        }
    }



}
