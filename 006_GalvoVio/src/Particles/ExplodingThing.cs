/*
 * A reusable particle that takes a random scale, speed and direction, plus a normalized gravity
 * direction, when it spawns. Each update it drifts along its direction while gravity pulls harder
 * every frame. It deactivates when its alpha reaches 0. Spawning is refused while it is active.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace GalvoVio.Particles
{
    public class ExplodingThing : AnimatedGameObject
    {
        public Vector2 Direction;
        float Speed;
        float Mass;
        Vector2 Gravity;
        bool Animating;


        public ExplodingThing()
        {

        }

        public ExplodingThing(Rectangle BaseRecatngle, Random rnd, bool IsAnimating = false, float FrameRate = 0, int FrameCount = 0)
        {
            DrawRect = BaseRecatngle;
            SetDrawOriginToCentre();
            Animating = IsAnimating;
            if (Animating) {
                SetUpAnimation(BaseRecatngle, FrameCount, true, FrameRate, FrameRate, rnd);
            }

        }

        public bool SpawnExplodingThing(Vector2 SpawnLocation, Vector2 GravityDirection, Random Rnd, float ScaleMin, float ScaleMax, float MinSpeed, float MaxSpeed, float mass, int DownDirectionMax = -100, int UpDirectionMax = 100, int LeftDirectionMin = -100, int LeftDirectionMax = 100)
        {
            bool didspawn = false;
            if (!bActive) {
                bActive = true;
                didspawn = true;
                Mass = mass;

                // A zero direction skips this, so Gravity keeps whatever value an earlier spawn
                // left, or zero on a new instance.
                if (GravityDirection != Vector2.Zero) {
                    GravityDirection.Normalize();
                    Gravity = GravityDirection;
                }
                scale = (Rnd.Next((int)(ScaleMin * 100), (int)(ScaleMax * 100))) / 100f;

                Speed = Rnd.Next((int)(MinSpeed * 100), (int)(MaxSpeed * 100)) / 100f;
                // Each component is a whole number of hundredths, so the defaults give -1.00 to
                // 0.99. The vector is not normalized, so diagonal moves are faster.
                Direction = new Vector2(Rnd.Next(LeftDirectionMin, LeftDirectionMax) / 100f, Rnd.Next(DownDirectionMax, UpDirectionMax) / 100f);
                vLocation = SpawnLocation;



            }

            return didspawn;
        }

        public void UpdateExplodingThing(float DeltaTime)
        {

            if (bActive) {

                UpdateColours(DeltaTime);
                if (Gravity != Vector2.Zero) {
                    // Gravity grows by a factor of (1 + DeltaTime) each frame: at 0.016 s per
                    // frame it is about 1.6 times larger after 30 frames.
                    Gravity += Gravity * DeltaTime;
                }
                // Mass scales only the gravity term, not the movement along Direction.
                vLocation += Direction * Speed * DeltaTime + Gravity * Mass * DeltaTime;
                if (fAlpha == 0) {
                    bActive = false;

                }


            }
        }

        public void DrawExplodingThing(SpriteBatch pointspritebatch, Texture2D Sprite, Vector2 Offset)
        {
            if (bActive) {
                Draw(pointspritebatch, Sprite, Offset);
            }
        }

    }


}
