// Stand-in for the Google Mobile Ads plug-in's AdSize and AdRequest, an ad service that can't be
// had here: types only, for its interfaces in src/GoogleMobileAds.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}
