/*
 * Lists one native ad type, CustomTemplate, which is also the default value 0.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate = 0,
    }
}
