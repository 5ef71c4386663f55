/*
 * Holds the data for one head-image cell. The constructor takes the id, image path, name and click
 * callback, and reads optional extras by position from args.
 */
using UnityEngine;

/// <summary>
/// Pvp选择对手头像cell
/// </summary>
public class HeadCellData
{
    public int cellID;
    public string headPath;
    public BackFunc clickCall;
    public string name;
    public bool isShowFrame;
    public string masterID = "null";
    public Vector3 headImgScale = Vector3.one;

    public HeadCellData(int cellID, string img, string name, BackFunc call, params object[] args)
    {
        this.cellID = cellID;
        this.headPath = img;
        this.clickCall = call;
        this.name = name;
        // Entries are read by position. One entry sets isShowFrame. Two also set masterID. Three
        // also set headImgScale. Each cast throws if an entry has another type.
        if (args.Length > 0)
        {
            if (args.Length >= 3)
            {
                headImgScale = (Vector3)args[2];
            }
            if (args.Length >= 2)
            {
                masterID = (string)args[1];
            }
            this.isShowFrame = (bool)args[0];
        }
    }
}
