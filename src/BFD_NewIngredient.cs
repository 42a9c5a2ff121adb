/*
 * Shows a panel previewing a newly unlocked bread with a fixed label and the first tab color.
 * Closing it from the shop also reopens the shop and the log button; closing it from the kitchen
 * only hides it.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class BFD_NewIngredient : MonoBehaviour {
	public Image BreadPreview;
	public TextMeshProUGUI label;
	public Image colorRenderer;
	public Color[] BfdTabColors;
	public Shop shop;

	public void EnableBFD(Sprite sprite)
	{
		BreadPreview.sprite = sprite;
		gameObject.SetActive(true);
		label.text = "Barely edible";
		// BfdTabColors needs at least one entry, because only index 0 is used here.
		colorRenderer.color = BfdTabColors[0];
	}

	public void DisableBFDShop()
	{
		gameObject.SetActive(false);
		shop.EnableShop();
		CanvasManager.instance.logButton.gameObject.SetActive(true);
	}

	public void DisableBFDKitchen()
	{
		gameObject.SetActive(false);
	}
}
