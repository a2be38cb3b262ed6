/*
 * Pairs the circle of pieces with the ring of stars: the stars are updated with the circle's pop
 * value and drawn at the circle's piece scale, turned by the rotation the caller passes in. Only
 * the circle is re-laid out on rotation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using static GalvoVio.Lerp.PopLerper;

namespace CampaignClicker.TitleScreen
{
    class CircleWithStars
    {
        CircleManager circlemanager;
        TitleStars titlestars;

        public CircleWithStars(bool IsFoGetStuffSCreen = false)
        {

            circlemanager = new CircleManager(IsFoGetStuffSCreen);
            titlestars = new TitleStars();
        }

        public void UpdateCircleWithStars(float DeltaTime)
        {
            circlemanager.UpdateCircleManager(DeltaTime);
            titlestars.UpdateTitleStars(circlemanager.poplerper.CurrentValue, DeltaTime);
        }

        public void DrawCircleWithStars(Vector2 Offset, float NegativeRotateion)
        {
            circlemanager.DrawCircleManager(Offset);
            titlestars.DrawTitleStars(Offset, circlemanager.ScaleOfAPiece, NegativeRotateion);
        }

        public void SetPositionsOnRotate()
        {
            circlemanager.SetPostionsOnRotate();
        }

    }
}
