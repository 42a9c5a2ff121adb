using UnityEngine;

/// <summary>
/// The player's coins and gems, saved with HyperSave.
/// </summary>
public static class Inventory
{
    public static int Coins
    {
        get { return HyperSave.GetInt(HyperSaveNames.IntKeys.coins); }
        set { HyperSave.SetInt(HyperSaveNames.IntKeys.coins, value); }
    }

    public static int Gems
    {
        get { return HyperSave.GetInt(HyperSaveNames.IntKeys.gems); }
        set { HyperSave.SetInt(HyperSaveNames.IntKeys.gems, value); }
    }

    public static void AddCoins(int amount)
    {
        Coins += amount;
    }

    /// <summary>
    /// Adds the coins at once; a coin particle then flies from position to the coins counter.
    /// </summary>
    public static void AddAnimatedCoins(int amount, Vector3 position)
    {
        AddCoins(amount);

        if (ParticleManager.instance != null)
            ParticleManager.instance.SpawnParticle(position, ParticleManager.instance.ParticleSprites[(int)ParticleManager.eParticleTarget.coins], ParticleManager.eParticleTarget.coins);
    }

    /// <summary>
    /// Pays and returns true when there are enough coins; otherwise nothing is taken.
    /// </summary>
    public static bool PurchaseWithCoins(int price)
    {
        if (Coins < price)
            return false;

        Coins -= price;
        return true;
    }

    public static bool PurchaseWithGems(int price)
    {
        if (Gems < price)
            return false;

        Gems -= price;
        return true;
    }
}
