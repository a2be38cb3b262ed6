using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Xna.Framework;

namespace GalvoVio
{
	/// <summary>
	/// turns CSV data cells into values. A cell holds its numbers with any separators around them
	/// ("0 0 32 32", "0;0;32;32", "{X:0 Y:0 Width:32 Height:32}"): the numbers are taken in order, missing ones are 0.
	/// </summary>
	public class StringParser
	{
		static float[] GetNumbers(string Text, int Count)
		{
			float[] Numbers = new float[Count];
			int i = 0;
			foreach (Match m in Regex.Matches(Text ?? "", @"-?\d+(\.\d+)?"))
			{
				if (i == Count)
					break;
				Numbers[i++] = float.Parse(m.Value, CultureInfo.InvariantCulture);
			}
			return Numbers;
		}

		public static Rectangle GetStringToRectangle(string RectString)
		{
			float[] n = GetNumbers(RectString, 4);
			return new Rectangle((int)Math.Round(n[0]), (int)Math.Round(n[1]), (int)Math.Round(n[2]), (int)Math.Round(n[3]));
		}

		/// <summary>
		/// "TRUE", "true", "1", "yes" are true; anything else false.
		/// </summary>
		public static bool GetStringToBool(string BoolString)
		{
			string s = (BoolString ?? "").Trim().ToUpperInvariant();
			return s == "TRUE" || s == "1" || s == "YES";
		}

		public static Vector2 GetStringToVector2RoundedNumbersOnly(string VectorString)
		{
			float[] n = GetNumbers(VectorString, 2);
			return new Vector2((float)Math.Round(n[0]), (float)Math.Round(n[1]));
		}

		public static Vector3 GetStringToVector3Int(string VectorString)
		{
			float[] n = GetNumbers(VectorString, 3);
			return new Vector3((int)Math.Round(n[0]), (int)Math.Round(n[1]), (int)Math.Round(n[2]));
		}
	}
}
