// Stand-in for the AutoFade plug-in, which can't be had here: there is nothing to fade without a
// renderer, so it loads the level at once.
using UnityEngine;

public class AutoFade : MonoBehaviour
{
	public static void LoadLevel (string levelName, float fadeOutTime, float fadeInTime, Color color)
	{
		Application.LoadLevel (levelName);
	}
}
