/*
 * Draws a ring of 24 bars in alternating faction colours that grow in one after another and turn
 * together. Each bar keeps a fixed angle of 2π/24 times its index; the manager adds a shared spin
 * that rises by 0.2 per second and hands it to every bar at draw time. The default constructor
 * staggers each bar's start by 0.06 seconds per index and grows it to full size over a quarter
 * second, while the second constructor places, colours, fades and switches on every bar at once.
 * TitleScreenManager reads Rotation to turn the stars the other way.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using CampaignClicker.GenericUI;
using static CampaignClicker.Title.LogoManager;
using Rendering = GalvoVio.Rendering;

namespace CampaignClicker.TitleScreen
{
    class SpiningBarManager
    {
        Spinningbar[] spinningbars;

        /// <summary>
        /// Accumulated spin added to every bar's own angle at draw time; it keeps growing and is
        /// never wrapped.
        /// </summary>
        public float Rotation;

        public SpiningBarManager()
        {

            spinningbars = new Spinningbar[24];

            for (int i = 0; i < spinningbars.Length; i++)
            {
                spinningbars[i] = new Spinningbar(i, spinningbars.Length);
            }
        }

        /// <summary>
        /// Every bar is switched on here with no start pause and full scale, so the ring appears
        /// complete on its first draw.
        /// </summary>
        public SpiningBarManager(bool IsForMenu,Vector2 CenterLocation, Vector3 _Colour, float Alpha)
        {

            spinningbars = new Spinningbar[24];
            for (int i = 0; i < spinningbars.Length; i++)
            {
                spinningbars[i] = new Spinningbar(i, spinningbars.Length);

                spinningbars[i].vLocation = CenterLocation;
                spinningbars[i].SetAllColours(_Colour);
                spinningbars[i].SetAlpha(Alpha);
                spinningbars[i].SetOn();
            }
        }

        public void UpateSpiningBarManager(float DeltaTime)
        {
            Rotation += DeltaTime * 0.2f;

            for (int i = 0; i < spinningbars.Length; i++)
            {
                spinningbars[i].UpdateSpinningbar(DeltaTime);
            }
        }

        public void SetAlpha(float NewAlpha)
        {
            for (int i = 0; i < spinningbars.Length; i++)
            {
                spinningbars[i].SetAlpha(NewAlpha);
            }
        }

        public void SetAlpha()
        {
        }

        /// <summary>
        /// AlphaMultiplier scales each bar's own alpha for this draw only, without changing the
        /// stored alpha.
        /// </summary>
        public void DrawSpiningBarManager(Vector2 Offset, SpriteBatch spriteBatch, float AlphaMultiplier = 1)
        {

            for (int i = 0; i < spinningbars.Length; i++)
            {
                spinningbars[i].DrawSpinningbar(Offset,Rotation, spriteBatch, AlphaMultiplier);
            }
        }

        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < spinningbars.Length; i++)
            {
                spinningbars[i].SetPositionsOnRotate();
            }
        }
    }

    class Spinningbar : GameObject
    {
        public float StartPause;
        float ScaleMultiplier;

        MainCandidateSelect.Faction facetion;
        public Spinningbar(int Index, int TotalBrs)
        {
            // Even indices take the Republican faction and red, odd ones the Democrat faction and
            // blue, so neighbouring bars alternate.
            if (Index % 2 == 0)
            {
                facetion = MainCandidateSelect.Faction.Republican_Trump_Right;
                SetAllColours(ColourData.RepublicanRed);
            }
            else
            {
                facetion = MainCandidateSelect.Faction.Democrat_Clinton_Left;
                SetAllColours(ColourData.DemocratBlue);
            }



            DrawRect = new Microsoft.Xna.Framework.Rectangle(674, 384, 62, 640);
            // The pixel-art intro swaps in a smaller region of the sheet, paired with a larger
            // scale in SetPositionsOnRotate.
            if (FlagSettings.UsePixelArtIntro)
                DrawRect = new Microsoft.Xna.Framework.Rectangle(143, 0, 15, 154);

            // With the origin at the bottom centre each bar turns about the ring's centre and
            // extends outward from it.
            SetDrawOriginToPoint(DrawOriginPosition.CentreBottom);

            float RotateAmount = (float)System.Math.PI *2/ TotalBrs;
            Rotation = RotateAmount * Index;

            // Stagger example: bar 10 waits 0.6 s and bar 23 waits 1.38 s before it starts
            // growing.
            StartPause = Index * 0.06f;
            ScaleMultiplier = 0f;

            vLocation = new Vector2(512, 384);
        }

        public void SetOn()
        {
            StartPause = 0;
            ScaleMultiplier = 1;
        }

        public void UpdateSpinningbar(float DeltaTime)
        {

            if (StartPause > 0)
            {
                // While paused the scale multiplier stays at zero, so the bar is not drawn.
                StartPause -= DeltaTime;
                return;
            }
            else
            {
                if (ScaleMultiplier < 1)
                {
                    // Grows at 4 per second, reaching full size in 0.25 s; the clamp stops
                    // overshoot, so 0.9 plus a 0.2 step becomes 1.
                    ScaleMultiplier += DeltaTime * 4;
                    if (ScaleMultiplier > 1)
                        ScaleMultiplier = 1;
                }
            }
        }

        public void DrawSpinningbar(Vector2 Offset, float SpinRotatation, SpriteBatch spriteBatch, float AlphaMultiplier)
        {
            if (ScaleMultiplier > 0)
            {
                if (FlagSettings.UsePixelArtIntro)
                    Draw(spriteBatch, AssetContainer.TitleScreen_CC, vLocation + Offset, scale * ScaleMultiplier, Rotation + SpinRotatation, true, DrawRect, fAlpha*AlphaMultiplier, GetColour());
                else
                    Draw(spriteBatch, AssetContainer.TitleScreen_CC, vLocation + Offset, scale * ScaleMultiplier, Rotation + SpinRotatation, true, DrawRect, fAlpha * AlphaMultiplier, GetColour());
            }
        }

        public void SetPositionsOnRotate()
        {
            // Pixel-art bars use a base scale of 5 and the default art uses 2, both passed through
            // the orientation scale helper.
            if (FlagSettings.UsePixelArtIntro)
                scale = Rendering.OrientationMath.GetScaleToMatchRotation(5f);
            else
            scale = Rendering.OrientationMath.GetScaleToMatchRotation(2f);
        }
    }
}
