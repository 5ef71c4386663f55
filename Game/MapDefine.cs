using UnityEngine;

public partial class MapDefine
{
    /// <summary>
    /// Keep width = widthNum * blockSize (225 * 0.2 = 45) and height = heightNum * blockSize (200 *
    /// 0.2 = 40).
    /// </summary>
    public const float width = 45f;
    public const float height = 40f;
    public const int widthNum = 225;
    public const int heightNum = 200;
    public const float blockSize = 0.2f;

    public const string redMatPath = "Assets/Materials/red.mat";
    public const string blueMatPath = "Assets/Materials/blue.mat";
    public const string redCubePath = "Prefabs/Map/BlockCubeRed";
    public const string blueCubePath = "Prefabs/Map/BlockCubeBlue";

    /// <summary>
    /// An off-grid sentinel that MapManager returns for cells outside the map; defaultY is the
    /// ground height of positions made from grid or server coordinates.
    /// </summary>
    public static readonly Vector3 noPoint = new Vector3(-999f, -999f, -999f);
    public const float defaultY = 0f;

    /// <summary>
    /// Block data indexed [row (z), column (x)]; 0 is open, 1 blocked. The scene data is not in
    /// the project, so every cell starts open.
    /// </summary>
    public static int[,] blockArray = new int[heightNum, widthNum];
    public static int[,] flyBlockArray = new int[heightNum, widthNum];
}
