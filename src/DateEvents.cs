using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Saved dates over PlayerPrefs. A date never saved reads as DateTime.MinValue, so it has always
/// passed.
/// </summary>
public static class DateEvents
{
    public static DateTime GetDate(string key)
    {
        if (!PlayerPrefs.HasKey(key))
            return DateTime.MinValue;

        return DateTime.FromBinary(long.Parse(PlayerPrefs.GetString(key), CultureInfo.InvariantCulture));
    }

    public static void UpdateDatePair(string key, DateTime date)
    {
        PlayerPrefs.SetString(key, date.ToBinary().ToString(CultureInfo.InvariantCulture));
    }
}
