/*
 * One loaded cameo row: its drawing rectangle, display name, description and spoken quote.
 */
namespace CampaignClicker.GameWindow.Characters.Cameos
{
    class CameoEntry
    {
        public Microsoft.Xna.Framework.Rectangle DrawRect;
        public string DisplayName;
        public string Description;
        public string Quote;
    }
}
