/*
 * Serializable product entry that pairs a sprite with the shape, filling and color RecipeData uses
 * to look it up.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SingleProduct
{
    [SerializeField]
    public Sprite sprite;
    [SerializeField]
    public eShape shape;
    [SerializeField]
    public eFilling filling;
    public eColor color;

    public Sprite GetSprite()
    {
        return sprite;
    }
}
