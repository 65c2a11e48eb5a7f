/*
 * Drives the end-of-game screen: it shows review and share panels, captures the rendered screen as
 * PNG bytes, and hands them to the gallery, an email composer or a Facebook photo upload. Each
 * capture disables the camera and starts a coroutine that reads pixels at end of frame and
 * re-enables the camera, and the screenshot-manager events also re-enable it. Posting to Facebook
 * requires a logged-in user, so an unauthenticated share goes through login first, and a
 * successful login resumes the upload.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;
using System.Collections.Generic;

public class GameComplete : MonoBehaviour {
	
	public GameObject ShareSheet;			
	public Camera cam;
	public GameObject ReviewSheet;
	
	protected string lastResponse = string.Empty;
	
	/// <summary>
	/// Static, so the count survives scene reloads such as Restart, and Facebook is initialised
	/// only on the first Start.
	/// </summary>
	protected static int instance = 0;
	
	void Start () {
		ReviewSheet.SetActive (false);
		instance ++;
		if (instance < 2) {
			CallFBInit();
		}
		ShareSheet.SetActive (false);
		
		#region screenshot save events
		// These events are static, so OnDestroy must remove the handlers, or a reloaded scene
		// would leave handlers pointing at destroyed components.
		ScreenshotManager.ScreenshotFinishedSaving += ScreenshotSaved;
		ScreenshotManager.ImageFinishedSaving += ImageSaved;
		#endregion
	
	}
	void OnDestroy () {
		ScreenshotManager.ScreenshotFinishedSaving -= ScreenshotSaved;
		ScreenshotManager.ImageFinishedSaving -= ImageSaved;
	}
	public void OnRate()
	{
		ReviewSheet.SetActive (true);
	}
	void Restart()
	{
		Debug.Log ("application restart");
		Application.LoadLevel (0);
	}
	/// <summary>
	/// The callback runs after the PNG is written, with its full path, and the image is then copied
	/// into the device gallery.
	/// </summary>
	void SaveScreenshot()
	{
		GameObject.Find ("Soundmanager").GetComponent<Soundmanager> ().PlayCaptureSound ();
		cam.enabled = false;
		StartCoroutine (saveScreenshotToSDCard (path => {
			var done = EtceteraAndroid.saveImageToGallery (path, "Kidimage");
			Debug.Log ("did save to gallery: " + done);

			EtceteraAndroid.showAlert (string.Empty, "Image saved!", "OK");
		}));
	}
	void Share()
	{
		ShareSheet.SetActive (true);
	}
	/// <summary>
	/// When no user is logged in, only login starts here, and LoginCallback continues with the
	/// upload once it succeeds.
	/// </summary>
	void ShareOnfacebook()
	{
		GameObject.Find ("Soundmanager").GetComponent<Soundmanager> ().PlayCaptureSound ();
		if (FB.IsLoggedIn) {
			cam.enabled = false;
			StartCoroutine (TakeScreenshot ());
		} else {
			CallFBLogin();
		}
	}
	void ShareOnTwitter()
	{
		GameObject.Find ("Soundmanager").GetComponent<Soundmanager> ().PlayCaptureSound ();
		cam.enabled=false;
		cam.enabled=true;
		
		ShareManager.Share ("Check out the custom character I created with this app.", "https://play.google.com/store/apps/details?id=com.example.dressupgame", string.Empty, "en");
	}
	public void Twitterresponce()
	{
		cam.enabled=true;
	}
	void ScreenshotSaved()
	{
		cam.enabled = true;
		Debug.Log("screenshot finished saving");
		
	}
	
	void ImageSaved()
	{
		cam.enabled = true;
		Debug.Log(" finished saving");
		
	}
	void Dismiss()
	{
		ShareSheet.SetActive (false);
	}
	void SendEmail()
	{
		GameObject.Find ("Soundmanager").GetComponent<Soundmanager> ().PlayCaptureSound ();
		cam.enabled = false;
		StartCoroutine (saveScreenshotToSDCard (path => {
			EtceteraAndroid.showEmailComposer (string.Empty, "Girl Dressup", "Check out the custom character I created with this app. \n link.example/share", true, path);
		}));
	}
	/// <summary>
	/// Writes to one fixed file name, so each capture overwrites the previous one.
	/// </summary>
	IEnumerator saveScreenshotToSDCard(Action<string> completionHandler)
	{
		
		// ReadPixels must run after the frame has finished rendering, which is why this waits for
		// end of frame.
		yield return new WaitForEndOfFrame ();
		
		var tex = new Texture2D (Screen.width, Screen.height, TextureFormat.RGB24, false);
		tex.ReadPixels (new Rect (0, 0, Screen.width, Screen.height), 0, 0, false);
		var bytes = tex.EncodeToPNG ();
		UnityEngine.Object.Destroy (tex);
		
		var path = Path.Combine (Application.persistentDataPath, "myImage.png");
		File.WriteAllBytes (path, bytes);
		
		// The handler runs before the camera is re-enabled, so the camera stays disabled if the
		// handler throws.
		completionHandler(path);
		cam.enabled = true;
	}
	private void CallFBInit()
	{
		FB.Init(OnInitComplete, OnHideUnity);
	}
	private void OnInitComplete()
	{
		Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
	}
	
	private void OnHideUnity(bool isGameShown)
	{
		Debug.Log("Is game showing? " + isGameShown);
	}
	
	private void CallFBLogin()
	{
		FB.Login("publish_actions", LoginCallback);
	}
	
	/// <summary>
	/// A non-null error is reported first, and then a missing login is treated as a cancellation,
	/// so only a real login triggers the screenshot upload.
	/// </summary>
	void LoginCallback(FBResult result)
	{
		if (result.Error != null)
			lastResponse = "Error Response:\n" + result.Error;
		else if (!FB.IsLoggedIn)
		{
			lastResponse = ("Login cancelled by Player");
		}
		else
		{
			cam.enabled = false;
			Debug.Log("login successfull");
			StartCoroutine (TakeScreenshot ());
			lastResponse = ("Login was successful!");
			
		}
	}
	
	private void CallFBLogout()
	{
		FB.Logout();
	}
	
	/// <summary>
	/// An empty or null error string counts as success.
	/// </summary>
	void Callback(FBResult result)
	{
		Debug.Log ("post end " + result.Error);
		if (!string.IsNullOrEmpty (result.Error)) {
			lastResponse = "Error Response:\n" + result.Error;
		} else {
			Debug.Log("post successfull");
			EtceteraAndroid.showAlert (string.Empty, "Status posted!", "OK");
			lastResponse="Success Response:\n";
		}
	}
	
	/// <summary>
	/// Uploads a capture through the SDK's Graph call, with Callback handling the outcome; the
	/// camera is turned back on right after the request is issued, not when it completes.
	/// </summary>
	IEnumerator TakeScreenshot()
	{
		yield return new WaitForEndOfFrame();
		
		var width = Screen.width;
		var height = Screen.height;
		var tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		// Read screen contents into the texture
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		byte[] screenshot = tex.EncodeToPNG();
		UnityEngine.Object.Destroy(tex);
		
		// The form carries the PNG under the field "image" plus a caption under "message".
		var wwwForm = new WWWForm();
		wwwForm.AddBinaryData("image", screenshot, "girldressupimage.png");
		wwwForm.AddField("message", "Check out the custom character I created with this app. link.example/share");
		
		FB.API("me/photos", Facebook.HttpMethod.POST, Callback, wwwForm);
		cam.enabled = true;
	}
	
	/// <summary>
	/// Posts directly to the Graph photos endpoint, with the access token in the query string, and
	/// yields the request until it finishes, then alerts on success or logs the error.
	/// </summary>
	IEnumerator<WWW> PostPictureToFacebook(string caption, byte[] bytes)
	{
		
		var form = new WWWForm ();
		form.AddField ("message", caption);
		form.AddBinaryData ("source", bytes, "screenShot.png", "image/png");
		var url = "https://graph.facebook.com/me/photos?access_token=" + FB.AccessToken;
		var w = new WWW (url, form);
		yield return w;
		if (string.IsNullOrEmpty (w.error)) {
			
			EtceteraAndroid.showAlert (string.Empty, "Status posted!", "OK");
			
			Debug.Log ("Picture posted to facebook");
		} else {
			Debug.LogError (w.error);
		}
	}
	void OnEnable () {
		
	}
	/// <summary>
	/// Each promote method opens a fixed store page in the system browser or store app.
	/// </summary>
	void promoteGame()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promogameone");
	}
	void promoteFluGame()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promogametwo");
	}
	void promoteBeachGame()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promogamethree");
	}
}
