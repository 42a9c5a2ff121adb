/// <summary>
/// The game's save key names. HyperSave stores each value under the key's name followed by its
/// indexes.
/// </summary>
public static class HyperSaveNames
{
    /// <summary>
    /// Keys saved once per index (a slot, client, oven or recipe id).
    /// </summary>
    public enum FixedIntKeys
    {
        Slot_,
        SlotIngredientType_,
        SlotIngredientSubType_,
        ClientIngredientType_,
        ClientIngredientSubType_,
        ClientEnabled_,
        ClientLove_,
        ClientLoveLevel_,
        OvenFill_,
        OvenLock_,
        OvenBreadValue_,
        OvenFeelValue_,
        OvenFillValue_,
        Recipe_
    }

    public enum IntKeys
    {
        clientsCount,
        coins,
        gems,
        shopLevel,
        shopExperience
    }

    /// <summary>
    /// Keys saved once per pair of indexes, such as a client and one of its gifts.
    /// </summary>
    public enum MixedKeys
    {
        Gifts,
        RecipeProduct,
        RecipeFeeling,
        RecipeFilling
    }
}
