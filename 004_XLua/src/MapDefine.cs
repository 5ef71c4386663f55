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
}
