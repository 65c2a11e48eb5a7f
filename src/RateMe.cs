/*
 * Runs a star rating pop-up: hovering a star sets the rating and redraws the star sprites, and
 * OnRate sends ratings of 3 or less to an email feedback form and higher ones to a store page.
 */
using UnityEngine;


public class RateMe : MonoBehaviour
{
	
	public UISprite BTSprite;
	public UISprite[] StarSprites;
	
	public GameObject RateButton;
	
	int Starval;
	// Use this for initialization
	void Start ()
	{
         BTSprite.spriteName = string.Empty;
		RateButton.SetActive(false);
	
	
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void OnStar (GameObject button)
	{
	
	}
	
	void OnStarHover (GameObject button)
	{
		
		RateButton.SetActive(true);
		// Star buttons must be named by their star count, for example "4", which fills stars 0 to
		// 3 and shows the rate sprite; int.Parse throws on any other name.
		Starval = int.Parse (button.name);
		if (Starval <=3) {
			BTSprite.spriteName  = "contact";
		} 
		else {
			BTSprite.spriteName  = "rate";
		}
		for (int i = 0; i < Starval; i++) {
			StarSprites [i].spriteName = "star";
		}
		for (int i = Starval; i < StarSprites.Length; i++) {
			StarSprites [i].spriteName = "star-base";
		}
	}



	public void  OnRate ()
	{
		if (Starval <= 3) {
			EtceteraAndroid.showEmailComposer("feedback@studio.example", "Feedback",
			                                  "Please share your valuable feedback and suggestions so that we can improve the game.", true);
		} 
		else {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.halloweenfashiondressup");
		}
	}
	public void  OnDismiss ()
	{
		gameObject.SetActive(false);

	}
}
