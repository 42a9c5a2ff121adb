/*
 * Shows the gifts log in pages of client rows, with one page dot lit for the current page. Page
 * changes wrap around. On enable, it also opens the description of the last unlocked gift when
 * both static ids are set.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class GiftsLog : MonoBehaviour
{
    public GiftSlotLine[] slots;

    public Sprite LockedSprite;

    public Image NpcAvatar;
    public Image GiftAvatar;

    public TextMeshProUGUI descriptionLabel;

    /// <summary>
    /// -1 means no gift was unlocked.
    /// </summary>
    public static int lastUnlockedClientID = -1;
    public static int lastUnlockedClientGift = -1;

    int Page;

    int RowLimit = 5;

    public GameObject[] MenuIndexes; 

    int PageLimit 
    {
        get { return 2; }
    }

    private void OnEnable()
    {
        DrawPage();

        if (lastUnlockedClientID >= 0 && lastUnlockedClientGift >= 0)
        {
            EnableDescription(lastUnlockedClientID, lastUnlockedClientGift);
        }

        UpdateCircles();
    }

    public void DrawPage()
    {
        // A page starts at Page times RowLimit, so page 1 starts at client 5. Rows whose client
        // index reaches TotalClients are hidden; with 6 rows, page 1 shows clients 5 to 10.
        int pSum = (Page * RowLimit);

        for (int i = 0; i < slots.Length; i++)
        {
            int index = i + pSum;


            if (index < ClientsManager.TotalClients)
            {
                slots[i].FillData(i + pSum);
                slots[i].gameObject.SetActive(true);
            }
            else
            {
                slots[i].gameObject.SetActive(false);
            }
        }
    }

    public void NextPage()
    {
        // With two pages, Next wraps from 1 to 0 and Previous from 0 to 1.
        Page++;
        Debug.Log(PageLimit);
        if (Page >= PageLimit)
        {
            Page = 0;
        }

        DrawPage();
        UpdateCircles();
    }

    public void PreviousPage()
    {
        Page--;
        Debug.Log(PageLimit);
        if (Page < 0)
        {
            Page = PageLimit - 1;
        }

        DrawPage();
        UpdateCircles();
    }

    public void EnableDescription(int ClientID, int ItemID)
    {
        NpcAvatar.sprite = ClientsManager.GetAvatar(ClientID);
        descriptionLabel.text = ClientsGifts.GetGiftDescription(ClientID, ItemID);
        GiftAvatar.sprite = ClientsGifts.GetGiftSprite(ClientID, ItemID);


        // Client 0's gift is always shown in colour; other clients' gifts only once IsClientShown
        // is true for them.
        if (ClientID == 0 || ClientsManager.instance.IsClientShown(ClientID))
        {
            GiftAvatar.color = Color.white;
        }
        else
        {
            GiftAvatar.color = Color.black;
        }
    }

    public void EnableDescription(GiftSlotLine line, int ItemID)
    {
        EnableDescription(line.ClientID, ItemID);
    }

    void UpdateCircles()
    {
        for (int i = 0; i < MenuIndexes.Length; i++)
        {
            // One dot per page; only the dot at index Page is lit.
            if (Page == i)
            {
                MenuIndexes[i].SetActive(true);
            }
            else
            {
                MenuIndexes[i].SetActive(false);
            }
        }
    }

}
