/*
 * Shows one choice for the current mix step in the mixing panel and passes taps and drags to the
 * static Mixes.instance. EnableSlot sets the slot's id. It picks the sprite and unlocked state
 * from Recipes according to currentStep, and shows or hides the unlocked node. OnStartDrag, OnTap
 * and OnEndDrag publish the slot through Mixes.dragedMix and the static events OnMixDrag,
 * OnEndMixDrag and OnMixAdded. Every slot shares the static BreadID: a bread-type tap writes it,
 * and each bread-type slot's book sprite reads it. ForceUnlock records an unlock and then runs
 * EnableSlot again.
 */
using UnityEngine;
using UnityEngine.UI;
using RensaVia.AudioManagement;
using TMPro;

public class MixSlot : MonoBehaviour
{

    public int id;
    public Image renderer;
	public Image bookRenderer;
    public TextMeshProUGUI priceLabel;
    /// <summary>
    /// Shown in priceLabel while the slot is locked. Nothing in this class changes it, so the label
    /// reads 100.
    /// </summary>
    private int Price = 100;

    /// <summary>
    /// Sprite name from the last feeling or filling refresh. Dust plays only when the name differs,
    /// and OnStartDrag clears it so the next refresh plays dust again.
    /// </summary>
    private string lastSpriteName = string.Empty;
    
	public static int BreadID = 1;

    public GameObject UnlockedNode;
    public GameObject LockedNode;

    public delegate void MixEvent(MixSlot slot);


    public static event MixEvent OnMixDrag;
    public static event MixEvent OnEndMixDrag;

    /// <summary>
    /// A plain delegate field rather than an event, so any class can assign or invoke it directly.
    /// </summary>
    public static MixEvent OnMixAdded;

    bool isUnlocked = false;
    public Mixes.eMixStep currentStep;

    /// <summary>
    /// Set from outside, for example by Mixes when the shop closes. While true, taps and drag
    /// starts are ignored.
    /// </summary>
    public bool Locked;

    public ParticleSystem[] DragSystems;

    public void EnableSlot(int newID)
    {

        id = newID;
        gameObject.SetActive(true);
        RecipeData data = null;

        // For breadType and book, newID is a bread type. For feeling and filling, it is an index
        // into the tabled recipe's shape or filling list.
        switch (currentStep)
        {

            case Mixes.eMixStep.breadType:
                id = newID;
                isUnlocked = Recipes.IsTypeUnlocked(newID);
                renderer.sprite = Recipes.GetRecipe(newID).BookSprite;
                // Uses the shared BreadID rather than this slot's id, so every bread slot shows
                // the currently chosen bread's book.
                bookRenderer.sprite = Recipes.GetRecipe(BreadID).BookSprite;
				break;
            case Mixes.eMixStep.feeling:
	            // MixValues[0] is the bread on the table, so the choices follow that recipe. For
	            // example, with bread 2 and newID 1, the sprite is recipe 2's second shape.
	            data = Recipes.GetRecipe(Mixes.instance.MixValues[0]);
	            isUnlocked = true;
                renderer.sprite = data.GetFeelSprite(data.RecipeShapes[newID]);
                if (lastSpriteName != renderer.sprite.name)
                {
                    lastSpriteName = renderer.sprite.name;
                    TriggerDust();
                }
                break;
            case Mixes.eMixStep.filling:
	            data = Recipes.GetRecipe(Mixes.instance.MixValues[0]);
	            isUnlocked = true;
				renderer.sprite = data.GetFillSprite(data.RecipeFillings[newID]);
                if (lastSpriteName != renderer.sprite.name)
                {
                    lastSpriteName = renderer.sprite.name;
                    TriggerDust();
                }
                break;

            case Mixes.eMixStep.book:
                id = newID;
                isUnlocked = Recipes.IsTypeUnlocked(newID);
                break;
        }

        // During the intro tutorial the slot is deactivated right after it is set up.
        if (!TutorialManager.isIntroTutorial)
        {
	        if (isUnlocked)
	        {
	            UnlockedNode.SetActive(true);
	        }
	        else
	        {
	            UnlockedNode.SetActive(false);
	            priceLabel.text = (Price).ToString();
	        }

		}
        else
	        DisableSlot();


        // Undoes the fade that Mixes.OnDrop applies to a chosen slot (alpha 0, raycasts blocked
        // off).
        if (GetComponent<CanvasGroup>() != null)
        {
            GetComponent<CanvasGroup>().alpha = 1f;
            GetComponent<CanvasGroup>().interactable = true;
            GetComponent<CanvasGroup>().blocksRaycasts = true;
        }
    }

    public void TriggerDust()
    {
        foreach(ParticleSystem s in DragSystems)
        {
            s.Emit(2);
        }
    }

    public void DisableSlot()
    {
        gameObject.SetActive(false);
    }

    public void OnStartDrag()
    {

        if (isUnlocked && !Locked)
        {
            // While dragedMix is set, Mixes.Update keeps the drag mirror under the pointer.
            Mixes.dragedMix = this;
            if (OnMixDrag != null)
                OnMixDrag(this);

            // Hides the first child while dragging; OnEndDrag shows it again.
            transform.GetChild(0).gameObject.SetActive(false);
            lastSpriteName = string.Empty;
        }
    }


    public void OnDrag()
    {
    }

    public void ForceUnlock()
    {

        RecipeData data = null;
        switch (currentStep)
        {
            case Mixes.eMixStep.breadType:
                HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.Recipe_, id, 1);
		        // Re-enabled with its own id, so it shows the book just unlocked.
		        EnableSlot(id);
                break;

            case Mixes.eMixStep.feeling:
	            data = Recipes.GetRecipe(Mixes.instance.MixValues[0]);
	            // Unlocks the shape this slot shows, in the recipe currently on the table.
	            Recipes.GetRecipe(Mixes.instance.MixValues[0]).UnlockFeeling(data.RecipeShapes[id]);
	            EnableSlot(id);
				break;

            case Mixes.eMixStep.filling:
	            data = Recipes.GetRecipe(Mixes.instance.MixValues[0]);
				Recipes.GetRecipe(Mixes.instance.MixValues[0]).UnlockFilling(data.RecipeFillings[id]);
	            EnableSlot(id);
				break;
        }

		// Switching the object off and on reruns its components' disable and enable callbacks.
		gameObject.SetActive(false);
		gameObject.SetActive(true);
	}

    public void SelectBook()
    {
    }

    public void OnTap()
    {
        if (Locked)
            return;

        if (isUnlocked)
        {
            if(currentStep == Mixes.eMixStep.breadType)
				BreadID = id;


	        // A tap takes the same path as a drop: dragedMix is set first, because OnDrop reads
	        // it.
	        Mixes.dragedMix = this;
	        Mixes.instance.OnDrop();

			if (OnMixAdded != null)
                OnMixAdded(this);
		}
    }

    public void OnEndDrag()
    {

        // Locked is not checked until OnMixAdded, so a locked but unlocked-type slot still raises
        // OnEndMixDrag and shows its child again.
        if (isUnlocked)
        {
			if (OnEndMixDrag != null)
				OnEndMixDrag(this);


			transform.GetChild(0).gameObject.SetActive(true);

	        if (OnMixAdded != null)
		    {
			    if (!Locked)
				    OnMixAdded(this);
			}
		}
    }


}
