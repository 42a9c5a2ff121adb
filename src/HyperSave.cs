using UnityEngine;

/// <summary>
/// The game's saves over PlayerPrefs. Slot_ with index 3 is saved as "Slot_3"; Gifts with 2 and 1
/// as "Gifts_2_1". An unset value reads 0.
/// </summary>
public static class HyperSave
{
    public static int GetInt(HyperSaveNames.IntKeys key)
    {
        return PlayerPrefs.GetInt(key.ToString());
    }

    public static void SetInt(HyperSaveNames.IntKeys key, int value)
    {
        PlayerPrefs.SetInt(key.ToString(), value);
    }

    public static int GetFixedInt(HyperSaveNames.FixedIntKeys key, int index)
    {
        return PlayerPrefs.GetInt(key.ToString() + index);
    }

    public static void SetFixedInt(HyperSaveNames.FixedIntKeys key, int index, int value)
    {
        PlayerPrefs.SetInt(key.ToString() + index, value);
    }

    public static int GetPairedIntValue(HyperSaveNames.MixedKeys key, int first, int second)
    {
        return PlayerPrefs.GetInt(key + "_" + first + "_" + second);
    }

    public static void SetPairedIntValue(HyperSaveNames.MixedKeys key, int first, int second, int value)
    {
        PlayerPrefs.SetInt(key + "_" + first + "_" + second, value);
    }
}
