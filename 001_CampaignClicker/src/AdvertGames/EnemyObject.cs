/*
 * Implements the tappable enemy of the tapping game. Each enemy drifts on a random two-axis sine
 * offset, takes one hit per tap and fades out when its health runs out or its 60 second life ends.
 * A static incrementor raises the starting health of each later spawn until ResetGame is called.
 * The manager calls Spawn to reuse an object, then UpdateEnemyObject and DrawEnemyObject each
 * frame. The update reports hits to the explosion manager and consumes the taps it uses.
 */
using System.Collections.Generic;
using GalvoVio;
using Microsoft.Xna.Framework;
using GalvoVio.Rendering;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio.Objects;

namespace CampaignClicker.AdvertGames
{
    class EnemyObject : GameObject
    {
        int Health;
        /// <summary>
        /// Shared by all enemies: each spawn takes its current value as health, then raises it by 1
        /// or 2. So the first enemy needs 1 tap and the second needs 2 or 3.
        /// </summary>
        static int HealthIncrementor = 1;
        DualSinOscillator dualsin;
        public EnemyObject()
        {
            DrawRect = new Rectangle(132, 36, 40, 48);
           
            SetDrawOriginToCentre();
        }
        public static void ResetGame()
        {
            HealthIncrementor = 1;
        }
        public void Spawn()
        {
            dualsin = new DualSinOscillator(MathStuff.getRandomFloat(0.2f, 0.5f, Game1.Rnd), MathStuff.getRandomFloat(0.2f, 0.5f, Game1.Rnd), MathStuff.getRandomFloat(1, 30, Game1.Rnd), MathStuff.getRandomFloat(1, 30, Game1.Rnd));
            SetAlpha(false, 0.5f, 0, 1);
            // Random start from -300 to 299 on X and from -300 to -21 on Y, since Next excludes
            // its upper bound.
            vLocation = new Vector2(Game1.Rnd.Next(-300, 300), Game1.Rnd.Next(-300, -20));
            bActive = true;
            Health = HealthIncrementor;
            HealthIncrementor += Game1.Rnd.Next(1, 3);
            SetPositionsOnRotate();
            // Next(60, 61) always returns 60, so every enemy lives 60 seconds unless it is killed
            // first.
            LifeTimer = Game1.Rnd.Next(60, 61);
        }
        float LifeTimer;
        public bool UpdateEnemyObject(float DeltaTime, Player player, ExplosionManager explosionmanager,ref List<Vector2> Locations)
        {
            bool Killed = false;
            if (bActive)
            {
                UpdateColours(DeltaTime);
                if (LifeTimer > 0)
                {
                    LifeTimer -= DeltaTime;
                    if (LifeTimer <= 0)
                    {
                        Kill();
                    }
                }
                // Once the fade-out has fully finished the object goes inactive, which lets the
                // manager reuse it for the next spawn.
                if (fTargetAlpha == 0 && fAlpha == 0)
                {
                    bActive = false;
                }
                else if (Health > 0 && fTargetAlpha>0)
                {
                    dualsin.UpdateDualSinOscillator(DeltaTime);
                    // Limits each enemy to one hit per frame, even when several taps land on it.
                    bool INputHasBeenUsedForThisEnemy = false;
                    for (int i = 0; i < player.player.touchinput.MultiTouchTapArray.Length; i++)
                    {
                        // Taps with a negative X are skipped; used taps are pushed to a large
                        // negative X below.
                        if (player.player.touchinput.MultiTouchTapArray[i].X >= 0 && !INputHasBeenUsedForThisEnemy)
                        {
                            Vector2 TapInWorldSpace = RenderMath.TranslateScreenSpaceToWorldSpace(player.player.touchinput.MultiTouchTapArray[i]);
                            // Tests against the drawn position, sine offset included, and at world
                            // scale, so the hit box matches what DrawEnemyObject shows.
                            bool Hit = MathStuff.CheckPointCollision(true, vLocation+ dualsin.CurrentOffset, scale * Galvovio.WorldOriginandScale.Z, DrawRect.Width, DrawRect.Height, TapInWorldSpace);
                            if (Hit)
                            {
                                INputHasBeenUsedForThisEnemy = true;
                                Health -= 1;
                                explosionmanager.StartNewExplosion(TapInWorldSpace, Health <= 0);
                                if (Health <= 0)
                                {
                                    // kill
                                    Kill();
                                    Killed = true;
                                    // Records the screen-space tap, not the world-space one, for
                                    // the caller.
                                    Locations.Add(player.player.touchinput.MultiTouchTapArray[i]);
                                }
                                // Marks the tap as used, so enemies later in the manager's list
                                // cannot also take it this frame.
                                player.player.touchinput.MultiTouchTapArray[i].X = -10000;
                            }
                        }
                    }
                }
            }
            return Killed;
        }
        void Kill()
        {
            // Starts the fade-out. Hit testing stops at once because the target alpha is no longer
            // above 0, and the update deactivates the enemy when alpha reaches 0.
            SetAlpha(true, 0.1f, 1, 0);
        }
        public void DrawEnemyObject()
        {
            if (bActive)
            {
                base.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.IconsSheet, vLocation+ dualsin.CurrentOffset, scale, 0);
            }
        }
        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(3);
        }
    }
}
