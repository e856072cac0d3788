namespace ChartboostSDK
{
	/// <summary>
	/// Enum specifying why a click failed.
	/// </summary>
	public enum CBClickError
	{
		/// <summary>
		/// The Uri was invalid.
		/// </summary>
		UriInvalid = 0,
		/// <summary>
		/// The Uri was not recognized.  This probably means a bad URI scheme.
		/// </summary>
		UriUnrecognized,
		/// <summary>
		/// Age gate failure has occured, URI hosts are either "close," or "dismiss", meaning users should be sent back to the previous state of your game.
		/// </summary>
		AgeGateFailure,
		/// <summary>
		/// Internal - Contact Chartboost to solve.
		/// </summary>
		Internal
	}

	/// <summary>
	/// Enum specifying the type of level for the associated level up event.
	/// </summary>
	public enum CBLevelType
	{
		/// <summary>
		/// The highest level type.
		/// </summary>
		HIGHEST_LEVEL_REACHED = 1,
		/// <summary>
		/// The area or zone or map you are currently on in your game.
		/// </summary>
		CURRENT_AREA,
		/// <summary>
		/// The level of the player character.
		/// </summary>
		CHARACTER_LEVEL,
		/// <summary>
		/// Any sequential level that does not fit another category.
		/// </summary>
		OTHER_SEQUENTIAL,
		/// <summary>
		/// Any non-numeric level that does not fit another category.
		/// </summary>
		OTHER_NONSEQUENTIAL
	}

	/// <summary>
	/// Enum specifying how Chartboost should interact with the status bar while showing an ad.
	/// This is an iOS only feature.
	/// </summary>
	public enum CBStatusBarBehavior
	{
		/// <summary>
		/// Chartboost ignores the presence of the status bar.  If it is enabled in the Player Settings, it will overlap the Chartboost ads while showing.
		/// In addition, the touch events sent down to Chartboost may be offset by the size of the status bar.  Recommended only if you are handling the
		/// presence of the status bar.
		/// </summary>
		Ignore = 0,
		/// <summary>
		/// Chartboost attemps to respect the status bar, hiding the status bar while showing ads.  The exception is when the user taps on the status bar, in which
		/// we leave the app, respecting the user's desire to use the OS events.
		/// </summary>
		RespectButtons = 1,
		/// <summary>
		/// Chartboost respects the status bar, hiding the status bar while showing ads.  The status bar is active while showing ads and accepts any user
		/// input as usual.  The main caveat here is that while an ad is shown with a status bar on the top of the screen, that may hide some of the ad content.
		/// </summary>
		Respect
	}
}
