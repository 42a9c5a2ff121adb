using UnityEngine;

/// <summary>
/// The trinket popup. LastClient is the client of the last gift redeemed, -1 until one is.
/// </summary>
public class TrinketBFD : MonoBehaviour
{
    public static int LastClient = -1;
}
