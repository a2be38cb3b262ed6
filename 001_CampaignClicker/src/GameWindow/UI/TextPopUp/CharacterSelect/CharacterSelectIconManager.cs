/*
 * Draws a candidate's portrait from the people sheet on the top layer, bobbing up and down on a
 * running timer. It is anchored at its bottom centre unless switched to drawing from its centre.
 */
using Microsoft.Xna.Framework;
using GalvoVio;

namespace CampaignClicker.GameWindow.UI.TextPopUp.CharacterSelect
{
    // The candidate's portrait shown in the candidate pop-ups and the unlock reveal, bobbing gently.
    class CharacterSelectIconManager : GameObject
    {
        float Timer;
        bool DrawFromCentre;

        public CharacterSelectIconManager(Candidate candidate, Player player)
        {
            DrawRect = KingData.GetPoloiticianRect(candidate);
            SetDrawOriginToPoint(DrawOriginPosition.CentreBottom);
            SetPositionsOnRotate();
        }

        /// <summary>
        /// The larger base scale of 8 is only used once SetPositionsOnRotate runs after this call.
        /// </summary>
        public void SetForDrawFromCentre()
        {
            DrawFromCentre = true;
            SetDrawOriginToCentre();
        }

        public void UpdateCharacterSelectIconManager(float DeltaTime)
        {
            Timer += DeltaTime;
        }

        public void DrawCharacterSelectIconManager(Vector2 Offset, float Alpha)
        {
            // Sin of Timer*3 repeats about every 2.1 seconds and moves the portrait up to one
            // scale unit up or down.
            Vector2 bob = new Vector2(0, (float)System.Math.Sin(Timer * 3f) * scale);
            Draw(AssetContainer.pointspritebatchTopLayer, AssetContainer.PeopleSheet, Offset + bob, scale, 0, true, DrawRect, fAlpha * Alpha, GetColour());
        }

        public void SetPositionsOnRotate()
        {
            scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(DrawFromCentre ? 8f : 5f, false);
        }
    }
}
