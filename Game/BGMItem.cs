using UnityEngine;
using UnityEngine.UI;
using WelvoVo;

/// <summary>
/// One track cell of the BGM screen (prefab Prefabs/UI/Weapon/BGMItem): name, owned count and a
/// grade icon from the BGM table row, plus the in-use and chosen marks.
/// </summary>
public class BGMItem : MonoBehaviour
{
    private Image icon;
    private Image grade;
    private Text nameText;
    private Text numText;
    private GameObject usedObj;
    private GameObject choseObj;

    public int ID { get; private set; }
    /// <summary>
    /// 拥有数量
    /// </summary>
    public int Number { get; private set; }
    /// <summary>
    /// 品质，BGM 表的 bgm_star
    /// </summary>
    public int Star { get; private set; }
    public bool IsUse { get; private set; }
    /// <summary>
    /// BGM 表中的行
    /// </summary>
    public CSVLine Data { get; private set; }

    void Awake()
    {
        icon = transform.Find("Icon").GetComponent<Image>();
        grade = transform.Find("Grade").GetComponent<Image>();
        nameText = transform.Find("Name").GetComponent<Text>();
        numText = transform.Find("Num").GetComponent<Text>();
        usedObj = transform.Find("Used").gameObject;
        choseObj = transform.Find("Chose").gameObject;
    }

    /// <summary>
    /// 拥有的 BGM
    /// </summary>
    public void SetData(LOGIC_BGM_PROTO proto)
    {
        SetData(proto.bgm_id);
        Number = proto.num;
        numText.text = Number.ToString();
    }

    /// <summary>
    /// Shows the track by id alone, with no count (the compose result).
    /// </summary>
    public void SetData(int bgmId)
    {
        ID = bgmId;
        Number = 0;
        numText.text = string.Empty;
        Data = MonoSingleton<CSVHelper>.instance.Get_ID_Data("BGM", bgmId);
        Star = (int)Data["bgm_star"];
        nameText.text = Data["bgm_name"].ToString();
        // Grades 1 to 5 use the same sprites as the BGM screen: bai, lv, lan, zi, cheng.
        string[] sprites = { "bai", "lv", "lan", "zi", "cheng" };
        if (Star >= 1 && Star <= sprites.Length)
        {
            icon.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", sprites[Star - 1]);
            grade.overrideSprite = MonoSingleton<ResourceManager>.instance.m_atlasToos.LoadAtlasSprite("Image/Atlas/bgm", sprites[Star - 1] + "_1");
        }
    }

    /// <summary>
    /// 是否正在使用
    /// </summary>
    public void SetUsed(bool isUse)
    {
        IsUse = isUse;
        usedObj.SetActive(isUse);
    }

    /// <summary>
    /// 是否选中
    /// </summary>
    public void SetChose(bool isChose)
    {
        choseObj.SetActive(isChose);
    }

    /// <summary>
    /// Clears the data, so an unused pooled cell has ID, Number and Star 0.
    /// </summary>
    public void Reset()
    {
        ID = 0;
        Number = 0;
        Star = 0;
        Data = null;
        nameText.text = string.Empty;
        numText.text = string.Empty;
        SetUsed(false);
        SetChose(false);
    }
}
