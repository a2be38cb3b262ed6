/*
 * Stores a number with one decimal digit as a long scaled by 10, so 2.5 is held as 25. The
 * int-pair constructor stores the whole part times 10 plus the second number rounded to one digit.
 * The arithmetic methods rescale raw products and quotients, truncate, and either return an int or
 * wrap the raw result.
 */
using System;

namespace GalvoVio.Objects
{
   public class FixedPointNumberToOneDecimalPlace
    {
        const int Precision = 2;
        const int MultiplierForPrecision = 10;






        long FixedPointValue;





       
     public   FixedPointNumberToOneDecimalPlace(int PrimeValue, int SecondaryNumber)
        {
            FixedPointValue = PrimeValue * MultiplierForPrecision;
            SnapSecondaryForNewDecimal(SecondaryNumber);
          
        }

        /// <summary>
        /// do not use this unless you know what you are doing
        /// </summary>
        /// <param name="FullValueIncludingMultiPlier_OnlyUseThisConstrustorIfYouKnowWhatYouAReDoing"></param>
        public FixedPointNumberToOneDecimalPlace(long FullValueIncludingMultiPlier_OnlyUseThisConstrustorIfYouKnowWhatYouAReDoing)
        {
            FixedPointValue = FullValueIncludingMultiPlier_OnlyUseThisConstrustorIfYouKnowWhatYouAReDoing;
        }

        void SnapSecondaryForNewDecimal(int SecondaryValue)
        {
            // Values under 10 are added directly as the decimal digit. Two-digit values round on
            // their second digit: 45 gives .5, 44 gives .4, and 95 carries a whole 1. Only the
            // first two digits are read.
            if (SecondaryValue > 9)
            {
                string SecondaryInString = Convert.ToString(SecondaryValue);
                int SingleChar1 = SecondaryInString[0] - '0';
                int SingleChar2 = SecondaryInString[1] - '0';
                if (SingleChar2 > 4)
                {
                    if (SingleChar1 < 9)
                    {
                        SingleChar1++;
                        FixedPointValue += SingleChar1;
                    }
                    else
                    {
                        FixedPointValue += MultiplierForPrecision;
                    }

                }
                else
                {
                    FixedPointValue += SingleChar1;
                }
            }
            else
            {
                FixedPointValue += SecondaryValue;
            }
        }

        public int Divide (int ValueToDivideBy)
        {
            FixedPointNumberToOneDecimalPlace fp = new FixedPointNumberToOneDecimalPlace(ValueToDivideBy, 0);

           return Divide(fp);
        }

        public int Divide(FixedPointNumberToOneDecimalPlace ValueToDivideBy )
        {
            // The raw quotient is not rescaled, so the result is a truncated whole number: 7.5 / 2
            // is 75 / 20 = 3. A zero divisor throws DivideByZeroException.
            return (int)(FixedPointValue / ValueToDivideBy.FixedPointValue);

        }
        public FixedPointNumberToOneDecimalPlace DivideReturnFixedPoint(int ValueToDivideBy)
        {
            FixedPointNumberToOneDecimalPlace fp = new FixedPointNumberToOneDecimalPlace(ValueToDivideBy, 0);

            return DivideReturnFixedPoint(fp);
        }

        public FixedPointNumberToOneDecimalPlace DivideReturnFixedPoint(FixedPointNumberToOneDecimalPlace ValueToDivideBy)
        {
            // Scaling by 10 first keeps one decimal: 75 * 10 / 20 = 37, meaning 3.7.
            return new FixedPointNumberToOneDecimalPlace((FixedPointValue * MultiplierForPrecision) / ValueToDivideBy.FixedPointValue);

        }

        public int Multiply (int ValueToMultiplyBy)
        {
            FixedPointNumberToOneDecimalPlace fp = new FixedPointNumberToOneDecimalPlace(ValueToMultiplyBy, 0);
            return Multiply(fp);
        }

        public int Multiply(FixedPointNumberToOneDecimalPlace ValueToMultiplyBy)
        {
            // The product holds two factors of 10, so dividing by 100 gives a truncated int: 2.5 *
            // 3 is 25 * 30 / 100 = 7.
            return (int)(ValueToMultiplyBy.FixedPointValue * FixedPointValue / (MultiplierForPrecision * MultiplierForPrecision));

        }

        public FixedPointNumberToOneDecimalPlace MultiplyReturnFixedPoint(int ValueToMultiplyBy)
        {
            FixedPointNumberToOneDecimalPlace fp = new FixedPointNumberToOneDecimalPlace(ValueToMultiplyBy, 0);

            return MultiplyReturnFixedPoint(fp);
        }
        public FixedPointNumberToOneDecimalPlace MultiplyReturnFixedPoint(FixedPointNumberToOneDecimalPlace ValueToMultiplyBy)
        {
            // Dividing by 10 once keeps one decimal: 25 * 30 / 10 = 75, meaning 7.5.
            return new FixedPointNumberToOneDecimalPlace((ValueToMultiplyBy.FixedPointValue * FixedPointValue) / MultiplierForPrecision);

        }

        public float GetFixedPointAsAFloat()
        {
            return (float)(FixedPointValue) / ((float)MultiplierForPrecision);
        }
    }
}
