/*
 * Two handlers that keep a value, a target and a timer, and ease a float or a Vector2 toward the
 * target through LerpMath. SetLerp starts a move. UpdateLerpHandler then advances it each frame
 * and returns true once the value exactly equals the target.
 */
using Microsoft.Xna.Framework;


namespace GalvoVio {	
	public class LerpHandler_Float {
		
		float LerpTimer = 0.0f;
		public float MultiplySpeed = 1.0f;
		public float Value = 0.0f;
		public float TargetValue = 0.0f;
		public float EaseOutSpeed = 0.5f;//Lower is slower
		public float EaseInSpeed = 0.5f;
		
		public void SetLerp( bool SetStartingSize, float StartSize, float TargetSize, float SpeedMult , bool ForceResetSpeed = false ) {//Speed 2/1/0.5/ .25
			// The ease-in timer is reset only for a new target or when forced, so issuing the same
			// target again mid-move keeps the speed already built up.
			if ( (TargetSize != TargetValue) || ForceResetSpeed ) {
				LerpTimer = 0.0f;
			}
			MultiplySpeed = SpeedMult;
			TargetValue = TargetSize;
			if (SetStartingSize) {
				Value = StartSize ;
			}
			// Both ease speeds go back to 0.5 on every call, which discards anything assigned to
			// those public fields beforehand.
			EaseOutSpeed = 0.5f;
			EaseInSpeed = 0.5f;
		}
		
		public bool UpdateLerpHandler(float DeltaTime) {//Speed 2/1/0.5/ .25
			bool LerpFinished = false;
			if (TargetValue != Value) {
				// The arguments are positional. EaseInSpeed lands in the first ease parameter,
				// which LerpVector3 uses to scale each step, and EaseOutSpeed lands in the one
				// that sets how fast the timer ramps.
				LerpMath.LerpFloat(DeltaTime * MultiplySpeed, EaseInSpeed, EaseOutSpeed, ref LerpTimer, TargetValue, ref Value);
			} else {
				// Exact equality is reachable because LerpVector3 snaps each component that comes
				// within 0.001 of the target.
				LerpFinished = true;
			}
			return LerpFinished;
		}
	}
	
	public class LerpHandler_Vector2 {
        
        float LerpTimer = 0.0f;
		public float MultiplySpeed = 1.0f;
		public Vector2 Value = new Vector2(0.0f, 0.0f);
		public Vector2 TargetValue = new Vector2(0.0f, 0.0f);
		public float EaseOutSpeed = 0.5f;//Lower is slower
		public float EaseInSpeed = 0.5f;
        
        public void SetLerp( bool SetStartingSize, Vector2 StartSize, Vector2 TargetSize, float SpeedMult , bool ForceResetSpeed = false ) {//Speed 2/1/0.5/ .25
			if ( ((TargetSize != TargetValue)) || ForceResetSpeed ) {
				LerpTimer = 0.0f;
			}
			MultiplySpeed = SpeedMult;
			TargetValue = TargetSize;
			if (SetStartingSize) {
				Value = StartSize ;
			}
			EaseOutSpeed = 0.5f;
			EaseInSpeed = 0.5f;
		}
		
		public bool UpdateLerpHandler(float DeltaTime){//Speed 2/1/0.5/ .25
			bool LerpFinished = false;
			if (TargetValue != Value) {
				LerpMath.LerpVector(DeltaTime * MultiplySpeed, EaseInSpeed, EaseOutSpeed, ref LerpTimer, TargetValue, ref Value);
			} else {
				LerpFinished = true;
			}
			return LerpFinished;
		}
	}
}
