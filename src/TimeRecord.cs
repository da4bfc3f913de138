/*
 * A countdown for a gift timer. The constructor takes its length from PlayerData, or 5 seconds
 * when quickGift is on. DoStartTime anchors it to Time.time, and m_Update returns the remaining
 * time as "mm : ss". When time runs out, a One timer moves to the next type and restarts with a
 * new duration, while every other type marks the gift bag as ready. The type and remaining time
 * are saved through PlayerData.
 */
using UnityEngine;

public enum TimeType
{
    One = 3,
    A = 2,
    B = 4,
    C = 6,
}

public class TimeR
{
    private string TimeText = "{0} : {1}";


    private bool isGetGiftbag = false;

    private TimeType timeType = TimeType.A;

    public TimeR()
    {
        if (GameConfig.ins.quickGift)
            Duration = 5;
        else
            Duration = PlayerData.instance.GetTimeData();
    }

    public float StartTime { get; private set; }

    public float Duration { get; private set; }

    public float EndTime { get; private set; }

    public float CurTime { get; private set; }



    public bool IsStart { get; private set; }

    public bool IsGetGiftbag
    {
        get { return isGetGiftbag; }
        set { isGetGiftbag = value; }
    }

    public void DoStartTime()
    {
        IsStart = true;
        // The type is read back from saved data, not from the field, so OnEnd saves the new type
        // in CutTimeType before restarting.
        timeType = PlayerData.instance.GetSaveTimeType();
        StartTime = Time.time;
        CurTime = Duration;
        EndTime = StartTime + Duration;
    }

    public TimeType GetTimeType
    {
        get
        {
            return timeType;
        }
    }


    public string m_Update()
    {
        // The else branch can leave CurTime at or below zero, so the timer ends on the next call.
        // Before DoStartTime, CurTime is still 0, so the first call ends it at once.
        if (CurTime <= 0)
        {
            CurTime = 0;
            OnEnd();
            return timeType == TimeType.One ? "00 :00 " : "X 1";
        }
        else
        {
            // Recomputed from EndTime, so ReduceTime shortens it; 125.7 s shows "02 : 05".
            CurTime = EndTime - Time.time;
            int minutes = (int)CurTime / 60;
            int seconds = (int)CurTime - (minutes * 60);
            return string.Format(TimeText, minutes.TextTimeCut(), seconds.TextTimeCut());
        }
    }

    public bool OnEnd()
    {
        Debug.LogError("ONEND   " + timeType);
        // Only a One timer restarts. It moves to A, reloads Duration from PlayerData and starts
        // again; its return value is true.
        if (timeType == TimeType.One)
        {
            CutTimeType();

            Duration = PlayerData.instance.GetTimeData();
            DoStartTime();
            return true;
        }
        else
        {
            // Every other type stops here and sets the flag exposed through IsGetGiftbag, and this
            // runs again on each later m_Update call.
            isGetGiftbag = true;
            return false;
        }
    }

    public void SaveTime()
    {
        PlayerData.instance.SaveTime(CurTime, timeType);
    }

    public void ReduceTime(float time)
    {
        // Only EndTime moves, and the displayed time follows on the next m_Update. For example, 30
        // s left and ReduceTime(10) shows "00 : 20".
        EndTime -= time;
    }

    public void CutTimeType()
    {
        // Cycles through the types: A, then B, then C, then One, then A again.
        switch (timeType)
        {
            case TimeType.A:
                timeType = TimeType.B;
                break;

            case TimeType.B:
                timeType = TimeType.C;
                break;

            case TimeType.C:
                timeType = TimeType.One;
                break;

            case TimeType.One:
                timeType = TimeType.A;
                break;
        }
        // Saves a full period of (int)type minutes for the new type; for example, B saves 240
        // seconds and A saves 120.
        PlayerData.instance.SaveTime(60 * (int)timeType, timeType);
    }
}
