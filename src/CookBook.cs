/*
 * Shows the recipe book slots, lets the player pick one to cook and buys the next locked book.
 * DrawBookSlots refreshes every slot, moves the selection background under the chosen slot and
 * sets whether the Cook and Purchase buttons can be used; each selection and each purchase
 * redraws. StartCooking passes the chosen book id to the mini game list and hides the book.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class CookBook : MonoBehaviour {

    public CookBookSlot[] slots;

    public CookBookSlot selectedSlot;

    public Button CookButton;
    public Button PurchaseButton;

    public Transform selectedBG;

    public static CookBook instance;

    bool AllUnlocked;

    /// <summary>
    /// The first enabled book becomes the instance. The selection is cleared on every enable, so
    /// the Cook button starts disabled.
    /// </summary>
    private void OnEnable()
    {
        if (instance == null)
        {
            instance = this;
        }

        selectedSlot = null;
        DrawBookSlots();
    }

    /// <summary>
    /// Needs a selected slot, which the Cook button's interactable state ensures.
    /// </summary>
    public void StartCooking()
    {
        MiniGameManager.instance.InitMiniGameList(selectedSlot.id);
        gameObject.SetActive(false);
    }

    void DrawBookSlots()
    {
        AllUnlocked = true;

        for (int i = 0; i < slots.Length; i++)
        {
            // Book ids are 1-based: the slot at index 0 holds book 1.
            if (selectedSlot != null && selectedSlot.id == i + 1)
            {
                selectedBG.SetParent(slots[i].transform);
                // Index 1 keeps the background just behind the slot's content, above its first
                // child.
                selectedBG.SetSiblingIndex(1);
                selectedBG.localPosition = Vector3.zero;
            }

            slots[i].InjectData(i + 1);

            if (slots[i].isLocked)
            {
                AllUnlocked = false;
            }
        }

        if (selectedSlot != null)
        {
            selectedBG.gameObject.SetActive(true);
            CookButton.interactable = true;
        }
        else
        {
            selectedBG.gameObject.SetActive(false);
            CookButton.interactable = false;
        }

        CheckRecipeButton();
    }

    void CheckRecipeButton()
    {
        // The Purchase button disappears once no slot is locked.
        PurchaseButton.gameObject.SetActive(!AllUnlocked);
    }

    public void PurchaseNextRecipe() {

        // Charges 200 coins and unlocks the book of the first locked slot; the redraw then shows
        // it unlocked.
        if (Inventory.PurchaseWithCoins(200))
        {
            for (int i = 0; i < slots.Length; i++)
            {
                if (slots[i].isLocked)
                {
                    HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.Recipe_, slots[i].id, 1);
                    break;
                }
            }

            DrawBookSlots();
        }
    }

    public void ChooseSlot(CookBookSlot iSlot)
    {
        selectedSlot = iSlot;
        DrawBookSlots();
    }
}
