using UnityEngine;
using UnityEngine.Events;

public class OnStoreEventCall : MonoBehaviour
{
	public UnityEvent ShopOpenCall;
	public UnityEvent ShopClosedCall;


	/// <summary>
	/// Subscribed in Awake and removed in OnDestroy, so the handlers end with this object.
	/// </summary>
	void Awake()
	{
		ClientsManager.ShopOpen += OnShopOpen;
		ClientsManager.ShopClosed += OnShopClose;
	}

	void OnDestroy()
	{
		ClientsManager.ShopOpen -= OnShopOpen;
		ClientsManager.ShopClosed -= OnShopClose;
	}

	public void OnShopOpen()
	{
        if (ShopOpenCall != null)
			ShopOpenCall.Invoke();
    }

    public void OnShopClose()
    {
        if (ShopClosedCall != null)
		    ShopClosedCall.Invoke();
    }

    /// <summary>
    /// Only shows the object once the tutorial is over.
    /// </summary>
    public void TurnOnButton()
    {
	    if(TutorialManager.isTutorialOver)
			gameObject.SetActive(true);
    }
}
