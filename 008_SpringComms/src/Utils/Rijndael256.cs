using System;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;

namespace Spring.Comms.Utils
{
	/// <summary>
	/// Rijndael with the block size that StringCipher asks for (256 bits), CBC, zero padding.
	/// .NET only runs Rijndael with a 128-bit block, so the cipher is handed on to BouncyCastle.
	/// </summary>
	public static class Rijndael256
	{
		public static ICryptoTransform CreateEncryptor(byte[] key, byte[] iv) { return new RijndaelTransform(true, 256, key, iv); }

		public static ICryptoTransform CreateDecryptor(byte[] key, byte[] iv) { return new RijndaelTransform(false, 256, key, iv); }

		private sealed class RijndaelTransform : ICryptoTransform
		{
			private readonly IBlockCipher cipher;
			private readonly int blockBytes;

			public RijndaelTransform(bool encrypting, int blockSize, byte[] key, byte[] iv)
			{
				blockBytes = blockSize / 8;
				cipher = new CbcBlockCipher(new RijndaelEngine(blockSize));
				cipher.Init(encrypting, new ParametersWithIV(new KeyParameter(key), iv, 0, blockBytes));
			}

			public int InputBlockSize { get { return blockBytes; } }
			public int OutputBlockSize { get { return blockBytes; } }
			public bool CanTransformMultipleBlocks { get { return true; } }
			public bool CanReuseTransform { get { return false; } }

			public int TransformBlock(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset)
			{
				for (int i = 0; i < inputCount; i += blockBytes)
					cipher.ProcessBlock(input, inputOffset + i, output, outputOffset + i);
				return inputCount;
			}

			public byte[] TransformFinalBlock(byte[] input, int inputOffset, int inputCount)
			{
				// zero padding: the last part is filled with zeros up to a whole block
				var padded = new byte[(inputCount + blockBytes - 1) / blockBytes * blockBytes];
				Buffer.BlockCopy(input, inputOffset, padded, 0, inputCount);
				TransformBlock(padded, 0, padded.Length, padded, 0);
				return padded;
			}

			public void Dispose() { }
		}
	}
}
