using WelvoVo;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 成就等级说明 item
/// </summary>
class AchieveLvItem : DynamicInfinityItem
{
    Text lvText;
    Text nameText;
    /// <summary>
    /// 获取按钮
    /// </summary>
    Button getBtn;
    Text getBtnText;

    /// <summary>
    /// 数据
    /// </summary>
    CSVLine data;
    AwardCell awardCell;

    void Awake()
    {
        lvText = Find<Text>( "Lv" );
        nameText = Find<Text>( "Name" );
        getBtn = Find<Button>( "GetBtn" );
        getBtnText = Find<Text>( "GetBtn/Text" );
        // The listener reads data when clicked, so it always claims the row most recently set.
        getBtn.onClick.AddListener( () =>
        {
            AchievementData.instance.GetGrade((int)data[ "id" ]);
        } );
        awardCell = transform.Find( "Reward" ).gameObject.AddComponent<AwardCell>();
    }
    /// <summary>
    /// Child lookups throw if the path is missing from the prefab.
    /// </summary>
    T Find<T>(string _path)
    {
        return transform.Find( _path ).GetComponent<T>();
    }

    public override void SetData(object _data)
    {
        base.SetData(_data);
        data = ( CSVLine )_data;
        lvText.text = data[ "id" ] + string.Empty;
        nameText.text = string.Format( StringDefine.AchievementRankLv, data[ "id" ] );
        System.Collections.Generic.List<AwardData> listAward = CommonTools.GetAwardItem( data[ "reward" ] + string.Empty );
        // Only the first reward of the row is shown; an empty reward string leaves no first item
        // and throws.
        awardCell.SetData( listAward[ 0 ] );

        WelvoVo.LOGIC_SC_ACHIEVE_DTA_PROTO achieveSer =  AchievementData.instance.GetServerData();

        // A row is claimed when its id is below reward_grade, the next grade to claim, claimable
        // when reached but not yet rewarded, and locked above achieve_grade.
        int state = 0;
        if ( achieveSer.achieve_grade >= ( int )data[ "id" ] )
        {
            if ( ( int )data[ "id" ] < achieveSer.reward_grade )
            {
                state = 0;
            }
            else
            {
                state = 1;
            }
        }
        else
        {
            state = 2;
        }

        //已领取0，可领取1，未解锁2

        //设置按钮状态
        getBtn.interactable = state == 1;

        //设置按钮文本
        getBtnText.text = state != 0 ? StringDefine.Get : StringDefine.OverGet;
    }
}
