/*
 * Drives a dress-up screen. On start it reads the PlayerPrefs key "Player" ("SIMI", "KIM" or
 * "JOE"), switches on that character and relabels the inventory buttons. Each OnChange method then
 * advances a counter and swaps one SpriteRenderer's sprite to another entry of a sprite array.
 * Every handler re-reads the same key on each call to pick which character's objects to change,
 * and the counters are plain fields shared across those branches. OnComplete ends the session: it
 * swaps GUI sets, shows particles chosen from weatherval, plays the completion sound and schedules
 * ShowAd, which shows an ad on every third completion.
 */
using UnityEngine;

/// <summary>
/// Public fields are set in the Inspector, and nothing in this class assigns them, so every object
/// or array a handler touches must be filled there. All counters are per instance except Adcount.
/// </summary>
public class Gamemanager : MonoBehaviour
{
	/// <summary>
	/// Each slot counter starts at 1 and holds the last case taken. Handlers increment before the
	/// switch, so the first press shows index 1 of the array, not index 0.
	/// </summary>
	int LipsCount=1;
	/// <summary>
	/// Read only by the JOE branch of OnChangeLips, which cycles JOE's hat.
	/// </summary>
	int JoehatCount=1;
	int HairBandCount=1;
	/// <summary>
	/// Shared by the KIM branch of OnNecklasChange, which changes KIM's hair, and by the necklace
	/// branch of the same method.
	/// </summary>
	int NecklasCount =1;
	/// <summary>
	/// Read only by the JOE branch of OnNecklasChange, which cycles JOE's bag.
	/// </summary>
	int JoebagCount = 1;
	/// <summary>
	/// Shared by the SIMI and KIM branches of OnChangeEyes.
	/// </summary>
	int EyesCount =1;
	/// <summary>
	/// Read only by the JOE branch of OnChangeEyes, which changes JOE's hair.
	/// </summary>
	int joeHairCount=1;
	int HairCount = 1;
	int ShirtCount =1;
	int PantCount =1;
	int ShoeCount =1;
	int hatCount =1;
	int BagCount=1;
	/// <summary>
	/// Rises while below 6, but case 4 of OnChangeScene resets it, so in practice it runs 2, 3, 4,
	/// 0 and back to 1.
	/// </summary>
	int  SceneCount =1;
	int WeatherCount =1;
	/// <summary>
	/// Written by both OnChangeScene and OnChangeWeather, so it holds whichever of the two was
	/// pressed last. OnComplete reads it to pick a particle effect.
	/// </summary>
	int weatherval = 1;
	/// <summary>
	/// Start indexes entries 0 to 8, so at least nine buttons are needed. Each button needs a
	/// direct child named "icon" carrying a UISprite.
	/// </summary>
	public GameObject[] AllInventryButtonsArray;

	public GameObject Window_Weather;
	/// <summary>
	/// Index 0 is shown for SIMI, 1 for KIM and 2 for JOE, and Start switches the other two off.
	/// </summary>
	public GameObject[] PlayerChar;
	public GameObject floor, Hair, Hat, Shirt, Pant, Shoes,bag,Spacs,Eyes,Necklas,HairBand,Lips;
	public GameObject Scene1,Scene2,Scene3,Scene4,Scene5,Scene6;
	/// <summary>
	/// Each array used by a four-step cycle needs at least four sprites (indices 0 to 3).
	/// PantSprites is read up to index 2 and bagSprites up to index 1, and FloorSprite up to index
	/// 3.
	/// </summary>
	public Sprite[] FloorSprite, LipsSprite,HairBandSprite,NecklasSprite,EyesColor,HairSprites, HatSprites, ShirtSprites, PantSprites, ShoesSprites,bagSprites,SpacsSprites;
	public Sprite[] Window_WeatherSprites;

	public Sprite[] WeatherBackgroundSprites768;
	/// <summary>
	/// OnComplete always shows index 3 and may add 0, 1 or 2, so four entries are needed.
	/// </summary>
	public GameObject[] Particles;
	//KIM
	public GameObject KIMHair,KIMShirt,KIMPant,KIMShoes,KIMSpacs,KIMEyes,KIMLips;
	/// <summary>
	/// The KIM arrays are stepped by the same counters as the default character's arrays, so a
	/// counter left at 3 continues from 3 for whichever branch runs.
	/// </summary>
	public Sprite[] KIMLipsSprite,KIMEyesColor;
	public Sprite[] KIMHairSprites,KIMShirtSprites,KIMPantSprites,KIMShoesSprites,KIMSpacsSprites;
	//KIM

	//Joe
	public GameObject JOEHair,JOEHat,JOEShirt,JOEPant,JOEShoes,JOEbag,JOESpacs;
	/// <summary>
	/// JOEHatSprite is read by OnChangeLips and JOEHairSprite by OnChangeEyes; the handler names do
	/// not match the slots these arrays fill.
	/// </summary>
	public Sprite[] JOEHairSprite,JOEHatSprite,JOEShirtSprite,JOEPantColor,JOEShoesSprites,JOEbagSprites,JOESpacsSprites;
	//Joe
	public GameObject[] PromoObjects;
	/// <summary>
	/// Unlike the other counters it starts at 0, so the first spectacles press moves it to 1 and
	/// shows index 0. It is shared by all three character branches.
	/// </summary>
	int SpacsCount;
	/// <summary>
	/// Static, so the completion count survives this component being destroyed and recreated, for
	/// example on a scene reload.
	/// </summary>
	static int Adcount=0;

	public GameObject BackgroundScreen;
	public GameObject[] GUIObjectsToHide;
	public GameObject[] GUIObjects;
	// Use this for initialization
	void Start ()
	{

		// Promo objects stay hidden until OnComplete shows them.
		foreach (GameObject gm in PromoObjects) {
			gm.SetActive (false);		
				}


			// PlayerPrefs.GetString returns an empty string when the key is missing. In that case
			// none of the branches runs, and no character is switched on here.
			if (PlayerPrefs.GetString("Player")=="SIMI") {
						PlayerChar[0].SetActive (true);
						PlayerChar[1].SetActive(false);
						PlayerChar[2].SetActive(false);
						// Buttons 1 and 2 are hidden in every branch.
						AllInventryButtonsArray[1].SetActive(false);
			AllInventryButtonsArray[2].SetActive(false);

			// FindChild looks only at direct children, so "icon" must sit immediately under the
			// button. Only the sprite name of the icon changes; the button keeps its other
			// settings.
			AllInventryButtonsArray[5].transform.FindChild("icon").GetComponent<UISprite>().spriteName="sox_icon";
			AllInventryButtonsArray[4].transform.FindChild("icon").GetComponent<UISprite>().spriteName="jewellary";
			AllInventryButtonsArray[8].transform.FindChild("icon").GetComponent<UISprite>().spriteName="hat_icon2";

						} else if (PlayerPrefs.GetString("Player")=="KIM") {

			AllInventryButtonsArray[1].SetActive(false);
			AllInventryButtonsArray[2].SetActive(false);
			// KIM and JOE both relabel button 3, while SIMI leaves it as set in the scene.
			AllInventryButtonsArray[3].transform.FindChild("icon").GetComponent<UISprite>().spriteName="jewellary";

						PlayerChar[0].SetActive (false);
						PlayerChar[1].SetActive(true);
						PlayerChar[2].SetActive(false);

			AllInventryButtonsArray[8].transform.FindChild("icon").GetComponent<UISprite>().spriteName="shirt_iconKIm";
			AllInventryButtonsArray[4].transform.FindChild("icon").GetComponent<UISprite>().spriteName="hair_iconkim";
			AllInventryButtonsArray[6].transform.FindChild("icon").GetComponent<UISprite>().spriteName="coat_icon";
			AllInventryButtonsArray[5].transform.FindChild("icon").GetComponent<UISprite>().spriteName="pant_iconkim";

						} else if (PlayerPrefs.GetString("Player")=="JOE") {
						PlayerChar[0].SetActive (false);
						PlayerChar[1].SetActive(false);
						PlayerChar[2].SetActive(true);
			// Only JOE relabels button 0.
			AllInventryButtonsArray[0].transform.FindChild("icon").GetComponent<UISprite>().spriteName="hair_icon_zombie";

			AllInventryButtonsArray[1].SetActive(false);
			AllInventryButtonsArray[2].SetActive(false);
			AllInventryButtonsArray[3].transform.FindChild("icon").GetComponent<UISprite>().spriteName="jewellary";
			AllInventryButtonsArray[4].transform.FindChild("icon").GetComponent<UISprite>().spriteName = "Tshirt_icon_zombie" ;
			AllInventryButtonsArray[5].transform.FindChild("icon").GetComponent<UISprite>().spriteName = "pant_iconzombie";
			AllInventryButtonsArray[6].transform.FindChild("icon").GetComponent<UISprite>().spriteName = "coat_icon_zombie";
			AllInventryButtonsArray[7].transform.FindChild("icon").GetComponent<UISprite>().spriteName = "shoes_icon";
			AllInventryButtonsArray[8].transform.FindChild("icon").GetComponent<UISprite>().spriteName = "bag_icon";
			
				}
	}
	// Update is called once per frame
	void  Update ()
	{
	}

		/// <summary>
		/// For KIM and the default character this cycles the lips. For JOE the same press cycles
		/// the hat with JoehatCount. The common pattern: the counter grows while it is at most the
		/// array length, the switch shows index count-1, and case 4 resets the counter to 0 so the
		/// next press lands on case 1. Starting from 1, presses show indices 1, 2, 3, 0, 1 and so
		/// on.
		/// </summary>
		void OnChangeLips ()
		{
		
						if (PlayerPrefs.GetString("Player")=="JOE") {
				// The hat object is switched on by every press, before its sprite is chosen.
				JOEHat.SetActive (true);
								if (JoehatCount <= JOEHatSprite.Length) {
										JoehatCount++;
								}
								switch (JoehatCount) {
				case 1:
					JOEHat.GetComponent<SpriteRenderer> ().sprite = JOEHatSprite [0];
					break;
	
				case 2:
					JOEHat.GetComponent<SpriteRenderer> ().sprite = JOEHatSprite [1];
					break;
				case 3:
					JOEHat.GetComponent<SpriteRenderer> ().sprite = JOEHatSprite [2];
					break;	
				// Here case 4 only resets the counter and sets no sprite, so the fourth press
				// leaves index 2 on screen. From the start, JOE's hat shows indices 1, 2, 2, 0, 1,
				// 2, 2, 0.
				case 4:
					JoehatCount=0;
					break;
								default:
					JOEHat.GetComponent<SpriteRenderer> ().sprite = JOEHatSprite [0];
					break;
	
								}
						} 
		else if (PlayerPrefs.GetString("Player")=="KIM") 
						{
								// With four KIM lip sprites, the guard passes for every count from
								// 0 to 4, because case 4 always resets before the count can reach
								// 5.
								if (LipsCount <= KIMLipsSprite.Length) {
										LipsCount++;
								}
				switch (LipsCount) {
				case 1:
					KIMLips.GetComponent<SpriteRenderer> ().sprite = KIMLipsSprite [0];
					break;
					
				case 2:
					KIMLips.GetComponent<SpriteRenderer> ().sprite = KIMLipsSprite [1];
					break;
				case 3:
					KIMLips.GetComponent<SpriteRenderer> ().sprite = KIMLipsSprite [2];
					break;	
				case 4:
					LipsCount = 0;
					KIMLips.GetComponent<SpriteRenderer> ().sprite = KIMLipsSprite [3];
					break;	
				default:
					KIMLips.GetComponent<SpriteRenderer> ().sprite = KIMLipsSprite [0];
					break;

			}

						
				} 
		else {
			// The default branch uses the same LipsCount as the KIM branch, so it continues from
			// wherever the counter was left.
			if (LipsCount <= LipsSprite.Length) {
				LipsCount++;
			}
			switch (LipsCount) {
			case 1:
				Lips.GetComponent<SpriteRenderer> ().sprite = LipsSprite [0];
				break;
				
			case 2:
				Lips.GetComponent<SpriteRenderer> ().sprite = LipsSprite [1];
				break;
			case 3:
				Lips.GetComponent<SpriteRenderer> ().sprite = LipsSprite [2];
				break;	
			case 4:
				LipsCount = 0;
				Lips.GetComponent<SpriteRenderer> ().sprite = LipsSprite [3];
				break;	
			default:
				Lips.GetComponent<SpriteRenderer> ().sprite = LipsSprite [0];
				break;
			
			}
			
		}
		}



		/// <summary>
		/// Shows the hair band and steps it through HairBandSprite on the 1, 2, 3, 0 index cycle.
		/// It does not hide Hair, while OnChangeHair hides the band.
		/// </summary>
		void OnChangeHairBand ()
		{
		HairBand.SetActive (true);
				if (HairBandCount <= HairBandSprite.Length) {
			HairBandCount ++;
				}
		Debug.Log ("hairband" + HairBandCount);
				switch (HairBandCount) {
				case 1:
						HairBand.GetComponent<SpriteRenderer> ().sprite = HairBandSprite [0];
						break;
						
				case 2:
			HairBand.GetComponent<SpriteRenderer> ().sprite = HairBandSprite [1];
						break;
				case 3:
					HairBand.GetComponent<SpriteRenderer> ().sprite = HairBandSprite [2];
						break;	
				case 4:
					// The reset comes before the sprite write, but the index is a constant, so the
					// order does not change what is shown.
					HairBandCount = 0;
					HairBand.GetComponent<SpriteRenderer> ().sprite = HairBandSprite [3];
						break;	
				default:
					HairBand.GetComponent<SpriteRenderer> ().sprite = HairBandSprite [0];
						break;
						
				}
	}
		/// <summary>
		/// The JOE branch cycles the bag, and the KIM branch cycles KIM's hair using NecklasCount.
		/// Only the last branch changes the necklace.
		/// </summary>
		void OnNecklasChange ()
		{
		if (PlayerPrefs.GetString("Player")=="JOE") {
			if (JoebagCount <= JOEbagSprites.Length) {
				JoebagCount++;
			}
			switch (JoebagCount) {
			case 1:
				JOEbag.GetComponent<SpriteRenderer> ().sprite = JOEbagSprites [0];
				break;
				
			case 2:
				JOEbag.GetComponent<SpriteRenderer> ().sprite = JOEbagSprites [1];
				break;
			case 3:
				JOEbag.GetComponent<SpriteRenderer> ().sprite = JOEbagSprites [2];
				break;	
			case 4:
				// The sprite is set before the reset here, the reverse of most branches; the
				// result is the same because the index is fixed.
				JOEbag.GetComponent<SpriteRenderer> ().sprite = JOEbagSprites [3];
				JoebagCount=0;
				break;	
			default:
				JOEbag.GetComponent<SpriteRenderer> ().sprite = JOEbagSprites [0];
				break;
			}
			
		} 
		else if (PlayerPrefs.GetString("Player")=="KIM") 
		{
			// The counter is bounded by KIMHairSprites but is shared with the necklace branch
			// below.
			if (NecklasCount <= KIMHairSprites.Length) {
				NecklasCount++;
			}
			switch (NecklasCount) {
			case 1:
				KIMHair.GetComponent<SpriteRenderer> ().sprite = KIMHairSprites [0];
				break;
				
			case 2:
				KIMHair.GetComponent<SpriteRenderer> ().sprite = KIMHairSprites [1];
				break;
			case 3:
				KIMHair.GetComponent<SpriteRenderer> ().sprite = KIMHairSprites [2];
				break;	
			case 4:
				NecklasCount=0;
				KIMHair.GetComponent<SpriteRenderer> ().sprite = KIMHairSprites [3];
				break;	
			default:
				KIMHair.GetComponent<SpriteRenderer> ().sprite = NecklasSprite [0];
				break;
				
			}
		} else {
				// With four sprites the sequence is count 2, 3, 4 then 1, showing indices 1, 2, 3,
				// 0.
				if (NecklasCount <= NecklasSprite.Length) {
					NecklasCount++;
				}
				switch (NecklasCount) {
				case 1:
				Necklas.GetComponent<SpriteRenderer> ().sprite = NecklasSprite [0];
						break;
						
				case 2:
				Necklas.GetComponent<SpriteRenderer> ().sprite = NecklasSprite [1];
						break;
				case 3:
				Necklas.GetComponent<SpriteRenderer> ().sprite = NecklasSprite [2];
						break;	
				case 4:
					NecklasCount=0;
				Necklas.GetComponent<SpriteRenderer> ().sprite = NecklasSprite [3];
						break;	
				default:
				Necklas.GetComponent<SpriteRenderer> ().sprite = NecklasSprite [0];
						break;
						
				}

		}

		}
		/// <summary>
		/// SIMI and KIM share EyesCount. For JOE the eye button changes JOE's hair with its own
		/// counter. With any other key, including the empty string, the method does nothing because
		/// there is no final else.
		/// </summary>
		void OnChangeEyes ()
		{
		if (PlayerPrefs.GetString("Player")=="SIMI") {
			if (EyesCount <= EyesColor.Length) {
				EyesCount++;
			}
			switch (EyesCount) {
			case 1:
				Eyes.GetComponent<SpriteRenderer> ().sprite = EyesColor [0];
				break;

				
			case 2:
				Eyes.GetComponent<SpriteRenderer> ().sprite = EyesColor [1];
				break;
			case 3:
				Eyes.GetComponent<SpriteRenderer> ().sprite = EyesColor [2];
				break;	
			case 4:
				EyesCount=0;
				Eyes.GetComponent<SpriteRenderer> ().sprite = EyesColor [3];
				break;	
			default:
				Eyes.GetComponent<SpriteRenderer> ().sprite = EyesColor [0];
				break;
			
			}
		} 
		else if (PlayerPrefs.GetString("Player")=="KIM") {
			if (EyesCount <= KIMEyesColor.Length) {
				EyesCount++;
			}			
			switch (EyesCount) {
				case 1:
				KIMEyes.GetComponent<SpriteRenderer> ().sprite = KIMEyesColor [0];
					break;
					
				case 2:
				KIMEyes.GetComponent<SpriteRenderer> ().sprite = KIMEyesColor [1];
					break;
				case 3:
				KIMEyes.GetComponent<SpriteRenderer> ().sprite = KIMEyesColor [2];
					break;	
				case 4:
					EyesCount=0;
				KIMEyes.GetComponent<SpriteRenderer> ().sprite = KIMEyesColor [3];
					break;	
				default:
				KIMEyes.GetComponent<SpriteRenderer> ().sprite = KIMEyesColor [0];
					break;
				
			}		} 
		else if (PlayerPrefs.GetString("Player")=="JOE") {
						// JOEHair is switched on by every press, so the first press also reveals
						// it.
						JOEHair.SetActive (true);
			if (joeHairCount <= JOEHairSprite.Length) {
				joeHairCount++;
			}
			switch (joeHairCount) {
			case 1:
				// Each JOE hair sprite gets its own local Y (3.31, 3.4, 3.22, 3.22) while keeping
				// the current X of 0.06 and its current Z.
				JOEHair.transform.localPosition = new Vector3(0.06f,3.31f,JOEHair.transform.localPosition.z);
				JOEHair.GetComponent<SpriteRenderer> ().sprite = JOEHairSprite [0];
				break;

				
			case 2:
				JOEHair.transform.localPosition = new Vector3(0.06f,3.4f,JOEHair.transform.localPosition.z);
				JOEHair.GetComponent<SpriteRenderer> ().sprite = JOEHairSprite [1];
				break;
			case 3:
				JOEHair.transform.localPosition = new Vector3(0.06f,3.22f,JOEHair.transform.localPosition.z);
				JOEHair.GetComponent<SpriteRenderer> ().sprite = JOEHairSprite [2];
				break;	
			case 4:
				joeHairCount=0;
				JOEHair.transform.localPosition = new Vector3(0.06f,3.22f,JOEHair.transform.localPosition.z);
				JOEHair.GetComponent<SpriteRenderer> ().sprite = JOEHairSprite [3];
				break;	
			default:
				JOEHair.GetComponent<SpriteRenderer> ().sprite = JOEHairSprite [0];
				break;
			
			}
			
		}
		}
		/// <summary>
		/// Hides the hair band so that a hair press never leaves both showing, then cycles
		/// HairSprites. Hair takes its Z from Hat rather than from itself. The fourth style sits
		/// slightly lower, at Y 1.18 instead of 1.21.
		/// </summary>
		void OnChangeHair ()
		{
		HairBand.SetActive (false);
		Hair.SetActive (true);
				if (HairCount <= HairSprites.Length) {
						HairCount ++;
				}
				switch (HairCount) {
				case 1:
					Hair.transform.localPosition = new Vector3(-0.039f,1.21f,Hat.transform.localPosition.z);
						Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [0];
						break;
						
				case 2:
					Hair.transform.localPosition = new Vector3(-0.039f,1.21f,Hat.transform.localPosition.z);
						Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [1];
						break;
				case 3:
					Hair.transform.localPosition = new Vector3(-0.039f,1.21f,Hat.transform.localPosition.z);
						Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [2];
						break;	
				case 4:
						HairCount = 0;
						Hair.transform.localPosition = new Vector3(-0.039f,1.18f,Hat.transform.localPosition.z);
						Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [3];
						break;	
				default:
						Hair.GetComponent<SpriteRenderer> ().sprite = HairSprites [0];
						break;
						
				}
		}

		/// <summary>
		/// All three branches step the same SpacsCount, which starts at 0. The first press gives
		/// count 1 and index 0, then 1, 2, 3 with a reset to 0, so this cycle runs 0, 1, 2, 3
		/// rather than starting at index 1.
		/// </summary>
		void OnChangeSpacs ()
		{
		if (PlayerPrefs.GetString("Player")=="JOE") {
			if (SpacsCount <= JOESpacsSprites.Length) {
				SpacsCount++;
			}
			switch (SpacsCount) {
			case 1:
				JOESpacs.GetComponent<SpriteRenderer> ().sprite = JOESpacsSprites [0];
				break;
				
			case 2:
				JOESpacs.GetComponent<SpriteRenderer> ().sprite = JOESpacsSprites [1];
				break;
			case 3:
				JOESpacs.GetComponent<SpriteRenderer> ().sprite = JOESpacsSprites [2];
				break;	
			case 4:
				SpacsCount=0;
				JOESpacs.GetComponent<SpriteRenderer> ().sprite = JOESpacsSprites [3];
				break;	
			default:
				JOESpacs.GetComponent<SpriteRenderer> ().sprite = JOESpacsSprites [0];
				break;
			
			}
		} 
		else if (PlayerPrefs.GetString("Player")=="KIM") 
		{
			// Only KIM's spectacles are switched on here. The JOE and default objects must already
			// be active for the new sprite to be seen.
			KIMSpacs.SetActive(true);
			if (SpacsCount <= KIMSpacsSprites.Length) {
				SpacsCount++;
			}
			switch (SpacsCount) {
			case 1:
				KIMSpacs.GetComponent<SpriteRenderer> ().sprite = KIMSpacsSprites [0];
				break;
				
			case 2:
				KIMSpacs.GetComponent<SpriteRenderer> ().sprite = KIMSpacsSprites [1];
				break;
			case 3:
				KIMSpacs.GetComponent<SpriteRenderer> ().sprite = KIMSpacsSprites [2];
				break;	
			case 4:
				SpacsCount=0;
				KIMSpacs.GetComponent<SpriteRenderer> ().sprite = KIMSpacsSprites [3];
				break;	
			default:
				KIMSpacs.GetComponent<SpriteRenderer> ().sprite = KIMSpacsSprites [0];
				break;
				
			}
		} else 
		{
			if (SpacsCount <= SpacsSprites.Length) {
				SpacsCount++;
			}
			switch (SpacsCount) {
			case 1:
				Spacs.GetComponent<SpriteRenderer> ().sprite = SpacsSprites [0];
				Debug.Log("1");
				break;
				
			case 2:
				Spacs.GetComponent<SpriteRenderer> ().sprite = SpacsSprites [1];
				Debug.Log("2");
				break;
			case 3:
				Spacs.GetComponent<SpriteRenderer> ().sprite = SpacsSprites [2];
				Debug.Log("3");
				break;	
			case 4:
				SpacsCount=0;
				Spacs.GetComponent<SpriteRenderer> ().sprite = SpacsSprites [3];
				Debug.Log("4");
				break;	
			default:
				Spacs.GetComponent<SpriteRenderer> ().sprite = SpacsSprites [0];
				break;
				
			}
		}
	}
		/// <summary>
		/// Picks the JOE, KIM or default shirt object by the saved player and steps ShirtCount,
		/// which all three branches share, through the 1, 2, 3, 0 index cycle.
		/// </summary>
		void OnChangeShirt ()
		{
		if (PlayerPrefs.GetString("Player")=="JOE") {
			if (ShirtCount <= JOEShirtSprite.Length) {
				ShirtCount++;
			}
			switch (ShirtCount) {
			case 1:
				JOEShirt.GetComponent<SpriteRenderer> ().sprite = JOEShirtSprite [0];
				break;
				
			case 2:
				JOEShirt.GetComponent<SpriteRenderer> ().sprite = JOEShirtSprite [1];
				break;
			case 3:
				JOEShirt.GetComponent<SpriteRenderer> ().sprite = JOEShirtSprite [2];
				break;	
			case 4:
				ShirtCount=0;
				JOEShirt.GetComponent<SpriteRenderer> ().sprite = JOEShirtSprite [3];
				break;	
			default:
				JOEShirt.GetComponent<SpriteRenderer> ().sprite = JOEShirtSprite [0];
				break;
			
			}
		} else
			if (PlayerPrefs.GetString("Player")=="KIM") {
			if (ShirtCount <= KIMShirtSprites.Length) {
				ShirtCount++;
			}
			switch (ShirtCount) {
			case 1:
				KIMShirt.GetComponent<SpriteRenderer> ().sprite = KIMShirtSprites [0];
				break;
				
			case 2:
				KIMShirt.GetComponent<SpriteRenderer> ().sprite = KIMShirtSprites [1];
				break;
			case 3:
				KIMShirt.GetComponent<SpriteRenderer> ().sprite = KIMShirtSprites [2];
				break;	
			case 4:
				ShirtCount=0;
				KIMShirt.GetComponent<SpriteRenderer> ().sprite = KIMShirtSprites [3];
				break;	
			default:
				KIMShirt.GetComponent<SpriteRenderer> ().sprite = KIMShirtSprites [0];
				break;
				
			}
		}else
		{
				if (ShirtCount <= ShirtSprites.Length) {
						ShirtCount++;
				}
				switch (ShirtCount) {
				case 1:
						Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [0];
						break;
						
				case 2:
						Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [1];
						break;
				case 3:
						Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [2];
						break;	
				case 4:
						ShirtCount=0;
						Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [3];
						break;	
				default:
						Shirt.GetComponent<SpriteRenderer> ().sprite = ShirtSprites [0];
						break;
			
				}
		}
		}
		/// <summary>
		/// Same three-way dispatch as the shirt, using PantCount for every branch.
		/// </summary>
		void OnChangePant ()
		{
		if (PlayerPrefs.GetString("Player")=="JOE") {
			if (PantCount <= JOEPantColor.Length) {
				PantCount++;
			}
			switch (PantCount) {
			case 1:
				JOEPant.GetComponent<SpriteRenderer> ().sprite = JOEPantColor [0];
				break;
				
			case 2:
				JOEPant.GetComponent<SpriteRenderer> ().sprite = JOEPantColor [1];
				break;
			case 3:
				JOEPant.GetComponent<SpriteRenderer> ().sprite = JOEPantColor [2];
				break;	
			case 4:
				PantCount=0;
				JOEPant.GetComponent<SpriteRenderer> ().sprite = JOEPantColor [3];
				break;	
			default:
				JOEPant.GetComponent<SpriteRenderer> ().sprite = JOEPantColor [0];
				break;
			
			}
		} else
			if (PlayerPrefs.GetString("Player")=="KIM") {
			// The KIM guard uses < rather than <=. With four sprites the sequence is unchanged,
			// because 3 < 4 lets the count reach 4, and case 4 then resets it.
			if (PantCount < KIMPantSprites.Length) {
				PantCount++;
			}
			switch (PantCount) {
			case 1:
				KIMPant.GetComponent<SpriteRenderer> ().sprite = KIMPantSprites [0];
				break;
				
			case 2:
				KIMPant.GetComponent<SpriteRenderer> ().sprite = KIMPantSprites [1];
				break;
			case 3:
				KIMPant.GetComponent<SpriteRenderer> ().sprite = KIMPantSprites [2];
				break;	
			case 4:
				PantCount=0;
				KIMPant.GetComponent<SpriteRenderer> ().sprite = KIMPantSprites [3];
				break;	
			default:
				KIMPant.GetComponent<SpriteRenderer> ().sprite = KIMPantSprites [0];
				break;
				
			}
		}else
		{
				if (PantCount <= PantSprites.Length) {
						PantCount++;
				}
				// The default pants cycle has three steps. Case 3 resets the count, so presses
				// show indices 1, 2, 0, and PantSprites needs only three entries.
				switch (PantCount) {
				case 1:
						Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [0];
						
						break;
						
				case 2:
						Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [1];
						Debug.Log ("Pant change");
						break;
				case 3:
						PantCount=0;
						Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [2];
						break;	
				default:
						Pant.GetComponent<SpriteRenderer> ().sprite = PantSprites [0];
						break;
				
				}

		}
		}
		/// <summary>
		/// Same three-way dispatch again, with ShoeCount shared by all branches.
		/// </summary>
		void OnChangeShoes ()
		{
		if (PlayerPrefs.GetString("Player")=="JOE") {
			if (ShoeCount <= JOEShoesSprites.Length) {
				ShoeCount++;
			}
			switch (ShoeCount) {
			case 1:
				JOEShoes.GetComponent<SpriteRenderer> ().sprite = JOEShoesSprites [0];
				break;
				
			case 2:
				JOEShoes.GetComponent<SpriteRenderer> ().sprite = JOEShoesSprites [1];
				break;
			case 3:
				JOEShoes.GetComponent<SpriteRenderer> ().sprite = JOEShoesSprites [2];
				break;	
			case 4:
				ShoeCount=0;
				JOEShoes.GetComponent<SpriteRenderer> ().sprite = JOEShoesSprites [3];
				break;	
			default:
				Shoes.GetComponent<SpriteRenderer> ().sprite = JOEShoesSprites [0];
				break;
			}
		}else
			if (PlayerPrefs.GetString("Player")=="KIM") {
			if (ShoeCount <= KIMShoesSprites.Length) {
				ShoeCount++;
			}
			switch (ShoeCount) {
			case 1:
				KIMShoes.GetComponent<SpriteRenderer> ().sprite = KIMShoesSprites [0];
				break;
				
			case 2:
				KIMShoes.GetComponent<SpriteRenderer> ().sprite = KIMShoesSprites [1];
				break;
			case 3:
				KIMShoes.GetComponent<SpriteRenderer> ().sprite = KIMShoesSprites [2];
				break;	
			case 4:
				ShoeCount=0;
				KIMShoes.GetComponent<SpriteRenderer> ().sprite = KIMShoesSprites [3];
				break;	
			default:
				KIMShoes.GetComponent<SpriteRenderer> ().sprite = KIMShoesSprites [0];
				break;
				
			}
		}else
		{
				if (ShoeCount <= ShoesSprites.Length) {
						ShoeCount++;
				}
				switch (ShoeCount) {
				case 1:
						Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [0];
						break;
						
				case 2:
						Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [1];
						break;
				case 3:
						Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [2];
						break;	
				case 4:
						ShoeCount=0;
						Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [3];
						break;	
				default:
						Shoes.GetComponent<SpriteRenderer> ().sprite = ShoesSprites [0];
						break;
						
				}

		}
		}
		/// <summary>
		/// Only the default character's Hat is changed here. Each of the first three styles moves
		/// the hat to a local position of its own. Case 2 changes only X and keeps the current Y,
		/// and case 4 keeps wherever case 3 left it. Traced from the start: press 1 gives X -0.06
		/// with the scene's Y; press 2 gives (0.09, 3.02); press 3 keeps that position; press 4
		/// gives (0.03, 2.796385); press 5 gives X -0.06 with Y 2.796385.
		/// </summary>
		void OnChangeHat ()
		{
				if (hatCount <= HatSprites.Length) {
						hatCount++;
				}
				switch (hatCount) {
				case 1:
				Hat.transform.localPosition = new Vector3(0.03f,2.796385f,Hat.transform.localPosition.z);
						Hat.GetComponent<SpriteRenderer> ().sprite = HatSprites [0];

						break;
						
				case 2:
					Hat.transform.localPosition = new Vector3(-0.06f,Hat.transform.localPosition.y,Hat.transform.localPosition.z);
						Hat.GetComponent<SpriteRenderer> ().sprite = HatSprites [1];
						
						break;
				case 3:
					Hat.transform.localPosition = new Vector3(0.09f,3.02f,Hat.transform.localPosition.z);
						Hat.GetComponent<SpriteRenderer> ().sprite = HatSprites [2];
						break;	
				case 4:
						hatCount=0;
						Hat.GetComponent<SpriteRenderer> ().sprite = HatSprites [3];
						break;	
				default:
						Hat.GetComponent<SpriteRenderer> ().sprite = HatSprites [0];
						break;
						
				}
		}
	/// <summary>
	/// Cycles the backdrop. Presses show Scene2, Scene3, Scene4, Scene1 and repeat, each with the
	/// matching FloorSprite index. weatherval is copied before the switch, so after the Scene4
	/// press it holds 4 even though SceneCount is then 0. Scene5 and Scene6 are only ever switched
	/// off here.
	/// </summary>
	void OnChangeScene ()
	{
		if (SceneCount < 6) {
						SceneCount++;
				}
		weatherval = SceneCount;
				switch (SceneCount) {
				case 1:
				Scene1.SetActive (true);
				Scene3.SetActive(false);
				Scene2.SetActive(false);
				Scene4.SetActive(false);
				Scene5.SetActive(false);
				Scene6.SetActive(false);
						
			floor.GetComponent<SpriteRenderer> ().sprite = FloorSprite [0];
						break;
						
				case 2:
			Scene1.SetActive (false);
				Scene2.SetActive(true);
				Scene3.SetActive(false);
				Scene4.SetActive(false);
				Scene5.SetActive(false);
				Scene6.SetActive(false);
			floor.GetComponent<SpriteRenderer> ().sprite = FloorSprite [1];
						break;
				case 3:
						Scene3.SetActive (true);
				Scene1.SetActive(false);
				Scene2.SetActive(false);
				Scene4.SetActive(false);
				Scene5.SetActive(false);
				Scene6.SetActive(false);
			floor.GetComponent<SpriteRenderer> ().sprite = FloorSprite [2];
						break;	
				case 4:
						SceneCount=0;
						Scene3.SetActive(false);
				Scene1.SetActive(false);
				Scene2.SetActive(false);
				Scene4.SetActive(true);
				Scene5.SetActive(false);
				Scene6.SetActive(false);
			floor.GetComponent<SpriteRenderer> ().sprite = FloorSprite [3];
						break;	
				default:
					Scene1.SetActive (true);
				Scene2.SetActive(false);
					floor.GetComponent<SpriteRenderer> ().sprite = FloorSprite [0];
						break;
						
				}
		}
	/// <summary>
	/// Steps the window image through Window_WeatherSprites on the 1, 2, 3, 0 index cycle and
	/// overwrites weatherval. So the effect OnComplete shows follows whichever of scene or weather
	/// changed last.
	/// </summary>
	void OnChangeWeather( )
	{
		
		if (WeatherCount <= Window_WeatherSprites.Length) {
			WeatherCount++;
		}
		weatherval=WeatherCount;
		switch (WeatherCount) {
		case 1:
			
			// Coming back to case 1 also resets the floor to FloorSprite[0], whatever scene is
			// showing.
			floor.GetComponent<SpriteRenderer>().sprite = FloorSprite[0];
			Window_Weather.GetComponent<SpriteRenderer> ().sprite =Window_WeatherSprites[0];
			break;
			
		case 2:
			Window_Weather.GetComponent<SpriteRenderer> ().sprite =Window_WeatherSprites[1];
			break;
		case 3:
			Window_Weather.GetComponent<SpriteRenderer> ().sprite =Window_WeatherSprites[2];
			break;	
		case 4:
			WeatherCount=0;
		Window_Weather.GetComponent<SpriteRenderer> ().sprite =Window_WeatherSprites[3];
			break;	
		default:
		Window_Weather.GetComponent<SpriteRenderer> ().sprite =Window_WeatherSprites[0];
			break;
			
		}
	}
	
		/// <summary>
		/// Two-step cycle: count 2 shows index 1 and resets, and the next press shows index 0. The
		/// bag therefore alternates between its two sprites, starting with index 1.
		/// </summary>
		void OnChangeBag ()
		{
				if (BagCount <= bagSprites.Length) {
						BagCount++;
				}
				switch (BagCount) {
						case 1:
								bag.GetComponent<SpriteRenderer>().sprite = bagSprites [0];
								break;
				case 2:
					BagCount=0;
					bag.GetComponent<SpriteRenderer>().sprite = bagSprites [1];
								break;
				default:
								bag.GetComponent<SpriteRenderer> ().sprite = bagSprites [0];
								break;
		
				}
		}


	void OnComplete()
	{
		// PromoObjects, GUIObjectsToHide and GUIObjects are walked in full, so an empty array is
		// skipped, while an unassigned entry stops the method before the particles and sound.
		foreach (GameObject gm in PromoObjects) {
		
			gm.SetActive(true);
				}	
		foreach (GameObject gm in GUIObjectsToHide) {
			
			gm.SetActive(false);
		}		
		foreach (GameObject gm in GUIObjects) {
			
			gm.SetActive(true);
		}	



		// Particles[3] appears on every completion, and weatherval may add one more: 2 adds
		// Particles[1], 4 adds Particles[0], 5 adds Particles[2], and 1 or 3 add nothing. For
		// example, three weather presses from the start leave weatherval at 4, so Particles[0]
		// joins.
		Particles [3].SetActive (true);
		switch (weatherval) {
		case 1:
			break;
			
		case 2:
			Particles [1].SetActive (true);
			break;
		case 3:
			break;	
		case 4:
			Particles [0].SetActive (true);
			break;	
			
		case 5:
			Particles [2].SetActive (true);
			break;	
		default:
			break;
		}

		// GameObject.Find searches active objects by name, so an active object called
		// "Soundmanager" must exist, or the lookup returns null and the call throws. The running
		// sound is stopped before the completion sound starts.
		GameObject.Find ("Soundmanager").GetComponent<Soundmanager> ().StopSound ();
		GameObject.Find ("Soundmanager").GetComponent<Soundmanager> ().PlayCompleteSound ();
		// Invoke finds ShowAd by its name string after two seconds, so renaming the method
		// requires changing this string too.
		Invoke ("ShowAd", 2.0f);
	
	}
	/// <summary>
	/// Counts completions in the static Adcount and shows an ad on the 3rd, 6th, 9th, 12th and 15th
	/// call. The 15th also resets the count to 0, so the pattern repeats as one ad every three
	/// completions, and calls 1 and 2 do nothing.
	/// </summary>
	void ShowAd()
	{
		Adcount++;
		if (Adcount == 3) {
			// As with Soundmanager, an active object named "AdsManager" with an AdsManager
			// component must be present, or this line throws.
			GameObject.Find ("AdsManager").GetComponent<AdsManager>().ShowMobileCore ();
				}
		else if (Adcount == 6) {
			GameObject.Find ("AdsManager").GetComponent<AdsManager>().ShowMobileCore ();
		}
		else if (Adcount == 9) {
			GameObject.Find ("AdsManager").GetComponent<AdsManager>().ShowMobileCore ();
		}
		else if (Adcount == 12) {
			GameObject.Find ("AdsManager").GetComponent<AdsManager>().ShowMobileCore ();
		}
		else if (Adcount == 15) {
		// Resetting here keeps Adcount between 0 and 15, so the five checks above keep matching on
		// later rounds.
		Adcount = 0;
			GameObject.Find ("AdsManager").GetComponent<AdsManager>().ShowMobileCore ();
		}	
	
	}
}
