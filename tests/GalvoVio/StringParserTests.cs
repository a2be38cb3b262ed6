/*
 * Checks that data cells written as text turn into rectangles, vectors and bools.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using Xunit;

namespace Tests.GalvoVioTests
{
	public class StringParserTests
	{
		[Fact]
		public void DataCellsTurnIntoValues()
		{
			Assert.Equal(new Rectangle(0, 16, 32, 48), StringParser.GetStringToRectangle("0 16 32 48"));
			// The braced X, Y, Width, Height form is read as well as four plain numbers.
			Assert.Equal(new Rectangle(1, 2, 3, 4), StringParser.GetStringToRectangle("{X:1 Y:2 Width:3 Height:4}"));
			// Each number is rounded, so 12.6 gives 13 and -3.2 gives -3.
			Assert.Equal(new Vector2(13, -3), StringParser.GetStringToVector2RoundedNumbersOnly("12.6;-3.2"));
			Assert.Equal(new Vector3(255, 128, 0), StringParser.GetStringToVector3Int("255 128 0"));
			Assert.True(StringParser.GetStringToBool("TRUE"));
			Assert.False(StringParser.GetStringToBool("FALSE"));
		}
	}
}
