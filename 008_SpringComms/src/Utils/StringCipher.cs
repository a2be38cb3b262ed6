using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Spring.Comms.Utils
{
	/// <summary>
	/// This class uses a symmetric key algorithm (Rijndael/AES) to encrypt and 
	/// decrypt strings.
	/// Do not change or someone's data won't be recoverable.
	/// </summary>
	public static class StringCipher
	{
		
		
		
		// This constant is used to determine the keysize of the encryption algorithm in bits.
		// We divide this by 8 within the code below to get the equivalent number of bytes.
		private const int keysize = 256;

		/// <summary>
		/// Encrypts a string with a pass phrase.
		/// </summary>
		/// <param name="encryptingText">The encrypting text.</param>
		/// <param name="passPhrase">The pass phrase.</param>
		/// <returns></returns>
		public static string Encrypt(string encryptingText, string passPhrase)
		{
			// The key comes from PBKDF2 over the pass phrase, with a fixed salt and 4096
			// iterations. Decrypt derives it the same way, so changing the salt, the iteration
			// count or the IV makes earlier ciphertext unreadable.
			var ivStringBytes = Encoding.UTF8.GetBytes(initVector);
			var plainTextBytes = Encoding.UTF8.GetBytes (encryptingText);
			var keyBytes = Encoding.UTF8.GetBytes(passPhrase);
			var saltStringBytes = Encoding.UTF8.GetBytes("MyDamnSalt");
			using (var rfc2898DeriveBytes = new Rfc2898DeriveBytes(keyBytes, saltStringBytes, 4096))
			{
				
				
				// 256 / 8 = 32 key bytes.
				var keyBytes32 = rfc2898DeriveBytes.GetBytes(keysize / 8);
				using (var symmetricKey = new RijndaelManaged() { Padding = PaddingMode.Zeros, KeySize = keysize, Mode = CipherMode.CBC })
				{
					
					var encryptor = Rijndael256.CreateEncryptor(keyBytes32, ivStringBytes);
					using (var memoryStream = new MemoryStream())
					{
						using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
						{
							cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
							// FlushFinalBlock must run before ToArray, or the last block is
							// missing from the output.
							cryptoStream.FlushFinalBlock();
							var cipherTextBytes = memoryStream.ToArray();
							memoryStream.Close();
							cryptoStream.Close();
							return Convert.ToBase64String(cipherTextBytes);
						}
					}
				}
			}
		}

		/// <summary>
		/// Decrypts a string with a pass phrase.
		/// </summary>
		/// <param name="cipherText">The cipher text.</param>
		/// <param name="passPhrase">The pass phrase.</param>
		/// <returns></returns>
		public static string Decrypt(string cipherText, string passPhrase)
		{
			var ivStringBytes = Encoding.ASCII.GetBytes(initVector);
			// Throws FormatException if the input is not valid Base64.
			var cipherTextBytes = Convert.FromBase64String(cipherText);
			var saltStringBytes = Encoding.UTF8.GetBytes("MyDamnSalt");

			using (var rfc2898DeriveBytes = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(passPhrase), saltStringBytes, 4096))
			{
				var keyBytes = rfc2898DeriveBytes.GetBytes(keysize / 8);
				using (var symmetricKey = new RijndaelManaged() { Padding = PaddingMode.Zeros, Mode = CipherMode.CBC })
				{
					var decryptor = Rijndael256.CreateDecryptor(keyBytes, ivStringBytes);
					using (var memoryStream = new MemoryStream(cipherTextBytes))
					{
						using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
						{
							// Plaintext is never longer than the ciphertext, so a buffer of the
							// ciphertext's length is enough.
							var plainTextBytes = new byte[cipherTextBytes.Length];
							var decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
							memoryStream.Close();
							cryptoStream.Close();
							
							// Zero padding cannot be told apart from trailing zero bytes in the
							// text. Every NUL is stripped, including any that were part of the
							// original text.
							string plainText = Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
							// now remove those extra new lines at the end. 
							plainText = plainText.Replace("\0", "");
							
							return plainText;
							
							
							
						}
					}
				}
			}
		}
		
		
		/// <summary>
		/// Must match initVector: the pass-phrase methods use that string, the keyed methods use
		/// these bytes.
		/// </summary>
		private static byte[] initVectorBytes = Encoding.UTF8.GetBytes("kh34lybfg897mhb4120t89u2fg897mhb");
		
		private static byte[] plainSalt = Encoding.UTF8.GetBytes("MyDamnSalt");
		
		private const string initVector="kh34lybfg897mhb4120t89u2fg897mhb";
		
		/// <summary>
		/// Returns a configured instance and writes the derived 32-byte key into inPassword. That
		/// key must be passed to the keyed Encrypt and Decrypt.
		/// </summary>
		public static RijndaelManaged GetRijndaelManaged(string inCommunicationKey, ref byte[] inPassword)
		{
			
			
			
			
			//exact same stuff as encrypt except return the rijndael managed
			
			
			
			byte[] keyBytes = Encoding.UTF8.GetBytes(inCommunicationKey);
			
			using (var rfc2898DeriveBytes = new Rfc2898DeriveBytes(keyBytes, plainSalt, 4096))
			{
				// Same derivation as the pass-phrase Encrypt: same salt, 4096 iterations, 32
				// bytes.
				inPassword = rfc2898DeriveBytes.GetBytes(keysize / 8);
				
				RijndaelManaged symmetricKey = new RijndaelManaged () { Padding = PaddingMode.Zeros, Mode = CipherMode.CBC, KeySize = keysize };

				return symmetricKey;
			}
			
			
		}
		
		/// <summary>
		/// inPassword must hold the key written by GetRijndaelManaged, or Decrypt will not recover
		/// the text.
		/// </summary>
		public static string Encrypt(string encryptingText, RijndaelManaged inRijn, ref byte[] inPassword)
		{
			
			
			var encryptor = Rijndael256.CreateEncryptor(inPassword, initVectorBytes);

			
			
			
			var plainTextBytes = Encoding.UTF8.GetBytes (encryptingText);
			
			using (var memoryStream = new MemoryStream())
			{
				using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
				{
					cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
					cryptoStream.FlushFinalBlock();
					var cipherTextBytes = memoryStream.ToArray();
					memoryStream.Close();
					cryptoStream.Close();
					return Convert.ToBase64String(cipherTextBytes);
				}
			}
		}
		
		/// <summary>
		/// Decrypts a string with a prepared Rijndael instance and key.
		/// </summary>
		/// <param name="cipherText">The cipher text.</param>
		/// <param name="inRijn">The Rijndael instance.</param>
		/// <param name="inPassword">The key bytes.</param>
		/// <returns></returns>
		public static string Decrypt(string cipherText, RijndaelManaged inRijn, ref byte[] inPassword)
		{
			
			String plainText = "";
			
			try
			{
				// Any Base64 or decryption failure reaches the caller; no fallback value is
				// returned.
				var decryptor = Rijndael256.CreateDecryptor(inPassword, initVectorBytes);
				var cipherTextBytes = Convert.FromBase64String(cipherText);
				using (var memoryStream = new MemoryStream(cipherTextBytes))
				{
					using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
					{
						var plainTextBytes = new byte[cipherTextBytes.Length];
						var decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
						memoryStream.Close();
						cryptoStream.Close();
						
						// NULs are stripped the same way as in the pass-phrase Decrypt.
						plainText = Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
						// now remove those extra new lines at the end. 
						plainText = plainText.Replace("\0", "");
						
					}
				}
			}
			catch(Exception e)
			{
				
				throw e;
			}
			
			return plainText;
		}
		
		
	}
}
