/*
 * Two ad placements on screen, Top (the default value) and Bottom.
 */
namespace GoogleMobileAds.Api {
    public enum AdPosition {
        Top,
        Bottom
    };

}
