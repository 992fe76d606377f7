namespace PlayerIOClient
{
	public enum ErrorCode
	{
		GeneralError,
		InternalError,
		NetworkIssue,
		LoggedOut,
		YahooNotAvailable,
		UnknownGame,
		UnknownConnection,
		UnknownUser,
		InvalidPassword,
		InvalidAuth,
		InvalidArgument,
		NotLoggedIn,
		ItemExists,
		ContainedOldData,
		UndefinedIndex,
		UnknownAchievement,
	}
}
