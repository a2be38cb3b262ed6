/*
 * Assembles the title scene from a background, the spinning bar ring, the circle with stars, the
 * two title lines and the call-to-action message, and starts the title song on creation. Each
 * update forwards DeltaTime to every animated part, first re-laying everything out when the
 * orientation flipped this frame. Drawing runs back to front in a fixed order, with the stars
 * turned by the negative of the bar spin. TitleStar and TitleStars build 16 stars spaced evenly
 * around the same centre; their colours animate only while the circle's pop value is exactly 1.
 */
using CampaignClicker.Audio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using System.Collections.Generic;
using static CampaignClicker.Title.LogoManager;

namespace CampaignClicker.TitleScreen
{
    class TitleScreenManager
    {
        SpiningBarManager spinningbarmanager;
        TtleBG ttlbg;
        CircleWithStars circlewithstars;
        TitleTextManager titlescreenmanager;
        MessageForAction messageforaction;

        bool HasSetResolution;

        /// <summary>
        /// Static flags set by the constructor for other code to read; this class never clears
        /// them.
        /// </summary>
        internal static bool TitleSCreenIsActive = true;
        internal static bool HasBeenCreated = false;
        public TitleScreenManager(Player player)
        {
            HasBeenCreated = true;
            TitleSCreenIsActive = true;
            spinningbarmanager = new SpiningBarManager();
            ttlbg = new TtleBG();
            circlewithstars = new CircleWithStars();
            titlescreenmanager = new TitleTextManager();
            messageforaction = new MessageForAction(player);

            // Gives each part its scale and position for the current orientation before the first
            // update or draw.
            SetPositionsOnRotate();

            MusicManager.playsong(SongTitle.CampaignOrchestra01, ref Game1.MusicMngr, true, true);

            HasSetResolution = false;

        }

        public void UpdateTitleScreenManager(float DeltaTime, Player player)
        {

            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            spinningbarmanager.UpateSpiningBarManager(DeltaTime);
            circlewithstars.UpdateCircleWithStars(DeltaTime);
            titlescreenmanager.UpdqteTitleTextManager(DeltaTime);
            messageforaction.UpdateMessageForAction(DeltaTime);
        }

        public void DrawTitleScreenManager(Vector2 Offset)
        {
            // Background first, then bars, circle and stars, the title lines and the message on
            // top; changing this order changes what covers what.
            ttlbg.DrawTtlBG();
            spinningbarmanager.DrawSpiningBarManager(Offset, AssetContainer.spriteBatch);
            // The negated spin makes the stars turn against the bars.
            circlewithstars.DrawCircleWithStars(Offset, -spinningbarmanager.Rotation);
            titlescreenmanager.DrawTitleTextManager(Offset);
            messageforaction.DrawMessageForAction();
        }

        public void SetPositionsOnRotate()
        {
            spinningbarmanager.SetPositionsOnRotate();
            messageforaction.SetPositionsOnROtate();
            circlewithstars.SetPositionsOnRotate();
            titlescreenmanager.SetPositionsOnRotate();
        }
    }

    class TitleStar : GameObject
    {
        public TitleStar(int Index, int Total)
        {
            DrawRect = new Microsoft.Xna.Framework.Rectangle(175, 505, 27, 28);

            SetDrawOriginToCentre();
            // An origin Y of 288 puts each star away from the shared centre, so its rotation
            // places it on a ring around vLocation.
            DrawOrigin.Y = 288;

            SetAlpha(false, 0.4f, 0, 1);

            vLocation = new Vector2(512, 384);

            float RotateAmount = (float)System.Math.PI * 2 / Total;
            Rotation = RotateAmount * Index;

        }

        public void UpdateTitleStar(float PopLerperScale, float DeltaTime)
        {
            // Exact comparison: star colours update only on frames where the pop value equals 1.
            if (PopLerperScale == 1)
                UpdateColours(DeltaTime);

        }

        public void DrawTitleStar(Vector2 Offset, float RotationOffset, float _Scale)
        {
            Draw(AssetContainer.spriteBatch, AssetContainer.TitleScreen_CC, Offset + vLocation, _Scale, Rotation + RotationOffset, true);
        }
    }


    class TitleStars
    {
        List<TitleStar> stars;
        public TitleStars()
        {
            stars = new List<TitleStar>();

            for (int i = 0; i < 16; i++)
            {
                TitleStar newstar = new TitleStar(i, 16);

                stars.Add(newstar);
            }
        }

        public void UpdateTitleStars(float PopLerperScale, float DeltaTime)
        {
            for (int i = 0; i < stars.Count; i++)
            {
                stars[i].UpdateTitleStar(PopLerperScale, DeltaTime);
            }
        }

        public void DrawTitleStars(Vector2 Offset, float Scale, float NegativeRotation)
        {
            for (int i = 0; i < stars.Count; i++)
            {
                stars[i].DrawTitleStar(Offset, NegativeRotation, Scale);
            }
        }

        public void SetPositionsOnRotate()
        {

        }
    }
}
