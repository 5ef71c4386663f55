/*
 * Shows one weapon cell: Awake caches the child widgets by path, and SetData fills them from a
 * weapon table row, taking piece progress from the bag.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeaponItem : MonoBehaviour
{
    private Text textLevel;
    private Image weaponIcon;
    private Text weaponName;
    private Slider sliderPiece;
    private Text pieceNum;

    /// <summary>
    /// The row's id, read back by WeaponMainUI.ClickItem to look up the weapon row again.
    /// </summary>
    public string Id { get; private set; }

    void Awake()
    {
        textLevel = this.transform.Find("Level/Text").GetComponent<Text>();
        weaponIcon = this.transform.Find("Icon").GetComponent<Image>();
        weaponName = this.transform.Find("Name").GetComponent<Text>();
        sliderPiece = this.transform.Find("Slider").GetComponent<Slider>();
        pieceNum = this.transform.Find("Slider/Text").GetComponent<Text>();
    }

    public void SetData(CSVLine line)
    {
        Id = line["id"].ToString();
        textLevel.text = line["lv"].ToString();
        weaponName.text = line["name"].ToString();
        weaponIcon.overrideSprite = ResourceManager.instance.Load<Sprite>("Image/Weapon/" + line["weapon_id"].ToString());
        float curNum = BagData.instance.GetNum((int)line["prop"]);
        float maxNum= 0;
        if (line["num"] != null && !string.IsNullOrEmpty(line["num"].ToString()))
            maxNum= (int)line["num"] ;
        // A blank or zero num fills the slider; otherwise the ratio is capped at 1, so 15 of 10
        // pieces shows a full bar and the text 15/10.
        if (maxNum == 0)
            sliderPiece.value = 1;
        else
            sliderPiece.value = curNum / maxNum > 1 ? 1 : curNum / maxNum;
        pieceNum.text = (int)curNum + "/" + (int)maxNum;
    }
}
