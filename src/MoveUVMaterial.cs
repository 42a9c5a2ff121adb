/*
 * Scrolls the sprite's material texture by a fixed step each frame from its starting offset, so
 * scroll speed follows the frame rate.
 */
using UnityEngine;

public class MoveUVMaterial : MonoBehaviour {
    private SpriteRenderer textureToMove;
    private float textureW;
    private float textureH;

    // Use this for initialization
    void Start () {
        textureToMove = GetComponent<SpriteRenderer>();
        textureW = textureToMove.material.mainTextureOffset.x;
        textureH = textureToMove.material.mainTextureOffset.y;
    }
	
	// Update is called once per frame
	void Update () {
        textureW += 0.0007f;
        textureH += 0.001f;

       
        textureToMove.material.SetTextureOffset("_MainTex", new Vector2(textureW, textureH));

	}
}
