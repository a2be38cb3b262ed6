/*
 * Formats a float with 1 to 4 decimal places by scaling it to a whole number and then inserting
 * the decimal point.
 */
using System.Linq;
using System.Text;

namespace GalvoVio.Text
{
    public class GetFloatToTwoDecimalPlaces
    {
        public static string GetFloatToDecimalPoints(float Value, int NumberOfDecimalPoints)
        {
            // Zero returns this preset text without any formatting.
            string ReturnString = "0.0";

            StringBuilder sb = new StringBuilder("                         ");
            float numberofplaces = 10.0f;
            if (NumberOfDecimalPoints == 2)
            {
                numberofplaces = 100.0f;

                ReturnString = "0.00";
            }
            if (NumberOfDecimalPoints == 3)
            {
                numberofplaces = 1000.0f;

                ReturnString = "0.000";
            }
            if (NumberOfDecimalPoints == 4)
            {
                numberofplaces = 10000.0f;

                ReturnString = "0.0000";
            }




            if (Value != 0)
            {

                // The cast truncates toward zero; for example, 1.999 at 2 places gives 199, and so
                // "1.99".
                int AdjustedNumber = (int)(Value * numberofplaces);

                string a = AdjustedNumber.ToString();
                if (AdjustedNumber >= 0)
                    a = a.PadLeft(NumberOfDecimalPoints + 1, '0');
                int space = 0;
                for (int i = 0; i < a.Length; i++)
                {
                    sb[i + space] = a[i];
                    // The point goes after the digit that leaves NumberOfDecimalPoints digits to
                    // its right, so "005" gives "0.05" and "314" gives "3.14".
                    if (i == a.Length - (NumberOfDecimalPoints + 1))
                    {
                        space = 1;
                        sb[i + space] = '.';
                    }

                }

                // Drops the unused spaces of the starting buffer.
                StringBuilder AfterCleanUp = new StringBuilder("");
                for (int i = 0; i < sb.Length; i++)
                {
                    if (sb[i] != ' ')
                        AfterCleanUp.Append(sb[i]);
                }

                ReturnString = AfterCleanUp.ToString();
            }

            return ReturnString;
        }
    }
}
