/*
 * Contract for app-wide setup from an app ID, and for app volume and mute settings.
 */
namespace GoogleMobileAds.Common
{
    public interface IMobileAdsClient
    {
        void Initialize(string appId);

        void SetApplicationVolume(float volume);

        void SetApplicationMuted(bool muted);
    }
}
