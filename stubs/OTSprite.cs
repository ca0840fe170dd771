// Stand-in for the Orthello 2D framework's sprite: it holds its image and size; nothing is drawn.
using UnityEngine;

public class OTSprite : MonoBehaviour {
	public Texture image;
	public Vector2 size;
}
