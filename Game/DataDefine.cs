/// <summary>
/// Empty placeholder with no members.
/// </summary>
public class DataDefine {

}

/// <summary>
/// Column names shared by the tables.
/// </summary>
public class CSVData
{
    public const string KEY_ID = "id";
}

/// <summary>
/// Table names, as DataManager queues them.
/// </summary>
public class CSVNametype
{
    public const string flag = "flag";
    public const string RewardItem = "RewardItem";
}
