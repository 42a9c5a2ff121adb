/*
 * Asset describing one recipe book: its shapes, fillings, colors, sprites and the products made
 * from a shape and filling pair. Unlock state is not kept on the asset. It is read and written
 * through HyperSave, keyed by the recipe id and, for products, shapes and fillings, also by the
 * item's value. The first shape and the first filling in the lists count as unlocked without any
 * saved value. Lookups match by value and give -1 or null when nothing matches.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "RecipeData", menuName = "NewRecipeData", order = 1)]
public class RecipeData : ScriptableObject
{
    public eRecipeType type;
    /// <summary>
    /// id is the enum value plus one, so it starts at 1; the first book (id 1) is always unlocked.
    /// </summary>
    public int id
    {
        get
        {
            return (int)type + 1;
        }
    }
    public int maxSubTypes;
    public bool isRecipeUnlocked()
    {
        if (id == 1)
        {
            return true;
        }

        return HyperSave.GetFixedInt(HyperSaveNames.FixedIntKeys.Recipe_, id) != 0;
    }
        
    /// <summary>
    /// ProductId is a position in the products list, as returned by GetProductID.
    /// </summary>
    public bool isProductUnlocked(int ProductId)
    {
        return HyperSave.GetPairedIntValue(HyperSaveNames.MixedKeys.RecipeProduct, id, ProductId) != 0;
    }

    public void UnlockProduct(int ProductId)
    {
        HyperSave.SetPairedIntValue(HyperSaveNames.MixedKeys.RecipeProduct, id, ProductId, 1);
    }

    public bool isFeelingUnlocked(eShape feel)
    {
        if (feel == this.RecipeShapes[0])
        {
            return true;
        }

        // Saved under the eShape value cast to int, not under its position in RecipeShapes.
        return HyperSave.GetPairedIntValue(HyperSaveNames.MixedKeys.RecipeFeeling, id, (int)feel) != 0;
    }

    public bool isFillingUnlocked(eFilling fill)
    {
        if (fill == this.RecipeFillings[0])
        {
            return true;
        }

        return HyperSave.GetPairedIntValue(HyperSaveNames.MixedKeys.RecipeFilling, id, (int)fill) != 0;
    }

    public void UnlockFeeling(eShape feel)
    {
        HyperSave.SetPairedIntValue(HyperSaveNames.MixedKeys.RecipeFeeling, id, (int)feel, 1);
    }
    public void UnlockFilling(eFilling fill)
    {
        HyperSave.SetPairedIntValue(HyperSaveNames.MixedKeys.RecipeFilling, id, (int)fill, 1);
    }

    [SerializeField]
    public Sprite RawSprite;
    public Sprite BookSprite;
    [SerializeField]
    public List<eShape> RecipeShapes;
    public List<Sprite> ShapeSprite;

    [SerializeField]
    public List<eFilling> RecipeFillings;
    public List<eColor> RecipeColors;
    public List<Sprite> FillingSprite;
    [SerializeField]
    public List< SingleProduct > products;


    /// <summary>
    /// Keeps the order of RecipeShapes and leaves out shapes not yet unlocked.
    /// </summary>
    public List<eShape> GetUnlockedFeels()
    {
        List<eShape> ret = new List<eShape>();
        for(int i = 0; i < RecipeShapes.Count; i ++)
        {
            if (isFeelingUnlocked(RecipeShapes[i]))
            {
                ret.Add(RecipeShapes[i]);
            }
        }

        return ret;
    }

    public List<eFilling> GetUnlockedFills()
    {
        List<eFilling> ret = new List<eFilling>();
        for (int i = 0; i < RecipeFillings.Count; i++)
        {
            if (isFillingUnlocked(RecipeFillings[i]))
            {
                ret.Add(RecipeFillings[i]);
            }
        }

        return ret;
    }

    public SingleProduct GetProduct(eShape feeling, eFilling filling)
    {
        int prodID = GetProductID(feeling, filling);
        return prodID >= 0 ? products[prodID] : null;
    }

    /// <summary>
    /// Returns the position of the first product whose shape and filling both match, or -1.
    /// </summary>
    public int GetProductID(eShape feeling, eFilling filling)
    {
        int prodID = -1;
        for (int i = 0; i < products.Count; i++)
        {
            if (products[i].shape == feeling && products[i].filling == filling)
            {
                prodID = i;
                break;
            }
        }

        return prodID;
    }

    /// <summary>
    /// ShapeSprite and RecipeShapes are parallel lists: the sprite for the shape at position 2 of
    /// RecipeShapes is ShapeSprite[2].
    /// </summary>
    public Sprite GetFeelSprite(eShape feeling)
    {
        for (int i = 0; i < ShapeSprite.Count; i++)
        {
            if (feeling == RecipeShapes[i])
                return ShapeSprite[i];
        }
        return null;
    }

    /// <summary>
    /// Same parallel lookup as GetFeelSprite, over FillingSprite and RecipeFillings.
    /// </summary>
    public Sprite GetFillSprite(eFilling feeling)
    {
        for (int i = 0; i < FillingSprite.Count; i++)
        {
            if (feeling == RecipeFillings[i])
                return FillingSprite[i];
        }
        return null;
    }

    /// <summary>
    /// Returns the shape and color of the product at that position, which must lie within products.
    /// </summary>
    public KeyValuePair< eShape, eColor > GetProductMaterials(int ProductId)
    {
        return new KeyValuePair<eShape, eColor>(products[ProductId].shape, products[ProductId].color);        
    }
}
