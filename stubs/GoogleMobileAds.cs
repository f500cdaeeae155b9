// Stand-in for the Google Mobile Ads plug-in: the two types that src/GoogleMobileAds/Common's
// interfaces name. Nothing calls a member of them.
namespace GoogleMobileAds.Api {
	public class AdSize { }
	public class AdRequest { }
}
