/*
 * Tracks the source rectangle of a TV-screen sprite, moving it between two rows of the sheet when
 * the on-screen faction switches; CheckForTV lets callers recognise one specific source rectangle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;

using SpringFramework;
using CampaignClicker.MainCandidateSelect;
using GalvoVio;
namespace CampaignClicker.GameWindow.World.WorldRenderer
{
    class TVScreen : GalvoVio.GameObject
    {
        Rectangle BaseRect;
        public TVScreen() : base()
        {
            BaseRect = new Rectangle(328, 630, 46, 29);
        }

        /// <summary>
        /// Returns true only when all four rectangle values match exactly.
        /// </summary>
        internal static bool CheckForTV(Rectangle rect)
        {
            if (rect == new Rectangle(388, 83, 51, 34))
            {
                return true;
            }

            return false;
        }

        public void UpdateTVScreen()
        {
            if (Gameflags.SwitchWorldFactionNow)
            {
                if (Gameflags.GetCurrentlyOnScreenFaction() == Faction.Democrat_Clinton_Left)
                {
                    DrawRect.Y = BaseRect.Y;
                }
                else
                {
                    // The Republican art is 512 pixels below the Democrat art on the sheet;
                    // DrawRect.Y only changes on a faction-switch frame.
                    DrawRect.Y = BaseRect.Y + 512;
                }
            }
        }

        public void DrawTVScreen()
        {
        }
    }
}
