/*
 * Sets up shared game state: the date-time manager is created first because the single Player is
 * constructed with it, then the screen fade, random source and colour helper are stored on Game1.
 * The caller's array is replaced by a one-element array.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Text;
namespace CampaignClicker
{
    class GameVariables
    {
        internal static void InitializeGameVariables(ref Player[] players)
        {
            CampaignClicker.Game1.datetimemanager = new GalvoVio.Time.DateTimeManager();
            players = new Player[1];
            players[0] = new Player(0, Game1.datetimemanager);
            Game1.screenfade = new GalvoVio.ScreenFade(CampaignClicker.Game1.WHitePixelRect, false);
            Game1.Rnd = new Random();
            Game1.ClsCLR = new CampaignClicker.Utils.CLSColour();
        }
    }
}
