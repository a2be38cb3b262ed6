using System;
using System.Security.Cryptography;

namespace Spring.Comms.Utils
{
	/// <summary>
	/// Wraps a client-generated symmetric key with the server's RSA public key.
	/// </summary>
	public class AssymHelper
	{
		// normal linux rsa encrypted stuff gets stored as a 65 byte string
		// c# csp uses 64 bytes as is
		// this function accounts for that		

		// returns the encrypted binary array of the cspk
		/// @param asymMod the public key's modulus from the server
		/// @param asymExpo the public key's exponent from the server
		/// @param CSPK the csp key generated on the client (to key for Rijndael)
		/// @return the binary data of the encrypted csp key
		public static byte[] EncryptHashKeyWithAssym(string asymMod, string asymExpo, string CSPK)
		{
			

				//make a new rsa crypto service
				RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();
				
				// Only the public part is filled in, so this provider can encrypt but not decrypt.
				// A 65-byte modulus is cut to its last 64 bytes below; any other length is
				// imported unchanged.
				RSAParameters RSAKeyInfo = new RSAParameters();



				//convert the string from base64d to a byte[], it is the PEM's modulus
				RSAKeyInfo.Modulus = Convert.FromBase64String(asymMod);



				//a 65 byte modulus carries a leading byte that the 64 byte csp modulus doesn't
				if (RSAKeyInfo.Modulus.Length == 65)
				{
					//these variables are used to trim off the zero prefix
					
					//make a new 64 byte array
					byte[] Modulus64 = new byte[64];
					
					//copy stuff
					Array.Copy(RSAKeyInfo.Modulus, 1, Modulus64, 0, 64);
					
					//set it as the modulus
					RSAKeyInfo.Modulus = Modulus64;
				}
				
				//convert the string to a byte[]
				RSAKeyInfo.Exponent = Convert.FromBase64String(asymExpo);
				
				//set the RSA's public key as the server's public key
				RSA.ImportParameters(RSAKeyInfo);




					

					//Convert the new cspk to a byte array
					byte[] userData = System.Text.Encoding.UTF8.GetBytes(CSPK);

					//Encrypt the new cspk using asymmentric with OAEP encryption
					byte [] encryptedString = RSA.Encrypt(userData, true);

					//redefine the cspk as the base64 of the encrypted data
					CSPK = Convert.ToBase64String(encryptedString);
					
					
					// Encrypted with OAEP padding. Returns the raw ciphertext bytes.
					return encryptedString;

		}

		/// <summary>
		/// Same as EncryptHashKeyWithAssym, but returns the result as Base64 text.
		/// </summary>
		public static string EncryptHashKeyWithAssymWithString(string asymMod, string asymExpo, string CSPK)
		{
			

			
			return Convert.ToBase64String(EncryptHashKeyWithAssym(asymMod, asymExpo, CSPK));

		}
	}
}
