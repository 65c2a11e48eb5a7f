using UnityEngine;

/// <summary>
/// Opens Facebook or Twitter share pages in the browser; every user value is URL-escaped before it
/// is added to the query.
/// </summary>
public class ShareManager : MonoBehaviour
{
	/// <summary>Facebook application ID</summary>
	private const string AppId = "YOUR_FACEBOOK_APP_ID";

	/// <summary>Base Facebook share URL</summary>
	private const string FacebookShareUrl = "http://www.facebook.com/dialog/feed";

	/// <summary>Base Twitter share URL</summary>
	private const string TwitterShareUrl = "http://twitter.com/intent/tweet";


	/// <summary>
	/// AppId is added as it stands, unescaped; the four arguments are escaped and joined as query
	/// parameters of the feed dialog.
	/// </summary>
	public static void ShareOnFB(string link, string name, string caption, string description)
	{
		Application.OpenURL (FacebookShareUrl +
		                     "?app_id=" + AppId +
		                     "&link=" + WWW.EscapeURL (link) +
		                     "&name=" + WWW.EscapeURL (name) +
		                     "&caption=" + WWW.EscapeURL (caption) +
		                     "&description=" + WWW.EscapeURL (description));
	}

	/// <summary>
	/// Initiate the basic share to twitter timeline
	/// </summary>
	/// <param name="text">Text of the Tweet</param>
	/// <param name="url">URL to embed in the Tweet</param>
	/// <param name="related">Twitter usernames related to the Tweet (e.g. 'twitterdev,twitterapi')</param>
	/// <param name="lang">Language for the Tweet Button</param>
	public static void Share(string text, string url, string related, string lang = "en")
	{
		Application.OpenURL (TwitterShareUrl +
		                     "?text=" + WWW.EscapeURL (text) +
		                     "&url=" + WWW.EscapeURL (url) +
		                     "&related=" + WWW.EscapeURL (related) +
		                     "&lang=" + WWW.EscapeURL (lang));
	}
	
	
}
