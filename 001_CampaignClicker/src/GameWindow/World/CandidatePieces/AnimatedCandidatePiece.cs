/*
 * Moves and draws one animated decoration sprite whose behaviour is chosen by its ObjectType.
 * Flying types cross the screen horizontally with a small vertical drift, walking types cross
 * along X only, and the other types only animate or, for Sky, only draw. SetPosition respawns a
 * piece on a random side with a random height and speed whenever it leaves its bounds, until
 * EndGame stops the recycling. Callers run UpdadeAnimatedCandidatePiece each frame, then
 * DrawBernieBird.
 */
using CampaignClicker.UIWindow;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Objects;

namespace CampaignClicker.GameWindow.World.CandidatePieces
{
    class AnimatedCandidatePiece : AnimatedGameObject
    {
        Vector2 Speed;

        bool LastFlight = false;
        bool LastWalk = false;

        ObjectType objecttype;

        /// <summary>
        /// Set to -1 when the piece starts on the right and moves left. Multiplying the X draw
        /// scale by it mirrors the sprite to face its direction.
        /// </summary>
        float DirectionMult = 1f;

        DualSinOscillator FlightControlOscillator;

        public bool WillWorldOffsetDraw;

        public bool FORCERESETLOCATIONHACK;

        public AnimatedCandidatePiece(Rectangle DrawRecta, int Frames_, float _FrameRate, ObjectType thistype)
        {
            objecttype = thistype;

            DrawRect = DrawRecta;

            SetUpAnimation(DrawRect, Frames_, true, _FrameRate, _FrameRate, Game1.Rnd, false, 0);

            LastFlight = false;
            LastWalk = false;

            // This must run before SetPosition, which uses scale for the starting X. With scale 3
            // and a 10-wide rect, the piece starts at -30.
            SetPositionOnRotate();

            SetPosition();

            if (thistype == ObjectType.Flying_SlowerAndOsciallate)
            {
                FlightControlOscillator = new DualSinOscillator(0f, MathStuff.getRandomFloat(0.2f, 0.8f, Game1.Rnd), 0f, Game1.Rnd.Next(2, 15));
            }
        }

        void UpdateFlightLeftRight(float DeltaTime)
        {
            vLocation += (Speed * DeltaTime);

            if (objecttype == ObjectType.Flying_SlowerAndOsciallate)
            {
                FlightControlOscillator.UpdateDualSinOscillator(DeltaTime);
            }

            // Leaving past either bound respawns the piece. Once EndGame sets LastFlight, the
            // piece keeps flying off instead.
            if ((vLocation.X > 1324f && !LastFlight) ||
               (vLocation.X < -1324f && !LastFlight))
            {
                SetPosition();
            }

            UpdateColours(DeltaTime);

        }

        void UpdateWalkLeftRight(float DeltaTime)
        {
            // The origin is reset on every update to 10 below the bottom edge of the frame rect,
            // so the walker is anchored at that point.
            DrawOrigin = new Vector2(0, DrawRect.Height + 10);

            vLocation.X += (Speed.X * DeltaTime);

            if ((vLocation.X > 2000f && !LastWalk) ||
               (vLocation.X < -2000f && !LastWalk))
            {
                SetPosition();
            }

            UpdateColours(DeltaTime);
        }

        void SetPosition()
        {
            vLocation.X = scale * -DrawRect.Width;

            if (objecttype == ObjectType.FlyingLeftToRight)
            {
                vLocation.Y = Game1.Rnd.Next(90, 400);

                Speed.X = Game1.Rnd.Next(200, 400);
            }

            if (objecttype == ObjectType.WalkingLeftToRight)
            {
                vLocation.X = -550;

                Speed.X = Game1.Rnd.Next(100, 200);

            }

            if (objecttype == ObjectType.Flying_SlowerAndOsciallate)
            {
                vLocation.Y = Game1.Rnd.Next(90, 400);

                Speed.X = Game1.Rnd.Next(150, 220);
            }

            DirectionMult = 1f;

            // Speed.Y is set for every type, but only the flight update applies it. Rnd.Next
            // excludes its upper bound, so the value is -20 to 19.
            Speed.Y = Game1.Rnd.Next(-20, 20);

            // A coin flip mirrors the start position: X becomes -X + 1024. A flyer at -30 starts
            // at 1054 moving left, and a walker at -550 starts at 1574.
            if (Game1.Rnd.Next(0,2) == 0)
            {
                Speed.X *= -1;
                vLocation.X = -vLocation.X;
                vLocation.X += 1024f;
                DirectionMult = -1f;
            }
        }

        public void EndGame()
        {
            LastFlight = true;
            LastWalk = true;
            SetAlpha(false, 1f, 1f, 0f);
        }

        public void UpdadeAnimatedCandidatePiece(float DeltaTime)
        {
            if (objecttype == ObjectType.FlyingLeftToRight ||
                objecttype == ObjectType.Flying_SlowerAndOsciallate)
            {
                UpdateFlightLeftRight(DeltaTime);
            }

            // Sky pieces never advance frames; every other type, AnimatingInPlace included, does.
            if (objecttype != ObjectType.Sky) UpdateAnimation(DeltaTime);

            if (objecttype==ObjectType.WalkingLeftToRight)
                UpdateWalkLeftRight(DeltaTime);
        }

        public void DrawBernieBird()
        {
            // Pieces with this flag are pinned to the zero vector on every draw, so only
            // DrawOrigin and the world-offset draw place them.
            if (FORCERESETLOCATIONHACK)
            {
                vLocation = Vector2.Zero;
            }

            if (objecttype == ObjectType.Sky)
            {
                Draw(AssetContainer.pointspritebatch, AssetContainer.PeopleSheet, Vector2.Zero,new Vector2(1024f,DrawRect.Height/768f));
                return;
            }

            if (objecttype == ObjectType.WalkingLeftToRight)
            {
                WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.PeopleSheet, vLocation, new Vector2(scale*DirectionMult,scale), Rotation);
                return;
            }

            if (WillWorldOffsetDraw)
            {
                WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.PeopleSheet);
                return;
            }

            Draw(AssetContainer.pointspritebatch, AssetContainer.PeopleSheet, Vector2.Zero, new Vector2(scale*DirectionMult, scale*Galvovio.ScreenRationReductionMultiplier.Y));
        }

        public void SetPositionOnRotate()
        {
            // This only recomputes scale. The current position is not moved, so a position set
            // earlier still reflects the old scale.
            scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(3f, false);
        }
    }
}
