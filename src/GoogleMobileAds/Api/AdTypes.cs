/*
 * Gender targeting values, plus the native ad kinds, of which only a custom template exists.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2
    }

    public enum NativeAdType
    {
        CustomTemplate = 0
    }
}
