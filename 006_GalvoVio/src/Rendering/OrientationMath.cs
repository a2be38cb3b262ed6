/*
 * Converts sizes, scales and vectors laid out for landscape into values for the current
 * orientation. It reads Orientation.IsLandscape and multipliers held in static fields on Galvovio.
 * CalculatAspectRatios fills GreaterAspectRatio and LesserAspectRatio, and several portrait paths
 * here multiply by them, so it has to run with the current resolution before those results mean
 * anything. In landscape most methods return the input unchanged or apply one multiplier, while
 * portrait chains several stored ratios. Vector2 is a struct, so the vector methods change only
 * their own copy and return it.
 */
using System;
using Microsoft.Xna.Framework;
using GalvoVio;


namespace GalvoVio.Rendering
{
    public class OrientationMath
    {
        /// <summary>
        /// Both ratios come out the same whichever side is longer: at 1280x720 or 720x1280, Greater
        /// is 1280/720 ≈ 1.778 and Lesser is 720/1280 = 0.5625. This is float division, so a zero
        /// dimension gives infinity or NaN rather than an exception.
        /// </summary>
        internal static void CalculatAspectRatios(Vector2 ScreenResolution)
        {
            float GreaterValue = Math.Max(ScreenResolution.X, ScreenResolution.Y);
            float LesserValue = Math.Min(ScreenResolution.X, ScreenResolution.Y);

            Galvovio.GreaterAspectRatio = GreaterValue / LesserValue;
            Galvovio.LesserAspectRatio = LesserValue / GreaterValue;
            
        }
       public static float GetVerticalDifferenceBetweenTwoObjects(float LengthInScreenSpace_AtNativeLandscapeRes, bool AdjustForAspectRatio =false)
        {
            float LandscapeDiff = LengthInScreenSpace_AtNativeLandscapeRes;



            if (Orientation.IsLandscape)
            {
                return LengthInScreenSpace_AtNativeLandscapeRes * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            }

            // Only portrait reaches this line, so GetFloatToMatchLowerRotation(1) returns
            // LesserAspectRatio. At 1280x720 a length of 100 becomes 56.25 times the portrait
            // width multiplier, and AdjustForAspectRatio applies one more factor.
            float PortraitAmount = LandscapeDiff * OrientationMath.GetFloatToMatchLowerRotation(1) * Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;

            if (AdjustForAspectRatio)
                PortraitAmount *= Galvovio.Portrait_ScreenRatioUpwardsMultiplier.Y;

            return PortraitAmount;
        }
       /// <summary>
       /// Landscape returns the scale unchanged. Portrait multiplies by the greater ratio, or by
       /// the lesser one when ScaleDownward is set, so at 1280x720 a scale of 2 becomes about 3.556
       /// or 1.125.
       /// </summary>
       public static float GetScaleToMatchRotation( float DefaultLandscapeScale, bool ScaleDownward =false)
       {
           if (Orientation.IsLandscape)
               return DefaultLandscapeScale;
           if (ScaleDownward)
               return DefaultLandscapeScale * Galvovio.LesserAspectRatio;
           else
               return DefaultLandscapeScale * Galvovio.GreaterAspectRatio;

       }

       /// <summary>
       /// Without the flag, landscape passes the value through and portrait only multiplies by
       /// LesserAspectRatio. With it, each branch adds its own reduction multiplier.
       /// </summary>
       public static float GetFloatToMatchLowerRotation(float ValueToReduceIsPortrait, bool IncludeRatioCalculations = false)
       {
           if (Orientation.IsLandscape)
           {
               if (IncludeRatioCalculations)
                   return ValueToReduceIsPortrait * Galvovio.ScreenRationReductionMultiplier.Y;
               else
                   return ValueToReduceIsPortrait;
           }
           else
           {
               if (IncludeRatioCalculations)
                   return ValueToReduceIsPortrait * Galvovio.LesserAspectRatio * Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
               else
                   return ValueToReduceIsPortrait * Galvovio.LesserAspectRatio;
           }

       }

       public static float GetResolutionSnappedScaleToMatchRotation(float BaseScale)
       {
           /// works out the point when there is no white gab to flank a scaled object in a certain resolution, in order to fit the maximum amount of screen with the lowest amount of lostON SCREEN pixels
           
           float RoundedBaseValue =        Game1.ScreenResolution.X / Galvovio.ReferenceScreenRes.X;

           
           // In portrait the scale is raised by GreaterAspectRatio first, so the rounding below
           // snaps the enlarged value.
           if (!Orientation.IsLandscape)
           {
               BaseScale *= Galvovio.GreaterAspectRatio;
           }

           
           // RoundedBaseValue holds the unrounded ratio of screen width to reference width. The
           // scale is converted to screen units, rounded to a whole number and converted back.
           // With a 1920-wide screen and a 1280 reference, a base of 2.3 gives 3.45, rounds to 3
           // and returns 2.0. Math.Round rounds half to even, so 2.5 becomes 2.
           return (float)Math.Round(BaseScale * RoundedBaseValue) * (Galvovio.ReferenceScreenRes.X/ Game1.ScreenResolution.X) ;
       }



       public static float getThisLandscapeverticalScaleToMacthResizedVector(float VectorScaleY)
       {
           // Exact equality with 1 selects BaseUpwardsDifferentialBetweenRotations as the factor;
           // any other value is used directly. Orientation is not checked, so the caller decides
           // when this applies.
           if (Galvovio.Portrait_ScreenRatioUpwardsMultiplier.Y == 1)
               VectorScaleY *= Galvovio.BaseUpwardsDifferentialBetweenRotations;
           else
               VectorScaleY *= Galvovio.Portrait_ScreenRatioUpwardsMultiplier.Y;

           return VectorScaleY;
       }


       public static Vector2 GetPortraitVectorToKeepRatio_PortraitOnly(Vector2 vScale, bool ScaleUpToFit = true, bool PortraitWillScaleOnX =true)
       {
           #region Shit In

           float AspectRatio = Galvovio.Portrait_ScreenRatioUpwardsMultiplier.Y;

           float LandscapeScaleMatchingPortrait = Galvovio.BaseUpwardsDifferentialBetweenRotations;

           #endregion
           // X gets the same choice of factor as
           // getThisLandscapeverticalScaleToMacthResizedVector, and then both components are
           // multiplied by the reduction multiplier, with no orientation check.
           if (Galvovio.Portrait_ScreenRatioUpwardsMultiplier.Y == 1)
               vScale = new Vector2(vScale.X * Galvovio.BaseUpwardsDifferentialBetweenRotations, vScale.Y);
           else
               vScale = new Vector2(vScale.X * Galvovio.Portrait_ScreenRatioUpwardsMultiplier.Y, vScale.Y);
           
           vScale *= Galvovio.ScreenRationReductionMultiplier.Y;
           
           return vScale;
        }

       public static Vector2 GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(Vector2 SizeInLandscape, bool RetainSquare = true, bool ScaleUpForPortrait =false, bool IfNotScaleUpForPortrait_MakeLandscapeBiggerToMatchPortraitScaleUp =true)
       {
           if (Orientation.IsLandscape)
           {
               // On bools the non-short-circuit & gives the same result as &&. A non-square size
               // may shrink X, while a square one grows Y.
               if (!RetainSquare & IfNotScaleUpForPortrait_MakeLandscapeBiggerToMatchPortraitScaleUp)
                   SizeInLandscape.X *= Galvovio.ScreenRationReductionMultiplier.Y;

               if (RetainSquare)
                   SizeInLandscape.Y           *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
           }
           else
           {
               if (ScaleUpForPortrait)
               {
                   // Height over width stretches both components by the portrait ratio, about
                   // 1.778 at 720x1280. Otherwise the fixed Galvovio factor is used, and
                   // RetainSquare then reduces Y.
                   SizeInLandscape *= Game1.ScreenResolution.Y / Game1.ScreenResolution.X;
               }
               else
                SizeInLandscape *= Galvovio.X_YMultiplier_ForcreatingSomething768X1024_AndExpectingItToBeTheFullScreenInPortrait;

               if (RetainSquare)
                   SizeInLandscape.Y           *= Galvovio.ScreenRationReductionMultiplier.Y;
           }
           return SizeInLandscape;
       }

       /// <summary>
       /// This has no guarantees...
       /// </summary>
       /// <returns></returns>
       public static Vector2 GetThisVScaleVectorForOrientation(Vector2 vScale, bool ScaleUpToFit = true, bool PortraitWillScaleOnX = true)
       {
           if (Orientation.IsLandscape)
           {
               if (ScaleUpToFit)
               {
                   vScale.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
               }
               else
               {
                   vScale.X *= Galvovio.ScreenRationReductionMultiplier.Y;
               }

           }
           else
           {
               if (PortraitWillScaleOnX)
               {

                   if (ScaleUpToFit)
                   {
                       // Scaling up mixes screen width over reference height with the rotation
                       // differential and the portrait-width reduction, applied to both components
                       // before Y is reduced again.
                       float screenWidthToReferenceHeight = Game1.ScreenResolution.X / Galvovio.ReferenceScreenRes.Y;
                       
                       vScale *= (Galvovio.BaseUpwardsDifferentialBetweenRotations * screenWidthToReferenceHeight) * Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                       vScale.Y *= Galvovio.ScreenRationReductionMultiplier.Y;
                   }
                   else
                   {
                        vScale.Y *= Galvovio.ScreenRationReductionMultiplier.Y;
                   }
               }
               else
               {
                   if (ScaleUpToFit)
                   {
                       vScale.X *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
                       
                   }
                   else
                   {
                       vScale.Y *= Galvovio.ScreenRationReductionMultiplier.Y;
                   }
               }
           }

           return vScale;
       }
    }
}
