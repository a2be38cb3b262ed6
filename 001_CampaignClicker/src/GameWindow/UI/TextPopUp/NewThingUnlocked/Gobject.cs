/*
 * Draws a tinted rectangle, using the white pixel, on the top sprite layer, and fades it in or
 * out. The constructor starts the alpha at 0 heading to 1 over 0.5, and Exit starts the opposite
 * change from 1 to 0. UpdateGobject must keep running each frame for either change to move,
 * because it is the only caller of UpdateColours here.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using CampaignClicker;
using CampaignClicker.Audio;
using CampaignClicker.GenericUI;
using CampaignClicker.GameWindow.UI.Bgnd;
using CampaignClicker.GameWindow.UI.DisplayBox.Chicken;
using CampaignClicker.GameWindow.UI.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.GameWindow.UI.TextPopUp.JobSelect;

namespace CampaignClicker.GameWindow.UI.TextPopUp.NewThingUnlocked
{
    class Gobject : GameObject
    {
        public Gobject()
         {

             DrawRect = Game1.WHitePixelRect;

             // With x = 0.5 the colour works out to (0.4, 0.5, 0.5), so red is held at 80% of
             // green and blue.
             float x = 0.5f;

             SetAllColours(new Vector3(0.8f*x,x,x));

             SetAlpha(false, 0.5f, 0f, 1f);
             
         }

        public void UpdateGobject(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }

        /// <summary>
        /// This reverses the constructor's alpha call, going from 1 to 0 instead of 0 to 1, over
        /// the same 0.5.
        /// </summary>
        public void Exit()
        {
            SetAlpha(true, 0.5f, 1f, 0f);
        }
        public void DrawGobject()
        {

            // The draw starts at the origin and takes the reference screen resolution as its size
            // argument, so it does not depend on any pop-up offset.
            Draw(AssetContainer.pointspritebatchTopLayer, AssetContainer.SpriteSheet, Vector2.Zero,Galvovio.ReferenceScreenRes);
        }



    }
}
