/// <summary>
/// Pads an int with a leading zero when it is below 10, so 5 becomes "05" and 12 stays "12".
/// </summary>
public static class SysTem {
    public static string TextTimeCut(this int time) {
        return time < 10 ? "0" + time : time + string.Empty;
    }
}
