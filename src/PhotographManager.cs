/*
 * Plays photo animations for clients when shown. On enable, the client matching
 * TrinketBFD.LastClient gets the first_time trigger, a level-up and gift 4 unlocked; other clients
 * that already have gift 4 get rest_times.
 */
using UnityEngine;

using RensaVia.CentrilizedManager;
using static ClientsManager;

public class PhotographManager : MonoBehaviour
{

    public Animator[] clients;

    private void OnEnable()
    {
        for(int i = 0; i < clients.Length; i ++)
        {
            if (i == TrinketBFD.LastClient)
            {
                clients[i].SetTrigger("first_time");
                // Here, instance is ClientsManager.instance, brought in by the static using.
                instance.LevelUp(i);
                ClientsGifts.UnlockGift(i, 4);
            }
            else
            if (ClientsGifts.IsGiftUnlocked(i, 4))
            {
                clients[i].SetTrigger("rest_times");
            }

        }
    }

    public void Disable()
    {
        TryingSpawningLove = false;
    }

    public void EnableUnlockedClient(int clientID)
    {
        gameObject.SetActive(true);
        clients[clientID].SetTrigger("first_time");
	}

    public void SharePhotograph()
    {     
        HyperToolManager lManager = RensaVia.CentrilizedManager.HyperManager.GetManager<HyperToolManager>() as HyperToolManager;
    }
}
