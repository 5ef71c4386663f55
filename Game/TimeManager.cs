using System;
using System.Collections;
using UnityEngine;

public class TimeManager : MonoSingleton<TimeManager> {
    //本地时间和服务器的时间差
    private int modify;

    private long timeStamp;

    protected override void Init() {
        base.Init();
        this.modify = 0;
    }

    /// <summary>
    /// 获取服务器时间戳
    /// </summary>
    public long GetServerTime {
        get { return this.timeStamp; }
    }

    /// <summary>
    /// 设置时间戳
    /// </summary>
    /// <param name="_time"></param>
    public void SetDateTime(long _time) {

        this.timeStamp = _time;
        //当地时区
        DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        // Appending seven zeros turns seconds into 100 ns ticks, so 5 becomes 50000000 ticks,
        // which is 5 s.
        long lTime = long.Parse(this.timeStamp + "0000000");
        TimeSpan toNow = new TimeSpan(lTime);
        DateTime dateResult = startTime.Add(toNow);
        //以客户端时间为参数
        TimeSpan span = dateResult - DateTime.Now;
        // The offset is truncated to whole seconds and lives in an int, which is enough for drift
        // but not for a range of years.
        this.modify = (int)span.TotalSeconds;

        // Cancelling first means repeated syncs do not stack several one-second incrementers.
        this.CancelInvoke("Incrementing");
        this.InvokeRepeating("Incrementing", 0f, 1f);
    }

    public void DeleyFun(Action action, float delaySeconds) {
        this.StartCoroutine(this.BeginDelay(action, delaySeconds));
    }

    private IEnumerator BeginDelay(Action action, float delaySeconds) {
        yield return new WaitForSeconds(delaySeconds);
        action();
    }

    /// <summary>
    /// 当前服务器时间
    /// </summary>
    /// <returns></returns>
    public double Now() {
        TimeSpan t = new TimeSpan(DateTime.Now.Ticks);
        // This uses ticks counted from year 1, not from 1970, so only differences between two
        // results are comparable with Unix seconds.
        return t.TotalSeconds + this.modify;
    }

    /// <summary>
    /// 计算指定日期离现在多少天 （-则指定时间早于现在）
    /// </summary>
    /// <param name="targetTime"></param>
    /// <returns></returns>
    public int GetDayCount(string targetTime) {
        DateTime time = Convert.ToDateTime(targetTime);
        DateTime now = this.GetDateTime(this.timeStamp);
        TimeSpan t = now.Subtract(time);
        // Whole days apart plus one; the sign is then flipped when now is later than the target,
        // so an ended date gives a negative count.
        int num = Math.Abs(t.Days) + 1;
        if (now.ToFileTime() > time.ToFileTime()) {
            num = num * -1;
        }
        return num;
    }

    /// <summary>
    /// 获取 DateTime 格式的现在的服务器时间
    /// </summary>
    /// <returns></returns>
    public DateTime GetDate() {
        return this.GetDateTime(this.timeStamp);
    }

    /// <summary>
    /// 每秒自动递增时间戳
    /// </summary>
    private void Incrementing() {
        this.timeStamp++;
    }

    /// <summary>
    /// 时间戳转换成日期类型
    /// </summary>
    /// <param name="timeStamp"></param>
    /// <returns></returns>
    public DateTime GetDateTime(long timeStamp) {
        //当地时区
        DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        // Multiplies seconds by 10000000 to get ticks, which matches the string version's seven
        // appended zeros.
        long lTime = timeStamp * 10000000L;
        TimeSpan toNow = new TimeSpan(lTime);
        DateTime dateResult = startTime.Add(toNow);
        return dateResult;

    }

    /// <summary>
    /// 时间戳转换时间类型
    /// </summary>
    /// <param name="timeStamp"></param>
    /// <returns></returns>
    public DateTime GetDateTime(string timeStamp) {
        //当地时区
        DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        long lTime = long.Parse(timeStamp + "0000000");
        TimeSpan toNow = new TimeSpan(lTime);
        DateTime dateResult = startTime.Add(toNow);
        return startTime.Add(toNow);
    }

    /// <summary>
    /// 获取时间格式化字符串
    /// </summary>
    /// <param name="_second"></param>
    /// <returns></returns>
    public string GetTimeStr(int _second) {
        // s is never used; the branches below work straight from _second.
        TimeSpan s = new TimeSpan(0, 0, _second);
        if (_second < 60) {
            // Anything under a minute, including zero and negative values, shows as 1 minute.
            return "1分";
        } else if (_second < 3600) {
            // Integer division has already floored the value, so 150 s shows as 2 minutes.
            return Mathf.FloorToInt(_second / 60) + "分";
        } else if (_second < 3600 * 24) {
            return Mathf.FloorToInt(_second / 3600) + "小时";
        } else {
            return Mathf.FloorToInt(_second / (3600 * 24)) + "天";
        }
    }
}
