/*
 * Draws a single centred heading line for the reveal pop-up and fades it with the same alpha calls
 * as the reveal backdrop: 0 to 1 when built and 1 to 0 on Exit. Only the
 * RevealCandidateJustUnlocked pop-up type gets heading text, and any other type leaves a single
 * space. The position stays fixed at (512, 150). The scale is set only in SetPositionsOnRotate,
 * and UpdateHeadingForReveal must run each frame for the fade to move.
 */
using GalvoVio;
using GalvoVio.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using CampaignClicker;
using CampaignClicker.Audio;
using CampaignClicker.GenericUI;
using CampaignClicker.GameWindow;
using CampaignClicker.GameWindow.UI.ButtonBox;
using CampaignClicker.GameWindow.UI.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using GalvoVio.Rendering;

namespace CampaignClicker.GameWindow.UI.TextPopUp.NewThingUnlocked
{
    class HeadingForReveal : GameObject
    {
        string TextToWrite;
        public HeadingForReveal(PopUpData popupdate, Player player)
        {
            TextToWrite = " ";

            if (popupdate.popuptype == PopUpType.RevealCandidateJustUnlocked)
            {
                TextToWrite = "NEW CHARACTER UNLOCKED";
            }

            SetAllColours(1f, 1f, 1f);
            SetAlpha(false, 0.5f, 0f, 1f);

            this.vLocation = new Vector2(512f, 150f);



        }

        public void UpdateHeadingForReveal(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }

        public void Exit()
        {
            SetAlpha(true, 0.5f, 1f, 0f);
        }
        public void DrawHeadingForReveal()
        {

            // Unlike PopUpHeading, no pop-up offset is added, so the heading stays at its fixed
            // screen position wherever the pop-up box is. Its size is the rotation-matched scale
            // times the platform text multiplier.
            TextFunctions.DrawJustifiedText(TextToWrite, scale * FlagSettings.TextSizeMultiplierForLandscapePlatforms, vLocation, GetColour(), fAlpha, AssetContainer.GillSana_Font, AssetContainer.pointspritebatchTopLayer, true, true);
        }

        public void SetPositionsOnRotate()
        {
            // The base scale of 0.5 is passed through OrientationMath for the current orientation.
            scale = OrientationMath.GetScaleToMatchRotation(0.5f, false);
        }



    }
}
