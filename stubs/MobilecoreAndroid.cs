// Stand-in for the Mobilecore Android ad plug-in, an ad service that can't be had here: it prints
// that the offer wall showed.
using System;
using UnityEngine;

namespace UnityAndroid
{
	public class MobilecoreAndroid
	{
		public MobilecoreAndroid (GameObject listener)
		{
		}

		public void ShowOfferwall ()
		{
			Console.WriteLine ("ad: offer wall shows");
		}
	}
}
