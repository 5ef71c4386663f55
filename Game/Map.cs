/// <summary>
/// A* 寻路地图。simplemap[y, x] is the cell at column x, row y; a new cell has LandAttribute 1
/// (walkable), and 0 marks a block.
/// </summary>
internal class Map
{
    internal Grid[,] simplemap;
    private Grid startGrid;
    private Grid endGrid;

    internal Map(int width, int height)
    {
        simplemap = new Grid[height, width];
        for (int y = 0; y < height; y++)
        {
            for (int x = 0; x < width; x++)
            {
                simplemap[y, x] = new Grid();
                simplemap[y, x].X = x;
                simplemap[y, x].Y = y;
            }
        }
    }

    internal Grid StartGrid
    {
        get { return startGrid; }
        set { startGrid = value; }
    }

    internal Grid EndGrid
    {
        get { return endGrid; }
        set { endGrid = value; }
    }

    /// <summary>
    /// 设置格子的地形
    /// </summary>
    internal void MapGridSet(Grid grid, int landAttribute)
    {
        grid.LandAttribute = (byte)landAttribute;
    }
}
