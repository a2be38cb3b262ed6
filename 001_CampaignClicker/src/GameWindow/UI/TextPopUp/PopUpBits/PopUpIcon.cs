/*
 * A GameObject that carries a texture for a pop-up icon and can report its drawn height. GetHeight
 * returns DrawRect.Height times scale, so a 64-pixel rectangle at scale 1.5 gives 96. That is the
 * kind of value TextBody takes as an icon height to push the paragraph down.
 */
using GalvoVio;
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

namespace CampaignClicker.GameWindow.UI.TextPopUp.PopUpBits
{
    class PopUpIcon : GameObject
    {
        public Texture2D texturetouse;

        public float GetHeight()
        {
            return DrawRect.Height*scale;
        }

    }
}
