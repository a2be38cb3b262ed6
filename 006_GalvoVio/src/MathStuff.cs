/*
 * Static helpers for touch hit tests, random values, angle conversion and segment intersection.
 * The point tests all finish in CheckPointCollision, which checks a point against an axis-aligned
 * box given by centre or top-left, size and scale. The aspect-correct variants first stretch the
 * height by Galvovio.Portrait_ScreenRatioUpwardsMultiplier.Y. LineIntersectsWithRectangle tests
 * each of four edges with IntersectLineWithRectangle and keeps the hit nearest the line's start.
 * The random helpers draw from a Random supplied by the caller, mostly in steps of 0.001.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;

namespace GalvoVio {

    public class MathStuff {
				
        public static bool CheckPointCollisionFromDrawOrigin(Vector2 DrawOrigin , Vector2 Location, float scale, float Width, float Height, Vector2 TouchPoint) { 

            // Location is moved from the draw origin to the box centre by half the size minus the
            // origin, scaled. For example, size 100x40, origin (0,0) and scale 2 shift it by
            // (100,40).
            Vector2 OffSetRelativeToDrawOrigin = new Vector2(Width, Height);
            OffSetRelativeToDrawOrigin *= 0.5f;
            OffSetRelativeToDrawOrigin = OffSetRelativeToDrawOrigin - DrawOrigin;
            Location += OffSetRelativeToDrawOrigin * scale;
            // Only the hit box height is stretched by the ratio. The centre shift above uses the
            // unstretched height.
            return CheckPointCollision( true , Location, scale, Width, Height * Galvovio.Portrait_ScreenRatioUpwardsMultiplier.Y, TouchPoint);
        } 

        public static bool CheckPointCollisionAspectCorrect(bool CollisionFromCentre, Vector2 Location, float scale, float Width, float Height, Vector2 TouchPoint) { 
             return CheckPointCollision(CollisionFromCentre, Location, scale, Width, Height * Galvovio.Portrait_ScreenRatioUpwardsMultiplier.Y, TouchPoint);
        } 
				
        public static bool CheckPointCollision(bool CollisionFromCentre, Vector2 Location, float scale, float Width, float Height, Vector2 TouchPoint){ 
				
		    bool PointCollision = true;
		
		    // When not testing from the centre, Location is the top-left corner, and it is moved
		    // here to the centre.
		    if ( !(CollisionFromCentre) ) {
			    Location.X += Width * scale * 0.5f;
			    Location.Y += Height * scale * 0.5f;
		    }
		
            
		    // Width and height are scaled before halving, and the edges are exclusive. For a
		    // centre X of 50, width 20 and scale 1, only 40 < x < 60 hits, so a touch exactly on
		    // the border misses.
		    if ( (TouchPoint.X <= Location.X - (Width * scale/2) ) || (TouchPoint.X >= Location.X + (Width * scale/2) ) ) {
		    	PointCollision = false;
		    } else if ( ( TouchPoint.Y <= Location.Y - (Height * scale/2) ) || ( TouchPoint.Y >=Location.Y + (Height * scale/2) ) ) {
		    	PointCollision = false;
		    }
		
		    return PointCollision;
		
	    }
		
        /// <summary>
        /// When min equals max, min is returned without using the Random. Otherwise each component
        /// is drawn separately through getRandomFloat.
        /// </summary>
        public static Vector3 GetRandomVector3( Vector3 vector_Min, Vector3 vector_Max, Random Random) {
            Vector3 FinalVector = vector_Min;
            if (vector_Min != vector_Max) {
                FinalVector = new Vector3(getRandomFloat(vector_Min.X, vector_Max.X, Random), getRandomFloat(vector_Min.Y, vector_Max.Y, Random), getRandomFloat(vector_Min.Z, vector_Max.Z, Random));
            }

            return FinalVector;

        }
		
        public static Vector2 GetRandomVector2( Vector2 vector_Min, Vector2 vector_Max, Random Random) {
            Vector2 FinalVector = vector_Min;
            if (vector_Min != vector_Max) {
                FinalVector = new Vector2(getRandomFloat(vector_Min.X, vector_Max.X, Random), getRandomFloat(vector_Min.Y, vector_Max.Y, Random));
            }
            return FinalVector;
        }

        public static Vector3 BlendVector3(Vector3 Source, Vector3 Target, float Percent) {
            return  Source + ( Target - Source ) * Percent;
        }

        /// <summary>
        /// The bounds are scaled by 1000 and truncated to int, so results are multiples of 0.001
        /// from Min up to but excluding Max. For example, 0.5 to 1.5 draws 500 to 1499, giving 0.5
        /// to 1.499. Random.Next throws if the scaled min exceeds the scaled max.
        /// </summary>
        public static float getRandomFloat(float Min, float Max, Random Rnd) {
            Min *= 1000.0f;
            Max *= 1000.0f;

            return ( Rnd.Next((int)Min, (int)Max) * 0.001f);
        }

        /// <summary>
        /// Draws 0 to 6282 thousandths, that is 0 to 6.282 radians, just short of a full turn of
        /// about 6.2832.
        /// </summary>
        public static float GetRandomRadian_From360Degrees(Random Rnd){
            float RandomRadian = Rnd.Next( 0 , 6283 );
            RandomRadian *= 0.001f;
            return RandomRadian;
        }
		
		
        /// <summary>
        /// Returns the point LengthAwayForPoint from the origin at the given angle, measured from
        /// +X toward +Y. For example, angle π/2 with length 10 gives (0,10).
        /// </summary>
        public static Vector2 GetPointOffsetFromAngle( float AngleInRadians, float LengthAwayForPoint) {
            Vector2 TweakCenter = new Vector2(0.0f, 0.0f);
            Vector2 PositionFromCircle = new Vector2(0.0f, 0.0f);
            
            PositionFromCircle.Y = TweakCenter.Y + (float)( LengthAwayForPoint * Math.Sin( AngleInRadians ) );
            PositionFromCircle.X = TweakCenter.X + (float)( LengthAwayForPoint * Math.Cos( AngleInRadians ) );

            return PositionFromCircle;
        }

        /// <summary>
        /// If Min is greater than Max, the Min test runs first, so any value below Min comes back
        /// as Min.
        /// </summary>
        public static int ClampInt(int Value, int Min, int Max) {
            if (Value < Min ) {
                Value = Min;
            } else if (Value > Max) {
                Value = Max;
            }
            return Value;
        }

        public static int MaxInt(int Valuea , int Valueb) {
            if (Valuea > Valueb) {
                return Valuea;
            } else {
                return Valueb;
            }
        }

        public static int MinInt(int Valuea, int Valueb) {
            if (Valuea < Valueb) {
                return Valuea;
            } else {
                return Valueb;
            }
        }

        /// <summary>
        /// Boxes are given as top-left and bottom-right with Y growing downward. Only strict
        /// inequalities reject, so boxes whose edges just touch count as colliding.
        /// </summary>
        public static bool CheckRectangleCollision(Vector2 TopLeftRect1, Vector2 BottomRightRect1, Vector2 TopLeftRec2, Vector2 BottomRightRec2) {
            bool Collision = true;

            if (TopLeftRec2.X > BottomRightRect1.X) { Collision = false; }
            else if (TopLeftRec2.Y > BottomRightRect1.Y) { Collision = false; }
            else if (BottomRightRec2.X < TopLeftRect1.X) { Collision = false; }
            else if (BottomRightRec2.Y < TopLeftRect1.Y) { Collision = false; }

            return Collision;
        }

        /// <summary>
        /// Angle 0 gives (1,0), which is the convention GetVectorToRadiansRightIsZero inverts.
        /// </summary>
        public static Vector2 GetRadianToVector( float AngleInRadians ) {
            Vector2 DirectionalVector = new Vector2( (float)Math.Cos( AngleInRadians ) , (float)Math.Sin( AngleInRadians ) );
            return DirectionalVector;
        }

        public static float GetVectorToRadiansRightIsZero(Vector2 DirectionalVector) {
            // Subtracting π/2 moves zero to the right: (1,0) gives 0 and (0,-1) gives -π/2,
            // matching GetRadianToVector.
            return GetVectorToRadians(DirectionalVector) - 1.570796327f;
        }

        public static float GetVectorToRadians(Vector2 DirectionalVector) {
           // Atan2(X, -Y) measures from straight up (0,-1), increasing clockwise on a Y-down
           // screen. For example, (0,-1) gives 0, (1,0) gives π/2 and (0,1) gives π.
           return (float)Math.Atan2(DirectionalVector.X, -DirectionalVector.Y);

        }

        public static float GetDegreesToRadians(float Angle) {
            return (float)( Math.PI * Angle / 180.0);
        }

        public static float GetRadiansToDegrees(float Angle) {
            
            // The factor is 180/π.
            return Angle * 57.2957795f;
        }

        /// <summary>
        /// Finds where two objects closing on each other meet. The gap divided by the combined
        /// speed gives the meeting time, and the left object's travel in that time is added to its
        /// position. For example, positions 0 and 100 with speeds 30 and 20 meet at 60. A combined
        /// speed of zero gives infinity or NaN rather than an exception.
        /// </summary>
        public static float GetCollisionPointBetweenTwoApproachingTrains(float PositionOfObjectOnLeft, float PositionOfObjectOnRight, float LeftSpeed, float RightSpeed) {
            float TotalDistance = PositionOfObjectOnRight - PositionOfObjectOnLeft;
            float CollisionPoint = TotalDistance / (LeftSpeed + RightSpeed);
            CollisionPoint *= LeftSpeed;
            return CollisionPoint + PositionOfObjectOnLeft;

        }

        /// <summary>
        /// The rectangle is given by four corners, so the edges are tested exactly as passed and
        /// need not be axis-aligned.
        /// </summary>
        public static bool LineIntersectsWithRectangle(Vector2 LineStartPoint, Vector2 LineEndPoint, Vector2 TopLeft, Vector2 TopRight, Vector2 BottomLeft, Vector2 BottomRight
            ,out Vector2 IntersectionPoint) {
            
            IntersectionPoint = Vector2.Zero;

            Vector2 TopIntersectionPoint;
            bool TopLineIntersecting = IntersectLineWithRectangle(LineStartPoint, LineEndPoint, TopLeft, TopRight, out TopIntersectionPoint);
            Vector2 RightIntersectionPoint;
            bool RightLineIntersecting = IntersectLineWithRectangle(LineStartPoint, LineEndPoint, TopRight, BottomRight, out RightIntersectionPoint);
            Vector2 BottomIntersectionPoint;
            bool BottomLineIntersecting = IntersectLineWithRectangle(LineStartPoint, LineEndPoint, BottomLeft, BottomRight, out BottomIntersectionPoint);
            Vector2 LeftIntersectionPoint;
            bool LeftLineIntersecting = IntersectLineWithRectangle(LineStartPoint, LineEndPoint, TopLeft, BottomLeft, out LeftIntersectionPoint);

            // A distance of -1 marks an edge that has no hit yet.
            float TopLineDistanceToStart = -1.0f;
            float RightLineDistanceToStart = -1.0f;
            float BottomLineDistanceToStart = -1.0f;
            float LeftLineDistanceToStart = -1.0f;

            if (TopLineIntersecting || RightLineIntersecting || BottomLineIntersecting || LeftLineIntersecting) {
                
                int ClosestLine = -1;
                float ClosestDistance = -1.0f;

                if (TopLineIntersecting) {
                    TopLineDistanceToStart = Math.Abs((LineStartPoint - TopIntersectionPoint).Length());
                    ClosestLine = 1;
                    ClosestDistance = TopLineDistanceToStart;
                }

                // A later edge replaces the best so far only if it is strictly nearer. On a tie,
                // such as a corner shared by two edges, the earlier edge in the order top, right,
                // bottom, left wins.
                if (RightLineIntersecting) {
                    RightLineDistanceToStart = Math.Abs((LineStartPoint - RightIntersectionPoint).Length());
                    if (ClosestDistance >= 0.0f) {
                        if (RightLineDistanceToStart < ClosestDistance) {
                            ClosestLine = 2;
                            ClosestDistance = RightLineDistanceToStart;
                        }
                    } else { 
                        ClosestLine = 2;
                        ClosestDistance = RightLineDistanceToStart;
                    }
                }


                if (BottomLineIntersecting) {
                    BottomLineDistanceToStart = Math.Abs((LineStartPoint - BottomIntersectionPoint).Length());
                    if (ClosestDistance >= 0.0f) {
                        if (BottomLineDistanceToStart < ClosestDistance) {
                            ClosestLine = 3;
                            ClosestDistance = BottomLineDistanceToStart;
                        }
                    } else { 
                        ClosestLine = 3;
                        ClosestDistance = BottomLineDistanceToStart;
                    }
                }

                if (LeftLineIntersecting) {
                    LeftLineDistanceToStart = Math.Abs((LineStartPoint - LeftIntersectionPoint).Length());
                    if (ClosestDistance >= 0.0f) {
                        if (LeftLineDistanceToStart < ClosestDistance) {
                            ClosestLine = 4;
                            ClosestDistance = LeftLineDistanceToStart;
                        }
                    } else { 
                        ClosestLine = 4;
                        ClosestDistance = LeftLineDistanceToStart;
                    }
                }

                // The codes 1 to 4 map back to top, right, bottom and left.
                if (ClosestLine == 1) {
                    IntersectionPoint = TopIntersectionPoint;
                    return true;
                } else if (ClosestLine == 2) {
                    IntersectionPoint = RightIntersectionPoint;
                    return true;
                } else if (ClosestLine == 3) {
                    IntersectionPoint = BottomIntersectionPoint;
                    return true;
                } else if (ClosestLine == 4) {
                    IntersectionPoint = LeftIntersectionPoint;
                    return true;
                }

            
            
            
            }
            

            // Reached only when no edge is hit, leaving IntersectionPoint at Vector2.Zero.
            return false;
        }

		/// <summary>
		/// Tests one segment against one other segment. It solves Start + t·b = Line2Start + u·d
		/// with 2D cross products and accepts only when both t and u lie in [0,1], so touching
		/// endpoints count as a hit.
		/// </summary>
		public static bool IntersectLineWithRectangle(Vector2 LineStartPoint, Vector2 LineEnd, Vector2 Line2Start, Vector2 Line2End, out Vector2 intersection) {
            intersection = Vector2.Zero;
			Vector2 b = LineEnd - LineStartPoint;
			Vector2 d = Line2End - Line2Start;
			// This is the 2D cross product of the two directions. Collinear segments that overlap
			// also give zero and are reported as no hit.
			float bDotDPerp = b.X * d.Y - b.Y * d.X;

			// if b dot d == 0, it means the lines are parallel so have infinite intersection points
			if (bDotDPerp == 0.0f) {
				return false;
			}
			Vector2 c = Line2Start - LineStartPoint;
			// t is the fraction along the first segment and u the fraction along the second. For
			// example, (0,0)-(2,0) against (1,-1)-(1,1) gives b=(2,0), d=(0,2), cross 4 and
			// c=(1,-1), so t=2/4=0.5 and u=2/4=0.5, a hit at (1,0).
			float t = (c.X * d.Y - c.Y * d.X) / bDotDPerp;

			if (t < 0.0f || t > 1.0f) {
				return false;
			}
			float u = ((c.X * b.Y) - (c.Y * b.X)) / bDotDPerp;
			
			if (u < 0.0f || u > 1.0f) {
				return false;
			}
            intersection = LineStartPoint + t * b;

			return true;
		}
	}

}
