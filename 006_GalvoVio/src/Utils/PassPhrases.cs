namespace GalvoVio.Utils
{
	/// <summary>
	/// pass phrase Writer and Reader hand to Spring.Comms.Utils.StringCipher for encrypted saves.
	/// </summary>
	public static class PassPhrases
	{
		public static string UserPrivateKey = "USER_PRIVATE_KEY_PLACEHOLDER";
	}
}
