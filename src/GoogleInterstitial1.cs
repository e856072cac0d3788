/// <summary>
/// The dog selection's interstitial, the one of Ad.
/// </summary>
public class GoogleInterstitial1 : Ad
{

}
