/*
 * Runs the game end to end through Player.Start and Player.Tap, then checks which objects
 * GameObject.Find still sees, the sprite names on them, PlayerPrefs and the text captured from
 * standard output. The constructor points persistentDataPath at a fresh temporary folder, pins
 * reachability and screen size, logs out of FB and redirects Console to a StringWriter; Dispose
 * deletes the folder. Tests call Printed to drain output between steps, so an assertion sees only
 * what the taps since then printed. Player.BuildScene names each sprite after its array and slot,
 * such as "LipsSprite[1]", so a sprite name shows which slot a script picked.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in and the scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as a new app start would, through the player's own levels and taps,
/// with a temporary persistentDataPath, online, on a 1080x1920 screen.
/// </summary>
public class GameTests : IDisposable
{
	/// <summary>
	/// Each test instance gets its own folder, so PlayerPrefs.txt, myImage.png and the Gallery copy
	/// start absent and no stored value passes from one test to another.
	/// </summary>
	readonly string dataPath = Directory.CreateTempSubdirectory ().FullName;
	readonly StringWriter output = new StringWriter ();

	public GameTests ()
	{
		Application.persistentDataPath = dataPath;
		// Setting the value stops the answer from depending on the machine's network interfaces;
		// the offline test sets it again.
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		// Screen size is static, so without this reset a test's resolution would carry into the
		// next, and the background scale checks depend on it.
		Screen.SetResolution (1080, 1920, true);
		// IsLoggedIn is static; logging out makes the first Facebook share in each test go through
		// Login.
		FB.Logout ();
		// Nothing restores the earlier Console output, so every later print in the run lands in
		// this writer.
		Console.SetOut (output);
	}

	public void Dispose ()
	{
		Directory.Delete (dataPath, true);
	}

	static void NewAppStart ()
	{
		// AdCountVer is static, and LoadLevel only clears the scene list, so it is reset to 0 as a
		// new process would have it; PlayerPrefs is not reset, so stored values carry across
		// starts within one test.
		LoadingMenu.AdCountVer = 0;
		Player.Start ();
	}

	void PlayAs (string character)
	{
		NewAppStart ();
		// The handler is built from the name, such as OnKim; a misspelled one prints a receiver
		// error rather than throwing.
		Player.Tap ("LoadingMenu On" + character);
		Player.Tap ("LoadingMenu OnStart");
	}

	/// <summary>
	/// What was printed since the last call.
	/// </summary>
	string Printed ()
	{
		string printed = output.ToString ();
		// Clearing the builder keeps Console pointed at the same writer.
		output.GetStringBuilder ().Clear ();
		return printed;
	}

	static string SpriteOf (string name)
	{
		// Find returns only active objects, so a hidden or unknown name throws here and fails the
		// test.
		return GameObject.Find (name).GetComponent<SpriteRenderer> ().sprite.name;
	}

	static UISprite WidgetOf (string name)
	{
		return GameObject.Find (name).GetComponent<UISprite> ();
	}

	static bool[] CheckMarks ()
	{
		// The enabled flags of the three check marks in the order Simi, Kim, Joe.
		return new[] { "SimiCheck", "KimCheck", "JoeCheck" }.Select (name => WidgetOf (name).enabled).ToArray ();
	}

	[Fact]
	public void LaunchStoresSimiFirstThenBringsBackTheStoredCharacter ()
	{
		NewAppStart ();
		Assert.Equal (new[] { true, false, false }, CheckMarks ());
		Assert.Equal ("SIMI", PlayerPrefs.GetString ("Player"));
		Assert.Contains ("ad: offer wall shows", Printed ());

		// PlayerPrefs reads its file at every call, so the next start sees the stored "KIM".
		Player.Tap ("LoadingMenu OnKim");
		NewAppStart ();
		Assert.Equal (new[] { false, true, false }, CheckMarks ());
	}

	[Fact]
	public void CharacterChoiceStoresThePlayerAndMovesTheCheckMark ()
	{
		NewAppStart ();
		Player.Tap ("LoadingMenu OnJoe");
		Assert.Equal ("JOE", PlayerPrefs.GetString ("Player"));
		Assert.Equal (new[] { false, false, true }, CheckMarks ());
	}

	[Fact]
	public void PlayLoadsTheDressUpScene ()
	{
		NewAppStart ();
		Player.Tap ("LoadingMenu OnStart");
		Assert.NotNull (GameObject.Find ("Gamemanager"));
		Assert.Null (GameObject.Find ("LoadingMenu"));
	}

	[Fact]
	public void RatePopupSendsFewStarsToFeedbackMail ()
	{
		NewAppStart ();
		Player.Tap ("LoadingMenu OnReview");
		// "3" names the star widget called "3", which Tap finds and passes as OnStarHover's
		// argument.
		Player.Tap ("RatePopUp OnStarHover 3");
		Assert.Equal (new[] { "star", "star", "star", "star-base", "star-base" }, "12345".Select (star => WidgetOf (star.ToString ()).spriteName));
		Assert.Equal ("contact", WidgetOf ("RateButton").spriteName);
		Printed ();
		Player.Tap ("RatePopUp OnRate");
		Assert.StartsWith ("mail: to feedback@studio.example, subject Feedback", Printed ());
		Player.Tap ("RatePopUp OnDismiss");
		Assert.Null (GameObject.Find ("RatePopUp"));
	}

	[Fact]
	public void MenuPromotionsOpenStorePages ()
	{
		NewAppStart ();
		// Drains the launch output so the split below holds only the four taps' lines, in order.
		Printed ();
		foreach (string promote in new[] { "promoteGame", "promoteFluGame", "promoteBeachGame", "OnMoreGames" }) {
			Player.Tap ("LoadingMenu " + promote);
		}
		Assert.Equal (new[] {
			"url: https://play.google.com/store/apps/details?id=com.example.footdoctor",
			"url: https://play.google.com/store/apps/details?id=com.example.littlefludoctor",
			"url: https://play.google.com/store/apps/details?id=com.example.streetfighterbasketball",
			"log: more button pressed"
		}, Printed ().Split (Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
	}

	[Fact]
	public void SceneStartShowsTheChosenCharacterWithItsIconsMusicAndBackground ()
	{
		PlayAs ("Kim");
		Assert.Equal (new[] { "KIM" }, new[] { "SIMI", "KIM", "JOE" }.Where (name => GameObject.Find (name) != null));
		Assert.Null (GameObject.Find ("Button1"));
		Assert.Null (GameObject.Find ("Button2"));
		Assert.Equal ("shirt_iconKIm", GameObject.Find ("Button8").transform.FindChild ("icon").GetComponent<UISprite> ().spriteName);
		Assert.Contains ("sound: KimMusic plays", Printed ());
		// The scale is compared with exact float equality; the 800x1280 test expects 1.017.
		Assert.Equal (0.86445f, GameObject.Find ("BackgroundScreen").transform.localScale.x);
	}

	[Fact]
	public void DressingCyclesEachItemOnTheChosenCharacter ()
	{
		PlayAs ("Simi");
		// Each row is handler, object and the sprite expected after one tap; most expect slot [1],
		// while Spacs expects [0].
		string[][] items = {
			new[] { "OnChangeLips", "Lips", "LipsSprite[1]" },
			new[] { "OnChangeHairBand", "HairBand", "HairBandSprite[1]" },
			new[] { "OnNecklasChange", "Necklas", "NecklasSprite[1]" },
			new[] { "OnChangeEyes", "Eyes", "EyesColor[1]" },
			new[] { "OnChangeHair", "Hair", "HairSprites[1]" },
			new[] { "OnChangeSpacs", "Spacs", "SpacsSprites[0]" },
			new[] { "OnChangeShirt", "Shirt", "ShirtSprites[1]" },
			new[] { "OnChangePant", "Pant", "PantSprites[1]" },
			new[] { "OnChangeShoes", "Shoes", "ShoesSprites[1]" },
			new[] { "OnChangeHat", "Hat", "HatSprites[1]" },
			new[] { "OnChangeBag", "bag", "bagSprites[1]" }
		};
		// The rows run in one scene, so each tap sees the changes left by earlier ones.
		foreach (string[] item in items) {
			Player.Tap ("Gamemanager " + item [0]);
			Assert.Equal (item [2], SpriteOf (item [1]));
		}
	}

	[Fact]
	public void BackdropAndWeatherChange ()
	{
		PlayAs ("Simi");
		Player.Tap ("Gamemanager OnChangeScene");
		Assert.Null (GameObject.Find ("Scene1"));
		Assert.NotNull (GameObject.Find ("Scene2"));
		Assert.Equal ("FloorSprite[1]", SpriteOf ("floor"));
		Player.Tap ("Gamemanager OnChangeWeather");
		Assert.Equal ("Window_WeatherSprites[1]", SpriteOf ("Window_Weather"));
	}

	[Fact]
	public void FinishShowsTheEndScreenParticlesAndCompleteSound ()
	{
		PlayAs ("Simi");
		Player.Tap ("Gamemanager OnChangeScene");
		Printed ();
		Player.Tap ("Gamemanager OnComplete");
		Assert.NotNull (GameObject.Find ("PromoGame"));
		Assert.NotNull (GameObject.Find ("EndScreen"));
		Assert.Null (GameObject.Find ("Inventory"));
		// Of the four particles only Particle1 and Particle3 must be active after OnComplete.
		Assert.Equal (new[] { "Particle1", "Particle3" }, Enumerable.Range (0, 4).Select (i => "Particle" + i).Where (name => GameObject.Find (name) != null));
		string printed = Printed ();
		Assert.True (printed.IndexOf ("sound: SimiMusic stops") < printed.IndexOf ("sound: Complete plays"));
	}

	[Fact]
	public void SaveWritesThePngAndCopiesItToTheGallery ()
	{
		PlayAs ("Simi");
		Printed ();
		Player.Tap ("GameComplete SaveScreenshot");
		byte[] png = File.ReadAllBytes (Path.Combine (dataPath, "myImage.png"));
		// A PNG file always begins with byte 0x89 followed by "PNG".
		Assert.Equal (new byte[] { 0x89, (byte) 'P', (byte) 'N', (byte) 'G' }, png.Take (4));
		// The copy takes the alert's title with the source's extension and must match byte for
		// byte.
		Assert.Equal (png, File.ReadAllBytes (Path.Combine (dataPath, "Gallery", "Kidimage.png")));
		string printed = Printed ();
		Assert.Contains ("sound: Capture plays", printed);
		Assert.Contains ("alert:  Image saved! [OK]", printed);
		// The camera is off from before the capture until the image is saved.
		Assert.InRange (printed.IndexOf ("camera: MainCamera off"), 0, printed.IndexOf ("alert:  Image saved! [OK]"));
	}

	[Fact]
	public void MailAttachesTheScreenshot ()
	{
		PlayAs ("Simi");
		Player.Tap ("GameComplete SendEmail");
		string image = Path.Combine (dataPath, "myImage.png");
		Assert.True (File.Exists (image));
		// The attachment must be the file just written under the temporary persistentDataPath.
		Assert.Contains ("subject Girl Dressup, body Check out the custom character I created with this app. \n link.example/share, attachment " + image, Printed ());
	}

	[Fact]
	public void ShareSheetTwitterAndFacebookWhenLoggedOut ()
	{
		PlayAs ("Simi");
		Player.Tap ("GameComplete Share");
		Assert.NotNull (GameObject.Find ("ShareSheet"));
		Player.Tap ("GameComplete Dismiss");
		Assert.Null (GameObject.Find ("ShareSheet"));
		Printed ();
		Player.Tap ("GameComplete ShareOnTwitter");
		Assert.Contains ("url: http://twitter.com/intent/tweet?text=Check+out+the+custom+character", Printed ());
		Player.Tap ("GameComplete ShareOnfacebook");
		string printed = Printed ();
		Assert.Contains ("facebook: logged in with publish_actions", printed);
		// A binary form field prints as file name and byte count; the match stops at the
		// parenthesis so the PNG size does not matter.
		Assert.Contains ("facebook: POST me/photos image=girldressupimage.png (", printed);
		Assert.Contains ("alert:  Status posted! [OK]", printed);
	}

	[Fact]
	public void EndScreenRestartsRatesAndPromotes ()
	{
		PlayAs ("Simi");
		Player.Tap ("GameComplete OnRate");
		Assert.NotNull (GameObject.Find ("ReviewSheet"));
		Printed ();
		Player.Tap ("GameComplete promoteFluGame");
		// GameComplete's promoteFluGame opens a different store page than the menu's handler of
		// the same name.
		Assert.Contains ("url: https://play.google.com/store/apps/details?id=com.example.promogametwo", Printed ());
		Player.Tap ("GameComplete Restart");
		Assert.NotNull (GameObject.Find ("LoadingMenu"));
	}

	[Fact]
	public void ShareManagerEscapesEveryValue ()
	{
		// ShareManager is called directly with no level loaded; the expected URLs show every
		// argument put through WebUtility.UrlEncode, so "a+b" becomes "a%2Bb" and a space becomes
		// "+".
		ShareManager.ShareOnFB ("http://a.example/?x=1&y", "my look", "a+b", "c/d");
		ShareManager.Share ("hi & bye", "http://a.example/", "x,y", "en");
		Assert.Equal (new[] {
			"url: http://www.facebook.com/dialog/feed?app_id=YOUR_FACEBOOK_APP_ID&link=http%3A%2F%2Fa.example%2F%3Fx%3D1%26y&name=my+look&caption=a%2Bb&description=c%2Fd",
			"url: http://twitter.com/intent/tweet?text=hi+%26+bye&url=http%3A%2F%2Fa.example%2F&related=x%2Cy&lang=en"
		}, Printed ().Split (Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
	}

	[Fact]
	public void OfferWallShowsOnEveryOtherOnlineStartAndNeverOffline ()
	{
		bool[] shown = new bool[3];
		// The three starts share one PlayerPrefs file, so each reads the launch count the one
		// before it stored.
		for (int i = 0; i < 3; i++) {
			NewAppStart ();
			shown [i] = Printed ().Contains ("ad: offer wall shows");
		}
		Assert.Equal (new[] { true, false, true }, shown);

		Application.internetReachability = NetworkReachability.NotReachable;
		NewAppStart ();
		Assert.DoesNotContain ("ad:", Printed ());
		// GetInt gives 0 for a missing or unparsable value, so expecting 1 also shows that the key
		// was written.
		Assert.Equal (1, PlayerPrefs.GetInt ("launchGame"));
	}

	[Fact]
	public void OfferWallShowsOnEveryThirdFinishedLookAcrossReloads ()
	{
		PlayAs ("Simi");
		Printed ();
		// Where runs this side-effecting lambda lazily, but ToArray forces all six looks in order;
		// the array holds the indexes of looks that showed the wall, and two entries three apart,
		// such as {2, 5}, prove a period of three whatever the starting offset.
		int[] walls = Enumerable.Range (0, 6).Where (look => {
			Player.Tap ("Gamemanager OnComplete");
			bool wall = Printed ().Contains ("ad: offer wall shows");
			Player.Tap ("GameComplete Restart");
			// Restart returns to the menu, so the count must survive a reload of both levels.
			Player.Tap ("LoadingMenu OnStart");
			return wall;
		}).ToArray ();
		Assert.Equal (2, walls.Length);
		Assert.Equal (3, walls [1] - walls [0]);
	}

	[Fact]
	public void ManyStarsGoToTheStoreAndRatingBeforeAnyHoverToMail ()
	{
		NewAppStart ();
		Player.Tap ("LoadingMenu OnReview");
		Printed ();
		// With no star hovered yet, OnRate sends mail.
		Player.Tap ("RatePopUp OnRate");
		Assert.StartsWith ("mail: to feedback@studio.example", Printed ());
		// Four stars turn the button to "rate", leave star 5 at "star-base" and send OnRate to the
		// store page.
		Player.Tap ("RatePopUp OnStarHover 4");
		Assert.Equal ("rate", WidgetOf ("RateButton").spriteName);
		Assert.Equal ("star-base", WidgetOf ("5").spriteName);
		Printed ();
		Player.Tap ("RatePopUp OnRate");
		Assert.StartsWith ("url: https://play.google.com/store/apps/details?id=com.example.halloweenfashiondressup", Printed ());
	}

	[Fact]
	public void FacebookShareWhenLoggedInPostsWithoutLogin ()
	{
		PlayAs ("Simi");
		// The first share logs in and sets IsLoggedIn, so the second must post without logging in
		// again.
		Player.Tap ("GameComplete ShareOnfacebook");
		Printed ();
		Player.Tap ("GameComplete ShareOnfacebook");
		string printed = Printed ();
		Assert.DoesNotContain ("logged in", printed);
		Assert.Contains ("facebook: POST me/photos", printed);
	}

	[Fact]
	public void UnlistedScreenRatioFallsToTheDefaultWidth ()
	{
		// The size is set before the scene loads so ResolutionManager reads 800x1280; the
		// constructor restores 1080x1920 for the next test.
		Screen.SetResolution (800, 1280, true);
		PlayAs ("Simi");
		Assert.Equal (1.017f, GameObject.Find ("BackgroundScreen").transform.localScale.x);
	}

	[Fact]
	public void ItemCycleWrapsBackToItsFirstSprite ()
	{
		PlayAs ("Kim");
		// Every sprite array has four entries, so the fourth tap brings the lips back to slot [0].
		for (int i = 0; i < 4; i++) {
			Player.Tap ("Gamemanager OnChangeLips");
		}
		Assert.Equal ("KIMLipsSprite[0]", SpriteOf ("KIMLips"));
	}
}
