// Stand-in for the Facebook SDK's FB, FBResult and Facebook.HttpMethod, a sign-in service that
// can't be had here: a login succeeds for the asked permission, and a post is printed and answered
// without error.
using System;
using UnityEngine;

namespace Facebook
{
	public enum HttpMethod
	{
		GET,
		POST
	}
}

public class FBResult
{
	public string Error { get; private set; }
}

public static class FB
{
	public static bool IsLoggedIn { get; private set; }

	/// <summary>
	/// No token is made here.
	/// </summary>
	public static string AccessToken
	{
		get { return string.Empty; }
	}

	public static void Init (Action onInitComplete, Action<bool> onHideUnity)
	{
		onInitComplete ();
	}

	public static void Login (string scope, Action<FBResult> callback)
	{
		Console.WriteLine ("facebook: logged in with " + scope);
		IsLoggedIn = true;
		callback (new FBResult ());
	}

	public static void Logout ()
	{
		IsLoggedIn = false;
	}

	public static void API (string query, Facebook.HttpMethod method, Action<FBResult> callback, WWWForm formData)
	{
		Console.WriteLine ("facebook: " + method + " " + query + " " + string.Join (", ", formData.fields));
		callback (new FBResult ());
	}
}
