/*
 * A coin that slides from an origin toward an end point and becomes collectable once it stops.
 * Pointer enter, pointer click and ForcedLaunch all go through TryLaunch, which does nothing until
 * the slide ends. Collecting adds one animated coin at the coin's position, hides the coin, raises
 * the static OnCoinRedemed event and plays a coin sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.EventSystems;

public class LerpCoin : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler
{

    public delegate void LerpCoinCall(LerpCoin caller);
    public static event LerpCoinCall OnCoinRedemed;

    IEnumerator MoveReference;
    bool interactable = false;
    public GameObject Particle;
    int publicID = -1;
    
    public void TriggerMovement(Vector3 Origin, Vector3 EndPoint, int PublicID = -1) {
        // The extra particle effect shows on about one coin in ten.
        Particle.SetActive(UnityEngine.Random.value < 0.1f);
		if (MoveReference != null)
			StopCoroutine (MoveReference);

		MoveReference = MoveRoutine (Origin, EndPoint);
		gameObject.SetActive (true);
		StartCoroutine (MoveReference);
        publicID = PublicID;
	}

	IEnumerator MoveRoutine(Vector3 Origin, Vector3 EndPoint) {
        // The coin stops partway: the lerp ends at the first step of 0.05 at or past a random
        // limit between 0.2 and 1, so a limit of 0.33 leaves the coin about 35 percent of the way
        // along.
        float Limit = UnityEngine.Mathf.Clamp(UnityEngine.Random.value, 0.2f, 1f);
        float t = 0;
        float timeStep = 0.05f;

        interactable = false;

        while (t < Limit) {
            transform.position = Vector3.Lerp(Origin, EndPoint, t);
			t += timeStep;

            yield return new UnityEngine.WaitForFixedUpdate();
        }
        transform.position = Vector3.Lerp(Origin, EndPoint, t);

        interactable = true;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        TryLaunch();
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        TryLaunch();
    }

    public void ForcedLaunch(int id)
    {
        TryLaunch();
    }

    public void TryLaunch()
    {
        if (!interactable)
            return;

        Inventory.AddAnimatedCoins(1, transform.position);

        gameObject.SetActive(false);
        if (OnCoinRedemed != null)
            OnCoinRedemed(this);

        publicID = -1;

        Hyper.Audio.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.CoinsSingle);
    }
}
