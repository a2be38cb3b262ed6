using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace PixelCharacter.AI
{
    /// <summary>
    /// Sequences a run and a jump in either order. Horizontal motion comes from the character
    /// moving toward TargetLocation at WalkSpeed; this class only sets Y along a parabola and
    /// switches targets and speeds between phases.
    /// </summary>
    public class CharacterRunAndJumpController
    {
        private Character _char;
        private Random _rndRef;

        /// <summary>
        /// Speed for running between jumps, if applicable.
        /// Set via SetRunSpeed method ONLY.
        /// </summary>
        private float _runSpeed;
        /// <summary>
        /// Speed/amount for guiding horizontal movement while in the air.
        /// Set via SetHorizontalSpeedWhileJumping method ONLY.
        /// </summary>
        private float _horizontalSpeedWhileInAir;

        /// <summary>
        /// Highest point of jump, RELATIVE to y position of character at start of jump.
        /// Set via calling DoRunThenJump method
        /// </summary>
        private float _maxJumpHeightRelativeToCharacter;

        /// <summary>
        /// Value takeoff point can be +/ varied from x
        /// </summary>
        private float _xJumpTakeOffPointVariance;

        /// <summary>
        /// Value jumpHeight can be +/ varied from the max
        /// </summary>
        private float _jumpHeightVariance;

        /// <summary>
        /// Where the jump trajectory should land
        /// Set via calling DoRunThenJump or DoJumpThenRun b4 the actual jump
        /// </summary>
        private Vector2 _landPoint;
        /// <summary>
        /// Where the jump trajectory starts from
        /// Set via calling DoRunThenJump or DoJumpThenRun b4 the actual jump
        /// </summary>
        private Vector2 _takeOffPoint;

        /// <summary>
        /// Point to run to after jumping.
        /// Set via calling DoJumpThenRun method b4 the actual jump.
        /// </summary>
        private Vector2 _targetRunPoint;

        /// <summary>
        /// Helps to determine which part of the controller to call with UpdateController()
        /// </summary>
        private RunAndJumpState _state;

        /// <summary>
        /// Distance between take off and landing point for character.
        /// Measured via calling DoJump method b4 the actual jump.
        /// </summary>
        private float _takeOffToLandingDistance;
        
        /// <summary>
        /// Mid point of X distance between take off point and landing point.
        /// Measured via calling DoJump method b4 the actual jump.
        /// </summary>
        private float _curveMidPoint;

        private bool _hasLanded;
        private bool _hasReachedTarget;
        private bool _hasHitPeak;

        private bool _isTargetToLeft;
        private bool _isTargetToRight;

        private float _curveXPointForCallback;

        private OnReachedEndTarget _OnRunThenJumpCompleteCallback = null;
        private OnReachedEndTarget _OnJumpThenRunCompleteCallback = null;
        private OnCrossedXPointOnCurve _OnHitJumpPeakCallback = null;

        public delegate void OnReachedEndTarget();
        public delegate void OnCrossedXPointOnCurve();
        
        /// <summary>
        /// Landing tests used by UpdateJumpAfterRun: yCheck lands on reaching the landing Y, xCheck
        /// on reaching the landing X.
        /// </summary>
        private Boolean yCheck = true;
        private Boolean xCheck = true;

        /// <summary>
        /// Chooses which update chain runs; it is set by whichever Do method was called last.
        /// </summary>
        private Boolean _doRunBeforeJump = true;

        private enum RunAndJumpState
        {
            RUNNING,
            JUMPING,
            NONE,
        }

        /// <summary>
        /// Both the run speed and the air speed start as the character's current WalkSpeed.
        /// </summary>
        public CharacterRunAndJumpController(Character character)
        {
            _char = character;
            _runSpeed = _char.WalkSpeed;
            _horizontalSpeedWhileInAir = _char.WalkSpeed;
            _state = RunAndJumpState.NONE;
            _hasReachedTarget = false;
        }

        /// <summary>
        /// Character location to control
        /// </summary>
        public Vector2 characterLocation
        {
            get { return _char.vLocation;}
            set { _char.vLocation = value; }
        }

        /// <summary>
        /// Letting the outside world know where this controller is going to jump or land the character next
        /// </summary>
        public Vector2 characterTargetLocation
        {
            get { return _char.TargetLocation; }
            set { _char.TargetLocation = value; }
        }


        /// <summary>
        /// Where the jump trajectory will land
        /// </summary>
        public Vector2 characterTargetLandingPoint
        {
            get { return _landPoint; }
        }


        /// <summary>
        /// Use this function to say how fast the character should go when/if doing RUNNING with jump sim
        /// </summary>
        public void SetRunSpeed(float runSpeed)
        {
            _runSpeed = runSpeed;
            // This also overwrites the air speed, so call SetHorizontalSpeedWhileJumping after
            // this, not before.
            _horizontalSpeedWhileInAir = _runSpeed;
        }
        public void SetHorizontalSpeedWhileJumping(float horizontalSpeed)
        {
            _horizontalSpeedWhileInAir = horizontalSpeed;
        }

        /// <summary>
        /// http://www.emathhelp.net/notes/algebra-2/quadratics/what-is-the-standard-form-of-a-parabola/
        /// Roots are xStartPoint and -xStartPoint
        /// Sample inputs
        /// yMax = 100f
        /// xStartPoint = -100
        /// currentXPosition = 0
        /// </summary>
        private float GetYPointOnParabolicCurve(float currentXPosition, float xStartPoint, float yMax)
        {
            // y = yMax - yMax * x² / xStart². With yMax 100 and xStart -100: x = 0 gives 100, x =
            // ±50 gives 75, x = ±100 gives 0. xStartPoint must be non-zero; at 0, m is infinite
            // and the result is NaN.
            float m = -yMax / (xStartPoint * xStartPoint);
            return m * currentXPosition * currentXPosition + yMax;
        }

        /// <summary>
        /// The factor is the fraction of the horizontal jump distance, measured from take-off, at
        /// which the callback fires. For a distance of 200 and a factor of 0.25, it fires 50 units
        /// past take-off, and 0.5 fires at the peak. It fires once and is then cleared.
        /// </summary>
        public void IWantToKnowAboutThePeakPlease(OnCrossedXPointOnCurve onReachedPeakOfJumpCallback, float factorOfCurveToListenForCross)
        {
            _OnHitJumpPeakCallback = onReachedPeakOfJumpCallback;
            _curveXPointForCallback = factorOfCurveToListenForCross;
        }

        /// <summary>
        /// Run character to a target point and jump
        /// </summary>
        public void DoRunThenJump(Vector2 targetLandingPoint, Vector2 jumpTakeOffPoint, float xJumpTakeOffPointVariance, float maxJumpHeightRelativeToCharacter, float jumpHeightVariance, Random rnd, OnReachedEndTarget onReachedJumpTargetCallback)
        {
            _doRunBeforeJump = true;

            // Snaps Y to take-off height first, so the run to the take-off point is level.
            _char.vLocation.Y = _char.TargetLocation.Y = jumpTakeOffPoint.Y;
            _landPoint = targetLandingPoint;
            _takeOffPoint = jumpTakeOffPoint;

            _xJumpTakeOffPointVariance = xJumpTakeOffPointVariance;
            _jumpHeightVariance = jumpHeightVariance;
            _maxJumpHeightRelativeToCharacter = maxJumpHeightRelativeToCharacter;
            _rndRef = rnd;

            _OnRunThenJumpCompleteCallback = onReachedJumpTargetCallback;

            // Random.Next excludes the upper bound, so a variance of 10 shifts take-off X by -10
            // to 9. Fractional variances are truncated.
            if (_xJumpTakeOffPointVariance != 0)
                CalculateTakeOffPoint();

            if (jumpHeightVariance != 0)
                CalculateActualJumpHeight();

             _isTargetToRight = _isTargetToLeft = false;

            // Direction is measured from the character's current X. Equal X counts as leftward.
            if (_landPoint.X > _char.vLocation.X)
            {
                _isTargetToRight = true;
            }else
            {
                _isTargetToLeft = true;
            }

            yCheck = xCheck = true;
            // When take-off and landing heights differ, only the Y test can end the jump. On a
            // level jump, reaching the landing X also ends it.
            if(_landPoint.Y - _takeOffPoint.Y != 0)
            {
                xCheck = false;
            }

            _state = RunAndJumpState.RUNNING;
            // This only sets the take-off point as the target. The jump starts in the update once
            // the character exactly reaches it.
            DoRun();
        }

        /// <summary>
        /// Jump then run to target at y location given
        /// </summary>
        public void DoJumpThenRun(Vector2 jumpLandingPoint, Vector2 targetRunPoint, float xJumpLandingPointVariance,  float maxJumpHeightRelativeToCharacter, float jumpHeightVariance, Random rnd, OnReachedEndTarget onReachedEndTargetCallback)
        {
            
            _rndRef = rnd;

            _doRunBeforeJump  = false;
            _hasReachedTarget = false;

            _landPoint = jumpLandingPoint;

            if(xJumpLandingPointVariance != 0)
                CalculateLandingPoint(xJumpLandingPointVariance);

            // Take-off is wherever the character stands now, so the jump starts immediately, with
            // no run first.
            _takeOffPoint = _char.vLocation;
            _maxJumpHeightRelativeToCharacter = maxJumpHeightRelativeToCharacter;
            _jumpHeightVariance = jumpHeightVariance;
            if (jumpHeightVariance != 0)
                CalculateActualJumpHeight();

            _isTargetToRight = _isTargetToLeft = false;
            if (_landPoint.X > _char.vLocation.X)
            {
                _isTargetToRight = true;
            }
            else
            {
                _isTargetToLeft = true;
            }

            _OnJumpThenRunCompleteCallback = onReachedEndTargetCallback;

            xCheck = false;

            _state = RunAndJumpState.JUMPING;
            _targetRunPoint = targetRunPoint;

            _char.TargetLocation = _landPoint;

            DoJumpBeforeRun();
        }

        void CalculateLandingPoint(float xJumpLandingPointVariance)
        {
            int variance = _rndRef.Next(-(int)xJumpLandingPointVariance, (int)xJumpLandingPointVariance);
            _landPoint.X += variance;
        }

        void CalculateTakeOffPoint()
        {
            int variance = _rndRef.Next(-(int)_xJumpTakeOffPointVariance, (int)_xJumpTakeOffPointVariance);
            _takeOffPoint.X += variance;
        }

        void CalculateActualJumpHeight()
        {
            float variance = _rndRef.Next(-(int)_jumpHeightVariance, (int)_jumpHeightVariance);
            _maxJumpHeightRelativeToCharacter += variance;
        }



        void DoRun()
        {
            _state = RunAndJumpState.RUNNING;
            _char.WalkSpeed = _runSpeed;
            _char.TargetLocation = _takeOffPoint;

            _char.SetAllPiecesToAnimate(true);
        }
        void DoJump()
        {
            _state = RunAndJumpState.JUMPING;
            _char.TargetLocation = _landPoint;
            _char.WalkSpeed = _horizontalSpeedWhileInAir;

            _hasLanded = false;
            _hasHitPeak = false;

            // Signed distance, negative for a leftward jump. Take-off 100 and landing 300 give 200
            // and a midpoint of 200; take-off 300 and landing 100 give -200 with the same
            // midpoint.
            _takeOffToLandingDistance = (_landPoint.X - _takeOffPoint.X);
            _curveMidPoint = _takeOffPoint.X + _takeOffToLandingDistance * 0.5f;
        }
        void DoJumpBeforeRun()
        {
            _state = RunAndJumpState.JUMPING;
            _char.WalkSpeed = _horizontalSpeedWhileInAir;

            _hasLanded = false;

            _takeOffToLandingDistance = (_landPoint.X - _takeOffPoint.X);
            _curveMidPoint = _takeOffPoint.X + _takeOffToLandingDistance * 0.5f;
        }

        public void InterceptAndSetNewLandingPoint(Vector2 newLandingPoint)
        {
            // Shifts the whole jump sideways by the landing-point change, keeping the distance and
            // so the curve's shape. Landing 300 to 350 moves take-off 100 to 150, the character at
            // X 180 to 230, and the midpoint to 250.
            float newToOldX = newLandingPoint.X - _landPoint.X;

            _char.vLocation = _char.TargetLocation = new Vector2(_char.vLocation.X + newToOldX, _char.vLocation.Y);
            _char.TargetLocation.X = newLandingPoint.X;
            _landPoint = newLandingPoint;
            _takeOffPoint.X = _takeOffPoint.X + newToOldX;
            _curveMidPoint = _takeOffPoint.X + _takeOffToLandingDistance * 0.5f;
        }
        void UpdateJumpTrajectory(float deltaTime)
        {
            // x is relative to the curve midpoint and xStart is -distance/2, so y is 0 at take-off
            // and landing and the full jump height at the midpoint. Y depends only on current X;
            // deltaTime is not used.
            float x = _char.vLocation.X - _curveMidPoint;
            float y = GetYPointOnParabolicCurve(x, _takeOffPoint.X - _curveMidPoint, _maxJumpHeightRelativeToCharacter);

            if(_isTargetToRight)
            {
                if (x >= -(_takeOffToLandingDistance * 0.5f) +(_curveXPointForCallback * _takeOffToLandingDistance))
                {
                    if (_OnHitJumpPeakCallback != null)
                        _OnHitJumpPeakCallback();

                    _OnHitJumpPeakCallback = null;
                }
            }else if(_isTargetToLeft)
            {
                if (x <= Math.Abs((_takeOffToLandingDistance * 0.5f)) - (_curveXPointForCallback * Math.Abs(_takeOffToLandingDistance)))
                {
                    if (_OnHitJumpPeakCallback != null)
                        _OnHitJumpPeakCallback();

                    _OnHitJumpPeakCallback = null;
                }
            }

            // Landing tests are held off until the peak, within 2 units of max height or past the
            // midpoint. Without this, a landing at or below take-off height would pass the Y test
            // on the first frame.
            if ((y >= (_maxJumpHeightRelativeToCharacter - 2)) || 
                (_isTargetToRight &&  (x >= 0)) ||
                (_isTargetToLeft && (x <= 0)))
            {
                _hasHitPeak = true;
            }

            // Screen Y grows downward, so the height is subtracted from take-off Y.
            _char.vLocation.Y = _char.TargetLocation.Y = _takeOffPoint.Y - y;

            if (_doRunBeforeJump)
                UpdateJumpAfterRun();
            else
                UpdateJumpBeforeRun();
        }

        void UpdateJumpBeforeRun()
        {
            if(_hasHitPeak)
            {
                // After the peak, landing is the first frame at or below the landing Y. The
                // character is then pinned to that Y and sent toward the run target at run speed.
                if (_char.vLocation.Y >= _landPoint.Y)
                {
                    _char.vLocation.Y = _char.TargetLocation.Y = _landPoint.Y;
                    _char.TargetLocation.X = _targetRunPoint.X;
                    _char.WalkSpeed = _runSpeed;
                    _state = RunAndJumpState.RUNNING;
                    _hasHitPeak = false;
                    _hasLanded = true;
                }
            }
        }
        void UpdateJumpAfterRun()
        {
            if (_hasHitPeak)
            {
                // && binds tighter than ||, so this reads (yCheck and Y reached) or (xCheck and X
                // reached in the jump direction).
                if ((yCheck) && _char.vLocation.Y >= _landPoint.Y ||
                     (xCheck && ((_isTargetToRight && _char.vLocation.X >= _landPoint.X) ||
                     (_isTargetToLeft && _char.vLocation.X <= _landPoint.X))))
                {
                    _char.vLocation.Y = _char.TargetLocation.Y = _landPoint.Y;
                    // Stops horizontal movement where the character landed instead of letting it
                    // continue to the landing X.
                    _char.TargetLocation.X = _char.vLocation.X;
                    _state = RunAndJumpState.NONE;
                    _hasHitPeak = false;
                    _hasLanded = true;

                    if (_OnRunThenJumpCompleteCallback != null)
                        _OnRunThenJumpCompleteCallback();

                    // Cleared after use, so it fires once per DoRunThenJump call.
                    _OnRunThenJumpCompleteCallback = null;

                }
            }
        }

        /// <summary>
        /// Updates based on which CHAIN of functions is to be called given parameters and which sequence of state the update is in.
        /// </summary>
        public bool UpdateRunAndJumpController(float deltaTime)
        {
            
            if(_doRunBeforeJump)
            {
                if (_state == RunAndJumpState.JUMPING)
                    UpdateJumpTrajectory(deltaTime);
                else if (_state == RunAndJumpState.RUNNING)
                {
                    //This check is based on the target location of character
                    if(_char.vLocation == _char.TargetLocation)
                        DoJump();
                }
            }else if (!_hasReachedTarget && _state == RunAndJumpState.RUNNING && _char.vLocation == _char.TargetLocation)
            {
                //This check is based on the target location of character
                _hasReachedTarget = true;

                if (_OnJumpThenRunCompleteCallback != null)
                    _OnJumpThenRunCompleteCallback();

                _OnJumpThenRunCompleteCallback = null;
            }else if (_state == RunAndJumpState.JUMPING)
            {
                UpdateJumpTrajectory(deltaTime);
            }

            return _hasLanded;
        }

        /// <summary>
        /// The body is identical to UpdateRunAndJumpController; change both together.
        /// </summary>
        public bool UpdateRunAndJumpControllerWithoutUpdatingCharacter(float deltaTime)
        {

            if (_doRunBeforeJump)
            {
                if (_state == RunAndJumpState.JUMPING)
                    UpdateJumpTrajectory(deltaTime);
                else if (_state == RunAndJumpState.RUNNING)
                {
                    //This check is based on the target location of character
                    if (_char.vLocation == _char.TargetLocation)
                        DoJump();
                }
            }
            else if (!_hasReachedTarget && _state == RunAndJumpState.RUNNING && _char.vLocation == _char.TargetLocation)
            {
                //This check is based on the target location of character
                _hasReachedTarget = true;

                if (_OnJumpThenRunCompleteCallback != null)
                    _OnJumpThenRunCompleteCallback();

                _OnJumpThenRunCompleteCallback = null;
            }
            else if (_state == RunAndJumpState.JUMPING)
            {
                UpdateJumpTrajectory(deltaTime);
            }

            return _hasLanded;
        }

        /// <summary>
        /// Go through the character's own draw call AFTER it's been updated to allow for dynamic controlling
        /// </summary>
        public void DrawRunAndJumpController(SpriteBatch pointspritebatch, Texture2D characterSheet)
        {
            // Drawn with a zero offset, so the character's own location alone places it.
            _char.DrawCharacter(pointspritebatch, characterSheet, Vector2.Zero, false, true, false, true);
        }
    }
}
