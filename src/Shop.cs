using UnityEngine;

/// <summary>
/// The shop view, shown again when a bun is done or a popup closes.
/// </summary>
public class Shop : MonoBehaviour
{
    public static Shop instance;

    private void Awake()
    {
        instance = this;
    }

    public void EnableShop()
    {
        gameObject.SetActive(true);
    }
}
