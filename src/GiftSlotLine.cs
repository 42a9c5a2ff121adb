/*
 * One client's row in the gifts log. The avatar is tinted white once the client has been shown and
 * black before that. Three gift slots show the gift or the missing sprite, and the picture stands
 * for gift index 3. A tap on a slot goes through DrawLine to the log, which shows that gift's
 * description.
 */
using UnityEngine;
using UnityEngine.UI;

public class GiftSlotLine : MonoBehaviour
{
    public int ClientID;

    public Image NpcAvatar;

    public GiftsLog log;

    public GiftSlot ItemRenderer1;
    public GiftSlot ItemRenderer2;
    public GiftSlot ItemRenderer3;

    public Image PicRenderer;

    public Sprite OriginalPicImage;

    static Sprite _UnknownSprite;

    /// <summary>
    /// The sprite is loaded from Resources on every read.
    /// </summary>
    static Sprite UnknownSprite
    {
        get { return Resources.Load<Sprite>("Clients/Avatars/trinket_missing"); }

    }

    public void FillData(int clientID)
    {


        // The first fill keeps the picture the row started with, so later fills can restore it
        // after showing the missing sprite.
        if (OriginalPicImage == null)
        {
            OriginalPicImage = PicRenderer.sprite;
        }

        ClientID = clientID;
        NpcAvatar.sprite = ClientsManager.GetAvatar(ClientID);

        if (ClientsManager.instance.IsClientShown(clientID))
        {
            NpcAvatar.color = Color.white;
        }
        else
        {
            NpcAvatar.color = Color.black;
        }


        TryDrawGift(ItemRenderer1, ClientID, 0);
        TryDrawGift(ItemRenderer2, ClientID, 1);
        TryDrawGift(ItemRenderer3, ClientID, 2);


        if (ClientsGifts.IsGiftUnlocked(ClientID, 3))
        {
            PicRenderer.sprite = OriginalPicImage;
        }
        else
        {
            PicRenderer.sprite = UnknownSprite;
        }
    }

    void TryDrawGift(GiftSlot slot, int ClientID, int ItemID)
    {
        if (ClientsGifts.IsGiftUnlocked(ClientID, ItemID))
        {
            slot.Draw(ClientsGifts.GetGiftSprite(ClientID, ItemID), ItemID, ClientID);
        }
        else
        {
            // A locked gift shows the missing sprite and its button cannot be tapped.
            slot.Draw(UnknownSprite, ItemID, ClientID, false);
        }
    }

    public void DrawLine(GiftSlot slot)
    {

        log.EnableDescription(this, slot.ItemID);
    }
}
