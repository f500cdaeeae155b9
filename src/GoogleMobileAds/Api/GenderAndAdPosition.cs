namespace GoogleMobileAds.Api {
     /// <summary>
     /// Values follow declaration order: Unknown 0, Male 1, Female 2.
     /// </summary>
     public enum Gender {
        //
        // Summary:
        //     Unknown gender.
        Unknown,
        //
        // Summary:
        //     Male gender.
        Male,
        //
        // Summary:
        //     Female gender.
        Female
    }
    
    /// Supported positions for an ad.
    public enum AdPosition {
        /// <summary>
        /// Values follow declaration order, from Top 0 to BottomRight 5.
        /// </summary>
        Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight
    };
}
