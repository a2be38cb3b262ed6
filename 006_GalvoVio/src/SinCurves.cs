/*
 * Maps a progress value in 0 to 1 onto eased curves built from quarter sine waves. GetCustomCurve
 * dispatches on SinCurveType. Ease-in-and-out joins a compressed ease-in for the first half to a
 * compressed ease-out for the second, and the zero-one-zero shape feeds a folded input into that
 * curve.
 */
using System;
using Microsoft.Xna.Framework;

namespace GalvoVio

{
    public class SinCurves {

        public static float GetCustomCurve( float DistanceThroughZeroToOne , SinCurveType curveType ) {
            float returnvalue = 0.0f;

            switch (curveType) {
                case SinCurveType.EaseIn:
                    return GetEaseinCurveValue(DistanceThroughZeroToOne);
                    
                case SinCurveType.EaseInAndOut:
                    return GetEaseinAndOutCurveValue(DistanceThroughZeroToOne);
                    

                case SinCurveType.EaseOut:
                    return GetEaseOutCurveValue(DistanceThroughZeroToOne);


                case SinCurveType.Special_ZeroOneZero:
                    return TranslateeroToOne_To0_1_0Smooth(DistanceThroughZeroToOne);
                    
                case SinCurveType.Linear_NoCurve:
                    return DistanceThroughZeroToOne;


                // Any other enum value returns 0.
                default:
                return returnvalue;
                
            }

        }

        public static float GetEaseOutCurveValue(float DistanceThroughZeroToOne) { 
            // This is sin(π/2·x): 0 at 0 and 1 at 1, steepest at the start and flat at the end.
            return (float)Math.Sin( Math.PI  * DistanceThroughZeroToOne * 0.5 );
        }

        public static float GetEaseinCurveValue(float DistanceThroughZeroToOne) {
            // This equals 1 - cos(π/2·x), flat at the start and steepest at the end. For example,
            // 0.5 gives about 0.293.
            return 1.0f - (float)Math.Sin(Math.PI * (0.5f - DistanceThroughZeroToOne * 0.5f));
        }

        public static float TranslateeroToOne_To0_1_0Smooth( float DistanceThroughZeroToOne  ) {
            // The input is folded so 0 maps to 0, 0.5 to 1 and 1 to 0. For example, 0.75 becomes 1
            // - 0.25·2 = 0.5, which the curve turns into 0.5.
            if (DistanceThroughZeroToOne <= 0.5f) {
                DistanceThroughZeroToOne *= 2.0f;
            } else {
                DistanceThroughZeroToOne -= 0.5f;
                DistanceThroughZeroToOne = 1.0f - DistanceThroughZeroToOne * 2.0f;
            }

            return GetEaseinAndOutCurveValue( DistanceThroughZeroToOne );
        }

        public static float GetEaseinAndOutCurveValue(float DistanceThroughZeroToOne) {
        
            
            //Ease In
            if (DistanceThroughZeroToOne < 0.5f) {
                    // Input 0.25 becomes 0.5, passes through the ease-in to about 0.293, and is
                    // halved to about 0.146. The second half maps onto 0.5 to 1, and the two
                    // halves meet at 0.5.
                    float DistanceToPass = DistanceThroughZeroToOne * 2.0f;
                    DistanceToPass = GetEaseinCurveValue(DistanceToPass);
                    DistanceToPass *= 0.5f;
                    return DistanceToPass;
            
            } else {//Ease Out..
                float DistanceToPass = DistanceThroughZeroToOne * 2.0f - 1.0f;
                float returnvalue = GetEaseOutCurveValue(DistanceToPass);
                returnvalue *= 0.5f;
                returnvalue += 0.5f;
                return returnvalue;
            }
        }
    }

}
