/*
 * Shows one chat window. Text appears one character at a time, and a tap reveals the rest at once.
 * A later tap closes the window and runs the callback, unless the window is locked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Chat container.
/// La ventana que contiene los mensajes
/// </summary>
public class ChatContainer : MonoBehaviour {

	public TextMeshProUGUI label;

	public Image portrait;

	System.Action OnTapFinished;

	public bool locked;

	public void TriggerText(string text, System.Action FinishedTapCallBack = null, Sprite Portrait = null,bool ilocked=false)
	{
		locked = ilocked;

        gameObject.SetActive(true);
		label.text = text;

		OnTapFinished = FinishedTapCallBack;
		if (drawReference != null)
		{
			StopCoroutine(drawReference);
		}
		// The previous reveal is stopped first, so two coroutines never write maxVisibleCharacters
		// at the same time.
		drawReference = StartDraw();

		StartCoroutine(drawReference);
	}

	public void Close()
	{
		StopAllCoroutines();
		gameObject.SetActive(false);
	}

	IEnumerator drawReference;

	IEnumerator StartDraw()
	{
		float Delay = 0.5F;
		float NextTrigger = Time.time + Delay;

		label.maxVisibleCharacters = 0;
		while (label.maxVisibleCharacters < label.text.Length)
        {
			// NextTrigger was set from an earlier frame's time, so this test is true on every
			// later frame and one character appears per frame. A 40-character line takes about 40
			// frames.
			if (NextTrigger < Time.time + Delay)
			{
				if (Input.GetMouseButtonDown(0))
				{
					
					label.maxVisibleCharacters = label.text.Length;
					break;
				}
				label.maxVisibleCharacters += 1;
                NextTrigger = Time.time + Delay;
			}
			yield return null;
        }

		// Without this wait, the loop below would run in the same frame as the tap that finished
		// the text, and that tap would also close the window.
		yield return new WaitForSeconds(0.15f);
        while (true)
        {
            // With no callback, a tap never closes the window, and locked, which other code can
            // set, holds the window open.
            if (!locked && Input.GetMouseButtonDown(0))
            {
                if (OnTapFinished != null)
                {
                    Close();
                    OnTapFinished();
                    CanvasManager.instance.PlayMenuSound();
                    break;
                }
            }
            yield return null;
        }
    }
}
