/*
 * Flies a client gift across the board to a random stop, then lets a tap or a direct call redeem
 * it. Redeeming unlocks the gift in the save, records it for the log and trinket screens, hides it
 * and announces it through a static event. TriggerMovement must run first, since it sets the ids
 * and the sprite that redeeming uses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BoardGift : MonoBehaviour, IPointerClickHandler
{
    public GameObject Particle;
    /// <summary>
    /// Kept so that a new TriggerMovement can stop the flight already running before it starts
    /// another.
    /// </summary>
    IEnumerator MoveReference;

    bool interactable;

    public Image giftImage;

    int clientID;
    int giftID;

    public delegate void BoardGiftCall(BoardGift caller);

    /// <summary>
    /// Static, so every subscriber hears about every gift and receives the instance that was
    /// redeemed.
    /// </summary>
    public static event BoardGiftCall OnGiftRedeemed;
    public void TriggerMovement(Vector3 Origin, Vector3 EndPoint, int ClientID, int GiftID)
    {
        // About one gift in ten shows the particle effect.
        Particle.SetActive(UnityEngine.Random.value < 0.1f);

        if (MoveReference != null)
        {
            StopCoroutine(MoveReference);
        }

        MoveReference = MoveRoutine(Origin, EndPoint);
        gameObject.SetActive(true);
        StartCoroutine(MoveReference);

        clientID = ClientID;
        giftID = GiftID;

        giftImage.sprite = ClientsGifts.GetGiftSprite(clientID, giftID);
    }

    IEnumerator MoveRoutine(Vector3 Origin, Vector3 EndPoint)
    {
        // The gift stops between 20% and 100% of the way. For example, a limit of 0.42 lets t pass
        // 0.40 and end at 0.45, which leaves the gift 45% along. Lerp clamps t, so the gift never
        // goes past EndPoint.
        float Limit = Mathf.Clamp(UnityEngine.Random.value, 0.2f, 1F);
        float t = 0f;
        float timeStep = 0.05f;
        interactable = false;
        while (t < Limit)
        {
            transform.position = Vector3.Lerp(Origin, EndPoint, t);
            t += timeStep;
            yield return new WaitForFixedUpdate();
        }
        transform.position = Vector3.Lerp(Origin, EndPoint, t);
        interactable = true;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        TryLaunch();
    }


    public void ForcedLaunch(int id)
    {
        TryLaunch();
    }

    /// <summary>
    /// Does nothing until the gift has stopped; then the gift is unlocked and, when it is a
    /// trinket, remembered as the last one the log shows.
    /// </summary>
    public void TryLaunch()
    {
        // Taps that arrive during the flight are ignored until MoveRoutine sets interactable.
        if (!interactable)
            return;

        ClientsGifts.UnlockGift(clientID, giftID);
        // Only ids below LimitPerClient are written to the log fields, while TrinketBFD.LastClient
        // is set for every redeemed gift.
        if (giftID < ClientsGifts.LimitPerClient)
        {
            GiftsLog.lastUnlockedClientID = clientID;
            GiftsLog.lastUnlockedClientGift = giftID;
        }
        TrinketBFD.LastClient = clientID;

        gameObject.SetActive(false);
        if (OnGiftRedeemed != null)
            OnGiftRedeemed(this);
    }
}
