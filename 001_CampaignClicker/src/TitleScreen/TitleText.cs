/*
 * One of the two title lines that pop in at the screen centre: index 0 sits above the centre on a
 * bottom-centre origin and starts after 0.4 s, while any other index hangs below it on a
 * top-centre origin and starts after 0.7 s. Once its delay has run out, the pop lerper sets the
 * drawn scale each frame, and nothing is drawn while that value is zero or less.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using CampaignClicker.GenericUI;
using static GalvoVio.Lerp.PopLerper;
using Lerp = GalvoVio.Lerp;

namespace CampaignClicker.TitleScreen
{
    class TitleText : GameObject
    {
        float Delay;

        Lerp.PopLerper poplerper;
        public TitleText(int Index)
        {
            poplerper = new Lerp.PopLerper(0, 1.5f, 1, 0.4f, 0.2f, 0, null);

            if (Index == 0)
            {
                DrawRect = new Microsoft.Xna.Framework.Rectangle(110, 383, 353, 121);
                Delay = 0.4f;

                SetDrawOriginToPoint(DrawOriginPosition.CentreBottom);
                // Small origin nudges shift the upper line relative to the lower one.
                DrawOrigin.Y += 2f;
                DrawOrigin.X += 8f;
            }
            else
            {
                DrawRect = new Microsoft.Xna.Framework.Rectangle(203, 505, 260, 121);
                Delay = 0.7f;

                SetDrawOriginToPoint(DrawOriginPosition.CentreTop);
                DrawOrigin.Y -= 2f;
            }

            vLocation = new Vector2(512, 384);
            SetAllColours(ColourData.DullDemocraticBlue);
        }

        public void UpdateTitleText(float DeltaTime)
        {
            if (Delay > 0)
                Delay -= DeltaTime;
            else
               poplerper.OnUpdate(DeltaTime);
        }

        public void DrawTitleText(Vector2 Offset)
        {
            if(poplerper.CurrentValue > 0)
            Draw(AssetContainer.spriteBatch, AssetContainer.TitleScreen_CC, vLocation + Offset, scale * poplerper.CurrentValue, Rotation, true);
        }

        public void SetPositionsOnRotae()
        {
            scale = 1.8f;
            // Portrait uses a fixed 1.8; landscape uses the screen's Y reduction multiplier.
            if (Orientation.IsLandscape)
            {
                scale = 1 * Galvovio.ScreenRationReductionMultiplier.Y;
            }
        }
    }
}
