/*
 * Acts as the UI hub reached through a static instance. It shows level stars from ShopExperience,
 * replays canvas message animations, shows the upgrade letter, plays the menu tap sound, and opens
 * the winner screen with the caller's callback after a delay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RensaVia.AudioManagement;
using UnityEngine;
using UnityEngine.UI;

public class CanvasManager : MonoBehaviour
{
    public BFD_NewIngredient newIngredientBfd;
	public WinnerUI winnerUI;

    public static CanvasManager instance;

	public Button logButton;
	public Button shopButton;
    public GiftsLog giftLog;

	[SerializeField]
	private Animator[] Messages;

	public GameObject upgradePanel;
    public GameObject upgradePanelLetter;

    public TrinketBFD trinketBFD;

	public Image[] stars;

	private void Awake()
	{
		// The first instance to wake keeps the static slot, and later ones leave it unchanged.
		if (instance == null)
			instance = this;
	}

	private void Start()
	{
		EnableStars();
	}

	public void EndScreenDelayed(System.Action callEnd, eRank rank)
	{
		StartCoroutine(EndScreenDelayedRoutine(callEnd,rank));
	}

	IEnumerator EndScreenDelayedRoutine(System.Action callEnd, eRank rank)
	{
		yield return new WaitForSeconds(1.7f);

		// After the 1.7 s wait, this opens the winnerUI of the static instance, which is not
		// necessarily the object that started the routine.
		instance.winnerUI.EnableUI(callEnd,rank);
	}


	public void EnableMessage(eCanvasMessage type)
	{
		// The message is switched off and then on, so one that is already showing goes through
		// enable again. The array is indexed by the enum value, so its order must match
		// eCanvasMessage.
		Messages[(int)type].gameObject.SetActive(false);

		Messages[(int)type].gameObject.SetActive(true);
	}

    public void EnableStars()
    {
		DeactivateAllStars();
		// The loop runs up to CurrentLevel inclusive, so stars needs more entries than the level
		// number. When the level cannot go up yet, lower stars are full and the current star shows
		// progress. For example, at level 2 stars 0 and 1 are full and star 2 fills to experience
		// over ExpLimits[2]. When the level can go up, only stars below it show and the current
		// star stays hidden.
		for (int i = 0; i <= ShopExperience.CurrentLevel; i++)
		{
            if (ShopExperience.CanLevelUp == false)
            {
                if (i == ShopExperience.CurrentLevel)
                {
                    stars[i].gameObject.SetActive(true);
                    stars[i].fillAmount = ShopExperience.GetExperience() / ShopExperience.ExpLimits[ShopExperience.CurrentLevel];
                }
                else
                {
                    stars[i].gameObject.SetActive(true);
                    stars[i].fillAmount = 1;
                    Debug.Log("Star fill: " + ShopExperience.GetExperience() / ShopExperience.ExpLimits[ShopExperience.CurrentLevel]);
                }
            }
            else
            {
                if (i < ShopExperience.CurrentLevel)
                { 
                    stars[i].gameObject.SetActive(true);
                    stars[i].fillAmount = 1;
                }
            }
		}
    }

	void DeactivateAllStars()
	{
		for (int i = 0; i < stars.Length; i++)
		{
			stars[i].gameObject.SetActive(false);
		}
	}

    public void EnableEvolution()
    {
        upgradePanelLetter.SetActive(true);
    }

    public void PlayMenuSound()
    {
        Hyper.Audio.PlaySoundFromCollection(ACollectionType.MenuTap);
    }
}
