/*
 * Checks that FixedPointNumberToOneDecimalPlace keeps one decimal and leaves its operands
 * unchanged. For example, 0.5 times 3 gives 1.5, or 1 as an integer, and 0.5 divided by 3 keeps
 * only 0.1.
 */
using GalvoVio.Objects;
using Xunit;

namespace Tests.GalvoVioTests
{
	public class FixedPointTests
	{
		[Fact]
		public void MultiplyingOrDividingByANumberLeavesThatNumberAsItWas()
		{
			var half = new FixedPointNumberToOneDecimalPlace(0, 5);
			var three = new FixedPointNumberToOneDecimalPlace(3, 0);

			Assert.Equal(1, half.Multiply(three));
			Assert.Equal(1, half.Multiply(three));
			Assert.Equal(1.5f, half.MultiplyReturnFixedPoint(three).GetFixedPointAsAFloat());
			Assert.Equal(0.1f, half.DivideReturnFixedPoint(three).GetFixedPointAsAFloat());
			Assert.Equal(3f, three.GetFixedPointAsAFloat());
		}
	}
}
