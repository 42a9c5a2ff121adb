using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sends the coins a client pays toward the board in front of its counter place. Coins come from a
/// pool and go back to it once collected.
/// </summary>
public class BoardCoins : MonoBehaviour
{
    public static BoardCoins instance;

    public LerpCoin coinPrefab;

    /// <summary>
    /// One board point per counter place.
    /// </summary>
    public Transform[] BoardPoints;

    Queue<LerpCoin> pool = new Queue<LerpCoin>();

    private void Awake()
    {
        instance = this;
    }

    private void OnEnable()
    {
        LerpCoin.OnCoinRedemed += ReturnCoin;
    }

    private void OnDisable()
    {
        LerpCoin.OnCoinRedemed -= ReturnCoin;
    }

    public void SpawnAtClient(Vector3 position, int amount, int shopID, int slotID)
    {
        for (int i = 0; i < amount; i++)
        {
            LerpCoin coin = pool.Count > 0 ? pool.Dequeue() : Instantiate(coinPrefab, transform);
            coin.TriggerMovement(position, BoardPoints[shopID].position, slotID);
        }
    }

    void ReturnCoin(LerpCoin coin)
    {
        pool.Enqueue(coin);
    }
}
