/*
 * Turns a 2D int grid into a pathfinding map and finds cell paths between two world positions.
 * Init must run before GetPath, since GetPath uses the map that Init builds. GetPath converts both
 * positions to grid cells through MapManager, stores them on the map as start and end, runs
 * Paths.Find on it and returns the list reversed.
 */
using System.Collections.Generic;
using UnityEngine;

public class PathTools
{
    private Map m_map;
    private Grid m_startGrid;
    private Grid m_endGrid;

    public PathTools()
    {
    }

    public void Init(int[,] array)
    {
        Debuger.DLog("array.GetLength(0) = " + array.GetLength(0));
        Debuger.DLog("array.GetLength(1) = " + array.GetLength(1));
        // Map gets the column count first and the row count second, so a 10-row, 20-column array
        // builds new Map(20, 10), while simplemap is still indexed [row, column] below.
        this.m_map = new Map(array.GetLength(1), array.GetLength(0));
        for (int i = 0; i < array.GetLength(0); i++)
        {
            for (int j = 0; j < array.GetLength(1); j++)
            {
                // Only cells holding 1 are passed to MapGridSet with 0; every other value leaves
                // the cell as the Map constructor made it.
                if (array[i, j] == 1)
                {
                    this.m_map.MapGridSet(this.m_map.simplemap[i, j], 0);
                }
            }
        }
        // Start and end begin at cell (0,0); each GetPath call replaces both.
        this.m_startGrid = new Grid();
        this.m_startGrid.X = 0;
        this.m_startGrid.Y = 0;
        this.m_endGrid = new Grid();
        this.m_endGrid.X = 0;
        this.m_endGrid.Y = 0;
    }

    public List<Vector2> GetPath(Vector3 startPos, Vector3 endPos)
    {
        List<Vector2> list = new List<Vector2>();
        Vector2 mapGridPos = MonoSingleton<MapManager>.instance.GetMapGridPos(startPos, MapDirection.Center);
        Vector2 vector2 = MonoSingleton<MapManager>.instance.GetMapGridPos(endPos, MapDirection.Center);
        this.m_startGrid = new Grid();
        // The float cell position is cast to int, which truncates toward zero (3.7 becomes 3).
        this.m_startGrid.X = (int)mapGridPos.x;
        this.m_startGrid.Y = (int)mapGridPos.y;
        this.m_map.StartGrid = this.m_startGrid;
        this.m_endGrid = new Grid();
        this.m_endGrid.X = (int)vector2.x;
        this.m_endGrid.Y = (int)vector2.y;
        this.m_map.EndGrid = this.m_endGrid;
        Paths paths = new Paths();
        list = paths.Find(this.m_map.StartGrid, this.m_map.EndGrid, this.m_map);
        // The returned list runs in the opposite order to the one Paths.Find produced.
        list.Reverse();
        return list;
    }
}
