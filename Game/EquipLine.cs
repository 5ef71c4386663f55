/*
 * Draws connector lines between equipment buttons laid out in columns, showing what a selected
 * item is built from and what it builds into. Buttons are named "EquipItem_column_row", and those
 * two numbers index lineData, the per-column recipe rows from EquipData. DarwLine clears old lines
 * and walks the recipe graph. Leftward it follows each row's buyEquipment1/buyEquipment2 ids;
 * rightward it follows rows that list the current id. It records each node with its neighbours in
 * btnNames, resolves those names to buttons through btnGroup, and builds three Image segments per
 * pair in CreateItemLine.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 装备商店物品线条画面
/// </summary>
public class EquipLine : MonoBehaviour
{
    Button[] btns;
    /// <summary>
    /// pos, addrs, lineObj and _nameArr are scratch state that every CreateItemLine call
    /// overwrites. addrs holds the (column, row) of the two nodes being joined.
    /// </summary>
    Vector3 pos;
    Vector2[] addrs;
    GameObject lineObj;
    string[] _nameArr;
    /// <summary>
    /// Thickness of every segment. Because it is an int, lineHeight / 2 below is integer division
    /// and gives 1, not 1.5.
    /// </summary>
    private int lineHeight = 3;

    /// <summary>
    /// Maps a button name to its Button, and DarwLine looks up both ends of every pair here. Awake
    /// does not create it, so it must be assigned before DarwLine runs.
    /// </summary>
    public Dictionary<string, Button> btnGroup;
    private RectTransform rect;
    /// <summary>
    /// One list per column. lineData[c][r] is the row for button EquipItem_c_r, read for its "id",
    /// "buyEquipment1" and "buyEquipment2" fields.
    /// </summary>
    private List<CSVLine>[] lineData;
    /// <summary>
    /// Adjacency built by FindLeft and FindRight. The key is a node name and the value is the names
    /// of its linked nodes in a neighbouring column; each key/name pair becomes one drawn line.
    /// </summary>
    private Dictionary<string, List<string>> btnNames;
    /// <summary>
    /// BtnSize.x sets how far the first segment starts from a button's centre. ItemSize.y is the
    /// vertical spacing between rows and sizes the vertical segment.
    /// </summary>
    public Vector2 BtnSize { get; set; }
    public Vector2 ItemSize { get; set; }

    void Awake()
    {
        addrs = new Vector2[2];
        this.BtnSize = new Vector2(84, 84);
        this.ItemSize = new Vector2(220, 104);
        rect = GetComponent<RectTransform>();
        btnNames = new Dictionary<string, List<string>>();
        lineData = MonoSingleton<EquipData>.instance.GetData();
    }

    /// <summary>
    /// 清理线条资源
    /// </summary>
    public void Clear()
    {
        // Dropping the adjacency first keeps the next DarwLine from redrawing pairs left over from
        // an earlier selection.
        btnNames.Clear();
        // Collects the active Image components on this object and its children, which include the
        // segments CreateItemLine adds. Destroy removes them at the end of the frame.
        Image[] lines = GetComponentsInChildren<Image>();
        for (int i = 0; i < lines.Length; i++)
        {
            Destroy(lines[i].gameObject);
        }
    }

    /// <summary>
    /// 设置线条长宽
    /// </summary>
    /// <param name="size"></param>
    public void SetSize(Vector2 size)
    {
        rect.sizeDelta = size;
    }

    /// <summary>
    /// 查找所有左边节点
    /// </summary>
    /// <param name="_name"></param>
    private void FindLeft(string _name)
    {
        // Names must have the form prefix_column_row, or int.Parse throws.
        string[] nameArr = _name.Split('_');
        int type = int.Parse(nameArr[1]);
        int index = int.Parse(nameArr[2]);
        if (type == 0) // 如果已经是最左边，返回
        {
            return;
        }
        // Walking left follows both buyEquipment1 and buyEquipment2, so each listed part in the
        // previous column is linked.
        int equipID = (int)lineData[type][index]["buyEquipment1"];
        int equipID2 = (int)lineData[type][index]["buyEquipment2"];
        List<string> leftBtnGroup = new List<string>();
        // Scans only the previous column. At most two matches are kept, one per ingredient id, so
        // the loop stops at the second match.
        for (int lOrR = type - 1, j = 0; j < lineData[lOrR].Count; j++)
        {
            if ((int)lineData[lOrR][j]["id"] == equipID || (int)lineData[lOrR][j]["id"] == equipID2)
            {
                leftBtnGroup.Add("EquipItem_" + lOrR + "_" + j);
                if (leftBtnGroup.Count == 2)
                {
                    break;
                }
            }
        }
        // 如果对应的key没有左边的节点了，则不添加（这是已经递归到最左边了）
        if (leftBtnGroup.Count > 0)
        {
            // Example: if EquipItem_2_1 lists ids found at rows 0 and 3 of column 1, btnNames gets
            // EquipItem_2_1 -> [EquipItem_1_0, EquipItem_1_3].
            AddBtnNames("EquipItem_" + type + "_" + index, leftBtnGroup);
            // 递归：循环往左边再查一次
            for (int i = 0; i < leftBtnGroup.Count; i++)
            {
                FindLeft(leftBtnGroup[i]);
            }
        }
    }
    /// <summary>
    /// 查找右边节点
    /// </summary>
    /// <param name="_name"></param>
    private void FindRight(string _name)
    {
        string[] nameArr = _name.Split('_');
        int type = int.Parse(nameArr[1]);
        int index = int.Parse(nameArr[2]);
        // Stops at the last column of lineData, which also keeps type + 1 in range below.
        if (type == lineData.Length - 1) // 如果已经是最右边，返回
        {
            return;
        }
        int curEquipID = (int)lineData[type][index]["id"];
        List<string> rightBtnGroup = new List<string>();
        // Unlike FindLeft, there is no cap here: every row in the next column that uses this id as
        // either ingredient is linked.
        for (int lOrR = type + 1, j = 0; j < lineData[lOrR].Count; j++)
        {
            if (curEquipID == (int)lineData[lOrR][j]["buyEquipment1"] ||
                curEquipID == (int)lineData[lOrR][j]["buyEquipment2"])
            {
                rightBtnGroup.Add("EquipItem_" + lOrR + "_" + j);
            }
        }
        // 如果对应的key没有右边的节点了，则不添加（这是已经递归到最右边了）
        if (rightBtnGroup.Count > 0)
        {
            AddBtnNames("EquipItem_" + type + "_" + index, rightBtnGroup);
            // 递归：循环往右边再查一次
            for (int i = 0; i < rightBtnGroup.Count; i++)
            {
                FindRight(rightBtnGroup[i]);
            }
        }
    }

    /// <summary>
    /// 将key-value元素添加到btnNames容器中
    /// </summary>
    /// <param name="key"></param>
    /// <param name="group"></param>
    private void AddBtnNames(string key, List<string> group)
    {
        // For a new key, the caller's list itself is stored, not a copy, and later calls for that
        // key append into it. Clicking a column-1 node takes both paths: FindLeft stores the left
        // neighbours, then FindRight appends the right ones under the same key.
        bool haveItem = btnNames.ContainsKey(key);
        if (haveItem) // 如果已经有了，则在原有的List里添加节点名字
        {
            List<string> btnNamesGroup;
            btnNames.TryGetValue(key, out btnNamesGroup);
            for (int i = 0; i < group.Count; i++)
            {
                // Names are appended without any check for duplicates.
                btnNamesGroup.Add(group[i]);
            }
        }
        else
        {
            btnNames.Add(key, group);
        }
    }
    /// <summary>
    /// 数据实例参考
    /// 粒度为
    /// EquipItem_1_2起始对应的2个节点分别是EquipItem_2_0，EquipItem_2_3
    /// </summary>
    /// <param name="_name"></param>
    private void DataExample(string _name)
    {
		// 假设我们点击的节点是EquipItem_1_2,则至少有2个对应的节点，EquipItem_2_0，EquipItem_2_3
        List<string> leftBtnGroup = new List<string>();
        leftBtnGroup.Add("EquipItem_2_0");
        leftBtnGroup.Add("EquipItem_2_3");
        btnNames.Add("EquipItem_1_2", leftBtnGroup);
		// 假设一级的 EquipItem_1_0 后面有两个节点，则会出现EquipItem_0_0的数据，以此类推...
        List<string> rightBtnGroup = new List<string>();
        rightBtnGroup.Add("EquipItem_1_2");
        rightBtnGroup.Add("EquipItem_1_3");
        btnNames.Add("EquipItem_0_0", rightBtnGroup);
    }


    /// <summary>
    /// 根据选中的节点生成首尾线条
    /// </summary>
    /// <param name="clickBtn"></param>
    public void DarwLine(GameObject clickBtn)
    {
        Clear();

        string[] _arr = clickBtn.name.Split('_');
        // Column 0 has only right neighbours, column 2 only left ones, and column 1 both. Any
        // other column number draws nothing.
        switch (int.Parse(_arr[1]))
        {
            case 0:
                FindRight(clickBtn.name);
                break;
            case 1:
                FindLeft(clickBtn.name);
                FindRight(clickBtn.name);
                break;
            case 2:
                FindLeft(clickBtn.name);
                break;
        }
        Button btns;
        Button rightBtn;
        // CreateItemLine receives the neighbour first and the key node second. The order does not
        // matter, because it swaps the two and always draws from the node in the higher column.
        foreach (KeyValuePair<string, List<string>> item in btnNames)
        {
            btnGroup.TryGetValue(item.Key, out rightBtn);
            for (int i = 0; i < item.Value.Count; i++)
            {
                btnGroup.TryGetValue(item.Value[i], out btns);
                CreateItemLine(btns, rightBtn);
            }
        }
    }

    /// <summary>
    /// Marks a button as chosen by blocking interaction and showing its pressed sprite in place of
    /// its normal one.
    /// </summary>
    private void SetBtnLight(Button _btn)
    {
        _btn.interactable = false;
        Image hit = _btn.gameObject.GetComponent<Image>();
        hit.overrideSprite = _btn.spriteState.pressedSprite;
    }



    /// <summary>
    /// 有父节点右节点生成一条线
    /// </summary>
    /// <param name="rightBtn"></param>
    /// <param name="LeftBtn"></param>
    private void CreateItemLine(Button rightBtn, Button LeftBtn)
    {
        // Each end's (column, row) is parsed from its name.
        _nameArr = rightBtn.name.Split('_');
        addrs[0] = new Vector2(int.Parse(_nameArr[1]), int.Parse(_nameArr[2]));
        _nameArr = LeftBtn.name.Split('_');
        addrs[1] = new Vector2(int.Parse(_nameArr[1]), int.Parse(_nameArr[2]));
        pos = rightBtn.transform.position;
        // After this swap, addrs[0] and pos belong to the node in the higher column, so every line
        // is drawn leftward from the right-hand button.
        if (addrs[0].x < addrs[1].x) // 交换左右节点的坐标
        {
            Vector2 _temp = addrs[0];
            addrs[0] = addrs[1];
            addrs[1] = _temp; // 调换位置
            pos = LeftBtn.transform.position;
        }
        // Segments are parented here and placed with localPosition, so the button's world position
        // is converted into this object's local space.
        pos = transform.InverseTransformPoint(pos);
        float offsetX = 0;
        float scaleSize = 0;
        float _aspect = MainManager.AspectRatio;
		// 由于mian canvas使用的是1280 x 720 的固定分辨率，不受Match影响
		// 故生成线条不需要考虑实际屏幕的宽高比，但是在pad平台还是会对生成有影响
		// 故记录下来_aspect 换算由之造成的的误差
        _aspect = 1;
        // 开始生成直线 每根3条
        for (int i = 0; i < 3; i++)
        {
            lineObj = new GameObject("line_" + i);
            Image lineImg = lineObj.AddComponent<Image>();
            lineImg.color = new Color(0.01f, 0.66f, 1f, 1f);
            RectTransform lineRect = lineImg.GetComponent<RectTransform>();
            // The pivot is on the right edge, so each segment's width grows leftward from its
            // position and rotation turns around that right end.
            lineRect.pivot = new Vector2(1, 0.5f);
            lineImg.transform.SetParent(this.gameObject.transform);
            lineImg.transform.localScale = Vector3.one;
            switch (i)
            {
                case 0: // 第一条
                    offsetX = 20 * _aspect;
                    lineRect.sizeDelta = new Vector2(offsetX, lineHeight);
                    // With BtnSize 84 and lineHeight 3, this stub's right end sits 42 + 1 = 43
                    // left of the button centre and runs 20 further left. offsetX then becomes 20
                    // + 42 = 62, the x where the next segment starts.
                    lineImg.transform.localPosition = new Vector3(pos.x - (BtnSize.x / 2 + lineHeight / 2) * _aspect, pos.y, 0f);
                    offsetX += BtnSize.x / 2 * _aspect;
                    break;
                case 1: // 第二条
                    bool _temp = addrs[0].y > addrs[1].y;
                    // Signed row gap times row spacing. Example: right node at row 3 and left node
                    // at row 1 give (3 - 1) * 104 = 208 and a width of 208 + 1 + 0.5 = 209.5. The
                    // segment is rotated -90 so it runs upward; a negative gap rotates +90 and
                    // runs down.
                    scaleSize = (addrs[0].y - addrs[1].y) * ItemSize.y;
                    scaleSize *= _aspect;
                    lineRect.sizeDelta = new Vector2(Mathf.Abs(scaleSize) + lineHeight / 2 + 0.5f, lineHeight);
                    lineImg.transform.localPosition = new Vector3(pos.x - offsetX, pos.y + (_temp ? -1 : 1) * lineHeight / 2, 0f);
                    lineImg.transform.rotation = Quaternion.Euler(0.0f, 0.0f, _temp ? -90.0f : 90.0f);
                    break;
                case 2: // 最后一条
                    // A same-column pair gets a 20-wide stub turned 180 degrees so it extends
                    // right. Pairs in different columns get a 120-wide bar extending left. Both
                    // are shifted vertically by scaleSize to meet the end of the vertical segment.
                    if (addrs[0].x == addrs[1].x)
                    {
                        lineRect.sizeDelta = new Vector2(20, lineHeight);
                        lineImg.transform.localPosition = new Vector3(pos.x - offsetX - lineHeight / 2 - 0.5f, pos.y + scaleSize, 0f);
                        lineImg.transform.rotation = Quaternion.Euler(0.0f, 0.0f, -180.0f);
                    }
                    else
                    {
                        lineRect.sizeDelta = new Vector2(120 * _aspect, lineHeight);
                        // With the default sizes this is pos.x - 62 + 1 + 0.5 = pos.x - 60.5.
                        lineImg.transform.localPosition = new Vector3(pos.x - offsetX + lineHeight / 2 + 0.5f, pos.y + scaleSize, 0f);
                    }
                    break;
            }
        }
    }
}
