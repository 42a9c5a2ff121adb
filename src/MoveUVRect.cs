/*
 * Scrolls a RawImage's texture by moving its uvRect origin by speedX and speedY each fixed step
 * while keeping its width and height.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveUVRect : MonoBehaviour
{
    RawImage textureToMove;
    float textureW;
    float textureH;
    public float speedX=0.005f;
    public float speedY=0.005f;

	void Start ()
	{
		textureToMove = GetComponent<RawImage>();
		textureW = textureToMove.uvRect.x;
		textureH = textureToMove.uvRect.y;
	}
	
	void FixedUpdate ()
	{
		textureW += speedX;
		textureH += speedY;
		
		textureToMove.uvRect = new Rect(textureW, textureH, textureToMove.uvRect.width, textureToMove.uvRect.height);
		
	}
}
