/// <summary>
/// The shop's level and experience, saved with HyperSave. ExpLimits holds the experience each level
/// needs.
/// </summary>
public static class ShopExperience
{
    public static int[] ExpLimits = new int[] { 10, 25, 50, 100, 200 };

    public static int CurrentLevel
    {
        get { return HyperSave.GetInt(HyperSaveNames.IntKeys.shopLevel); }
    }

    public static float GetExperience()
    {
        return HyperSave.GetInt(HyperSaveNames.IntKeys.shopExperience);
    }

    public static bool CanLevelUp
    {
        get { return GetExperience() >= ExpLimits[CurrentLevel]; }
    }
}
