using System.Collections.Generic;
using UnityEngine;

public class NavigationArrows : MonoBehaviour {
    public List<GameObject> feelsIngredients;
    public float speed = 0.1f;

    /// <summary>
    /// Rotates the list left by one and moves that object last among its siblings.
    /// </summary>
    public void RightArrow()
    {
        GameObject tempFirst = feelsIngredients[0];
        feelsIngredients.Remove(tempFirst);
        feelsIngredients.Add(tempFirst);

        tempFirst.transform.SetAsLastSibling();
    }
    /// <summary>
    /// Rotates the list right by one and moves that object first among its siblings.
    /// </summary>
    public void LeftArrow()
    {
        int lastIn = feelsIngredients.Count-1;

        GameObject tempLast = feelsIngredients[lastIn];
        feelsIngredients.Remove(tempLast);
        feelsIngredients.Insert(0, tempLast);

        tempLast.transform.SetAsFirstSibling();
    }
}
