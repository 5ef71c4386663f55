using System;
using System.Collections.Generic;
using System.Linq;
using Object = UnityEngine.Object;

public static class CSVLineExtension
{
    /// <summary>
    /// Removes every row for which filter is true, calling method on each row first if given.
    /// </summary>
    public static void Remove(this IList<CSVLine> source, BackFuncB filter, Action<CSVLine> method = null)
    {
        // Each row's own position is taken, so a row repeated in the list yields each of its indices
        // once.
        List<int> indexList = source.Select((CSVLine d, int idx) => { return filter(d) ? idx : -1; }).Where((int idx) => { return idx >= 0; }).ToList();
        // Removes from the highest index down so earlier indices stay valid.
        for (int i = indexList.Count - 1; i >= 0; i--)
        {
            if (method != null) method(source[indexList[i]]);
            source.RemoveAt(indexList[i]);
        }
    }
}
