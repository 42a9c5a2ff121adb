/*
 * Builds the recipe books on first use and answers lookups on them: a book by id, whether it is
 * unlocked, how many are unlocked, and a random unlocked one. Every public method goes through
 * Books, so CreateBooks and all its Resources loads run once, on the first call of any of them.
 * Later calls reuse the cached list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The recipe book: one RecipeData per eRecipeType, each with the three shapes and the three
/// fillings in enum order, the filling giving the colour, and one product for every shape and
/// filling pair (product index = shape * 3 + filling). The art comes from Resources.
/// </summary>
public static class Recipes
{
    static List<RecipeData> books;

    static List<RecipeData> Books
    {
        get
        {
            if (books == null)
                books = CreateBooks();
            return books;
        }
    }

    static List<RecipeData> CreateBooks()
    {
        List<RecipeData> list = new List<RecipeData>();

        // Enum.GetValues gives the values in ascending numeric order, so list index i holds the
        // i-th smallest eRecipeType; GetRecipe depends on this when it maps id to id - 1.
        foreach (eRecipeType type in Enum.GetValues(typeof(eRecipeType)))
        {
            // All of this book's sprites load from Resources under Recipes/ followed by the type
            // name. A missing asset makes Resources.Load return null, which is stored in its slot
            // without an error.
            string path = "Recipes/" + type + "/";
            RecipeData data = ScriptableObject.CreateInstance<RecipeData>();
            data.name = type.ToString();
            data.type = type;
            data.RawSprite = Resources.Load<Sprite>(path + "Raw");
            data.BookSprite = Resources.Load<Sprite>(path + "Book");
            data.RecipeShapes = new List<eShape>();
            data.ShapeSprite = new List<Sprite>();
            data.RecipeFillings = new List<eFilling>();
            data.RecipeColors = new List<eColor>();
            data.FillingSprite = new List<Sprite>();
            data.products = new List<SingleProduct>();

            foreach (eShape shape in Enum.GetValues(typeof(eShape)))
            {
                data.RecipeShapes.Add(shape);
                data.ShapeSprite.Add(Resources.Load<Sprite>(path + "Feeling_" + shape));
            }

            foreach (eFilling filling in Enum.GetValues(typeof(eFilling)))
            {
                data.RecipeFillings.Add(filling);
                // The colour is the filling cast to eColor, so the two match by number: a filling
                // with value 2 gets the colour with value 2.
                data.RecipeColors.Add((eColor)filling);
                data.FillingSprite.Add(Resources.Load<Sprite>(path + "Filling_" + filling));
            }

            // Shapes form the outer loop, so a product's index is shape position times filling
            // count plus filling position. With three fillings, the second shape (1) and the third
            // filling (2) give 1 * 3 + 2 = 5.
            foreach (eShape shape in data.RecipeShapes)
            {
                for (int i = 0; i < data.RecipeFillings.Count; i++)
                {
                    SingleProduct product = new SingleProduct();
                    product.shape = shape;
                    product.filling = data.RecipeFillings[i];
                    product.color = data.RecipeColors[i];
                    product.sprite = Resources.Load<Sprite>(path + "Product_" + shape + "_" + product.filling);
                    data.products.Add(product);
                }
            }

            // This is the product count, shape count times filling count, for example 3 * 3 = 9.
            data.maxSubTypes = data.products.Count;
            list.Add(data);
        }

        return list;
    }

    /// <summary>
    /// Ids start at 1.
    /// </summary>
    public static RecipeData GetRecipe(int id)
    {
        // Ids are one-based, so id 1 reads Books[0]. An id of 0, or one above the book count,
        // throws ArgumentOutOfRangeException.
        return Books[id - 1];
    }

    public static bool IsTypeUnlocked(int id)
    {
        return GetRecipe(id).isRecipeUnlocked();
    }

    public static int GetTotalUnlockedBooks()
    {
        int total = 0;
        // The result runs from 0 to the number of books.
        for (int i = 0; i < Books.Count; i++)
        {
            if (Books[i].isRecipeUnlocked())
                total++;
        }

        return total;
    }

    /// <summary>
    /// A random unlocked book id for the client at clientIndex.
    /// </summary>
    public static int GetNextRandomBook(int clientIndex)
    {
        List<int> unlocked = new List<int>();
        for (int i = 0; i < Books.Count; i++)
        {
            if (Books[i].isRecipeUnlocked())
                unlocked.Add(Books[i].id);
        }

        // Random.Range with int bounds excludes the maximum, so each unlocked id is equally
        // likely. If nothing is unlocked, the range is 0 to 0 and indexing the empty list throws.
        return unlocked[UnityEngine.Random.Range(0, unlocked.Count)];
    }
}
