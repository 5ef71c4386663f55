/*
 * Row of an infinite-scroll list that shows one record. Awake caches the Text and Text1 labels,
 * and SetData casts the item to RecordInfo and formats its name, points and elapsed time into
 * them.
 */
using WelvoVo;
using UnityEngine.UI;

public class RecordItem : DynamicInfinityItem
{
    private Text m_text;
    private Text m_text1;
    private void Awake()
    {
        m_text = transform.Find("Text").GetComponent<Text>();
        m_text1 = transform.Find("Text1").GetComponent<Text>();
    }
    public override void SetData(object data)
    {
        base.SetData(data);
        // A direct cast, so any item that is not a RecordInfo throws InvalidCastException.
        RecordInfo m = (RecordInfo)data;
        m_text.text = string.Format(StringDefine.RecordText, m.name, m.points);
        m_text1.text = string.Format(StringDefine.MinAgo,    MonoSingleton<TimeManager>.instance.GetTimeStr(m.time));
    }
}
