/*
 * Shows the winner screen and runs the stored close callback on the first tap only, then clears it
 * so repeat taps do nothing.
 */
using System;
using UnityEngine;


public class WinnerUI : MonoBehaviour
{
	Action NextCall;

	public SpriteRenderer RankImage;

	public Sprite[] Ranks;

	public void EnableUI(Action OnCloseCall,eRank Rank)
	{
		NextCall = OnCloseCall;
		gameObject.SetActive(true);
	}

	public void OnNextTap()
	{
		if (NextCall != null)
		{
			NextCall();
			NextCall = null;
		}
	}
}
