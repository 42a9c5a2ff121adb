/*
 * A single gift cell: Draw sets its sprite, whether it can be tapped and which client and item it
 * stands for, and Disable hides the image and blocks taps.
 */
using UnityEngine;
using UnityEngine.UI;

public class GiftSlot : MonoBehaviour
{
    public Button mButton;
    public Image GiftImage;

    public int ItemID;
    public int ClientID;

    public void Draw(Sprite iSprite, int itemID, int clientID, bool isEnabled = true)
    {
        GiftImage.sprite = iSprite;
        GiftImage.gameObject.SetActive(true);
        mButton.interactable = isEnabled;

        ItemID = itemID;
        ClientID = clientID;
    }

    public void Disable()
    {
        GiftImage.enabled = false;
        mButton.interactable = false;
    }
}
