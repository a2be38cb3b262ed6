/*
 * Checks StringCipher against a fixed ciphertext and a fixed derived key. It then round-trips a
 * 303-character text with non-ASCII characters through both the Rijndael overloads and the
 * password overloads.
 */
using Spring.Comms.Utils;
using Xunit;

namespace Tests.SpringComms
{
	public class StringCipherTests
	{
		[Fact]
		public void EncryptsWithTheServersKnownValueAndDecryptsLongTextBack()
		{
			Assert.Equal("h1Z/lgKfR2ugzqjfxzxee+zDczXyfikTolHOposN3/Q=", StringCipher.Encrypt("{\"SUCCED\":true}", "<user-hash-key>"));
			string text = new string('x', 300) + "é@!";
			byte[] key = null;
			// The key starts as null and comes back filled through ref.
			var rijn = StringCipher.GetRijndaelManaged("TCP_HASH_KEY_PLACEHOLDER", ref key);
			Assert.Equal("9b360ff9160adddd3eac52c2ebe7b3c53642927a967ce3ae574756b4537390ad", System.Convert.ToHexString(key).ToLowerInvariant());
			Assert.Equal(text, StringCipher.Decrypt(StringCipher.Encrypt(text, rijn, ref key), rijn, ref key));
			Assert.Equal(text, StringCipher.Decrypt(StringCipher.Encrypt(text, "pass"), "pass"));
		}
	}
}
