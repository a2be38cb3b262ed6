/*
 * Places a share button sprite near the right edge and, on each update, drives its slide lerper
 * from the share icon flag, copying the resulting offset into LerperFlippedOffset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


using CampaignClicker.IdleMath;
using CampaignClicker.GameWindow.GameUserInput;
using CampaignClicker.GameWindow.UI.Counters;
using CampaignClicker.GenericUI;
using CampaignClicker.GameWindow.UI;

using CampaignClicker.MainCandidateSelect;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker;
using GalvoVio;
using GalvoVio.Text;

namespace CampaignClicker.GameWindow.UI.Counters
{
    //===================SharingButton
    class ShareButton : GameObject
    {
        private CounterLerperManager lerper;

        private Vector2 LerperFlippedOffset;

        public ShareButton()
        {
            lerper = new CounterLerperManager(Gameflags.SwapFactionButtonIsActive, false);
            DrawRect = new Rectangle(81, 552, 22, 19);
            this.SetDrawOriginToCentre();
        }

        public void UpdateShareButton(float DeltaTime, Player player, bool CountersAreDisabled)
        {
            lerper.UpdateCounterLerperManager(DeltaTime, FlagSettings.UseShareIcon);
            LerperFlippedOffset = lerper.Offset;
        }

        public void DrawShareButton(Vector2 CounterOffset)
        {
        }

        public void SetPositionsOnRotate(float ExtraMultiplierForPixelScale)
        {
            scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(2.0f, false);

            vLocation = new Vector2(65f, GalvoVio.Rendering.OrientationMath.GetVerticalDifferenceBetweenTwoObjects(100.0f, true));

            // X is mirrored against a 1024-wide layout, so 65 from the left becomes 959.
            vLocation.X = 1024f - vLocation.X;

            if (GalvoVio.Orientation.IsLandscape == true)
            {
                // Landscape uses a fixed Y of 150 scaled by the portrait ratio multiplier;
                // portrait instead scales the derived Y by both portrait multipliers.
                vLocation.Y = 150f * GalvoVio.Galvovio.Portrait_ScreenRationReductionMultiplier.Y;
            }
            else
            {
                vLocation.Y *= GalvoVio.Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant * GalvoVio.Galvovio.Portrait_ScreenRationReductionMultiplier.Y;
            }
        }
    }//CLASS
}//cn
