// Stand-in for the ads plug-in's CustomNativeTemplateAd, the type that CustomNativeEventArgs
// holds. Ads are not rebuilt and nothing calls its members.
namespace GoogleMobileAds.Api
{
    public class CustomNativeTemplateAd
    {
    }
}
