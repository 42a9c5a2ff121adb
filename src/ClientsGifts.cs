/*
 * Tracks which gifts each client has given, stored in the save as a 1 for each client and gift
 * pair. It also loads gift sprites and English descriptions through naming rules.
 */
using UnityEngine;

public static class ClientsGifts
{
    public static int LimitPerClient = 3;

    public static int TotalClients = 5;

    public static bool IsGiftUnlocked(int ClientID, int GiftID)
    {
        return HyperSave.GetPairedIntValue(HyperSaveNames.MixedKeys.Gifts, ClientID, GiftID) == 1;
    }

    public static int GetNextGift(int ClientID)
    {
        // Checks gift ids 0 to 3 in order and returns the first one still locked, or -1 when all
        // four are unlocked.
        for (int i = 0; i < 4; i++)
        {
            if (!IsGiftUnlocked(ClientID, i)) return i;
        }

        return -1;
    }

    public static void UnlockGift(int ClientID,int GiftID)
    {
        HyperSave.SetPairedIntValue(HyperSaveNames.MixedKeys.Gifts, ClientID, GiftID, 1);
    }

    public static Sprite GetGiftSprite(int ClientID, int GiftID)
    {
        // For example, client 2 and gift 1 load Clients/Client_2/Gifts/Gift_1 from Resources.
        // UnloadGiftSprite releases a sprite loaded this way.
        return Resources.Load<Sprite>("Clients/Client_" + ClientID + "/Gifts/Gift_" + GiftID);
    }

    public static void UnloadGiftSprite(Sprite SpriteToUnload)
    {
        Resources.UnloadAsset(SpriteToUnload);
    }

    public static string GetGiftDescription(int ClientID, int GiftID)
    {
        // For the same pair, this reads row Customer_2_Trinket_1 and returns its _EN column.
        return Google2u.Customer_Trinkets.Instance.GetRow("Customer_" + ClientID + "_Trinket_" + GiftID)._EN;
    }

	
}
