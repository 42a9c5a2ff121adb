/*
 * Asset holding a kitchen prefab and the active kitchen; TotalSteps forwards the active kitchen's
 * step count, or 0 when none is set.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "RecipeMiniGameList", menuName = "MewRecipeGameList", order = 1)]
public class RecipeMiniGameList : ScriptableObject {
    public Kitchen RecipeKitchenPrefab;
    public Kitchen ActiveKitchen;

    public int TotalSteps {
        get {
            if (ActiveKitchen != null)
                return ActiveKitchen.TotalSteps;
            else
                return 0;
        }
    }
}
