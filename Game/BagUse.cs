/*
 * A dialog for using one bag item. It shows the BagCellData passed as pageArgs[0] and lets the
 * player set a count with the add, reduce and max buttons. On confirm it sends message 6200 with
 * the item id and count, then closes.
 */
using System.Collections;
using WelvoVo;
using UnityEngine;
using UnityEngine.UI;

public class BagUse : PanelBase
{
    private Text nameText;
    private Text infoText;
    private Text numText;
    private Image icon;
    private BagCellData data;
    private int num = 1;
    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/Parts/BagUse");
        yield return base.OnInitSkin();
        _type = PanelType.BagUse;
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        // pageArgs[0] must be a BagCellData, or the cast throws.
        data = (BagCellData)pageArgs[0];
        infoText = SkinTransform.Find("InfoText").GetComponent<Text>();
        nameText = SkinTransform.Find("NameText").GetComponent<Text>();
        numText = SkinTransform.Find("NumText").GetComponent<Text>();
        icon = SkinTransform.Find("Icon").GetComponent<Image>();
        infoText.text = data.desc;
        nameText.text = data.name;
        numText.text = num.ToString();
        icon.overrideSprite = ResourceManager.instance.Load<Sprite>("Image/RewardIcon/" + data.iconID);
    }

    protected override void OnClick(GameObject click)
    {
        base.OnClick(click);
        switch (click.name)
        {
            case "AddBtn":
                // AddBtn sets no upper limit here, while MaxBtn jumps to the owned count data.num.
                num++;
                numText.text = num.ToString();
                break;
            case "ReduceBtn":
                num--;
                // Clamps at 1: reducing from 1 gives 0, which is reset to 1.
                if (num < 1)
                {
                    num = 1;
                }
                numText.text = num.ToString();
                break;
            case "MaxBtn":
                num = data.num;
                numText.text = num.ToString();
                break;
            case "ConfrimBtn":
                LOGIC_CS_USE_ITEM_PROTO use = new LOGIC_CS_USE_ITEM_PROTO();
                use.item_id = data.id;
                use.item_num = num;
                NetworkManager.instance.SendMsg(6200,use);
                CloseImmediate();
                break;
            case "CancelBtn":
                CloseImmediate();
                break;

        }
    }
}
