/*
 * Runs the mixing table. A bread comes from a book slot, then a feeling (shape) and a filling come
 * from slot lists. The choices go into MixValues by step index, with matching sprites in
 * SpriteMix. MixSlot taps and drags set the static dragedMix and call OnDrop, which records the
 * choice and shows nextButtonTap once all three table sprites are filled. TapCookButton starts a
 * ten-second tap game. When FixedUpdate ends it, EndCook starts WaitToTap, which hands the mix to
 * the first oven, shows the product and sends it to the inventory. Shop open and close events
 * unlock or lock the feeling and filling slots.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using RensaVia.AudioManagement;

using UnityEngine.Purchasing;
using TMPro;


public class Mixes : MonoBehaviour
{
	public GameObject TapAccelerator;

	public Mixes()
    {
    }

    public TextMeshProUGUI InstructionLabel;

    public SpriteRenderer[] SpriteMix;
	public SpriteRenderer  clientRequestSpriteR;
	public Canvas  canvasRequest;
	public RawImage  requestTexture;
    public Sprite EmptySprite;

    /// <summary>
    /// Holds [0] the bread id, [1] an index into that recipe's shapes and [2] an index into its
    /// fillings. FinishMix casts [1] and [2] to eShape and eFilling.
    /// </summary>
    public int[] MixValues;

    public GameObject BellButton;
    public GameObject BookSelectorWindow;

	public eMixStep currentStep = eMixStep.breadType;


   

    /// <summary>
    /// The slot being dragged or tapped. MixSlot sets it; OnDrop and Update read it.
    /// </summary>
    public static MixSlot dragedMix;
    public Image DragMiirror;


    public Button nextButton;
    public Button nextButtonTap;
    public Oven[] ovens;

    public GameObject feelArea;

    public static Mixes instance;
	/// <summary>
	/// The first three values double as indices into MixValues and SpriteMix. The book step is
	/// handled apart and never indexes them.
	/// </summary>
	public enum eMixStep{breadType, feeling, filling, book}

    public MixSlot[] fillingSlots;
    public MixSlot[] feelingSlots;
    public MixSlot[] breadSlot;
    public MixSlot[] bookSlots;

    public GameObject fullStockMessage;


    public GameObject chooseRecipePanel;

    public delegate void DelegatCall(Mixes mix);
    public delegate void MixesCall();

    public static event DelegatCall OnSelectorOpen;

    public static event MixesCall OnMixStarted;
    public static event MixesCall OnMixFinished;


	//tapAndCook
	public Button tapArea;
	public Slider tapBar;
    public ClipTimeSetter TimeSetter;

    public Animator ingredientDoors;

	/// <summary>
	/// Time.time at which FixedUpdate ends cooking. Each TapCook moves it 0.4 seconds earlier.
	/// </summary>
	private float CookingEndTime;
	private int tapItt = 0;

	public Animator bunnyAnim;
	public Animator tableAnim;

	/// <summary>
	/// Fed to TimeSetter as clip time. Taps raise it by 0.2 while it is below 1, and FixedUpdate
	/// drains it.
	/// </summary>
	private float SmashValue;
	private ulong sfxID;
	private ulong sfxIDtap;

	private bool isCooking = false;

	int[] StepSlotLimits = {1, 2, 2};

	/// <summary>
	/// The lambda handlers are kept in fields so OnDestroy can remove the same delegate instances
	/// it added.
	/// </summary>
	ClientsManager.ClientManagerCall onShopOpen, onShopClosed;

    void Awake()
    {
        // The single instance MixSlot reaches through Mixes.instance; the last Mixes to wake
        // replaces it.
        instance = this;
		TapAccelerator.SetActive(true);
		// Subscribed in Awake and removed in OnDestroy with the handlers added in Start.
		ClientsManager.ShopClosed += InterruptCooking;

	}

	void OnDestroy()
	{
		ClientsManager.ShopClosed -= InterruptCooking;
		MixSlot.OnMixDrag -= OnDragStarted;
		MixSlot.OnEndMixDrag -= OnDragEnded;
		ClientsManager.ShopOpen -= onShopOpen;
		ClientsManager.ShopClosed -= onShopClosed;
	}

    public void Start()
    {
        MixSlot.OnMixDrag += OnDragStarted;
        MixSlot.OnEndMixDrag += OnDragEnded;



       ClientsManager.ShopOpen += onShopOpen = () =>
	    {
			BellButton.SetActive(false);
			ForceUnlockSlotsInteraction();
	    };

	    ClientsManager.ShopClosed += onShopClosed = () =>
		    {
			    if (TutorialManager.isTutorialOver)
			        BellButton.SetActive(true);

			    for (int i = 0; i < feelingSlots.Length; i++)
			    {
				    // Closing the shop locks these slots, so taps and drag starts are ignored
				    // until ForceUnlockSlotsInteraction runs.
				    feelingSlots[i].Locked = true;
				    fillingSlots[i].Locked = true;

			    }
		    };

        foreach (var item in ovens)
        {
            item.OnOpened += DisableMixer;
        }


        // Outside the intro tutorial the table is reset. During it, the panel two parents above
        // the first bread slot and both slot lists are hidden.
        if (!TutorialManager.isIntroTutorial)
        {
	        TriggerStart();
        }
        else
        {
	        breadSlot[0].transform.parent.transform.parent.gameObject.SetActive(false);
	        HideAllSlots();

        }

        // The same -1 test as CookTimer closes the ingredient doors.
        if (BreadInventory.GetAvaiableSlot() == -1)
	        ingredientDoors.SetBool("close", true);
    }

	public void ForceUnlockSlotsInteraction()
	{
		for (int i = 0; i < feelingSlots.Length; i++)
		{
			feelingSlots[i].Locked = false;
			fillingSlots[i].Locked = false;
		}
	}

	private void TriggerStart()
    {

        // OnEnable writes entries 0 to 2, so the array needs length 3 before it is called.
        MixValues = new int[3];


		currentStep = eMixStep.breadType;

		// Moves the camera to x = 0 and keeps its height and depth.
		Camera.main.transform.position = new Vector3(0, Camera.main.transform.position.y,
			Camera.main.transform.position.z);

		// Called directly to reuse its reset of the table sprites, MixValues, step and slots.
		OnEnable();

	}

    private void HideAllSlots()
    {
	    for (int i = 0; i < fillingSlots.Length; i++)
	    {
		    fillingSlots[i].gameObject.SetActive(false);
	    }

	    for (int i = 0; i < feelingSlots.Length; i++)
	    {
		    feelingSlots[i].gameObject.SetActive(false);
	    }
	}

    public void ShowAllSlots()
    {
	    for (int i = 0; i < fillingSlots.Length; i++)
	    {
		    fillingSlots[i].GetComponent<CanvasGroup>().alpha = 1f;
		    fillingSlots[i].GetComponent<CanvasGroup>().interactable = true;
		    fillingSlots[i].GetComponent<CanvasGroup>().blocksRaycasts = true;
		    fillingSlots[i].gameObject.SetActive(true);
	    }

	    for (int i = 0; i < feelingSlots.Length; i++)
	    {
		    feelingSlots[i].GetComponent<CanvasGroup>().alpha = 1f;
		    feelingSlots[i].GetComponent<CanvasGroup>().interactable = true;
		    feelingSlots[i].GetComponent<CanvasGroup>().blocksRaycasts = true;
		    feelingSlots[i].gameObject.SetActive(true);
	    }
    }


	/// <summary>
	/// Same as ShowAllSlots, but also calls ForceUnlock on each slot, which unlocks the slot's
	/// shape or filling in the tabled recipe.
	/// </summary>
	public void UnlockAllSlots()
	{
		for (int i = 0; i < fillingSlots.Length; i++)
		{
			fillingSlots[i].GetComponent<CanvasGroup>().alpha = 1f;
			fillingSlots[i].GetComponent<CanvasGroup>().interactable = true;
			fillingSlots[i].GetComponent<CanvasGroup>().blocksRaycasts = true;
			fillingSlots[i].gameObject.SetActive(true);
			fillingSlots[i].ForceUnlock();
		}

		for (int i = 0; i < feelingSlots.Length; i++)
		{
			feelingSlots[i].GetComponent<CanvasGroup>().alpha = 1f;
			feelingSlots[i].GetComponent<CanvasGroup>().interactable = true;
			feelingSlots[i].GetComponent<CanvasGroup>().blocksRaycasts = true;
			feelingSlots[i].gameObject.SetActive(true);
			feelingSlots[i].ForceUnlock();
		}
	}

    public void EnableFillingAtIndex(int index)
    {
		fillingSlots[index].GetComponent<CanvasGroup>().alpha = 1f;
		fillingSlots[index].GetComponent<CanvasGroup>().interactable = true;
		fillingSlots[index].GetComponent<CanvasGroup>().blocksRaycasts = true;
		fillingSlots[index].gameObject.SetActive(true);
    }

    public void EnableFeelingAtIndex(int index)
    {
	    feelingSlots[index].GetComponent<CanvasGroup>().alpha = 1f;
	    feelingSlots[index].GetComponent<CanvasGroup>().interactable = true;
	    feelingSlots[index].GetComponent<CanvasGroup>().blocksRaycasts = true;
	    feelingSlots[index].gameObject.SetActive(true);
    }


    public void UnlockFillingAtIndex(int index)
    {
	    fillingSlots[index].ForceUnlock();
    }

    public void UnlockFeelingAtIndex(int index)
    {
	    feelingSlots[index].ForceUnlock();
    }

    public void OpenRecipeSelector()
    {
        BookSelectorWindow.gameObject.SetActive(true);

	    if(OnSelectorOpen != null)
			OnSelectorOpen(this);
    }


    void OnEnable()
    {
		for (int i = 0; i < SpriteMix.Length; i++)
		{
			SpriteMix[i].sprite = EmptySprite;
		}

		// Bread 1 is the default and is shown as its raw sprite at the end. Shape and filling
		// start at index 0.
		MixValues[0] = 1;
		MixValues[1] = 0;
		MixValues[2] = 0;

		currentStep = eMixStep.breadType;

		nextButtonTap.gameObject.SetActive(false);

		// Runs after MixValues[0] is set, because feeling and filling slots read their recipe from
		// it.
		UpdateSlotInfo();

		SpriteMix[0].sprite = Recipes.GetRecipe(1).RawSprite;
	}

	public void OnEnableBookSlots()
	{
		for (int i = 0; i < bookSlots.Length; i++)
		{
			// Ids start at 1, so book slot 0 gets bread id 1.
			bookSlots[i].EnableSlot(i + 1);
		}
	}

	#region Navigation Buttons action;;

	/// <summary>
	/// Returns the index of the first oven whose isFilled is false, or -1 when all ovens are
	/// filled.
	/// </summary>
	public int GetIDToAdd()
    {
        for (int i = 0; i < ovens.Length; i++)
        {
            if (!ovens[i].isFilled)
            {
                return i;
            }
        }
        return -1;
    }

    public void OnRedemOven(Oven oven)
    {
    }
#endregion

    #region Drag events;;
    public void OnDragStarted(MixSlot slot)
	{
		// Puts the mirror at the pointer's world position, keeps its own depth, and copies the
		// slot's sprite.
		Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		DragMiirror.transform.position = new Vector3(wp.x,wp.y,DragMiirror.transform.position.z);
		DragMiirror.gameObject.SetActive(true);
		DragMiirror.sprite = slot.renderer.sprite;

		slot.GetComponent<Animator>().SetTrigger("Change Ingredients");
		Hyper.Audio.PlaySoundFromCollection(ACollectionType.TakeIngredient);

	}

	public void OnDragEnded(MixSlot slot)
	{
		DragMiirror.gameObject.SetActive(false);
	}

	public void OnDrop()
    {
	    // After the tutorial, drops are ignored while the shop is closed. During the tutorial they
	    // always pass.
	    if (!ClientsManager.isShopOpen && TutorialManager.isTutorialOver)
		    return;



	    RecipeData data = null;
	    
	    Hyper.Audio.PlaySoundFromCollection(ACollectionType.PlaceIngredient);
        // A choice is recorded only if the inventory reports a free slot and a slot is set.
        // CheckFullIngredients runs either way.
        if (BreadInventory.GetAvaiableSlot() != -1 && dragedMix != null)
        {
            if (dragedMix.currentStep == eMixStep.book)
	        {
		        MixValues[0] = dragedMix.id;
		        // Looked up after MixValues[0] changes, so the table shows the chosen book's dough.
		        data = Recipes.GetRecipe(MixValues[0]);

		        MixSlot.BreadID = dragedMix.id;

		        // Clears every table sprite before slot 0 gets the new recipe's raw dough.
		        for (int i = 0; i < SpriteMix.Length; i++)
			        SpriteMix[i].sprite = EmptySprite;

				ActivateAnim();

				SpriteMix[0].sprite = data.RawSprite;

		        // Refreshes feeling and filling slots to the new recipe's sprites.
		        UpdateSlotInfo();

		        chooseRecipePanel.SetActive(false);

		        nextButtonTap.gameObject.SetActive(false);
			}
	        else {
		        // The step value indexes both arrays. For example, a filling slot with id 1 sets
		        // MixValues[2] = 1 and puts its sprite in SpriteMix[2].
		        MixValues[(int) dragedMix.currentStep] = dragedMix.id;
		        SpriteMix[(int) dragedMix.currentStep].sprite = dragedMix.renderer.sprite;

		        SpriteMix[(int) dragedMix.currentStep].GetComponentInParent<Animator>().SetTrigger("on");

		        // Restores every slot of that step, then fades out the chosen one, so only the
		        // newest choice stays hidden.
		        ActivateAllSlots(dragedMix.currentStep);


		        dragedMix.GetComponent<CanvasGroup>().alpha = 0;
		        dragedMix.GetComponent<CanvasGroup>().blocksRaycasts = false;
	        }


	        DragMiirror.gameObject.SetActive(false);


	        if (currentStep == eMixStep.filling)
		        nextButtonTap.gameObject.SetActive(true);
        }

        CheckFullIngredients();

    }

    void ActivateAllSlots(eMixStep step)
    {
	    if (step == eMixStep.filling)
	    {
		    foreach (var item in fillingSlots)
		    {
			    item.GetComponent<CanvasGroup>().alpha = 1f;
			    item.GetComponent<CanvasGroup>().interactable = true;
			    item.GetComponent<CanvasGroup>().blocksRaycasts = true;
		    }
	    }
	    else if (step == eMixStep.feeling)
	    {
		    foreach (var item in feelingSlots)
		    {
			    item.GetComponent<CanvasGroup>().alpha = 1f;
			    item.GetComponent<CanvasGroup>().interactable = true;
			    item.GetComponent<CanvasGroup>().blocksRaycasts = true;
		    }
	    }
    }

    void ActivateAnim()
    {
	    foreach (var item in fillingSlots)
	    {
		    item.GetComponent<Animator>().SetTrigger("On");
	    }

	    foreach (var item in feelingSlots)
	    {
		    item.GetComponent<Animator>().SetTrigger("On");
	    }
    }

    void CheckFullIngredients()
    {
        // A table sprite counts as empty when it is null or named "Empty". For example, bread and
        // shape set but filling empty leaves the button hidden.
        if ((SpriteMix[0].sprite != null && SpriteMix[0].sprite.name != "Empty" &&
            SpriteMix[1].sprite != null && SpriteMix[1].sprite.name != "Empty" &&
            SpriteMix[2].sprite != null && SpriteMix[2].sprite.name != "Empty"))
        {
            nextButtonTap.gameObject.SetActive(true);
        }
    }

    #endregion

    /// <summary>
    /// Feeling and filling slots get 0-based ids, used as list indices. Bread slots get 1-based
    /// type ids.
    /// </summary>
    public void UpdateSlotInfo(int book = 1)
    {
		for (int i = 0; i < fillingSlots.Length; i++)
		{
			fillingSlots[i].EnableSlot(i);
		}


		for (int i = 0; i < feelingSlots.Length; i++)
		{
			feelingSlots[i].EnableSlot(i);
		}

		for (int i = 0; i < breadSlot.Length; i++)
		{
			breadSlot[i].EnableSlot(i+1);
		}
	}


	#region FINISHALL
	void FinishMix()
    {
        // Always hands the mix to the first oven.
        ovens[0].TriggerNextOvenTime(MixValues[0], (eShape)MixValues[1], (eFilling)MixValues[2]);

		// Clears the table and returns to the bread step. Slots are refreshed only once the
		// tutorial is over.
		for (int i = 0; i < SpriteMix.Length; i++)
			SpriteMix[i].sprite = EmptySprite;
		
        currentStep = eMixStep.breadType;
        if (TutorialManager.isTutorialOver)
        {

	        UpdateSlotInfo();

        }

    }
    #endregion



    void DisableMixer(Oven oven)
    {
	}





	void Update()
    {
        // Keeps the mirror under the pointer on every frame of an active drag.
        if (dragedMix != null && DragMiirror.gameObject.activeSelf)
        {
            Vector2 vp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            DragMiirror.transform.position = new Vector3(vp.x, vp.y, DragMiirror.transform.position.z);
        }
    }

	void FixedUpdate()
    {
        if(isCooking)
		{
			if(CookingEndTime < Time.time)
			{
				EndCook();
			}
		}

        // Decays by 0.005 per fixed step while cooking and 0.015 otherwise. One tap's 0.2 lasts 40
        // steps during cooking and about 14 after.
        if (SmashValue > 0)
        {
	        if(isCooking)
				SmashValue -= 0.005f;
	        else
		        SmashValue -= 0.015f;

		    TimeSetter.SetClipTime(SmashValue);
        }
    }

    public void InterruptCooking()
    {

	    // Does nothing unless cooking. Awake subscribes this method to the shop closing.
	    if (isCooking)
	    {
		    isCooking = false;
		    StopCoroutine("WaitToTap");

		    tableAnim.SetBool("Cook", false);
		    bunnyAnim.SetTrigger("Fanfare");

		    Hyper.Audio.StopLoopedSound(sfxID);
	    }
    }

    public void CleanTable()
    {
	    // Hides the dough's object rather than emptying it, and empties the shape and filling
	    // sprites.
	    SpriteMix[0].gameObject.SetActive(false);
		SpriteMix[1].sprite = EmptySprite;
		SpriteMix[2].sprite = EmptySprite;
        
		 nextButtonTap.gameObject.SetActive(false);
    }

    public void CookButton()
    {
        FinishMix();
    }

	public void TapCookButton()
	{
		isCooking = true;
		// Ten-second base. Each tap takes 0.4 s off, so 25 taps end cooking at once.
		CookingEndTime = Time.time + 10f;

		SmashValue = 0;
		TimeSetter.SetClipTime(SmashValue);

		tapArea.gameObject.SetActive(true);
		nextButtonTap.gameObject.SetActive(false);
		tapBar.gameObject.SetActive(true);
		tapBar.value = 0;

		bunnyAnim.SetTrigger("Cook");
		tableAnim.SetBool("Cook", true);
        tapItt = 0;


        // The loop id is kept so EndCook or InterruptCooking can stop this sound.
        sfxID = Hyper.Audio.PlayLoopedSound(ACollectionType.Cooking);
        OnMixStarted?.Invoke();

	}

	void EndCook()
	{
		bunnyAnim.SetTrigger("Fanfare");
		isCooking = false;
		StartCoroutine(WaitToTap());
		Hyper.Audio.StopLoopedSound(sfxID);
		Hyper.Audio.PlaySoundFromCollection(ACollectionType.FinishCooking);
        OnMixFinished?.Invoke();


    }

	public void TapCook()
	{
		if (isCooking)
		{
			CookingEndTime -= 0.4f;

			if (SmashValue < 1)
				SmashValue += 0.2f;

			TimeSetter.SetClipTime(SmashValue);
		}
	}

	/// <summary>
	/// Passed to ParticleManager.SpawnParticle as its callback. It resets slot 0 to bread 1's raw
	/// dough, opens the first oven and enables the shop.
	/// </summary>
	void CookTimer()
	{
		tapArea.gameObject.SetActive(false);

        SpriteMix[0].sprite = Recipes.GetRecipe(1).RawSprite;

        ovens[0].Open();
		SpriteMix[0].enabled = true;


		if(BreadInventory.GetAvaiableSlot() < 0)
			ingredientDoors.SetBool("close", true);


        Shop.instance.EnableShop();

    }

	IEnumerator WaitToTap()
	{
		// Hands the mix to the first oven and clears the table before slot 0 gets the product
		// sprite.
		FinishMix();

		// Saved values under index 0: the bread id, then the shape and filling indices into that
		// recipe's lists.
		int BreadId =  HyperSave.GetFixedInt(HyperSaveNames.FixedIntKeys.OvenBreadValue_,0);
        int FeelId = HyperSave.GetFixedInt(HyperSaveNames.FixedIntKeys.OvenFeelValue_, 0);
        int FillId = HyperSave.GetFixedInt(HyperSaveNames.FixedIntKeys.OvenFillValue_, 0);
        

		RecipeData data = Recipes.GetRecipe(BreadId);
		SingleProduct product = data.GetProduct(data.RecipeShapes[FeelId], data.RecipeFillings[FillId]);

		Debug.Log((eFilling) FillId);

		// Marks the product as found under a key built from bread id and product id. For example,
		// bread 2 and product 5 give "PASTRIE_UNLOCKED_BOOK_2_5".
		PlayerPrefs.SetInt("PASTRIE_UNLOCKED_BOOK_" + BreadId + "_" + data.GetProductID(data.RecipeShapes[FeelId], data.RecipeFillings[FillId]), 1);

        SpriteMix[0].sprite = product.GetSprite();

        // The product stays on the table for one second, the cook animation stops, and one more
        // second passes before it flies off.
        yield return new WaitForSeconds(1.0f);

		tableAnim.SetBool("Cook", false);

		yield return new WaitForSeconds(1.0f);

		// The particle target counts on from slot1 by the free inventory slot; slot 0 flies to slot1.
		ParticleManager.instance.SpawnParticle(SpriteMix[0].transform.position, product.GetSprite(), ParticleManager.eParticleTarget.slot1 + BreadInventory.GetAvaiableSlot(), CookTimer);

		tapBar.gameObject.SetActive(false);
		SpriteMix[0].enabled = false;

		// Slots come back, except during the intro tutorial while tutItt is still 0.
		if(!TutorialManager.isIntroTutorial || ClientsManager.instance.tutItt > 0)
		{
			ActivateAllSlots(eMixStep.feeling);
			ActivateAllSlots(eMixStep.filling);
		}


	}
}
