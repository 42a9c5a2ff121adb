using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One book in the cookbook: its cover, and the lock while the book is not unlocked.
/// </summary>
public class CookBookSlot : MonoBehaviour
{
    public int id;
    public bool isLocked;

    public Image bookImage;
    public GameObject lockedNode;

    public void InjectData(int newID)
    {
        id = newID;
        isLocked = !Recipes.IsTypeUnlocked(id);

        bookImage.sprite = Recipes.GetRecipe(id).BookSprite;
        lockedNode.SetActive(isLocked);
    }
}
