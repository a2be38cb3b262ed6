/*
 * Builds the BACK and OK text buttons at fixed positions, and reapplies the BACK position whenever
 * the screen orientation changes.
 */
using CampaignClicker.GameWindow;
using CampaignClicker.GameWindow.World;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using GalvoVio;
using GalvoVio.Rendering.Collision;
using Microsoft.Xna.Framework;
namespace CampaignClicker.GenericUI
{
    class ButtonGetter
    {
        internal static UITextButton GetBackButton()
        {
            //make the back button.
            UITextButton backbutton = new UITextButton("BACK", 1);

            SetBackButtonPositionOnRotate(backbutton);

            return backbutton;
        }

        internal static UITextButton GetOKButton()
        {
            //make the OK button.
            UITextButton OKbutton = new UITextButton("OK", 1);
            // Unlike BACK, no rotation adjustment is applied here, so this position is used as
            // set.
            OKbutton.vLocation = new Vector2(874, 140);

            return OKbutton;
        }

        internal static void SetBackButtonPositionOnRotate(UITextButton backbutton)
        {
            // The base position is reset before any scaling, so calling this on every rotation
            // doesn't compound the portrait Y reduction.
            backbutton.vLocation = new Vector2(150, 80);

            if (Orientation.IsLandscape)
            {
                backbutton.SetPositionOnRotate();
            
                   }
            else
            {
                 // In portrait only, Y is scaled by the portrait screen-ratio factor before the
                 // button's own rotate handling runs.
                 backbutton.vLocation.Y *= Galvovio.Portrait_ScreenRationReductionMultiplier.Y;
            
                 backbutton.SetPositionOnRotate();
                }
        }
    }
}
