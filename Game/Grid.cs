/// <summary>
/// Holds one cell of a grid: its coordinates, a land-type byte that starts at 1, a flag marking the
/// cell as on a path, G and H cost values and a parent-cell reference for chaining. Print renders a
/// cell as one character. It returns a star whenever the path flag is set, whatever the land type.
/// Otherwise it returns a distinct symbol for land types 0, 1 and 2 and a circle for any other
/// value.
/// </summary>
internal class Grid
{
    private int x;
    private int y;
    private byte landAttribute = 1;
    private bool pathAttribute;
    private int gCostAttribute;
    private int hCostAttribute;
    internal Grid fatherGrid;

    internal int X
    {
        get { return x; }
        set { x = value; }
    }

    internal int Y
    {
        get { return y; }
        set { y = value; }
    }

    internal byte LandAttribute
    {
        get { return landAttribute; }
        set { landAttribute = value; }
    }

    internal bool PathAttribute
    {
        get { return pathAttribute; }
        set { pathAttribute = value; }
    }

    internal int GCostAttribute
    {
        get { return gCostAttribute; }
        set { gCostAttribute = value; }
    }

    internal int HCostAttribute
    {
        get { return hCostAttribute; }
        set { hCostAttribute = value; }
    }

    internal static string Print(Grid g)
    {
        if (g.PathAttribute)
            return "☆";
        switch (g.LandAttribute)
        {
            case (byte)0:
                return "■";
            case (byte)1:
                return "□";
            case (byte)2:
                return "▲";
            default:
                return "○";
        }
    }
}
