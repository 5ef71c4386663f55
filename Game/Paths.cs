using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A* 寻路。Moves go to the 8 neighbours, 10 straight and 14 diagonal; a diagonal move needs both
/// cells beside it walkable, so a path never cuts a block's corner. The estimate is 10 per
/// straight step left (Manhattan).
/// </summary>
internal class Paths
{
    private static readonly int[] dx = { 1, -1, 0, 0, 1, 1, -1, -1 };
    private static readonly int[] dy = { 0, 0, 1, -1, 1, -1, 1, -1 };

    /// <summary>
    /// The cells from end back to start as (X, Y), both included; empty when either end is off the
    /// map or blocked, or no path exists. Only X and Y of start and end are read. The map's cells
    /// on the path get PathAttribute set.
    /// </summary>
    internal List<Vector2> Find(Grid start, Grid end, Map map)
    {
        List<Vector2> result = new List<Vector2>();
        int height = map.simplemap.GetLength(0);
        int width = map.simplemap.GetLength(1);
        if (!IsWalkable(map, start.X, start.Y) || !IsWalkable(map, end.X, end.Y))
        {
            return result;
        }
        // The map is reused between searches, so the costs and links of the last one are cleared.
        for (int y = 0; y < height; y++)
        {
            for (int x = 0; x < width; x++)
            {
                Grid g = map.simplemap[y, x];
                g.fatherGrid = null;
                g.GCostAttribute = 0;
                g.HCostAttribute = 0;
                g.PathAttribute = false;
            }
        }

        Grid startGrid = map.simplemap[start.Y, start.X];
        Grid endGrid = map.simplemap[end.Y, end.X];
        List<Grid> openList = new List<Grid>();
        HashSet<Grid> closeList = new HashSet<Grid>();
        startGrid.HCostAttribute = Estimate(startGrid, endGrid);
        openList.Add(startGrid);
        while (openList.Count > 0)
        {
            Grid current = openList[0];
            for (int i = 1; i < openList.Count; i++)
            {
                Grid g = openList[i];
                if (g.GCostAttribute + g.HCostAttribute < current.GCostAttribute + current.HCostAttribute)
                {
                    current = g;
                }
            }
            if (current == endGrid)
            {
                for (Grid g = endGrid; g != null; g = g.fatherGrid)
                {
                    g.PathAttribute = true;
                    result.Add(new Vector2(g.X, g.Y));
                }
                return result;
            }
            openList.Remove(current);
            closeList.Add(current);

            for (int i = 0; i < dx.Length; i++)
            {
                int nx = current.X + dx[i];
                int ny = current.Y + dy[i];
                if (!IsWalkable(map, nx, ny))
                {
                    continue;
                }
                bool diagonal = dx[i] != 0 && dy[i] != 0;
                if (diagonal && (!IsWalkable(map, current.X + dx[i], current.Y) || !IsWalkable(map, current.X, current.Y + dy[i])))
                {
                    continue;
                }
                Grid next = map.simplemap[ny, nx];
                if (closeList.Contains(next))
                {
                    continue;
                }
                int g2 = current.GCostAttribute + (diagonal ? 14 : 10);
                if (!openList.Contains(next))
                {
                    next.fatherGrid = current;
                    next.GCostAttribute = g2;
                    next.HCostAttribute = Estimate(next, endGrid);
                    openList.Add(next);
                }
                else if (g2 < next.GCostAttribute)
                {
                    next.fatherGrid = current;
                    next.GCostAttribute = g2;
                }
            }
        }
        return result;
    }

    private static bool IsWalkable(Map map, int x, int y)
    {
        return y >= 0 && y < map.simplemap.GetLength(0) && x >= 0 && x < map.simplemap.GetLength(1) && map.simplemap[y, x].LandAttribute != 0;
    }

    private static int Estimate(Grid a, Grid b)
    {
        return (System.Math.Abs(a.X - b.X) + System.Math.Abs(a.Y - b.Y)) * 10;
    }
}
