/*
 * Shows a randomly picked English row of the generic lines table in the chat container.
 */
using UnityEngine;

public class NpcDialogueBalloon : MonoBehaviour
{
    public ChatContainer chat;

    public void EnableBalloon(int ClientID)
    {
        string text = Google2u.Generic_Lines.Instance.Rows[Random.Range(0, Google2u.Generic_Lines.Instance.Rows.Count)]._EN;

        chat.TriggerText(text);

    }
}
