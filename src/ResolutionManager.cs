/*
 * Stretches the background's x scale to fit the screen: Start reduces the pixel size to a
 * lowest-terms ratio string using a Euclidean greatest common divisor, then picks a scale for that
 * ratio from a fixed table, keeping y and z as they are.
 */
using UnityEngine;

public class ResolutionManager : MonoBehaviour
{
	public GameObject BackGround;
	// Use this for initialization
	void Start ()
	{
		string aspectRatio = GetAspectRatio (Screen.width, Screen.height);
		Debug.Log ("Aspect ratio : " + aspectRatio);
		// Matching is by the exact reduced ratio, so 1080x1920 becomes "9:16" and gets scale
		// 0.86445; any ratio not listed falls to 1.017, the same value used for "2:3".
		switch (aspectRatio) {
		case "2:3":
			BackGround.transform.localScale = new Vector3 (1.017f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "569:854":
			BackGround.transform.localScale = new Vector3 (1.017f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "641:854":
			BackGround.transform.localScale = new Vector3 (1.13f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "3:4":
			BackGround.transform.localScale = new Vector3 (1.13f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "479:852":
			BackGround.transform.localScale = new Vector3 (0.7348351f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "9:16":
			BackGround.transform.localScale = new Vector3 (0.86445f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "240:427":
			BackGround.transform.localScale = new Vector3 (0.86445f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "40:71":
			BackGround.transform.localScale = new Vector3 (0.7348351f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "45:74":
			BackGround.transform.localScale = new Vector3 (0.85f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "3:5":
			BackGround.transform.localScale = new Vector3 (0.9076725f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "267:427":
			BackGround.transform.localScale = new Vector3 (0.9417102f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "8:5":
			BackGround.transform.localScale = new Vector3 (0.9417102f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "499:852":
			BackGround.transform.localScale = new Vector3 (0.9f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		case "533:852":
			BackGround.transform.localScale = new Vector3 (0.85f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		default:
			BackGround.transform.localScale = new Vector3 (1.017f, BackGround.transform.localScale.y, BackGround.transform.localScale.z);
			break;
		}
	}
    
      /// <summary>
      /// Divides both sides by their common divisor, so 640x960 has a divisor of 320 and gives
      /// "2:3".
      /// </summary>
      private  string GetAspectRatio(int a, int b)
		{
			int gcd = GetGreatestDivider(a, b);
			return (a / gcd) + ":" + (b / gcd);
		}
		/// <summary>
		/// Euclid's algorithm: each pass replaces (a, b) with (b, a mod b) until b is 0. For 1080
		/// and 1920 the pairs run (1920,1080), (1080,840), (840,240), (240,120), (120,0), so it
		/// returns 120.
		/// </summary>
		private int GetGreatestDivider(int a, int b)
		{
			while (b!=0)
			{
				int temp = a  % b;
				a = b;
				b = temp;
			}
			return a ;
		}
}
