/*
 * Draws the white pixel rectangle from Game1, tinted DemocratBlue at 0.9, on the top-layer sprite
 * batch. It keeps no state beyond its scale and position, so the owner only needs to call
 * DrawBerniePanel each frame with an offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Animation;
using GalvoVio.Rendering;
using CampaignClicker.GenericUI;
using CampaignClicker.PlayerDir;
using CampaignClicker.FlagsAndSetUp;
using Microsoft.Xna.Framework.Input;
using CampaignClicker.Audio;
using CampaignClicker.GameWindow.UI;
using CampaignClicker.Utils;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;

namespace CampaignClicker.MainCandidateSelect
{
    class BerniePanel: GalvoVio.GameObject
    {
        Vector2 vScale;

        public BerniePanel() 
        {
            // Half of ReferenceScreenRes, passed as the scale argument to Draw.
            vScale = Galvovio.ReferenceScreenRes*0.5f;

            DrawRect = Game1.WHitePixelRect;
            SetAllColours(ColourData.DemocratBlue * 0.9f);
            // Y of 384 is the same value CandidateelectionManager tests tap Y against.
            vLocation = new Vector2(0, 384 );
        }


        public void UpdateBerniePanel()
        {
        }

        public void DrawBerniePanel(Vector2 Offset)
        {
            Draw(AssetContainer.spriteBatchTopLayer, AssetContainer.SpriteSheet, Offset,vScale);
        }
    }
}
