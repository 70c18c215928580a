namespace GoogleMobileAds.Api
{
    // This is the type of the native ad.
    public enum NativeAdType
    {
        // This is the type returned by the custom native ad format.
        // This type can also be used to create a custom native ad template programmatically.
        CustomTemplate
    }
}
