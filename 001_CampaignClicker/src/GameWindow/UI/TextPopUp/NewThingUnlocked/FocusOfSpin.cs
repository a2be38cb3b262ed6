/*
 * Keeps one character-select icon, built for a given candidate and player, and passes the owner's
 * per-frame update, draw and rotation calls through to it. The icon is set to draw from its centre
 * before anything else touches it. The owner calls UpdateFocusOfSpin each frame and
 * DrawFocusOfSpin with a centre point and an alpha that replaces the icon's own, and calls
 * SetPositionsOnRotate when the orientation changes.
 */
using GalvoVio;
using GalvoVio.Rendering;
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
using CampaignClicker.GameWindow.UI.TextPopUp.CharacterSelect;

namespace CampaignClicker.GameWindow.UI.TextPopUp.NewThingUnlocked
{
    class FocusOfSpin
    {

        CharacterSelectIconManager characterselecticon;

       public FocusOfSpin(Player player, Candidate candidate)
        {

             
            characterselecticon = new CharacterSelectIconManager(candidate,player);
            // This is configured once, before the first update or draw, and is not changed again
            // by this class.
            characterselecticon.SetForDrawFromCentre();

        }

        public void UpdateFocusOfSpin(float DeltaTime)
        {
            if (characterselecticon != null)
            {
                characterselecticon.UpdateCharacterSelectIconManager(DeltaTime);
            }
        }

        /// <summary>
        /// CentreOfSpen is handed on unchanged as the draw position, and AlphaOverride is handed on
        /// unchanged as the alpha.
        /// </summary>
        public void DrawFocusOfSpin(Vector2 CentreOfSpen, float AlphaOverride)
        {
            if (characterselecticon != null)
            {
                characterselecticon.DrawCharacterSelectIconManager(CentreOfSpen, AlphaOverride);
            }
        }


        public void SetPositionsOnRotate()
        {
            characterselecticon.SetPositionsOnRotate();
        }
    }
}
