/*
 * Routes chat text to one of several containers by enum index, closing the container used last
 * when a different one is picked. It also controls a full-screen tap blocker, which is lifted when
 * the chat's callback runs.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
/// <summary>
/// Chat.
/// Manager de canvas de texto
/// </summary>
public class Chat : MonoBehaviour {

	public ChatContainer [] container;

	public Image blocker;

	static public Chat instance;

	Action OnEndCall;

	ChatContainer LastContainer;

	private void Awake()
	{
		instance = this;
	}

    public void TiggerChat(eChatContainer index, string text, System.Action callback = null,Sprite portrait = null, bool locked = false,bool blockTaps=true)
	{

		if (LastContainer != null && LastContainer != container[(int)index])
		{
			LastContainer.Close();
		}

		LastContainer = container[(int)index];

		blocker.gameObject.SetActive(blockTaps);

		// This replaces any earlier callback, so only the latest chat's callback can fire.
		OnEndCall = callback;

		container[(int)index].TriggerText(text, CallBack,portrait,locked);
	}

	public void Close()
	{
		blocker.gameObject.SetActive(false);
	}

	public void CloseChat()
	{
		foreach (ChatContainer item in container)
		{
			item.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Without a callback, the blocker stays up until Close is called.
	/// </summary>
	void CallBack()
	{
		if (OnEndCall != null)
		{
			blocker.gameObject.SetActive(false);
			OnEndCall();
		}
	}
}
