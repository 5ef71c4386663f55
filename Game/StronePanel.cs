/*
 * Lists the large rune stones and what each is compounded from. OnInitSkin loads every stoneType 4
 * runeStone row that has a non-empty compound, builds one TypeBtn_i button per row, and shows the
 * first row. ShowDesc splits the chosen row's compound into ids and shows one icon button per id.
 * OnClick routes clicks by name prefix, and resolves Gem_ indexes against the list that ShowDesc
 * last stored.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StronePanel : SceneBase
{

    private Text explain;

    private Dictionary<string, Button> typeBtns;

    private Button[] itemBtn;

    private List<CSVLine> topList;

    private Vector3 pos;
    private string currentType;

    private string[] compounList;

    protected override IEnumerator OnInitSkin()
    {
        base.SetMainSkinPath("Prefabs/Panel/StronePanel");
        yield return base.OnInitSkin();
        topList = new List<CSVLine>();
        var bigStroneDic = MonoSingleton<CSVHelper>.instance.GetTableLineByKey("runeStone", "stoneType", 4);
        foreach (var item in bigStroneDic)
        {
            // Only rows with a non-empty compound enter topList, so button index i matches
            // topList[i].
            if (!item.Value["compound"].Equals(string.Empty))
            {
                topList.Add(item.Value);
            }
        }

        var objs = pageArgs;
        explain = SkinTransform.Find("Explain").GetComponent<Text>();
        explain.text = string.Empty;
        typeBtns = new Dictionary<string, Button>();
        Transform layoutGroup = SkinTransform.Find("GemList/Viewport/Content").GetComponent<Transform>();
        Button originalButton = null;
        for (int i = 0; i < topList.Count; i++)
        {

            // The first button reuses TypeBtn_0 from the skin. Each later button clones the
            // previous one and is named TypeBtn_i, which is the name OnClick parses.
            if (i == 0)
            {
                originalButton = SkinTransform.Find("GemList/Viewport/Content/TypeBtn_0").GetComponent<Button>();
                originalButton.gameObject.SetActive(true);
            }
            else
            {
                originalButton = GameObject.Instantiate(originalButton);
                originalButton.name = "TypeBtn_" + i;
                originalButton.transform.SetParent(layoutGroup);
            }
            typeBtns.Add(originalButton.name, originalButton);
            Image sourceImage = originalButton.transform.Find("Image").GetComponent<Image>();
           sourceImage.overrideSprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/StoneIcon/" + topList[i]["id"], false);

        }
        itemBtn = SkinTransform.Find("composeList").transform.GetComponentsInChildren<Button>();
        for (int i = 0; i < itemBtn.Length; i++)
        {
            var icon = itemBtn[i].transform.Find("Icon");
            icon.gameObject.SetActive(false);
        }
        // This starting position is the base that ShowDesc offsets from on every call, so repeated
        // calls do not accumulate.
        pos = ((RectTransform)SkinTransform.Find("composeList").transform).localPosition;
        // topList must hold at least one row, because ShowDesc indexes it directly.
        ShowDesc(0);
        CommonTools.SetGroupButton(typeBtns, "TypeBtn_0");
    }

    protected override void OnClick(GameObject click)
    {
        base.OnClick(click);
        // The name is split into a prefix and an index; for example, TypeBtn_2 gives TypeBtn and
        // 2.
        string[] spl = click.name.Split('_');
        switch (spl[0])
        {
            case "Gem":
                CommonTools.SetGroupButton(typeBtns, "Gem_" + spl[1]);
                // The index picks an entry of compounList, which is parsed as the runeStone id
                // whose name and description are shown.
                CSVLine gemData = MonoSingleton<CSVHelper>.instance.Get_ID_Data("runeStone", int.Parse(compounList[int.Parse(spl[1])]));
                if (gemData["desc"] != null)
                {
                    explain.text = StringDefine.SmallRune+":"+ gemData["name"] + "\n" +  gemData["desc"];
                }
                break;
            case "TypeBtn":
                CommonTools.SetGroupButton(typeBtns, "TypeBtn_" + spl[1]);
                ShowDesc(int.Parse(spl[1]));
                break;
            case "CloseBtn":
                MonoSingleton<WindowManager>.instance.CloseCurrent();
                break;
            default:
                break;
        }
    }

    private void ShowDesc(int idx)
    {
        CSVLine line = topList[idx];
        string compoun = line["compound"].ToString();


        // The compound field holds ';'-separated stone ids, one per icon button.
        compounList = compoun.Split(';');

        // Length / 3 is integer division. For example, with pos.y = -100 and 5 ids: 5 / 3 = 1, 3 -
        // 1 = 2, so y = -100 + 2 * -50 + 10 = -190.
        float y = pos.y + ( 3 - Mathf.CeilToInt(compounList.Length / 3 )) * (pos.y / 2) + 10;

        ((RectTransform)SkinTransform.Find("composeList").transform).localPosition = new Vector3(pos.x, y, 0);
        for (int i = 0; i < itemBtn.Length; i++)
        {
            // Buttons beyond the id count are hidden, and ids beyond the button count get no
            // button.
            if (i < compounList.Length)
            {
                itemBtn[i].gameObject.SetActive(true);
                var icon = itemBtn[i].transform.Find("Icon");
                Image sourceImage = icon.GetComponent<Image>();
                icon.gameObject.SetActive(true);
                sourceImage.overrideSprite = MonoSingleton<ResourceManager>.instance.Load<Sprite>("Image/StoneIcon/" + compounList[i], false);
            }
            else
            {
                itemBtn[i].gameObject.SetActive(false);
            }
        }
        
        explain.text = StringDefine.BigRune + "：" + line["name"] + "\n" + line["desc"].ToString();

    }

}
