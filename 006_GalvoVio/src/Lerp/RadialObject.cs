/*
 * Places a point on a circle: vLocation is the origin plus the direction
 * MathStuff.GetRadianToVector gives for the angle, times the radius. It is recomputed only by
 * UpdatePosition, so that must be called after changing the public fields.
 */
using Microsoft.Xna.Framework;

namespace GalvoVio.Lerp
{
    public class RadialObject
    {
        public Vector2 CircleOrigin;
        public float AngleInRadians;
        public float Radius;

        public Vector2 vLocation;

        public void SetUpRadialObject(Vector2 _CircleOrigin, float _AngleInRadians, float _DistanceFromOrigin)
        {
            Radius = _DistanceFromOrigin;
            CircleOrigin = _CircleOrigin;
            AngleInRadians = _AngleInRadians;

            UpdatePosition();
        }

        public void UpdatePosition()
        {
            Vector2 Location = MathStuff.GetRadianToVector(AngleInRadians);
            vLocation = CircleOrigin + (Location * Radius);

            // The Y scale applies to the whole position, origin included, not just the offset from
            // it.
            vLocation.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
        }
    }
}
