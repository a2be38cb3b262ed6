// Stand-in for the game server's side of 008 SpringComms' cipher (see 008's Utils/StringCipher.cs):
// key = PBKDF2-HMAC-SHA1(passphrase, "MyDamnSalt", 4096, 32 bytes); Rijndael with a 256-bit block, CBC,
// zero padding, fixed IV. .NET only runs a 128-bit block, so BouncyCastle does the cipher.
using System;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;

namespace Stubs
{
	public static partial class ServerCipher
	{
		static readonly byte[] IV = Encoding.UTF8.GetBytes("kh34lybfg897mhb4120t89u2fg897mhb");

		public static byte[] Key(string passPhrase)
		{
			return Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(passPhrase), Encoding.UTF8.GetBytes("MyDamnSalt"), 4096, HashAlgorithmName.SHA1, 32);
		}

		public static byte[] Encrypt(byte[] key, string text) { return Run(true, key, Encoding.UTF8.GetBytes(text)); }

		public static string Decrypt(byte[] key, byte[] data) { return Encoding.UTF8.GetString(Run(false, key, data)).Replace("\0", ""); }

		static byte[] Run(bool encrypt, byte[] key, byte[] data)
		{
			var cbc = new CbcBlockCipher(new RijndaelEngine(256));
			cbc.Init(encrypt, new ParametersWithIV(new KeyParameter(key), IV));
			var buffer = new byte[(data.Length + 31) / 32 * 32];
			Buffer.BlockCopy(data, 0, buffer, 0, data.Length);
			for (int i = 0; i < buffer.Length; i += 32)
				cbc.ProcessBlock(buffer, i, buffer, i);
			return buffer;
		}
	}
}
