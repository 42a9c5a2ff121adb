using UnityEngine;

/// <summary>
/// Starts the kitchen of the book chosen in the cookbook.
/// </summary>
public class MiniGameManager : MonoBehaviour
{
    public static MiniGameManager instance;

    /// <summary>
    /// One per book, in book id order.
    /// </summary>
    public RecipeMiniGameList[] MiniGames;

    private void Awake()
    {
        instance = this;
    }

    public void InitMiniGameList(int recipeID)
    {
        RecipeMiniGameList list = MiniGames[recipeID - 1];

        list.ActiveKitchen = Instantiate(list.RecipeKitchenPrefab, transform);
        list.ActiveKitchen.gameObject.SetActive(true);
    }
}
