/*
 * Scales font sizes to the shorter screen side and formats a count of seconds as zero-padded
 * minutes and seconds.
 */
using UnityEngine;

public class TimerFormat
{
    public static int getFontSize(float Ratio)
    {
        return (int)(Mathf.Min(Screen.width, Screen.height) / Ratio);
    }

    // Seconds as mm:ss
    public static string FormatTime(int seconds)
    {
        return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
    }
}
