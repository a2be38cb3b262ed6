using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Collections.Generic;

using GalvoVio.Utils;
using Spring.Comms.Utils;

namespace GalvoVio
{
	/// <summary>
	/// provides an object to write and read from data repositories ie files, class stores, binary archives.<br/>
	/// This class is capable of acting as a key encoded queue.<br/>
	/// Writing to the Reader class will place them onto a queue right away, where they can be accessed with their designated keys with CFIFO behavior.<br/>
	/// You can also call ResetAllQueuePointers() to allow you to peek into the elements without removing or altering the data in any way.
	/// </summary>
	public class Writer
	{
		private SortedDictionary<string, ReadWriteData> m_data;
		private bool m_isEncryptionDecryptionEnabled;
		private string m_originalFileName = string.Empty;

		/// <summary>
		/// allows reading and writing to a file named after the 'fileName' parameter.<br/>
		/// if 'isEncryptionDecryptionEnabled' is set to true then the file output will be encrypted and decrypted.<br/>
		/// call the Close(int _suggestedStartingSizeOfBuffer = 1048576) function to close the writer.
		/// </summary>
		public Writer(string _fileName, bool _isEncryptionDecryptionEnabled)
		{
			m_isEncryptionDecryptionEnabled = _isEncryptionDecryptionEnabled;
			m_originalFileName = _fileName;
			m_data = new SortedDictionary<string, ReadWriteData>();
		}

		/// <summary>
		/// Copies the original 'Reader' but with the queues pointers reset for reading.
		/// </summary>
		public Writer(Reader _reader)
		{
			m_data = _reader.GetCopyOfAllData();
			m_originalFileName = _reader.OriginalFileName;
			m_isEncryptionDecryptionEnabled = _reader.IsEncryptionDecryptionEnabled;
		}

		/// <summary>
		/// Copies the original 'Writer'.
		/// </summary>
		public Writer(Writer _rhs)
		{
			m_data = new SortedDictionary<string, ReadWriteData>();
			foreach (var kvp in _rhs.m_data)
				m_data.Add(kvp.Key, kvp.Value.CopyWithPointersReset());
			m_originalFileName = _rhs.m_originalFileName;
			m_isEncryptionDecryptionEnabled = _rhs.m_isEncryptionDecryptionEnabled;
		}

		/// <summary>
		/// return the file name.
		/// </summary>
		public string OriginalFileName { get { return m_originalFileName; } }

		/// <summary>
		/// if true return file contents and overwrite with this writer's contents are to be encrypted and decrypted each read and write.
		/// </summary>
		public bool IsEncryptionDecryptionEnabled { get { return m_isEncryptionDecryptionEnabled; } }

		private void ReplaceNullWithEmpty(ref string _replaceableStr)
		{
			if (_replaceableStr == null)
			{
				_replaceableStr = string.Empty;
			}
		}

		private void BlockRestrictedCharacters(string _input)
		{
			if (_input.Contains(Delimiters.g_saveLoadPerQueueDelim) || _input.Contains(Delimiters.g_saveLoadObjectDelim))
			{
				Logger.Print("input value " + _input + " contains restricted chars: " + Delimiters.g_saveLoadPerQueueDelim + " or " + Delimiters.g_saveLoadObjectDelim);
				Debugger.Break();
				throw new Exception("input value " + _input + " contains restricted chars: " + Delimiters.g_saveLoadPerQueueDelim + " or " + Delimiters.g_saveLoadObjectDelim);
			}
		}

		/// <summary>
		/// removes the key and all elements within the queue.
		/// </summary>
		public void RemoveObjectByKey(string _key)
		{
			BlockRestrictedCharacters(_key);
			m_data.Remove(_key);
		}

		/// <summary>
		/// converts the boolean to string.
		/// </summary>
		public static string BoolToString(bool _b)
		{
			if (_b == false)
			{
				return "0";
			}
			return "1";
		}

		/// <summary>
		/// converts the string to boolean, a string of "0" is considered false, anything that is a string other then "0" is true.
		/// </summary>
		public static bool StringToBool(string _s)
		{
			if (_s == "0")
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// returns the sum of all queues by key and all the elements within queues.
		/// </summary>
		public int ElementCount()
		{
			int l_count = 0;

			foreach (var kvp in m_data)
			{
				l_count += kvp.Value.queueOfBools.Count;
				l_count += kvp.Value.queueOfInts.Count;
				l_count += kvp.Value.queueOfLongs.Count;
				l_count += kvp.Value.queueOfSBytes.Count;
				l_count += kvp.Value.queueOfFloats.Count;
				l_count += kvp.Value.queueOfStrings.Count;
				l_count += kvp.Value.queueOfUShorts.Count;
				l_count += kvp.Value.queueOfUInts.Count;
				l_count += kvp.Value.queueOfShorts.Count;
				l_count += kvp.Value.queueOfBytes.Count;
				l_count += kvp.Value.queueOfChars.Count;
				l_count += kvp.Value.queueOfDecimals.Count;
				l_count += kvp.Value.queueOfDoubles.Count;
				l_count += kvp.Value.queueOfULongs.Count;
			}

			return l_count;
		}

		/// <summary>
		/// fetches the count of a specific queue type written so far.
		/// </summary>
		public int Count<T>()
		{
			int l_count = 0;

			if(typeof(T) == typeof(bool))
			{
				foreach(var kvp in m_data)
				{
					l_count += kvp.Value.queueOfBools.Count;
				}
			}
			else if(typeof(T) == typeof(int))
			{
				foreach(var kvp in m_data)
				{
					l_count += kvp.Value.queueOfInts.Count;
				}
			}
			else if(typeof(T) == typeof(long))
			{
				foreach(var kvp in m_data)
				{
					l_count += kvp.Value.queueOfLongs.Count;
				}
			}
			else if(typeof(T) == typeof(sbyte))
			{
				foreach (var kvp in m_data)
				{
					l_count += kvp.Value.queueOfSBytes.Count;
				}
			}
			else if(typeof(T) == typeof(float))
			{
				foreach (var kvp in m_data)
				{
					l_count += kvp.Value.queueOfFloats.Count;
				}
			}
			else if(typeof(T) == typeof(string))
			{
				foreach (var kvp in m_data)
				{
					l_count += kvp.Value.queueOfStrings.Count;
				}
			}
			else if(typeof(T) == typeof(ushort))
			{
				foreach (var kvp in m_data)
				{
					l_count += kvp.Value.queueOfUShorts.Count;
				}
			}
			else if(typeof(T) == typeof(byte))
			{
				foreach (var kvp in m_data)
				{
					l_count += kvp.Value.queueOfBytes.Count;
				}
			}
			else if(typeof(T) == typeof(char))
			{
				foreach (var kvp in m_data)
				{
					l_count += kvp.Value.queueOfChars.Count;
				}
			}
			else if(typeof(T) == typeof(decimal))
			{
				foreach (var kvp in m_data)
				{
					l_count += kvp.Value.queueOfDecimals.Count;
				}
			}
			else if(typeof(T) == typeof(double))
			{
				foreach (var kvp in m_data)
				{
					l_count += kvp.Value.queueOfDoubles.Count;
				}
			}
			else if(typeof(T) == typeof(ulong))
			{
				foreach (var kvp in m_data)
				{
					l_count += kvp.Value.queueOfULongs.Count;
				}
			}

			return l_count;
		}

		/// <summary>
		/// builds the delimited text of all queues, ready to be written out.
		/// </summary>
		public string PrepareAndGetDataToWrite(int _suggestedStartingSizeOfBuffer = 1048576)
		{
			var l_buffer = new StringBuilder(_suggestedStartingSizeOfBuffer);

			foreach (var kvp in m_data) //per queue
			{
				//per-queue header row storing the key and all counts
				l_buffer.Append(kvp.Key);
				l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);

				l_buffer.Append(kvp.Value.queueOfBools.Count);
				l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);

				l_buffer.Append(kvp.Value.queueOfInts.Count);
				l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);

				l_buffer.Append(kvp.Value.queueOfLongs.Count);
				l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);

				l_buffer.Append(kvp.Value.queueOfSBytes.Count);
				l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);

				l_buffer.Append(kvp.Value.queueOfFloats.Count);
				l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);

				l_buffer.Append(kvp.Value.queueOfStrings.Count);
				l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);

				l_buffer.Append(kvp.Value.queueOfUShorts.Count);
				l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);

				l_buffer.Append(kvp.Value.queueOfUInts.Count);
				l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);

				l_buffer.Append(kvp.Value.queueOfShorts.Count);
				l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);

				l_buffer.Append(kvp.Value.queueOfBytes.Count);
				l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);

				l_buffer.Append(kvp.Value.queueOfChars.Count);
				l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);

				l_buffer.Append(kvp.Value.queueOfDecimals.Count);
				l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);

				l_buffer.Append(kvp.Value.queueOfDoubles.Count);
				l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);

				l_buffer.Append(kvp.Value.queueOfULongs.Count);
				l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);


				// now write out all the data per group being of a type, with a delimiter after each element.

				for (int i = 0; i < kvp.Value.queueOfBools.Count; ++i)
				{
					l_buffer.Append(BoolToString(kvp.Value.queueOfBools[i]));
					l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);
				}

				for (int i = 0; i < kvp.Value.queueOfInts.Count; ++i)
				{
					l_buffer.Append(kvp.Value.queueOfInts[i]);
					l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);
				}

				for (int i = 0; i < kvp.Value.queueOfLongs.Count; ++i)
				{
					l_buffer.Append(kvp.Value.queueOfLongs[i]);
					l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);
				}

				for (int i = 0; i < kvp.Value.queueOfSBytes.Count; ++i)
				{
					l_buffer.Append(kvp.Value.queueOfSBytes[i]);
					l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);
				}

				for (int i = 0; i < kvp.Value.queueOfFloats.Count; ++i)
				{
					l_buffer.Append(kvp.Value.queueOfFloats[i]);
					l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);
				}

				for (int i = 0; i < kvp.Value.queueOfStrings.Count; ++i)
				{
					l_buffer.Append(kvp.Value.queueOfStrings[i]);
					l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);
				}

				for (int i = 0; i < kvp.Value.queueOfUShorts.Count; ++i)
				{
					l_buffer.Append(kvp.Value.queueOfUShorts[i]);
					l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);
				}

				for (int i = 0; i < kvp.Value.queueOfUInts.Count; ++i)
				{
					l_buffer.Append(kvp.Value.queueOfUInts[i]);
					l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);
				}

				for (int i = 0; i < kvp.Value.queueOfShorts.Count; ++i)
				{
					l_buffer.Append(kvp.Value.queueOfShorts[i]);
					l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);
				}

				for (int i = 0; i < kvp.Value.queueOfBytes.Count; ++i)
				{
					l_buffer.Append(kvp.Value.queueOfBytes[i]);
					l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);
				}

				for (int i = 0; i < kvp.Value.queueOfChars.Count; ++i)
				{
					l_buffer.Append(kvp.Value.queueOfChars[i]);
					l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);
				}

				for (int i = 0; i < kvp.Value.queueOfDecimals.Count; ++i)
				{
					l_buffer.Append(kvp.Value.queueOfDecimals[i]);
					l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);
				}

				for (int i = 0; i < kvp.Value.queueOfDoubles.Count; ++i)
				{
					l_buffer.Append(kvp.Value.queueOfDoubles[i]);
					l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);
				}

				for (int i = 0; i < kvp.Value.queueOfULongs.Count; ++i)
				{
					l_buffer.Append(kvp.Value.queueOfULongs[i]);
					l_buffer.Append(Delimiters.g_saveLoadPerQueueDelim);
				}

				l_buffer.Append(Delimiters.g_saveLoadObjectDelim);
			}

			//when at least one key exists in queue,regardless of counts behind keys
			if (l_buffer.Length > 0)
				l_buffer.Length--; //remove last string object delim to prevent an empty record being created on reading contents.

			return l_buffer.ToString();
		}

		/// <summary>save content to the file.  no need to call close if save was only required at once.</summary>
		/// <remarks>
		/// 'Close()' calls this function.  call close to stop reading and writing to file anymore, then object becomes inaccessible to read from anything afterwards.
		/// </remarks>
		/// <param name="_suggestedStartingSizeOfBuffer">_suggestedStartingSizeOfBuffer, defaults to 1048576</param>
		public void Close(int _suggestedStartingSizeOfBuffer = 1048576)
		{
			string s = PrepareAndGetDataToWrite(_suggestedStartingSizeOfBuffer);

			if (m_isEncryptionDecryptionEnabled)
			{
				s = StringCipher.Encrypt(s, PassPhrases.UserPrivateKey);
			}

			try
			{
				//use with statements to make sure disposals are executed in correct order
				using (var sw = new StreamWriter(FileInOut.FilePathUtils.GetWritableFilePath_Android(m_originalFileName)))
				{
					sw.Write(s);
				}
			}
			catch(Exception e)
			{
				Logger.Print(e.Message);
				Logger.Log("Writer", e.Message);
				throw e;
			}
				
			Logger.Print("Writer::saved to file, original name: " + m_originalFileName);
		}

		//basic functions
		/// <summary>
		/// Writes a bool to a new key or an existing key if one exists.
		/// </summary>
		public void WriteBool(string _key, bool _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if(!m_data.ContainsKey(_key))
			{
				m_data.Add(_key, new ReadWriteData(2048,2048,2048,2048,2048,2048,2048,2048,2048,2048,2048,2048,2048,2048));
			}

			m_data[_key].queueOfBools.Add(_x);
		}

		/// <summary>
		/// Replace - sets an existing object to a new value.
		/// </summary>
		public void ReplaceBool(string _key, int _index, bool _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}

			if (_index >= m_data[_key].queueOfBools.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}

			m_data[_key].queueOfBools[_index] = _x;
		}

		/// <summary>
		/// Writes a signed 32 bit integer to a new key or an existing key if one exists.
		/// </summary>
		public void WriteInt(string _key, int _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if (!m_data.ContainsKey(_key))
			{
				m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
			}

			m_data[_key].queueOfInts.Add(_x);
		}

		/// <summary>
		/// Replace - sets an existing object to a new value.
		/// </summary>
		public void ReplaceInt(string _key, int _index, int _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}

			if (_index >= m_data[_key].queueOfInts.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}

			m_data[_key].queueOfInts[_index] = _x;
		}

		/// <summary>
		/// An alias for 'WriteInt()'<br/>
		/// Writes a signed 32 bit integer to a new key or an existing key if one exists.
		/// </summary>
		///<see cref="WriteInt(String, Int32)"/>
		public void WriteInt32(string _key, int _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			WriteInt(_key, _x); 
		}

		/// <summary>
		/// An alias for 'ReplaceInt()'<br/>
		/// Replace - sets an existing object to a new value.
		/// </summary>
		/// <param name="_index">The index of the object within the queue for the key given.</param>
		/// <exception cref="ArgumentException"/>
		public void ReplaceInt32(string _key, int _index, int _x)
		{
			ReplaceInt(_key, _index, _x);
		}

		/// <summary>
		/// Writes a signed 64 bit integer to a new key or an existing key if one exists.
		/// </summary>
		public void WriteLong(string _key, long _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if (!m_data.ContainsKey(_key))
			{
				m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
			}

			m_data[_key].queueOfLongs.Add(_x);
		}

		/// <summary>
		/// Replace - sets an existing object to a new value.
		/// </summary>
		/// <param name="_index">The index of the object within the queue for the key given.</param>
		/// <exception cref="ArgumentException"/>
		public void ReplaceLong(string _key, int _index, long _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}

			if (_index >= m_data[_key].queueOfLongs.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}

			m_data[_key].queueOfLongs[_index] = _x;
		}

		/// <summary>
		/// An alias for 'WriteLong()'<br/>
		/// Writes a signed 64 bit integer to a new key or an existing key if one exists.
		/// </summary>
		///<see cref="WriteLong(String, Int64)"/>
		public void WriteInt64(string _key, long _x)
		{
			WriteLong(_key, _x);
		}

		/// <summary>
		/// An alias for 'ReplaceLong()'<br/>
		/// Replace - sets an existing object to a new value.
		/// </summary>
		/// <param name="_index">The index of the object within the queue for the key given.</param>
		/// <exception cref="ArgumentException"/>
		public void ReplaceInt64(string _key, int _index, long _x)
		{
			ReplaceLong(_key, _index, _x);
		}

		/// <summary>
		/// Writes a signed 8 bit integer to a new key or an existing key if one exists.
		/// </summary>
		public void WriteSbyte(string _key, sbyte _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);
			BlockRestrictedCharacters(string.Empty + _x);

			if (!m_data.ContainsKey(_key))
			{
				m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
			}

			m_data[_key].queueOfSBytes.Add(_x);
		}

		/// <summary>
		/// Replace - sets an existing object to a new value.
		/// </summary>
		/// <param name="_index">The index of the object within the queue for the key given.</param>
		/// <exception cref="ArgumentException"/>
		public void ReplaceSbyte(string _key, int _index, sbyte _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}

			if (_index >= m_data[_key].queueOfSBytes.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}

			m_data[_key].queueOfSBytes[_index] = _x;
		}

		/// <summary>
		/// Writes a single precision (4 byte) floating point data type to a new key or an existing key if one exists.
		/// </summary>
		///<see cref="System.Single"/>
		public void WriteFloat(string _key, float _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if (!m_data.ContainsKey(_key))
			{
				m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
			}

			m_data[_key].queueOfFloats.Add(_x);
		}

		/// <summary>
		/// Replace - sets an existing object to a new value.
		/// </summary>
		/// <param name="_index">The index of the object within the queue for the key given.</param>
		/// <exception cref="ArgumentException"/>
		public void ReplaceFloat(string _key, int _index, float _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}

			if (_index >= m_data[_key].queueOfFloats.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}

			m_data[_key].queueOfFloats[_index] = _x;
		}

		/// <summary>
		/// Writes a sequential text data type to a new key or an existing key if one exists.
		/// </summary>
		/// <remarks>
		/// If the value _x is null this function will attempt to change it to an empty string.
		/// </remarks>
		///<see cref="System.String"/>
		///<see cref="T:System.String"/>
		public void WriteString(string _key, string _x)
		{
			ReplaceNullWithEmpty(ref _key);
			ReplaceNullWithEmpty(ref _x);
			BlockRestrictedCharacters(_key);
			BlockRestrictedCharacters(_x);

			if (!m_data.ContainsKey(_key))
			{
				m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
			}

			m_data[_key].queueOfStrings.Add(_x);
		}

		/// <summary>
		/// Replace - sets an existing object to a new value.
		/// </summary>
		/// <param name="_index">The index of the object within the queue for the key given.</param>
		/// <exception cref="ArgumentException"/>
		public void ReplaceString(string _key, int _index, string _x)
		{
			ReplaceNullWithEmpty(ref _key);
			ReplaceNullWithEmpty(ref _x);
			BlockRestrictedCharacters(_key);
			BlockRestrictedCharacters(_x);

			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}

			if (_index >= m_data[_key].queueOfStrings.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}

			m_data[_key].queueOfStrings[_index] = _x;
		}

		/// <summary>
		/// Writes a unsigned 16 bit integer to a new key or an existing key if one exists.
		/// </summary>
		public void WriteUShort(string _key, ushort _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if(!m_data.ContainsKey(_key))
			{
				m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
			}

			m_data[_key].queueOfUShorts.Add(_x);
		}

		/// <summary>
		/// Replace - sets an existing object to a new value.
		/// </summary>
		/// <param name="_index">The index of the object within the queue for the key given.</param>
		/// <exception cref="ArgumentException"/>
		public void ReplaceUShort(string _key, int _index, ushort _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}

			if (_index >= m_data[_key].queueOfUShorts.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}

			m_data[_key].queueOfUShorts[_index] = _x;
		}

		/// <summary>
		/// Writes a unsigned 32 bit integer to a new key or an existing key if one exists.
		/// </summary>
		public void WriteUInt(string _key, uint _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if(!m_data.ContainsKey(_key))
			{
				m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
			}

			m_data[_key].queueOfUInts.Add(_x);
		}

		/// <summary>
		/// Replace - sets an existing object to a new value.
		/// </summary>
		/// <param name="_index">The index of the object within the queue for the key given.</param>
		/// <exception cref="ArgumentException"/>
		public void ReplaceUInt(string _key, int _index, uint _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}

			if (_index >= m_data[_key].queueOfUInts.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}

			m_data[_key].queueOfUInts[_index] = _x;
		}

		/// <summary>
		/// Writes a signed 16 bit integer to a new key or an existing key if one exists.
		/// </summary>
		public void WriteShort(string _key, short _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if (!m_data.ContainsKey(_key))
			{
				m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
			}

			m_data[_key].queueOfShorts.Add(_x);
		}

		/// <summary>
		/// Replace - sets an existing object to a new value.
		/// </summary>
		/// <param name="_index">The index of the object within the queue for the key given.</param>
		/// <exception cref="ArgumentException"/>
		public void ReplaceShort(string _key, int _index, short _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}

			if (_index >= m_data[_key].queueOfShorts.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}

			m_data[_key].queueOfShorts[_index] = _x;
		}

		/// <summary>
		/// Writes a unsigned 8 bit integer to a new key or an existing key if one exists.
		/// </summary>
		public void WriteByte(string _key, byte _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);
			BlockRestrictedCharacters(string.Empty + _x);

			if (!m_data.ContainsKey(_key))
			{
				m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
			}

			m_data[_key].queueOfBytes.Add(_x);
		}

		/// <summary>
		/// Replace - sets an existing object to a new value.
		/// </summary>
		/// <param name="_index">The index of the object within the queue for the key given.</param>
		/// <exception cref="ArgumentException"/>
		public void ReplaceByte(string _key, int _index, byte _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}

			if (_index >= m_data[_key].queueOfBytes.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}

			m_data[_key].queueOfBytes[_index] = _x;
		}

		/// <summary>
		/// Writes a unicode nominal character to a new key or an existing key if one exists.
		/// </summary>
		public void WriteChar(string _key, char _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);
			BlockRestrictedCharacters(string.Empty + _x);

			if (!m_data.ContainsKey(_key))
			{
				m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
			}

			m_data[_key].queueOfChars.Add(_x);
		}

		/// <summary>
		/// Replace - sets an existing object to a new value.
		/// </summary>
		/// <param name="_index">The index of the object within the queue for the key given.</param>
		/// <exception cref="ArgumentException"/>
		public void ReplaceChar(string _key, int _index, char _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);
			BlockRestrictedCharacters(string.Empty + _x);

			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}

			if (_index >= m_data[_key].queueOfChars.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}

			m_data[_key].queueOfChars[_index] = _x;
		}

		/// <summary>
		/// Writes a floating point decimal data type to a new key or an existing key if one exists.
		/// </summary>
		public void WriteDecimal(string _key, decimal _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if (!m_data.ContainsKey(_key))
			{
				m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
			}

			m_data[_key].queueOfDecimals.Add(_x);
		}

		/// <summary>
		/// Replace - sets an existing object to a new value.
		/// </summary>
		/// <param name="_index">The index of the object within the queue for the key given.</param>
		/// <exception cref="ArgumentException"/>
		public void ReplaceDecimal(string _key, int _index, decimal _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}

			if (_index >= m_data[_key].queueOfDecimals.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}

			m_data[_key].queueOfDecimals[_index] = _x;
		}

		/// <summary>
		/// Writes a double precision (8 byte) floating point data type to a new key or an existing key if one exists.
		/// </summary>
		///<see cref="System.Double"/>
		public void WriteDouble(string _key, double _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if (!m_data.ContainsKey(_key))
			{
				m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
			}

			m_data[_key].queueOfDoubles.Add(_x);
		}

		/// <summary>
		/// Replace - sets an existing object to a new value.
		/// </summary>
		/// <param name="_index">The index of the object within the queue for the key given.</param>
		/// <exception cref="ArgumentException"/>
		public void ReplaceDouble(string _key, int _index, double _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}

			if (_index >= m_data[_key].queueOfDoubles.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}

			m_data[_key].queueOfDoubles[_index] = _x;
		}

		/// <summary>
		/// Writes a unsigned 64 bit integer to a new key or an existing key if one exists.
		/// </summary>
		public void WriteULong(string _key, ulong _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if (!m_data.ContainsKey(_key))
			{
				m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
			}

			m_data[_key].queueOfULongs.Add(_x);
		}

		/// <summary>
		/// Replace - sets an existing object to a new value.
		/// </summary>
		/// <param name="_index">The index of the object within the queue for the key given.</param>
		/// <exception cref="ArgumentException"/>
		public void ReplaceULong(string _key, int _index, ulong _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);

			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}

			if (_index >= m_data[_key].queueOfULongs.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}

			m_data[_key].queueOfULongs[_index] = _x;
		}

		/// <summary>
		/// A shorthand alias for WriteBool(...)
		/// </summary>
		public void Write(string _key, bool _x) { WriteBool(_key, _x); }

		/// <summary>
		/// A shorthand alias for WriteByte(...)
		/// </summary>
		public void Write(string _key, byte _x) { WriteByte(_key, _x); }

		/// <summary>
		/// A shorthand alias for WriteChar(...)
		/// </summary>
		public void Write(string _key, char _x) { WriteChar(_key, _x); }

		/// <summary>
		/// A shorthand alias for WriteDecimal(...)
		/// </summary>
		public void Write(string _key, decimal _x) { WriteDecimal(_key, _x); }

		/// <summary>
		/// A shorthand alias for WriteDouble(...)
		/// </summary>
		public void Write(string _key, double _x) { WriteDouble(_key, _x); }

		/// <summary>
		/// A shorthand alias for WriteFloat(...)
		/// </summary>
		public void Write(string _key, float _x) { WriteFloat(_key, _x); }

		/// <summary>
		/// A shorthand alias for WriteInt(...)
		/// </summary>
		public void Write(string _key, int _x) { WriteInt(_key, _x); }

		/// <summary>
		/// A shorthand alias for WriteLong(...)
		/// </summary>
		public void Write(string _key, long _x) { WriteLong(_key, _x); }

		/// <summary>
		/// A shorthand alias for WriteSbyte(...)
		/// </summary>
		public void Write(string _key, sbyte _x) { WriteSbyte(_key, _x); }

		/// <summary>
		/// A shorthand alias for WriteShort(...)
		/// </summary>
		public void Write(string _key, short _x) { WriteShort(_key, _x); }

		/// <summary>
		/// A shorthand alias for WriteString(...)
		/// </summary>
		public void Write(string _key, string _x) { WriteString(_key, _x); }

		/// <summary>
		/// A shorthand alias for WriteUInt(...)
		/// </summary>
		public void Write(string _key, uint _x) { WriteUInt(_key, _x); }

		/// <summary>
		/// A shorthand alias for WriteULong(...)
		/// </summary>
		public void Write(string _key, ulong _x) { WriteULong(_key, _x); }

		/// <summary>
		/// A shorthand alias for WriteUShort(...)
		/// </summary>
		public void Write(string _key, ushort _x) { WriteUShort(_key, _x); }
	};
}
