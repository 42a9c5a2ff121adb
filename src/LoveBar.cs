using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills with a client's love, one per happy delivery. A full bar levels the client up and sends
/// its next gift to the board.
/// </summary>
public class LoveBar : MonoBehaviour
{
    /// <summary>
    /// Love needed to level up.
    /// </summary>
    public int LoveLimit = 3;

    public Image fillImage;

    public BoardGift boardGift;
    public Transform giftPoint;

    public void SpawnLoveExperience(Client client)
    {
        ParticleManager.instance.SpawnParticle(client.transform.position, ParticleManager.instance.ParticleSprites[(int)ParticleManager.eParticleTarget.love], ParticleManager.eParticleTarget.love, () => AddLove(client));
    }

    /// <summary>
    /// Runs when the love particle reaches the bar. Clearing TryingSpawningLove lets the line move
    /// on.
    /// </summary>
    void AddLove(Client client)
    {
        ClientsManager manager = ClientsManager.instance;
        manager.AddClientLove(client.id, 1);

        if (manager.GetClientLove(client.id) >= LoveLimit)
        {
            manager.SetClientLove(client.id, 0);
            manager.LevelUp(client.id);

            int gift = ClientsGifts.GetNextGift(client.id);
            if (gift >= 0)
            {
                boardGift.TriggerMovement(client.transform.position, giftPoint.position, client.id, gift);
            }
        }

        fillImage.fillAmount = (float)manager.GetClientLove(client.id) / LoveLimit;

        ClientsManager.TryingSpawningLove = false;
    }
}
