namespace GoogleMobileAds.Api
{
    // Demographic information supplied for targeting purposes.
    public enum Gender
    {
        // Gender is not specified.
        Unknown,

        // Male gender.
        Male,

        // Female gender.
        Female
    }
}
