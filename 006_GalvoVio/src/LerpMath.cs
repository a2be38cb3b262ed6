/*
 * Per-frame interpolation helpers. The float and Vector2 versions widen their input to a Vector3,
 * call LerpVector3 and copy the result back, and they share a LerpTimer held by the caller that
 * ramps the step size up over time. LinearLerpVector instead covers the remaining distance in a
 * fixed total time.
 */
using System;
using Microsoft.Xna.Framework;


namespace GalvoVio {

	public class LerpMath {
		
		public static void LerpFloat(float DeltaTime, float EaseOutSpeed ,float EaseInSpeed , ref  float LerpTimer, float TargetValue, ref float Value) {
			Vector2 TargetV2 = new Vector2(TargetValue, 0.0f);
			Vector2 ValueV2 = new Vector2(Value, 0.0f);
			LerpVector(DeltaTime, EaseOutSpeed , EaseInSpeed , ref LerpTimer, TargetV2, ref ValueV2);
			Value = ValueV2.X;
		}
		
		public static void LerpVector( float DeltaTime , float EaseOutSpeed ,float EaseInSpeed , ref  float LerpTimer, Vector2 vTargetLocation, ref Vector2 vLocation) {
			Vector3 v3Value = new Vector3( vLocation.X, vLocation.Y, 0.0f);
			LerpVector3( DeltaTime , EaseOutSpeed  ,EaseInSpeed , ref LerpTimer, new Vector3( vTargetLocation.X, vTargetLocation.Y, 0.0f), ref v3Value);
			vLocation = new Vector2( v3Value.X, v3Value.Y );
		}
        
        public static void LinearLerpVector(float DeltaTime  ,ref float LerpTimer, float TimeLerpShouldTake, ref Vector2 location, Vector2 TargetLocation)
        {
            // Each call moves by this frame's share of the time still left. For example, with 1s
            // in total, 0.25s elapsed and a 0.25s frame, it moves 0.25/0.75, a third of the
            // remaining gap.
            float timetomove = TimeLerpShouldTake - LerpTimer;
            timetomove = DeltaTime / timetomove;
            // The fraction is capped at 1 so a single step never overshoots the target.
            timetomove = (float)Math.Min(timetomove, 1.0f);
            location = location + ( TargetLocation - location) * timetomove;
            LerpTimer += DeltaTime;
            // The timer resets only when the location lands exactly on the target.
            if (TargetLocation == location)
            {
                LerpTimer = 0.0f;
            }
        }
        
        
            
        public static void LerpVector3_smoothed(float DeltaTime, float TotalLerpTime , Vector3 TotalDistance  , ref float LerpTimer, ref float LerpModifierValue_startatzero, Vector3 vTargetLocation, ref Vector3 vLocation) {

            LerpTimer += DeltaTime / TotalLerpTime;

            float Clampedlerptimer = LerpTimer;
            if (LerpTimer > 0.5f)
            {
                Clampedlerptimer = LerpTimer - 0.5f;
            }
        }
		public static void LerpVector3( float DeltaTime , float EaseOutSpeed ,float EaseInSpeed , ref  float LerpTimer, Vector3 vTargetLocation, ref Vector3 vLocation) {
			
			float AmountCloseEnoughToStopLerping = 0.001f;
			
			if (EaseInSpeed == 0.0f) {
				//Instant..
				LerpTimer = 1.0f;
			} else {
				// The timer grows by DeltaTime/EaseInSpeed and is held between 0.05 and 1. The
				// first step is therefore never zero, and the ramp is full after EaseInSpeed
				// seconds.
				LerpTimer += DeltaTime / EaseInSpeed;
				LerpTimer = MathHelper.Clamp( LerpTimer , 0.05f , 1.0f ) ;
			}
			
			if (vLocation != vTargetLocation) {
				// Each frame moves EaseOutSpeed*DeltaTime*30*LerpTimer of the remaining gap,
				// capped at 1. At 0.5, with 1/60s frames and a full timer, that is a quarter of
				// the gap per frame, so the motion slows as it closes in.
				vLocation = vLocation + ( vTargetLocation - vLocation ) * Math.Min( EaseOutSpeed * DeltaTime * 30.0f * LerpTimer  , 1.0f );
				// Components within 0.001 of the target are snapped onto it, so the exact
				// comparisons callers make can end the move.
				if ( Math.Abs( vLocation.X - vTargetLocation.X ) < AmountCloseEnoughToStopLerping  ) {
					vLocation.X = vTargetLocation.X ;
				}
				if ( Math.Abs( vLocation.Y - vTargetLocation.Y ) < AmountCloseEnoughToStopLerping  ) {
					vLocation.Y = vTargetLocation.Y ;
				}
				if ( Math.Abs( vLocation.Z - vTargetLocation.Z ) < AmountCloseEnoughToStopLerping  ) {
					vLocation.Z = vTargetLocation.Z ;
				}
			}
			
		}
	
	}
}
