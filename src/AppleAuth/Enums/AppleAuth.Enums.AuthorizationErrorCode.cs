namespace AppleAuth.Enums
{
	/// <summary>
	/// The AuthenticationServices authorization error codes.
	/// </summary>
	public enum AuthorizationErrorCode
	{
		Unknown = 1000,
		Canceled = 1001,
		InvalidResponse = 1002,
		NotHandled = 1003,
		Failed = 1004
	}
}
