/*
 * Chooses what kind of order each client asks for and draws that order in the client's bubble,
 * through one shared instance. GetCommonRequest, GetUncommonRequest and GetTutorialRequest return
 * an eRequests value without touching the UI. The Set and Get methods after them take a client
 * index, first hide that client's request widgets, then turn on only the widgets for one request
 * type and fill them from the inspector lists. Shape sprites are picked by the shape's position in
 * the recipe plus an offset per recipe id, and color textures by the eColor value. SetExpression
 * and ResetBubble swap the bubbles between order sprites and a happy or sad face.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ClientRequestsData : MonoBehaviour
{
    public static ClientRequestsData instance;
    /// <summary>
    /// These per-client arrays are all indexed by the same client ID, so each needs one entry per
    /// client that can place an order.
    /// </summary>
    public GameObject[] textureImage;
    public Image[] shapeImage;
    public Image[] bookImage;

    public RawImage[] colorMixImage;
    public Image[] shapeMixImage;

    public Image[] resultImage;
    public GameObject[] anyResultImage;
    public GameObject[] orderBubbles;

    /// <summary>
    /// Both shape lists are read in blocks of three per recipe: the sprite for the shape at
    /// position i of a recipe's RecipeShapes sits at i + 3 * (id - 1).
    /// </summary>
    public List<Sprite> clientShapeIngredientsSprite;
    public List<Sprite> clientShapeMixIngredientsSprite;

    /// <summary>
    /// Indexed by the eColor value cast to int, so its order has to follow that enum.
    /// </summary>
    public List<Texture> ingredientsTexture;
    /// <summary>
    /// Indexed by recipe id minus one, so the book for id 1 comes first.
    /// </summary>
    public List<Sprite> clientRequestBooks;

    public GameObject[] orderSprite;

    public GameObject happyExpression;
    public GameObject sadExpression;

    private void Awake()
    {
        // Only the first instance to wake registers itself; any later one leaves the static field
        // on the first.
        if (instance == null)
            instance = this;
    }

    public eRequests GetCommonRequest()
    {
        // Values below 0.9 give Result, 0.9 to 0.92 Color, 0.92 to 0.94 Shape and the rest
        // ColorShape.
        float randomNumber = UnityEngine.Random.value;

        // For example, a draw of 0.93 fails the first two tests and returns Shape.
        if (randomNumber < 0.9f)
        {
            return eRequests.Result;
        }
        else if (randomNumber >= 0.9f && randomNumber < 0.92f)
        {
            return eRequests.Color;
        }
        else if (randomNumber >= 0.92f && randomNumber < 0.94f)
        {
            return eRequests.Shape;
        }
        else if (randomNumber >= 0.94f && randomNumber <= 1f)
        {
            return eRequests.ColorShape;
        }
        else
        {
            Debug.LogError("Random didn't work");
            return eRequests.Color;
        }
    }

    public eRequests GetUncommonRequest()
    {
        float randomNumber = UnityEngine.Random.value;

        // A first draw above 0.9, about one time in ten, picks from the locked pool; a draw below
        // 0.9 picks from the plain pool.
        if (randomNumber > 0.9f)
        {
            float randomNumber2 = UnityEngine.Random.value;
            // In the locked pool LockedColor, LockedShape, Result and Any each take about a
            // quarter of the range; for example, a second draw of 0.6 gives Result.
            if (randomNumber2 < 0.25f)
                return eRequests.LockedColor;
            else if (randomNumber2 > 0.25f && randomNumber2 < 0.5f)
                return eRequests.LockedShape;
            else if (randomNumber2 > 0.5f && randomNumber2 < 0.75f)
                return eRequests.Result;
            else if (randomNumber2 > 0.75f && randomNumber2 < 1f)
                return eRequests.Any;
            else
            {
                Debug.LogError("Random didn't work");
                return eRequests.Color;
            }
        }
        else if (randomNumber < 0.9f)
        {
            float randomNumber2 = UnityEngine.Random.value;
            // In the plain pool Color takes 24 percent, Shape 32, ColorShape 14, Result 20 and Any
            // 10; for example, a second draw of 0.3 gives Shape.
            if (randomNumber2 < 0.24f)
                return eRequests.Color;
            else if (randomNumber2 > 0.24f && randomNumber2 < 0.56f)
                return eRequests.Shape;
            else if (randomNumber2 > 0.56f && randomNumber2 < 0.7f)
                return eRequests.ColorShape;
            else if (randomNumber2 > 0.7f && randomNumber2 < 0.9f)
                return eRequests.Result;
            else if (randomNumber2 > 0.9f && randomNumber2 < 1f)
                return eRequests.Any;
            else
            {
                Debug.LogError("Random didn't work");
                return eRequests.Color;
            }
        }
        else
        {
            Debug.LogError("Random didn't work");
            return eRequests.Color;
        }
    }

    /// <summary>
    /// Position in the tutorial sequence; it only grows, and nothing in this class resets it.
    /// </summary>
    int tutItt = 0;
    public eRequests GetTutorialRequest()
    {
        // Returns Color, Result, Shape, ColorShape, Color, Result for the first six calls, then
        // Result for every call after that.
        switch (tutItt)
        {
            case 0:
                tutItt++;
                return eRequests.Color;
            case 1:
                tutItt++;
                return eRequests.Result;
            case 2:
                tutItt++;
                return eRequests.Shape;
            case 3:
                tutItt++;
                return eRequests.ColorShape;
            case 4:
                tutItt++;
                return eRequests.Color;
            case 5:
                tutItt++;
                return eRequests.Result;
            default:
                tutItt++;
                return eRequests.Result;
        }
    }

    /// <summary>
    /// Hides the texture, shape and book widgets of every client at once; the mix, result and any
    /// widgets are left as they are.
    /// </summary>
    void DeactivateAllRequests()
    {
        for (int i = 0; i < textureImage.Length; i++)
            textureImage[i].SetActive(false);

        for (int i = 0; i < shapeImage.Length; i++)
            shapeImage[i].enabled = false;

        for (int i = 0; i < bookImage.Length; i++)
            bookImage[i].gameObject.SetActive(false);

    }

    /// <summary>
    /// Hides the six request widgets of one client so each setter starts from a blank bubble and
    /// only one request type shows; colorMixImage is not touched here.
    /// </summary>
    void DeactivateAllClientRequests(int clientID)
    {
        textureImage[clientID].SetActive(false);
        shapeImage[clientID].enabled = false;
        bookImage[clientID].gameObject.SetActive(false);
        shapeMixImage[clientID].gameObject.SetActive(false);
        resultImage[clientID].gameObject.SetActive(false);
        anyResultImage[clientID].SetActive(false);
    }

    /// <summary>
    /// Shows the client's color slot but does not assign the texture; it returns the texture,
    /// looked up by the eColor value, for the caller to put in place.
    /// </summary>
    public Texture GetClientFillColor(RecipeData recipe, eColor color, int clientID)
    {
        DeactivateAllClientRequests(clientID);

        textureImage[clientID].SetActive(true);

        Debug.Log("Client: " + clientID + "*****color: " + color);
        return ingredientsTexture[(int)color];
    }

    /// <summary>
    /// Runs the same steps as GetClientFillColor and returns the same texture.
    /// </summary>
    public Texture GetClientFillColorStore(RecipeData recipe, eColor color, int clientID)
    {
        DeactivateAllClientRequests(clientID);

        textureImage[clientID].SetActive(true);

        Debug.Log("Client: " + clientID + "*****color: " + color);
        return ingredientsTexture[(int)color];
    }

    /// <summary>
    /// Finds the position of the requested shape in the recipe's RecipeShapes and shows the
    /// matching sprite; if no position matches, the image keeps its previous sprite.
    /// </summary>
    public void GetClientFeelSprite(RecipeData recipe, eShape shape, int clientID)
    {
        DeactivateAllClientRequests(clientID);

        shapeImage[clientID].enabled = true;
        shapeImage[clientID].gameObject.SetActive(true);

        for (int i = 0; i < clientShapeIngredientsSprite.Count; i++)
        {
            if (shape == recipe.RecipeShapes[i])
            {
                Debug.Log("Input shape: " + shape + "*****Output image: " + clientShapeMixIngredientsSprite[i + 3 * (recipe.id - 1)].name);
                // For example, recipe id 2 and a shape at position 1 give index 1 + 3 * 1 = 4.
                shapeImage[clientID].sprite = clientShapeIngredientsSprite[i + 3 * (recipe.id - 1)];
                break;
            }
        }
    }

    public void SetBookRequest(RecipeData recipe, int clientID)
    {
        DeactivateAllClientRequests(clientID);

        bookImage[clientID].gameObject.SetActive(true);
        bookImage[clientID].sprite = clientRequestBooks[recipe.id - 1];
    }

    /// <summary>
    /// Shows both the mix image and the plain shape image of the client, fills both from the same
    /// shape index, then colors the mix with the texture for the requested color.
    /// </summary>
    public void SetShapeColorRequest(RecipeData recipe, int clientID, eShape shape, eColor color)
    {
        DeactivateAllClientRequests(clientID);

        shapeMixImage[clientID].gameObject.SetActive(true);
        shapeImage[clientID].enabled = true;
        shapeImage[clientID].gameObject.SetActive(true);

        for (int i = 0; i < clientShapeIngredientsSprite.Count; i++)
        {
            if (shape == recipe.RecipeShapes[i])
            {
                Debug.Log("Input shape: " + shape + "*****Output image: " + clientShapeIngredientsSprite[i + 3].name);
                shapeMixImage[clientID].sprite = clientShapeMixIngredientsSprite[i + 3 * (recipe.id - 1)];
                shapeImage[clientID].sprite = clientShapeIngredientsSprite[i + 3 * (recipe.id - 1)];
                break;
            }
        }

        Debug.Log("Client: " + clientID + "*****color: " + color);
        colorMixImage[clientID].texture = ingredientsTexture[(int)color];
    }

    public void SetResultRequest(RecipeData recipe, int clientID, Sprite productSprite)
    {
        DeactivateAllClientRequests(clientID);

        resultImage[clientID].gameObject.SetActive(true);
        // The product sprite comes from the caller, not from the lists on this class.
        resultImage[clientID].sprite = productSprite;

        Debug.Log("IMAGESET Client: " + clientID + "*** RecipeBook: " + recipe + "*** Product: " + productSprite.name);
    }

    public void SetAnyRequest(RecipeData recipe, int clientID)
    {
        DeactivateAllClientRequests(clientID);

        anyResultImage[clientID].SetActive(true);
        // Besides the any-result node, the client's bubble animator gets its AnyResult flag set.
        orderBubbles[clientID].GetComponent<Animator>().SetBool("AnyResult", true);
    }

    /// <summary>
    /// Hides every order sprite across all clients and shows either the happy or the sad face,
    /// never both.
    /// </summary>
    public void SetExpression(bool isHappy)
    {
        for (int i = 0; i < orderSprite.Length; i++)
        {
            orderSprite[i].SetActive(false);
        }

        if (isHappy)
        {
            happyExpression.SetActive(true);
            sadExpression.SetActive(false);
        }
        else
        {
            happyExpression.SetActive(false);
            sadExpression.SetActive(true);
        }
    }

    /// <summary>
    /// Undoes SetExpression: every order sprite shows again and both faces are hidden.
    /// </summary>
    public void ResetBubble()
    {
        for (int i = 0; i < orderSprite.Length; i++)
        {
            orderSprite[i].SetActive(true);
        }

        happyExpression.SetActive(false);
        sadExpression.SetActive(false);
    }
}
