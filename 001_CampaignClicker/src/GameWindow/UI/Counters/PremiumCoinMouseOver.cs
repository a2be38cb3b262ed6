/*
 * Declares an empty GameObject subclass with no sprite or behaviour of its own.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.Audio;

namespace CampaignClicker.GameWindow.UI.Counters
{
    class PremiumCoinMouseOver : GalvoVio.GameObject
    {
        public PremiumCoinMouseOver() { }
    }
}
