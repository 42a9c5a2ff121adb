using UnityEngine;

/// <summary>
/// A book's kitchen mini game.
/// </summary>
public class Kitchen : MonoBehaviour
{
    public int TotalSteps;
}
