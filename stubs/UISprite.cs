// Stand-in for NGUI's UISprite, which can't be had here: the sprite name that a widget shows.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public string spriteName;
}
