/*
 * A customer that walks to shop spots, holds a saved order and judges the bread it is given.
 * FillData stores the order: the recipe book and product go into the save under the client id, and
 * the request kind is kept in memory. GiveFood checks a delivery against that kind, pays coins,
 * shows heart feedback, marks the client as unable to appear and raises OnFoodDelivered.
 * MoveToPath and SendToHide drive the walk coroutine, which runs the end callbacks and reports the
 * arrival to ClientsManager.
 */
using System;
using System.Collections;
using UnityEngine;

public class Client : MonoBehaviour
{
	public Animator mAnimator;

	public int id;

    public bool walking;
	
	public int shopID;

    public bool storeActive;

    public int AskType;

    public eRequests requestType;
    

	/// <summary>
	/// Saved per client id, and a stored value below 1 reads as 1.
	/// </summary>
	public int RecipeType
	{
		get
		{
			if (HyperSave.GetFixedInt(HyperSaveNames.FixedIntKeys.ClientIngredientType_,id) < 1)
				return 1;
			return HyperSave.GetFixedInt(HyperSaveNames.FixedIntKeys.ClientIngredientType_, id);
		}
		set
		{
            HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.ClientIngredientType_, id, value);
		}
	}

	public int RecipeSubType
	{
		get
		{
            return HyperSave.GetFixedInt(HyperSaveNames.FixedIntKeys.ClientIngredientSubType_, id);
		}
		set
		{
            HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.ClientIngredientSubType_, id, value);
            
        }
	}

	/// <summary>
	/// Stored as 1 or 0, and any nonzero stored value reads as true.
	/// </summary>
	public bool canAppear
	{
		get
		{
			return HyperSave.GetFixedInt(HyperSaveNames.FixedIntKeys.ClientEnabled_, id) != 0;
		}
		set
		{
			if (value)
				HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.ClientEnabled_, id,1);
			else
				HyperSave.SetFixedInt(HyperSaveNames.FixedIntKeys.ClientEnabled_, id,0);
		}
	}

    public delegate void ClientCall(Client caller);

    public static event ClientCall OnFoodDelivered;

	public static int MinCoinReward = 10;

	public static int MaxCoinReward = 15;

    public void FillData(int BreadType, int SubType, eRequests RequestType)
    {
		RecipeType = BreadType;
		RecipeSubType = SubType;
		AskType = 0;
        requestType = RequestType;
        Debug.Log("Client: " + id + "***" + " RecipeBook: " + BreadType + "***" + "Product: " + SubType);
    }
    
	public void GiveFood(int BreadType,int BreadSubType,int clientID,int slotID)
	{
		if(RecipeType <= 0)
		{
			RecipeType = 1;
        }
		bool happy = false;
        // Each request kind checks a different part of the delivery. Book checks only the recipe
        // book, Color checks the product color against the Value from GetProductMaterials, and
        // Shape checks the shape against its Key. ColorShape checks both, Result needs the same
        // book and the same product, and Any accepts everything. Every other kind leaves happy
        // false.
        switch (requestType)
        {
            case eRequests.Book:
                if (Recipes.GetRecipe(RecipeType) == Recipes.GetRecipe(BreadType))
                {
                    happy = true;
                }
                else
                {
                    happy = false;
                }
                break;
            case eRequests.Color:
                if (Recipes.GetRecipe(RecipeType).products[RecipeSubType].color == Recipes.GetRecipe(BreadType).GetProductMaterials(BreadSubType).Value)
                {
                    happy = true;
                }
                else
                {
                    happy = false;
                }
                break;
            case eRequests.Shape:
                if (Recipes.GetRecipe(RecipeType).products[RecipeSubType].shape == Recipes.GetRecipe(BreadType).GetProductMaterials(BreadSubType).Key)
                {
                    happy = true;
                }
                else
                {
                    happy = false;
                }
                break;
            case eRequests.ColorShape:
                if (Recipes.GetRecipe(RecipeType).products[RecipeSubType].shape == Recipes.GetRecipe(BreadType).GetProductMaterials(BreadSubType).Key)
                {
                    if (Recipes.GetRecipe(RecipeType).products[RecipeSubType].color == Recipes.GetRecipe(BreadType).GetProductMaterials(BreadSubType).Value)
                    {
                        Debug.Log("ColorShape Result Succesful");
                        happy = true;
                    }
                    else
                    {
                        happy = false;
                    }
                }
                else
                {
                    happy = false;
                }
                break;
            case eRequests.LockedColor:
                Debug.LogError("Haven't done this yet");
                break;
            case eRequests.LockedShape:
                Debug.LogError("Haven't done this yet");
                break;
            case eRequests.Result:
                    Debug.Log("Client: " + id + "***" + " RecipeBook: " + BreadType + "***" + "Product: " + BreadSubType);
                    if (Recipes.GetRecipe(RecipeType) == Recipes.GetRecipe(BreadType))
                    {
                        // If the books match but the products differ, happy keeps its false
                        // starting value.
                        if (Recipes.GetRecipe(RecipeType).products[RecipeSubType] == Recipes.GetRecipe(BreadType).products[BreadSubType])
                        {
                            happy = true;
                        }
                    }
                    else
                    {
                        happy = false;
                    }
                break;
            // Any bun is accepted.
            case eRequests.Any:
                    Debug.Log("Any Result Succesful");
                    happy = true;
                    // The bubble is picked by the clientID argument, not by this client's id.
                    ClientRequestsData.instance.orderBubbles[clientID].GetComponent<Animator>().SetBool("AnyResult", false);
                    mAnimator.SetTrigger("happy");
                break;
        }



		if(happy)
		{

			// Random.Range with ints excludes the top, so a happy client pays 8 to 14 coins.
			BoardCoins.instance.SpawnAtClient(transform.position,UnityEngine.Random.Range(8,15),shopID, slotID);
			if (!TutorialManager.isTutorialOver)
			{
				if (TutorialManager.isRankingTutorial)
				{
				}
			}
            
            // At love level 4, the golden heart shows instead of love experience being added.
            if (ClientsManager.instance.GetClientLoveLevel(id) != 4)
            {
                TriggerNormalHearth();
            }
            else
            {
                TriggerGoldenHearth();
            }
			
			mAnimator.SetTrigger("happy");
		}
		else
		{
			// Range(1, 2) always returns 1, so an unhappy client pays a single coin.
			BoardCoins.instance.SpawnAtClient(transform.position, UnityEngine.Random.Range(1, 2), shopID, slotID);
			mAnimator.SetTrigger("sad");
            ClientsManager.TryingSpawningLove = false;
            ClientsManager.instance.goldenHearth.SetActive(false);
        }


        ClientsManager.instance.isHappy = happy;



        // Set on every delivery, happy or not, before listeners run.
        canAppear = false;

		if (OnFoodDelivered != null)
		{
			OnFoodDelivered(this);
		}
        
    }


	/// <summary>
	/// Love experience spawns half a second after a happy delivery. A MoveToPath or SendToHide call
	/// in that time runs StopAllCoroutines and cancels it.
	/// </summary>
	IEnumerator SpawnDelayedLove()
    {
		yield return new WaitForSeconds(0.5f);
		ClientsManager.instance.loveBar.SpawnLoveExperience(this);

    }
	public void TriggerGoldenHearth()
	{
		ClientsManager.instance.goldenHearth.SetActive(true);
	}

	public void TriggerNormalHearth()
	{
		ClientsManager.instance.goldenHearth.SetActive(false);
		StartCoroutine(SpawnDelayedLove());
	}

	public void EnableGameClient()
    {
		gameObject.SetActive(true);
    }

	public void HideClient()
	{
		canAppear = false;
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Walks from wherever the client stands, without a reset to the first node. On arrival, the
	/// client is hidden and marked unable to appear before the second callback runs.
	/// </summary>
	public void SendToHide(Transform node, float delay, Action SecondOnPathEndCall = null)
    {
		StopAllCoroutines();
		StartCoroutine(MoveRoutine(node, delay, ((Client client) => {
			canAppear = false;
			gameObject.SetActive(false);
		}),SecondOnPathEndCall));
    }

	public void MoveToPath(Transform node,float delay, Action<Client> OnPathEndCall = null, Action SecondOnPathEndCall = null)
	{
		// Any earlier walk is stopped. The client then starts from the first main node and flips
		// its x scale to face the target.
		StopAllCoroutines();
		transform.position = ClientsManager.instance.MainClientNode[0].transform.position;
        if (node.position.x < transform.position.x)
        {
            transform.localScale = new Vector3(-Mathf.Abs(transform.localScale.x),transform.localScale.y,transform.localScale.z);
        }
        else
        {
             transform.localScale = new Vector3(Mathf.Abs(transform.localScale.x), transform.localScale.y, transform.localScale.z);
        }
        gameObject.SetActive(true);
        StartCoroutine(MoveRoutine(node,delay, OnPathEndCall, SecondOnPathEndCall));
	}

    IEnumerator MoveRoutine(Transform Target, float delay, Action<Client> OnPathEndCall = null, Action SecondOnPathEndCall = null)
    {
        walking = true;
        yield return new WaitForSeconds(delay);
        mAnimator.SetTrigger("walk");

        // MoveTowards lands exactly on the target, so this equality test ends the loop. At 0.05
        // units per physics step, a 3-unit walk takes 60 steps, which is about 1.2 s with a 0.02 s
        // fixed step.
        while(transform.position != Target.position)
        {
            transform.position = Vector3.MoveTowards(transform.position,Target.position,0.05f);
            yield return new WaitForFixedUpdate();
        }

        // The path callback runs before the second callback. After both, the idle animation plays
        // and ClientsManager is told that this id was shown.
        if (OnPathEndCall != null)
        {
            OnPathEndCall(this);
        }

        if (SecondOnPathEndCall != null)
        {
            SecondOnPathEndCall();
        }

        mAnimator.SetTrigger("idle");

        ClientsManager.instance.TriggerClientShown(id);

        walking = false;
    }
}
