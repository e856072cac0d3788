/*
 * Six ad placement anchors: top and bottom edges, plus four corners.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight }
}
