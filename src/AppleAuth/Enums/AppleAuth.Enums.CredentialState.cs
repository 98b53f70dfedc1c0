namespace AppleAuth.Enums
{
	/// <summary>
	/// The Apple ID provider's credential states.
	/// </summary>
	public enum CredentialState
	{
		Revoked = 0,
		Authorized = 1,
		NotFound = 2,
		Transferred = 3
	}
}
