/*
 * Bundles a time, a point count and a name into one value; the constructor's points argument
 * defaults to 1.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;

public struct RecordInfo
{
    public int time;
    public int points;
    public string name;

    public RecordInfo(int _time = 0, int _points = 1, string _name = "")
    {
        this.time = _time;
        this.points = _points;
        this.name = _name;
    }
}
